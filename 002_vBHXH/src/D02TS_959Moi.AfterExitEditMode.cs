/*
 * Validates and fills in the grid row after a cell edit in ugDanhSach. Every edit clears
 * txtsotheBHYT and resets two columns on rows whose STT is "1". Then the edited column's key picks
 * a rule. An employee code loads that employee's department and latest salary record into the row
 * and recalculates. Date, month and ID-number columns are checked or normalised. The shared fields
 * _Phongban, _Luong and flagHoSoNS are overwritten by the employee-code path, and ChangeDataRow is
 * raised last with the active row and d02Change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{

    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs after any grid cell leaves edit mode. It first applies row-wide resets, then runs
        /// the rule for the edited column's key, then raises ChangeDataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // Any exception from the rules below is caught at the end of this block, so one bad
            // cell value does not leave the edit event unhandled.
            try
            {
                // With no active cell there is no column key to act on, so nothing is reset and
                // ChangeDataRow is not raised.
                if (ugDanhSach.ActiveCell == null)
                {
                    return;
                }
                // The key is read once, before any rule can change the active cell's value.
                String colName = ugDanhSach.ActiveCell.Column.Key;
                // The text box is emptied on every edit, whatever column was edited.
                txtsotheBHYT.Text = "";
                // This reset runs over all rows, not just the edited one, so rows with STT "1"
                // lose their PCLuong_DK and PCBS_DK values after any edit.
                foreach (UltraGridRow item in ugDanhSach.Rows)
                {
                    if (item.Cells[_mapName.NameProperty(pp => pp.STT)].Value.ToString().Equals("1"))
                    {
                        //vùng tính đóng vùng tính quỹ hưu đưa về null trong trường hợp nghỉ việc không hưởng lương
                        item.Cells[_mapName.NameProperty(pp => pp.PCLuong_DK)].Value = System.DBNull.Value;
                        item.Cells[_mapName.NameProperty(pp => pp.PCBS_DK)].Value = System.DBNull.Value;
                        // end vùng xử lý đóng
                    }
                }

                // Keys are matched as literal column names, and a key not listed here falls to
                // default and does nothing.
                switch (colName)
                {
                    case "Ma":
                        {
                            // The raw cell value is kept as an object and later passed to
                            // p.Ma.Equals, so a match needs an equal value of the same type as Ma.
                            var entered = new
                            {
                                ma = ugDanhSach.ActiveCell.Value,
                            };

                            // An empty or null code skips the whole case, so flagHoSoNS keeps any
                            // earlier code for this row.
                            if (entered.ma != null &&
                                !string.IsNullOrEmpty(entered.ma.ToString()))
                            {
                                // Rows with STT 1, 3 or 4 get their _DK columns filled from the
                                // current values, but only where the _DK cell is null or empty.
                                // DBNull also counts as empty, because its ToString is "". For
                                // example, if ML_DK is blank and MucDong is 5000000, ML_DK becomes
                                // 5000000, while an ML_DK already set stays as it is.
                                foreach (UltraGridRow item in ugDanhSach.Rows)
                                {
                                    if (item.Cells[_mapName.NameProperty(pp => pp.STT)].Value.ToString().Equals("1")
                                        || item.Cells[_mapName.NameProperty(pp => pp.STT)].Value.ToString().Equals("3")
                                        || item.Cells[_mapName.NameProperty(pp => pp.STT)].Value.ToString().Equals("4"))
                                    {
                                        // những bản ghi tăng mới thời điểm tính mức tiền không khi nhưng nổi nhưng những bản ghi đang tham gia
                                        if (item.Cells[_mapName.NameProperty(pp => pp.ML_DK)].Value == null
                                            || string.IsNullOrEmpty(item.Cells[_mapName.NameProperty(pp => pp.ML_DK)].Value.ToString()))
                                        {
                                            item.Cells[_mapName.NameProperty(pp => pp.ML_DK)].Value = item.Cells[_mapName.NameProperty(pp => pp.MucDong)].Value;
                                        }

                                        // The same backfill pairs PC1_DK with PhuCapCV, PC2_DK
                                        // with PhuCapTNVK and PC3_DK with PhuCapTNN.
                                        if (item.Cells[_mapName.NameProperty(pp => pp.PC1_DK)].Value == null
                                        || string.IsNullOrEmpty(item.Cells[_mapName.NameProperty(pp => pp.PC1_DK)].Value.ToString()))
                                        {
                                            item.Cells[_mapName.NameProperty(pp => pp.PC1_DK)].Value = item.Cells[_mapName.NameProperty(pp => pp.PhuCapCV)].Value;
                                        }

                                        if (item.Cells[_mapName.NameProperty(pp => pp.PC2_DK)].Value == null
                                        || string.IsNullOrEmpty(item.Cells[_mapName.NameProperty(pp => pp.PC2_DK)].Value.ToString()))
                                        {
                                            item.Cells[_mapName.NameProperty(pp => pp.PC2_DK)].Value = item.Cells[_mapName.NameProperty(pp => pp.PhuCapTNVK)].Value;

                                        }

                                        if (item.Cells[_mapName.NameProperty(pp => pp.PC3_DK)].Value == null
                                        || string.IsNullOrEmpty(item.Cells[_mapName.NameProperty(pp => pp.PC3_DK)].Value.ToString())
                                            )
                                        {
                                            item.Cells[_mapName.NameProperty(pp => pp.PC3_DK)].Value = item.Cells[_mapName.NameProperty(pp => pp.PhuCapTNN)].Value;
                                        }
                                    }
                                }



                                // When the employee list is not loaded, no lookup happens and
                                // flagHoSoNS is not updated for this row.
                                if (_lstNhanSus != null)
                                {
                                    // Only the first employee whose Ma equals the entered code is
                                    // used.
                                    ns_hosonhansu ns = _lstNhanSus.FirstOrDefault(p => p.Ma.Equals(entered.ma));

                                    if (ns != null)
                                    {
                                        // The department is the first one in the employee's
                                        // company whose Ma equals MaPhongBan. _Phongban is cleared
                                        // first, so with no match it stays null.
                                        _Phongban = null;
                                        List<ns_phongban> listPhongB = _PhongBanSrv.Get_All(ns.CongTyId);
                                        if (listPhongB != null)
                                        {
                                            foreach (var element in listPhongB)
                                            {
                                                if (element.Ma == ns.MaPhongBan)
                                                {
                                                    _Phongban = element;
                                                    break;
                                                }
                                            }
                                        }

                                        // _Luong becomes the last record in list order. A null
                                        // list gives a new empty record instead, while an empty
                                        // list gives null through LastOrDefault.
                                        List<ns_hosonhansu_Luong> lstLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(ns.Ma);
                                        if (lstLuong != null)
                                            _Luong = lstLuong.ToList().LastOrDefault();
                                        else
                                            _Luong = new ns_hosonhansu_Luong();

                                        // These three procedures fill the salary data with
                                        // Fill_DataFollowOption and the employee data with
                                        // Fill_Data_D02. For them the department only sets CT53
                                        // and is not passed to a fill method.
                                        if (thutuc == D02TS959Enum_ThuTuc.ThuTucBaoGiam || thutuc == D02TS959Enum_ThuTuc.BraverixDungDongHuuTri
                                            || thutuc == D02TS959Enum_ThuTuc.ThayDoiDKDong)
                                        {
                                            // The target row is found by the active cell's row
                                            // index in ugDanhSach.Rows.
                                            DataTableProcess.Fill_DataFollowOption(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _Luong, MapTableName);
                                            if (listPhongB != null && _Phongban != null)
                                            {
                                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(pp => pp.CT53)].Value = _Phongban.Ten;
                                            }

                                            DataTableProcess.Fill_Data_D02(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], ns, MapTableName);
                                        }
                                        else
                                        {
                                            // All other procedures fill the salary record, then
                                            // the department (when one was found), then the
                                            // employee, all through Fill_Data.
                                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _Luong, MapTableName);

                                            if (listPhongB != null && _Phongban != null)
                                            {
                                                DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _Phongban, MapTableName);
                                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(pp => pp.CT53)].Value = _Phongban.Ten;
                                            }

                                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], ns, MapTableName);
                                        }

                                        // loadlist and TinhCong(true) run only after an employee
                                        // was found and the row was filled.
                                        loadlist(ugDanhSach.ActiveCell.Row);
                                        TinhCong(true);
                                    }
                                    // The entered code is stored under the row's index in
                                    // flagHoSoNS.
                                    flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = entered.ma.ToString();
                                }
                            }
                            break;
                        }
                    // Changing this column only triggers the recalculation, with no row filling.
                    case "TenC53":
                        {
                            TinhCong(true);
                            break;
                        }
                    // NgayTangTu must be strictly later than NgayNghiViec. The check is skipped
                    // when either date is empty. For example, leaving on 10/03 and a start date of
                    // 10/03 is rejected, and the start date is cleared to DBNull.
                    case "NgayTangTu":
                        {
                            if (ugDanhSach.ActiveCell.Row.Cells["NgayNghiViec"].Value != DBNull.Value &&
                                !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells["NgayNghiViec"].Value.ToString())
                                && ugDanhSach.ActiveCell.Value != DBNull.Value
                                )
                            {
                                // Both dates are parsed from their string form by
                                // Convert.ToDateTime, so the text must be readable as a date in
                                // the current culture or the catch block reports the error.
                                DateTime dtNgayNghiViec = Convert.ToDateTime(ugDanhSach.ActiveCell.Row.Cells["NgayNghiViec"].Value.ToString());
                                DateTime dtNgayTangTu = Convert.ToDateTime(ugDanhSach.ActiveCell.Value.ToString());

                                if (dtNgayTangTu <= dtNgayNghiViec)
                                {
                                    MessageBox.Show("Ngày tăng từ phải lớn hơn ngày nghỉ việc", "Kiểm tra dữ liệu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ugDanhSach.ActiveCell.Value = DBNull.Value;
                                }
                            }
                            break;
                        }
                    // This mirrors the previous rule from the other side: NgayNghiViec must be
                    // strictly earlier than NgayTangTu, or it is cleared.
                    case "NgayNghiViec":
                        {
                            if (ugDanhSach.ActiveCell.Row.Cells["NgayTangTu"].Value != DBNull.Value &&
                                !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells["NgayTangTu"].Value.ToString())
                                && ugDanhSach.ActiveCell.Value != DBNull.Value
                                )
                            {
                                DateTime dtNgayTangTu = Convert.ToDateTime(ugDanhSach.ActiveCell.Row.Cells["NgayTangTu"].Value.ToString());
                                DateTime dtNgayNghiViec = Convert.ToDateTime(ugDanhSach.ActiveCell.Value.ToString());

                                if (dtNgayNghiViec >= dtNgayTangTu)
                                {
                                    MessageBox.Show("Ngày nghỉ việc phải nhỏ hơn ngày tăng từ", "Kiểm tra dữ liệu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ugDanhSach.ActiveCell.Value = DBNull.Value;
                                }
                            }
                            break;
                        }
                    // Both month columns are rewritten with the value CaseClass.checkNhapThangNam
                    // returns for the entered text.
                    case "ToThang_TG":
                    case "TuThang_TG":
                        {
                            if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                            {
                                object thang = ugDanhSach.ActiveCell.Value;
                                ugDanhSach.ActiveCell.Value = CaseClass.checkNhapThangNam(thang.ToString());
                            }
                            break;
                        }
                    case "SOCMND":
                        // Values longer than 50 characters are rejected and replaced with an empty
                        // string, while exactly 50 is accepted.
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(pp => pp.SOCMND)].Value.ToString().Length > 50)
                        {
                            MessageBox.Show("Số CMND không đúng định dạng! Vui lòng nhập lại số CMND", "Cảnh báo!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(pp => pp.SOCMND)].Value = "";
                        }
                        break;
                    default:

                        break;
                }
                // ActiveCell is checked again, and the event goes only to subscribers, passing the
                // active row and the d02Change value.
                if (ugDanhSach.ActiveCell != null)
                {
                    if (ChangeDataRow != null)
                    {
                        ChangeDataRow(ugDanhSach.ActiveRow, d02Change);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown here rather than rethrown. A failure before this point
                // skips ChangeDataRow for this edit.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
