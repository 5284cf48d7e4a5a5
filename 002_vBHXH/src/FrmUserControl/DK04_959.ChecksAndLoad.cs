/*
 * Loads, checks and edits the detail rows of a DK04_959 declaration, held in a DataTable bound to
 * uG_DK04_959, and fills the header fields. LoadDetail first deletes stored detail records whose
 * digits-only HoTen is not among the current company's personnel IDs. It then reloads the records,
 * copies each one into a new row, checks it, attaches the column-change handlers and binds the
 * table. BatLoiDongCotSai is the single row check: it runs at load, on each edit through the
 * handlers and for every row in ValidateData, and it stores its result as DataRow errors the grid
 * can show. LoadMaster fills the header text boxes from the master record, or from the control's
 * own Dot, Nam and Thang when there is none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns false and marks both the HoTen cell and the row when the row holds data in a
        /// checked column but HoTen is blank or whitespace. A row with no data always passes. Old
        /// marks are cleared first, so the method can run again on every edit without leaving stale
        /// errors on a corrected row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BatLoiDongCotSai(DataRow row)
        {
            bool flag = true;
            row.ClearErrors();
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.HoTen)], string.Empty);
            if (RowHasData(row))
            {
                // A database null reads back as DBNull, whose ToString is empty, so a null name
                // also counts as missing.
                if (row[_mapName.NameProperty(p => p.HoTen)] != null && ConvertProcess.StrIsNullOrEmpty(row[_mapName.NameProperty(p => p.HoTen)].ToString().Trim()))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.HoTen), "Vui lòng nhập họ tên");
                    flag = false;
                }
                if (!flag)
                {
                    row.RowError = "Sai dữ liệu đã có";
                }
            }
            return flag;
        }
        /// <summary>
        /// Treats a row as holding data when any value at column positions 2 through 36 has
        /// non-empty text. In LoadDetail, position 0 receives the record ID and position 1 the
        /// running row number, so these never make a row count. Position 26 is skipped too; in
        /// LoadDetail's Add order that is the slot that receives MapTK01. Positions after 36 are
        /// not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RowHasData(DataRow row)
        {
            for (int i = 2; i < 37; i++)
            {
                if (i != 26 && ConvertProcess.StrNotNullOrEmpty(row.ItemArray[i].ToString())) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the table has no non-empty cell at all, or when at least one row fails
        /// BatLoiDongCotSai. It returns false only when there is content and every row passes.
        /// Every row is checked even after a failure, so each bad row gets its error marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            var dt = (DataTable)uG_DK04_959.DataSource;
            var boo = false;
            foreach (DataRow dr in ((DataTable)uG_DK04_959.DataSource).Rows)
            {
                if (!BatLoiDongCotSai(dr))
                    boo = true;
            }
            if (!KiemTraRong(dt))
            {
                return true;
            }
            return boo;

        }

        /// <summary>
        /// Returns true when any cell of any row has non-empty text, counting the ID and row-number
        /// columns; zero rows gives false. The break leaves only the inner column loop, and the
        /// outer loop keeps scanning without changing the result. Because LoadDetail writes a row
        /// number into column 1, any row it loads makes this true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KiemTraRong(DataTable dt)
        {
            var boo = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            boo = true;
                            break;
                        }
                    }
                }
            }
            return boo;
        }

        /// <summary>
        /// Builds a fresh detail table for the declaration IdRef. If IdRef is null it returns
        /// before the handlers are attached and before the grid is rebound. A non-numeric IdRef
        /// makes int.Parse throw. Any exception, including one rethrown from the cleanup
        /// transaction, is shown through ShowException and leaves the grid's data source unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            DataTable dt = GetTable();

            try
            {
                int i = 1;
                if (IdRef == null) return;
                var data = _hsdk04Service.GetAll_hs_DK04_959_dt_ByIDRef(int.Parse(IdRef));
                bool flag = false;
                // Only a HoTen made entirely of digits is treated as a personnel code; a name with
                // any other character is never deleted here.
                var regex = new Regex("^\\d+$");
                if (data != null)
                {
                    // All deletes share one stateless session and transaction, so they are
                    // committed together; on a failure they are rolled back and the exception goes
                    // on to the outer catch.
                    using (IStatelessSession sessionData = _hsdk04Service.SessonFactory.OpenStatelessSession())
                    {
                        using (ITransaction transaction = sessionData.BeginTransaction())
                        {
                            try
                            {
                                // Lấy tất cả mã hồ sơ theo DVI
                                if (data != null)
                                {
                                    var listMaHs = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                    // Lấy ra mã hs từng dòng dữ liệu
                                    foreach (var y in data)
                                    {
                                        if (!string.IsNullOrEmpty(y.HoTen))
                                        {
                                            if (regex.IsMatch(y.HoTen))
                                            {
                                                // Kiểm tra mã hồ sơ tồn tại ở hs_nhansu
                                                if (listMaHs != null && listMaHs.Count > 0)
                                                {
                                                    // flag is set only when the personnel list is
                                                    // non-empty and is not reset between records, so
                                                    // with a null or empty list it stays false and every
                                                    // digits-only HoTen is deleted.
                                                    flag = listMaHs.Contains(y.HoTen);
                                                }
                                                // Nếu không tồn tại thì xóa ở hs_dk04_959_dt
                                                if (!flag)
                                                {
                                                    _hsdk04Service.DeleteByMa(sessionData, y.HoTen);
                                                }
                                            }
                                        }
                                    }
                                    // The records are read again after the commit, so the rows
                                    // built below leave out the deleted ones.
                                    transaction.Commit();
                                    // Render lại bảng data
                                    data = _hsdk04Service.GetAll_hs_DK04_959_dt_ByIDRef(int.Parse(IdRef));
                                }
                            }
                            catch (Exception exception)
                            {
                                transaction.Rollback();
                                throw exception;
                            }
                        }
                    }
                }


                if (data != null && data.Count > 0)
                {
                    listBackUp = data.ToList();
                    foreach (var myObj in data)
                    {
                        //StrICffMD4 - set tạm độ dài của các tỉnh/huyện/xã, đường đại chỉ thường trú quá dài
                        if (!string.IsNullOrEmpty(myObj.TenThon) && myObj.TenThon.Length > 255)
                        {
                            myObj.TenThon = myObj.TenThon.Substring(0, 255);
                        }
                        if (!string.IsNullOrEmpty(myObj.TenChuHo) && myObj.TenChuHo.Length > 255)
                        {
                            myObj.TenChuHo = myObj.TenChuHo.Substring(0, 255);
                        }
                        DataRowCollection dr = dt.Rows;
                        // Values fill the columns by position, so their order must match the
                        // columns GetTable creates. Place names are joined with their parents only
                        // when every part is present: TenXa "A", TenHuyen "B" and TenTinh "C" give
                        // "A, B, C", while an empty TenHuyen puts DBNull in both joined columns.
                        // The hospital code is joined with MaTinhKCB the same way. A GioiTinh that
                        // is not numeric makes int.Parse throw, which ends the load in the outer
                        // catch.
                        DataRow dataRow = dr.Add(
                            myObj.ID,
                            i,
                            myObj.TenTinh,
                            (!string.IsNullOrEmpty(myObj.TenHuyen) && !String.IsNullOrEmpty(myObj.TenTinh)) ? (Object)(myObj.TenHuyen + ", " + myObj.TenTinh) : DBNull.Value,
                            (!string.IsNullOrEmpty(myObj.TenXa) && !String.IsNullOrEmpty(myObj.TenHuyen) && !String.IsNullOrEmpty(myObj.TenTinh)) ? (Object)(myObj.TenXa + ", " + myObj.TenHuyen + ", " + myObj.TenTinh) : DBNull.Value,
                            myObj.MaXa,
                            myObj.MaThon,
                            myObj.TenThon,
                            myObj.MaHoGiaDinh,
                            myObj.TenChuHo,
                            myObj.SothutuHGD,
                            myObj.SothutuNguoiThamGia,
                            myObj.HoTen,
                            myObj.SoDinhDanh,
                            myObj.CCNS ? ConvertProcess.ConvertCCNSFixYear(myObj.NgaySinh) : ConvertProcess.ConvertCultureVNFix(myObj.NgaySinh),
                            string.IsNullOrEmpty(myObj.GioiTinh)?(Object)DBNull.Value:int.Parse(myObj.GioiTinh),
                            String.IsNullOrEmpty(myObj.NgayThuTien) ? null : myObj.NgayThuTien,
                            myObj.SoThangDong,
                            myObj.SoTienDong,
                            myObj.MaTinhKCB,
                            (!string.IsNullOrEmpty(myObj.MaBenhVienKCB)&& !String.IsNullOrEmpty(myObj.MaTinhKCB)) ? (Object)(myObj.MaBenhVienKCB+", " + myObj.MaTinhKCB) : DBNull.Value,
                            myObj.GhiChu,
                            myObj.MucHuongBHYT,
                            myObj.CCNS,
                            myObj.MaVung,
                            myObj.PhuongAn,
                            myObj.MapTK01,
                            //ICffMD4 - thêm 3 trường CMT, quốc tịch và 9 trường tỉnh/huyện xã thường trú, tạm trú, liên hệ
                            myObj.CMT,
                            myObj.QuocTich,
                            myObj.Tinh_HK,
                            myObj.Huyen_HK,
                            myObj.Xa_HK,
                            myObj.Tinh_KS,
                            myObj.Huyen_KS,
                            myObj.Xa_KS,
                            myObj.DiaChi_LH,
                            myObj.DiaChi_HK,
                            myObj.Tinh_LH,
                            myObj.Huyen_LH,
                            myObj.Xa_LH,
                            myObj.SoKCB,
                            myObj.MaPB,
                            //End - ICffMD4
                            string.IsNullOrEmpty(myObj.TuThang) ? null : myObj.TuThang,
                            string.IsNullOrEmpty(myObj.DenThang) ? null : myObj.DenThang,
                            myObj.DanToc,
                            myObj.MaNV,
                            false
                            );
                        // Each row is checked as it is added, so loaded data shows its errors at
                        // once.
                        BatLoiDongCotSai(dataRow);
                        i++;
                    }
                }
                // The handlers are attached after the rows are in place, so filling the table does
                // not go through them.
                BindingEvent(dt);
                LocDuLieu();
                uG_DK04_959.DataSource = dt;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Hooks both events. During ColumnChanging the row still holds the old value, so that
        /// check sees the data before the edit; ColumnChanged repeats the check once the new value
        /// is stored, so the marks match the final value. Calling this twice on the same table
        /// would run every check twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindingEvent(DataTable dt)
        {
            dt.ColumnChanging += OnTableCellValueChanging;
            dt.ColumnChanged += table_ColumnChanged;
        }

        /// <summary>
        /// Reruns the row check after a value is stored; edits to ID, MapTK01 and Status_ are
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals(_mapName.NameProperty(p => p.ID)) || e.Column.ColumnName.Equals(_mapName.NameProperty(p => p.MapTK01)) || e.Column.ColumnName.Equals("Status_"))
            {
                return;
            }
            BatLoiDongCotSai(e.Row);
        }
        /// <summary>
        /// Uses the same column filter as table_ColumnChanged, but runs before the proposed value
        /// is written, so it checks the row's previous contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals(_mapName.NameProperty(p => p.ID)) || e.Column.ColumnName.Equals(_mapName.NameProperty(p => p.MapTK01)) || e.Column.ColumnName.Equals("Status_"))
            {
                return;
            }
            BatLoiDongCotSai(e.Row);
        }


        /// <summary>
        /// When a master record for IdRef exists with a positive ID, fills the header from it;
        /// otherwise shows the control's Nam and Thang and clears DoiTuongThamGia. txtDot always
        /// comes from Dot, never from the record. txtTyLeNSHoTro is set only when the record has a
        /// non-empty rate; in every other case it keeps its current value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadMaster()
        {
            var m = _hsDk04MsService.Get(IdRef);
            if (m != null && m.ID > 0)
            {
                txtDot.Text = Dot.ToString();
                txtNam.Text = m.NamTinhThue;
                txtThang.Text = m.ThangTinhThue;
                txtDoiTuongThamGia.Text = m.DoiTuongThamGia;
                if (!string.IsNullOrEmpty(m.TyLeNSHoTro))
                    txtTyLeNSHoTro.Value = m.TyLeNSHoTro.ConvertToInt();
            }
            else
            {
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                txtDoiTuongThamGia.Text = "";
            }
        }
    }
}
