/*
 * Validates the rows of a grid's bound DataTable, marking each bad cell with SetColumnError and
 * each bad row with a row error so the grid can show them. KiemTraRong walks every row, clears its
 * earlier errors, and checks only rows whose HoTen cell has a value. Which checks run depends on
 * how the grid's Name compares with tbHocSinh and tbTuThai, and on two values read by position
 * from the row. The result is true if at least one row failed a check.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using NHibernate.Type;
using Infragistics.Win.UltraWinGrid.ExcelExport;
namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {

        #region Kiem tra du lieu
        /// <summary>
        /// The grid's DataSource must be a DataTable, because the loop casts it directly and the
        /// cast throws otherwise. Each check sets its own column error and keeps going rather than
        /// stopping, so one pass can mark several faulty cells in the same row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KiemTraRong(UltraGrid dt)
        {
            // Per-row flag, reset at the start of each row so one row's failure does not mark the
            // next row.
            bool isErrr = false;
            // Accumulates across all rows and is never reset, so it is the method's return value.
            bool isErrorRow = false;
            string name = dt.Name;
            foreach (DataRow dr in ((DataTable)dt.DataSource).Rows)
            {
                isErrr = false;
                // Errors from an earlier run are removed first, so a corrected cell no longer
                // shows its old message.
                dr.ClearErrors();
                // A row with an empty HoTen cell skips every check and, having just been cleared,
                // ends with no errors.
                if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.HoTen)]))
                {
                    // These two values are read by column position 7 and 8 rather than by mapped
                    // name, so reordering the table's columns changes what loaihs and donvi
                    // compare against. A DBNull cell becomes an empty string here.
                    string loaihs = dr.ItemArray[7].ToString();
                    string donvi = dr.ItemArray[8].ToString();
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.HoTen)]))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.HoTen), AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }
                    else if (regexHoTen.IsMatch(dr[_mapName.NameProperty(p => p.HoTen)].ToString()))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.HoTen), AlertResource.Warning_SpecialCharField);
                        isErrr = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.MaNhomHuong)]))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.MaNhomHuong), AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }
                    // TuNgayDonVi is required except in the tbTuThai grid when donvi equals
                    // csd.ValteZo, csd.MivaZo or csd.SelnoDor. For example, an empty cell in the
                    // tbHocSinh grid is always an error, while in tbTuThai with donvi equal to
                    // csd.MivaZo it is accepted.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.TuNgayDonVi)]) && !(name.Equals(tbTuThai) && donvi.Equals(csd.ValteZo)) && !(name.Equals(tbTuThai) && donvi.Equals(csd.MivaZo)) && !(name.Equals(tbTuThai) && donvi.Equals(csd.SelnoDor)))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty(p => p.TuNgayDonVi)], AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }

                    // MaNhomHuongC2 is required only in the tbTuThai grid.
                    if (name == tbTuThai && ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.MaNhomHuongC2)]))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.MaNhomHuongC2), AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }

                    //Kiểm tra trường thông tin khi hưởng tiền qua tài khoản
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.HinhThucNhan)]) && dr[_mapName.NameProperty(p => p.HinhThucNhan)].ToString().Equals("2"))
                    {
                        // Reached only when HinhThucNhan is the string "2". The account number,
                        // account holder name and bank code are then all required.
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.SoTaiKhoan)]))
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.SoTaiKhoan), AlertResource.Warning_RequiredField);
                            isErrr = true;
                        }
                        //Kiểm tra trường tên chủ tài khoản khi hưởng tiền qua tài khoản
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.TenChuTaiKhoan)]))
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.TenChuTaiKhoan), AlertResource.Warning_RequiredField);
                            isErrr = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.MaNganhang)]))
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.MaNganhang), AlertResource.Warning_RequiredField);
                            isErrr = true;
                        }
                        else if (dr[_mapName.NameProperty(p => p.MaNganhang)].ToString().Length > 8)
                        {
                            // A present bank code longer than 8 characters is rejected; a code of
                            // exactly 8 passes.
                            dr.SetColumnError(_mapName.NameProperty(p => p.MaNganhang), @"Độ dài mã Ngân hàng không được vượt quá 8 ký tự");
                            isErrr = true;
                        }
                    }
                    //Kiểm tra tên chủ tài khoản có kí tự đặc biệt không
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.TenChuTaiKhoan)]) && regexHoTen.IsMatch(dr[_mapName.NameProperty(p => p.TenChuTaiKhoan)].ToString()))
                    {
                        // This check runs whatever HinhThucNhan is, so a holder name entered for a
                        // non-account payment is still checked for special characters.
                        dr.SetColumnError(_mapName.NameProperty(p => p.TenChuTaiKhoan), AlertResource.Warning_SpecialCharField);
                        isErrr = true;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.DotBoSung)])
                        && !CheckAdditionalBatch(dr[_mapName.NameProperty(p => p.DotBoSung)].ToString()))
                    {
                        // The batch value is checked only when present; CheckAdditionalBatch
                        // decides whether its format is accepted.
                        dr.SetColumnError(_mapName.NameProperty(p => p.DotBoSung), AlertResource.Warning_CollummFormat);
                        isErrr = true;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.DotDaGiaiQuyet)])
                        && !CheckAdditionalBatch(dr[_mapName.NameProperty(p => p.DotDaGiaiQuyet)].ToString()))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.DotDaGiaiQuyet), AlertResource.Warning_CollummFormat);
                        isErrr = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.PhatSinh_DieuChinh)]))
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.PhatSinh_DieuChinh), AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.SoBHXH)]))
                    {
                        // SoBHXH is required, and a present value must be exactly 10 characters
                        // long, so 9 or 11 characters both fail.
                        dr.SetColumnError(_mapName.NameProperty(p => p.SoBHXH), AlertResource.Warning_RequiredField);
                        isErrr = true;
                    }
                    else if (dr[_mapName.NameProperty(p => p.SoBHXH)].ToString().Length != 10)
                    {
                        dr.SetColumnError(_mapName.NameProperty(p => p.SoBHXH), AlertResource.Warning_MaSoBHXH10);
                        isErrr = true;
                    }
                    // Grid-specific checks: the tbHocSinh grid checks only the NgayNghiTuan
                    // format, while the tbTuThai grid runs that check plus several more.
                    if (name.Equals(tbHocSinh))
                    {
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.NgayNghiTuan)])
                            && !CheckDayOfWeek(dr[_mapName.NameProperty(p => p.NgayNghiTuan)].ToString()))
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.NgayNghiTuan), AlertResource.Warning_CollummFormat);
                            isErrr = true;
                        }
                    }
                    else if (name.Equals(tbTuThai))
                    {
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.NgayNghiTuan)])
                            && !CheckDayOfWeek(dr[_mapName.NameProperty(p => p.NgayNghiTuan)].ToString()))
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.NgayNghiTuan), AlertResource.Warning_CollummFormat);
                            isErrr = true;
                        }
                        // SoBHXHNND is optional, but when present it must be exactly 10
                        // characters, the same rule as SoBHXH.
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty(p => p.SoBHXHNND)])
                            && dr[_mapName.NameProperty(p => p.SoBHXHNND)].ToString().Length != 10)
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.SoBHXHNND), AlertResource.Warning_MaSoBHXH10);
                            isErrr = true;
                        }
                        // A TuoiThai above 45 is rejected, so 45 passes and 46 fails.
                        if (ConvertProcess.ToInt(dr[_mapName.NameProperty(p => p.TuoiThai)]) > 45)
                        {
                            dr.SetColumnError(_mapName.NameProperty(p => p.TuoiThai), @"Tuổi thai phải <= 45");
                            isErrr = true;
                        }
                        // TuoiThai is required only when the positional loaihs value equals
                        // loaiHsTuoiThai.
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(p => p.TuoiThai)]) && loaihs.Equals(loaiHsTuoiThai))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty(p => p.TuoiThai)], AlertResource.Warning_RequiredField);
                            isErrr = true;
                        }
                    }
                }
                // Any column error in the row also sets the row-level message and marks the whole
                // result as failed.
                if (isErrr)
                {
                    isErrorRow = true;
                    dr.RowError = AlertResource.Waring_RowHasError;
                }
            }
            // Returns true if any row was marked, false when every row passed or the table has no
            // rows.
            return isErrorRow;
        }
        #endregion
    }
}
