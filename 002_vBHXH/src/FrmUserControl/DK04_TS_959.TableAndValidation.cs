/*
 * Builds the table behind the uG_DK04_959 grid and fills it with saved detail rows. GetTable
 * defines the columns, captions, property mappings and the one validation rule. LoadDetail fetches
 * the rows for IdRef and deletes, in one transaction, those whose code in HoTen is missing from
 * the list GetListID returns for ThongTinCongTy.ID. It then copies the remaining rows into a fresh
 * GetTable result and binds it. ValidateData and KiemTraRong check the bound grid, and both return
 * true when they find a problem.
 */
using System.Linq;
using nhibernateCor.Domain;
using qualaza;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateDa;
using vBHXH.Frm;


namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959:vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Returns a new, empty table each call, so LoadDetail can fill it positionally; the column
        /// order set here is the order Rows.Add values must follow.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();

            // DefaultValue 0 gives rows added from the grid a numeric STT even when none is typed.
            var index = table.Columns.Add(KeyColumns.STT, typeof (int));
            index.DefaultValue = 0;

            var maLop = table.Columns.Add(KeyColumns.MaLop, typeof (string));
            maLop.Caption = KeyColumns.MaLop;
            var maLopHoc = table.Columns.Add(_mapName.NameProperty(c => c.MaLop), typeof(string));
            maLopHoc.Caption = "Mã lớp";
            var tenLop = table.Columns.Add(_mapName.NameProperty(c => c.TenLop), typeof(string));
            tenLop.Caption = "Tên lớp";

            var maNguoiThamGia = table.Columns.Add(_mapName.NameProperty(c => c.HoTen), typeof(string));
            maNguoiThamGia.Caption = "Mã người tham gia";
            // The participant-code column is the only one given an input rule here, registered
            // through Add_Validate as Text input.
            DataTableProcess.AddValidate(maNguoiThamGia, Add_Validate, InputType.Text);
            // Each Map_Property call ties this column to one property of the mapped type via
            // Map_Column; the lambda picks the property, so changing it changes which field feeds
            // the column.
            DataTableProcess.Map_Property<string>(maNguoiThamGia, Map_Column, nsth => nsth.HovaTen);


            
            var soCmnd = table.Columns.Add(_mapName.NameProperty(c => c.SoDinhDanh), typeof(string));
            soCmnd.Caption = "Số sinh viên/Số CCCD/Số giấy khai sinh";
            DataTableProcess.Map_Property<string>(soCmnd, Map_Column, nsth => nsth.SoSoBHXH);


            var ngaySinh = table.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            ngaySinh.Caption = "Ngày, tháng, năm sinh";
            DataTableProcess.Map_Property<string>(ngaySinh, Map_Column, nsth => nsth.NgaySinh);


            // The KeyColumns.HoTen column is the one KiemTraRong inspects for blanks.
            var hoTen = table.Columns.Add(KeyColumns.HoTen, typeof (string));
            hoTen.Caption = "Họ và tên";
            DataTableProcess.Map_Property<string>(hoTen, Map_Column, nsth => nsth.CMT);
            
            var gioiTinh = table.Columns.Add(_mapName.NameProperty(c => c.GioiTinh), typeof(string));
            gioiTinh.Caption = "Giới tính";
            DataTableProcess.Map_Property<int>(gioiTinh, Map_Column, nsth => nsth.GioiTinh);


            var diaChi = table.Columns.Add(_mapName.NameProperty(c => c.DiaChi), typeof(string));
            diaChi.Caption = "Địa chỉ";
            
            var giaTriSDTuThang= table.Columns.Add(_mapName.NameProperty(c => c.GiaTriSDTuThang), typeof(DateTime));
            giaTriSDTuThang.Caption = "Ngày, tháng, năm bắt đầu tham gia";
            
            var soThangDong= table.Columns.Add(_mapName.NameProperty(c => c.SoThangDong), typeof(int));
            soThangDong.Caption = "Số tháng tham gia BHXH";

            var soTienDong= table.Columns.Add(_mapName.NameProperty(c => c.SoTienDong), typeof(string));
            soTienDong.Caption = "Số tiền đóng";
            
            var maTinhKCB = table.Columns.Add(_mapName.NameProperty(c => c.MaTinhKCB), typeof(string));
            maTinhKCB.Caption = "Mã tỉnh nơi KCB";
            DataTableProcess.Map_Property<string>(maTinhKCB, Map_Column, nsth => nsth.TinhThanhNoiKCB);
            
            var maBenhVienKCB = table.Columns.Add(_mapName.NameProperty(c => c.MaBenhVienKCB), typeof(string));
            maBenhVienKCB.Caption = "Mã bệnh viện nơi KCB";
            DataTableProcess.Map_Property<string>(maBenhVienKCB, Map_Column, nsth => nsth.NoiKhamChuaBenh);
            
            var ghiChu = table.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string));
            ghiChu.Caption = "Ghi Chú";
            
            var phuongAn = table.Columns.Add(_mapName.NameProperty(c => c.PhuongAn), typeof(string));
            phuongAn.Caption = "Phương án lựa trọn mức hưởng";
            
            var stlt = table.Columns.Add(_mapName.NameProperty(c => c.STLT), typeof(string));
            stlt.Caption = "STLT";
            
            //select
            var check = table.Columns.Add("check", typeof(bool));
            // DefaultValue false keeps the selection flag unticked on every new row.
            check.DefaultValue = false;
            return table;
        }


        /// <summary>
        /// Returns true when an error exists, not when the data is valid; with InputValidate null
        /// nothing is checked and the result is false.
        /// </summary>
        public override bool ValidateData()
        {

            var table = (DataTable)uG_DK04_959.DataSource;
            var isError = false;
            if (InputValidate != null)
            {
                // UltraGridError runs the InputValidate rules against the grid's cells and reports
                // whether any failed.
                var isErrorGrid = ValidateHighlight.UltraGridError(uG_DK04_959, InputValidate);
                if (isErrorGrid)
                    isError = true;
            }
            return isError;
        }

        /// <summary>
        /// Returns true if the grid has no rows or if any row's KeyColumns.HoTen cell is empty; the
        /// loop keeps going after the first hit, but the result stays true.
        /// </summary>
        public bool KiemTraRong(UltraGrid ulgrid)
        {
            bool isKikmtraRong = false;
            if (ulgrid.Rows.Count > 0)
            {
                foreach (UltraGridRow elem in ulgrid.Rows)
                {
                    if (string.IsNullOrEmpty(elem.Cells[KeyColumns.HoTen].Value.ToString()))
                    {
                        isKikmtraRong = true;
                    }
                }
            }
            else
            {
                // A grid with zero rows counts as empty.
                isKikmtraRong = true;
            }
            
            return isKikmtraRong;
        }
        
        
        protected override void LoadDetail()
        {
            // Clears the pending-delete id list so ids from a previous load are not carried over.
            IdDelete = new List<int>();
            DataTable table = GetTable();
            try
            {
                int count = 1;
                // With no IdRef the method leaves before setting DataSource, so the grid keeps
                // whatever it showed before.
                if (IdRef == null) return;
                var dsThamGia = _hsdk04Service.GetAll_hs_DK04_TS_959_dt_ByIDRef(int.Parse(IdRef));
                bool tt = false;
                  // xoa tham gia da thoi viec
                using (var session =  _hsdk04Service.SessonFactory.OpenStatelessSession())
                {
                    using (var tran = session.BeginTransaction())
                    {
                        try
                        {
                            if (dsThamGia != null)
                            {
                                var thamGiaThoiViec = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                foreach (hs_DK04_TS_959_dt item in dsThamGia)
                                {
                                    if (!string.IsNullOrEmpty(item.HoTen))
                                    {
                                        // Only codes of exactly 36 characters that contain a
                                        // hyphen are checked against the ID list; other non-empty
                                        // codes are never deleted here.
                                        if (item.HoTen.Contains("-") && item.HoTen.Length == 36)
                                        {
                                            tt = false;
                                            // If GetListID returns null or an empty list, tt stays
                                            // false and every matching 36-character code is
                                            // deleted.
                                            if( thamGiaThoiViec!=null &&  thamGiaThoiViec.Count > 0)
                                            {
                                                tt = thamGiaThoiViec.Contains(item.HoTen);
                                            }
                                            if(!tt)
                                            {
                                                _hsdk04Service.DeleteByMa(session, item.HoTen);
                                            }
                                        }
                                    }
                                }
                                // The commit sits inside the null check, so a null result leaves
                                // nothing to commit; the list is fetched again so that rows
                                // deleted above do not show in the grid.
                                tran.Commit();
                                dsThamGia = _hsdk04Service.GetAll_hs_DK04_TS_959_dt_ByIDRef(int.Parse(IdRef));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rolls back the deletes and rethrows, which sends control to the
                            // outer catch and skips binding the grid.
                            tran.Rollback();
                            throw (ex);
                        }
                    }
                }
                if (dsThamGia != null && dsThamGia.Count > 0)
                {
                    // Keeps a copy of the loaded rows in listBackUp.
                    listBackUp = dsThamGia.ToList();
                    foreach (var item in dsThamGia)
                    {
                        // Values fill the columns by position, in the order GetTable created them.
                        // Empty date and number strings become DBNull. Non-empty ones go through
                        // DateTime.Parse or int.Parse, so an unparsable value throws and the grid
                        // is not rebound.
                        table.Rows.Add(item.ID, count, item.MaLop, item.TenLop,item.HoTen, item.SoDinhDanh,
                            string.IsNullOrEmpty(item.NgaySinh)
                                ? DBNull.Value
                                : (object) DateTime.Parse(item.NgaySinh),item.CMT, string.IsNullOrEmpty(item.GioiTinh)?DBNull.Value:(object)int.Parse(item.GioiTinh),
                            item.DiaChi,
                            string.IsNullOrEmpty(item.GiaTriSDTuThang)
                                ? DBNull.Value
                                : (object) DateTime.Parse(item.GiaTriSDTuThang),
                            string.IsNullOrEmpty(item.SoThangDong)
                                ? DBNull.Value
                                : (object) int.Parse(item.SoThangDong),
                            item.SoTienDong, item.MaTinhKCB, item.MaBenhVienKCB, item.GhiChu, item.PhuongAn,
                            item.STLT, false);
                        // count numbers the rows from 1, so three records receive 1, 2 and 3.
                        count++;
                    }
                }
                // LocDuLieu runs before the new table is bound, while the grid still holds its
                // previous DataSource.
                LocDuLieu();
                uG_DK04_959.DataSource = table;
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    // Loads the value list for the MaBenhVienKCB column on each bound row. This
                    // must come after the DataSource is set, because the rows do not exist before
                    // that.
                    LoadValueListToRow(row.Cells[KeyColumns.MaBenhVienKCB].Column.Key,row);
                }
            }
            catch (Exception ex)
            {
                // Any failure in fetching, deleting or parsing ends here and is shown to the user
                // instead of propagating.
                FormatProcess.ShowException(ex);
            }
        }


    }
}
