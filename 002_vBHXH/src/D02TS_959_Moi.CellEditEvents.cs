/*
 * Handles edits in the ugDanhSach grid. After a cell update, edits to the contribution and
 * allowance columns trigger the TinhCong recalculation, and the edited row is flagged through
 * XuatTK01Bool and given a CT50 GUID if it has none. When editing ends, the column key decides the
 * follow-up. An employee code loads staff, department and latest salary data into the row.
 * STT_CT01 is rewritten by CaseClass.CheckNhapThangNam, an over-long CT49 value is cleared, and
 * MucDong calls MapBBTT. Both handlers pass exceptions to ShowException.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using log4net;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Only the MucDong, PhuCapCV, PhuCapKhac and CT40 columns lead to recalculation;
                // other columns skip this block.
                if (ugDanhSach.ActiveCell != null &&
                    (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.MucDong) ||
                     ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.PhuCapCV) ||
                     ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.PhuCapKhac) ||
                     ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.CT40)))
                {
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.MucDong))
                    {
                        // MucDong is copied into MucTienDong before TinhCong runs, so the
                        // recalculation sees the new amount.
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MucTienDong)].Value =
                            ugDanhSach.ActiveCell.Value;
                    }
                    int col = ugDanhSach.ActiveCell.Column.Index;
                    int row = ugDanhSach.ActiveRow.Index;
                    // Recalculation is skipped when the edited cell was cleared to null.
                    if (ugDanhSach.Rows[row].Cells[col].Value != null)
                    {
                        TinhCong(true);
                    }
                }
                // Editing any column except STT_CT01 sets XuatTK01Bool to true when it is
                // currently false. The (bool) cast expects the cell to hold a boolean.
                if (e.Cell != null && e.Cell.Column.Key != _mapName.NameProperty(x => x.STT_CT01) &&
                    !string.IsNullOrEmpty(e.Cell.Row.Cells["XuatTK01Bool"].Value.ToString()) && !(bool)e.Cell.Row.Cells["XuatTK01Bool"].Value)
                {
                    e.Cell.Row.Cells["XuatTK01Bool"].Value = true;
                    if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value == null || ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value.ToString()))
                    {
                        // A GUID is written only when CT50 is empty, so a row keeps its identifier
                        // across later edits.
                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value = System.Guid.NewGuid();
                    }
                }
                else
                {
                    // This branch also covers rows already flagged, so every edited row outside
                    // STT_CT01 still ends up with a CT50 value.
                    if (e.Cell != null && e.Cell.Column.Key != _mapName.NameProperty(x => x.STT_CT01) && (e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value == null || ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value.ToString())))
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT50)].Value = System.Guid.NewGuid();
                    }
                }
                // A new employee code on a row whose flag is still DBNull marks that row as
                // flagged.
                if (e.Cell.Column.Key.Equals("MaNhanVien") && e.Cell.Row.Cells[_mapName.NameProperty(x => x.XuatTK01Bool)].Value == DBNull.Value)
                {
                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(x => x.XuatTK01Bool)].Value = true;
                }
                // dasua is reset to false after every update that does not throw.
                dasua = false;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // With no active cell there is no key or value to act on, so nothing happens.
                if (ugDanhSach.ActiveCell == null)
                    return;

                string key = ugDanhSach.ActiveCell.Column.Key;
                var value = ugDanhSach.ActiveCell.Value;
                switch (key)
                {
                    case "MaNhanVien":
                        if (value != null && !string.IsNullOrEmpty(value.ToString()))
                        {
                            if (_lstNhanSus != null)
                            {
                                // Takes the first staff record whose Ma exactly equals the typed
                                // code.
                                var nhanSu = _lstNhanSus.FirstOrDefault(x => x.Ma.Equals(value.ToString()));
                                if (nhanSu != null)
                                {
                                    var phongBans = _nsPhongBanSrv.Get_All(nhanSu.CongTyId);
                                    if (phongBans != null)
                                    {
                                        // Stops at the first department code match. With no match,
                                        // _PhongBan is left null.
                                        _PhongBan = null;
                                        foreach (var pb in phongBans)
                                            if (pb.Ma == nhanSu.MaPhongBan)
                                            {
                                                _PhongBan = pb;
                                                break;
                                            }
                                    }
                                    // The last salary record in the returned order is used. A null
                                    // result gives an empty record, so the row fill below still
                                    // runs.
                                    var luongs = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(nhanSu.Ma);
                                    if (luongs != null)
                                        _Luong = luongs.ToList().LastOrDefault();
                                    else
                                        _Luong = new ns_hosonhansu_Luong();
                                    // The steps run in this order: salary fields, then the
                                    // department name into CT53, then staff fields, then loadlist,
                                    // then TinhCong. This way the recalculation sees every filled
                                    // value.
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_DataFollowOption(_Luong, MapTableName);
                                    if (phongBans != null && _PhongBan != null)
                                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CT53)].Value = _PhongBan.Ten;
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data_D02(nhanSu, MapTableName);
                                    this.loadlist(ugDanhSach.ActiveCell.Row);
                                    TinhCong(true);
                                }
                                // The code is recorded against the row index even when no staff
                                // record matched.
                                flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = value.ToString();
                            }
                        }
                        break;
                    case "STT_CT01":
                        if (value != null && !string.IsNullOrEmpty(value.ToString()))
                        {
                            //Lấy ngày nhập trình tự này
                            string sNgayThangNhap = CaseClass.CheckNhapThangNam(value.ToString());
                            ugDanhSach.ActiveCell.Value = sNgayThangNhap;
                        }
                        break;
                    case "CT49":
                        // Only lengths over 21 are rejected. For example, a 22-character value
                        // shows the message and clears the cell, while 15 or 21 characters pass.
                        if (!string.IsNullOrEmpty(value.ToString()))
                        {
                            int chieudai = value.ToString().Length;
                            if (chieudai > 21)
                            {
                                MessageBox.Show(@"Số thẻ BHYT phải đủ 15 kí tự hoặc 21 kí tự (15 kí tự không có dấu gạch nối)!", @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ugDanhSach.ActiveCell.Value = "";
                            }
                        }
                        break;
                    case "MucDong":
                        // Changing MucDong re-runs MapBBTT on the grid with d02Change.
                        MapBBTT(ugDanhSach, d02Change);
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
