/*
 * Checks every row of the DataTable bound to the given UltraGrid, writes a message into each
 * failing cell and a row message onto each failing row, and returns true if any row failed. Only
 * rows with a filled Ma are checked. Checks shared by all grids run first, then extra checks
 * picked by the grid's Name. Column names come from _mapName.NameProperty on C70A_636_dt members,
 * and the format tests use the class members regexHoTen, CheckAdditionalBatch and CheckDayOffWeek.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using nhibernateHlp;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        #region HAM KIEM TRA
        /// <summary>
        /// kiem tra rong
        /// </summary>
        public bool KiemTraRong(UltraGrid gridCurrent)
        {
            // The grid name picks the form-specific block further down and is also prefixed to the
            // error text for DuyetSai.
            string _typeForm = gridCurrent.Name;
            // Set once any row fails and never reset inside the loop, so one bad row anywhere
            // makes the method return true.
            bool _flagEditErrorCell = false;
            bool _flagError = false;
            // The grid must be bound directly to a DataTable; with any other DataSource the
            // as-cast gives null and dt.Rows below throws.
            DataTable dt = gridCurrent.DataSource as DataTable;
            #region HAM LĂP KIỂM TRA
            foreach (DataRow dr in dt.Rows)
            {
                // Reset for each row so that a failure in one row does not give a row message to
                // the rows after it.
                _flagError = false;
                // Clears the marks from an earlier run, so cells corrected since then stop showing
                // errors and skipped rows end up clean.
                dr.ClearErrors();
                // Rows with an empty Ma are skipped entirely and get no cell or row errors, so
                // blank lines in the grid never block the result.
                if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.Ma)]))
                {
                    // HoTen must be filled; only a filled value is then tested against regexHoTen,
                    // where a match counts as disallowed characters.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)], AlertResource.Warning_RequiredField);
                        _flagError = true;
                    }
                    else
                    {
                        if (regexHoTen.IsMatch(dr[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)].ToString()))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.HoTen)], AlertResource.Warning_SpecialCharField);
                            _flagError = true;
                        }
                    }
                    // MaNhomHuong is required for every checked row, whatever the grid.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNhomHuong)], AlertResource.Warning_RequiredField);
                        _flagError = true;
                    }
                    // SoCMND is required for every checked row, whatever the grid.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoCMND)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoCMND)], AlertResource.Warning_RequiredField);
                        _flagError = true;
                    }
                    // Compared as text, so only the exact string "1" turns on the bank-account
                    // checks; " 1" or "01" do not.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.HinhThucNhan)]) && dr[_mapName.NameProperty<C70A_636_dt>(x => x.HinhThucNhan)].ToString().Equals("1"))
                    {
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoTaiKhoan)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoTaiKhoan)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                        else
                        {
                            // Only the length is limited: "123456" passes, while "1234567" gets
                            // the six-character warning.
                            if (dr[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)].ToString().Length > 6)
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.MaNganhang)], AlertResource.Warning_MaNganHang6);
                                _flagError = true;
                            }
                        }
                    }
                    // Runs whether or not HinhThucNhan is "1", so a filled account-holder name is
                    // always checked for disallowed characters.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)]))
                    {
                        if (regexHoTen.IsMatch(dr[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)].ToString()))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TenChuTaiKhoan)], AlertResource.Warning_SpecialCharField);
                            _flagError = true;
                        }
                    }
                    // DotBoSung is optional here, but a filled value must pass
                    // CheckAdditionalBatch.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)]))
                    {
                        if (!CheckAdditionalBatch(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)].ToString()))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)], AlertResource.Warning_CollummFormat);
                            _flagError = true;
                        }
                    }
                    // DotDaGiaiQuyet gets the same optional format check as DotBoSung.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DotDaGiaiQuyet)]))
                    {
                        if (!CheckAdditionalBatch(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DotDaGiaiQuyet)].ToString()))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotDaGiaiQuyet)], AlertResource.Warning_CollummFormat);
                            _flagError = true;
                        }
                    }
                    // PhatSinh_DieuChinh is required; when it converts to 2, DienGiaiNoiDung and
                    // LyDo both become required as well.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)], AlertResource.Warning_RequiredField);
                        _flagError = true;
                    }
                    else
                    {
                        if (ConvertProcess.ToInt(dr[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)]) == 2)
                        {
                            if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DienGiaiNoiDung)]))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DienGiaiNoiDung)], AlertResource.Warning_RequiredField);
                                _flagError = true;
                            }
                            if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.LyDo)]))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.LyDo)], AlertResource.Warning_RequiredField);
                                _flagError = true;
                            }
                        }
                    }
                    // Matches any text containing the digit 3, so "3" and also "13" make DotBoSung
                    // required.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)]))
                    {
                        if (dr[_mapName.NameProperty<C70A_636_dt>(x => x.PhatSinh_DieuChinh)].ToString().Contains("3"))
                        {
                            // Can only fire when DotBoSung is empty, so it never clashes with the
                            // format error set above, which needs a filled value.
                            if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)]))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DotBoSung)], AlertResource.Warning_RequiredField);
                                _flagError = true;
                            }

                        }
                    }
                    // DuyetSai is optional, but a filled value fails if
                    // CaseClass.CheckEnterDatetime gives an empty result for its text or if it
                    // does not convert to 1; both tests must pass.
                    if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DuyetSai)]))
                    {
                        if (CaseClass.CheckEnterDatetime(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DuyetSai)].ToString()).IsNullOrEmpty() || ConvertProcess.ToInt(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DuyetSai)]) != 1)
                        {
                            // Unlike the other messages, this one starts with the grid name, so
                            // the same column error names which grid raised it.
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DuyetSai)], _typeForm + AlertResource.Warning_CollummFormat);
                            _flagError = true;
                        }
                    }
                    // SoBHXH is required and must be exactly ten characters long; "0123456789"
                    // passes, nine or eleven characters fail, and the characters themselves are
                    // not checked.
                    if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)]))
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)], AlertResource.Warning_RequiredField);
                        _flagError = true;
                    }
                    else if (dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)].ToString().Length != 10)
                    {
                        dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXH)], AlertResource.Warning_MaSoBHXH10);
                        _flagError = true;
                    }
                    // Grids whose Name matches none of the three names below get only the shared
                    // checks above.
                    if (_typeForm.Equals("sdgC70A_636"))
                    {
                        // A filled NgayNghiTuan must pass CheckDayOffWeek before the required
                        // fields of this grid are checked.
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)]))
                        {
                            if (!CheckDayOffWeek(dr[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)].ToString()))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)], AlertResource.Warning_CollummFormat);
                                _flagError = true;
                            }
                        }
                        // TuNgayBacSy, DenNgayBacSy and DieuKienLamViec are required only on the
                        // sdgC70A_636 grid.
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayBacSy)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayBacSy)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayBacSy)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DenNgayBacSy)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.DieuKienLamViec)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.DieuKienLamViec)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                    }
                    else if (_typeForm.Equals("sdgC71A_636"))
                    {
                        // sdgC71A_636 uses the same NgayNghiTuan check as sdgC70A_636 but does not
                        // require the doctor dates or working conditions.
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)]))
                        {
                            if (!CheckDayOffWeek(dr[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)].ToString()))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.NgayNghiTuan)], AlertResource.Warning_CollummFormat);
                                _flagError = true;
                            }
                        }
                        // SoBHXHNND is optional, but a filled value must be exactly ten
                        // characters, the same length rule as SoBHXH.
                        if (ConvertProcess.IsNotNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXHNND)]))
                        {
                            if (!dr[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXHNND)].ToString().Length.Equals(10))
                            {
                                dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.SoBHXHNND)], AlertResource.Warning_MaSoBHXH10);
                                _flagError = true;
                            }

                        }
                    }
                    else if (_typeForm.Equals("sdgC79A_636"))
                    {
                        // The sdgC79A_636 grid adds a single rule: TuNgayDonViDeNghi must be
                        // filled.
                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayDonViDeNghi)]))
                        {
                            dr.SetColumnError(dr.Table.Columns[_mapName.NameProperty<C70A_636_dt>(x => x.TuNgayDonViDeNghi)], AlertResource.Warning_RequiredField);
                            _flagError = true;
                        }
                    }
                }
                // Set after all cell checks, so a row gets one row message however many of its
                // cells failed.
                if (_flagError == true)
                {
                    _flagEditErrorCell = true;
                    dr.RowError = AlertResource.Waring_RowHasError;
                }
            }
            #endregion
            // False means every row with a Ma passed, and also covers an empty table; true means
            // the user must correct the marked cells.
            return _flagEditErrorCell;
        }
        #endregion
    }
}
