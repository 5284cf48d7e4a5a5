/*
 * Handles two events of a staff grid: the end of a cell edit and the start of a row delete.
 * Finishing an edit in the HoTen column looks the entered value up as a staff code in _lstNhanSu.
 * It then fills the row, sets the contribution amount from the latest salary record and
 * recalculates the row. It also replaces the row's family members in listThanhVien, matched by the
 * row's ID_TK01. Every edit that ends on an active cell then validates the row and recomputes the
 * grid totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Win;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Private Method
        private void uG_D05TS_595_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveCell != null)
                {
                    // The HoTen column holds a staff code, which is matched against Ma in the
                    // lookup below.
                    UltraGridRow row = ugDanhSach.ActiveCell.Row;
                    string keyCell = ugDanhSach.ActiveCell.Column.Key;
                    if (keyCell == _mapName.NameProperty(p => p.HoTen))
                    {
                        object ma = ugDanhSach.ActiveCell.Value;
                        if (ma != null && !String.IsNullOrEmpty(ma.ToString()))
                        {
                            if (_lstNhanSu != null)
                            {
                                var nhansu = _lstNhanSu.FirstOrDefault(p => p.Ma == ma.ToString());
                                if (nhansu != null)
                                {
                                    // The salary record used is the last one in the list as the
                                    // service returns it. With no records, a default record stands
                                    // in, so _Luong is never null further on.
                                    List<ns_hosonhansu_Luong> lstLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(nhansu.Ma);
                                    if (lstLuong != null && lstLuong.Count > 0)
                                        _Luong = lstLuong.ToList().LastOrDefault();
                                    else
                                        _Luong = new ns_hosonhansu_Luong();

                                    vBHXH.Utils.DataTableProcess.Fill_Data(ugDanhSach.ActiveCell.Row, nhansu, MapTableName);
                                    // When the staff member has no MaSoBHXH but has a SoSoBHXH,
                                    // the SoSoBHXH fills the row's MasoBHXH column instead.
                                    if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(nhansu.MaSoBHXH) && vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(nhansu.SoSoBHXH))
                                        vBHXH.Base.CaseClass.SetValue(row, _mapName.Name(p => p.MasoBHXH), nhansu.SoSoBHXH);

                                    // Without TuyChonMucDong, MucTien gets the salary only when it
                                    // is positive. For example, MucLuong 5000000 gives "5000000",
                                    // while 0 or empty gives DBNull. With TuyChonMucDong, MucTien
                                    // is always cleared.
                                    if (!_Luong.TuyChonMucDong)
                                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.MucTien)].Value = (vBHXH.Utils.ConvertProcess.ToDecimal(_Luong.MucLuong) > 0 ? vBHXH.Utils.ConvertProcess.ToDecimal(_Luong.MucLuong).ToString() : (object)DBNull.Value);
                                    else
                                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.MucTien)].Value = DBNull.Value;

                                    // These run only after the row is filled and MucTien is set,
                                    // so they see the new values.
                                    LoadList(ugDanhSach.ActiveCell.Row);

                                    TinhTienDong(ugDanhSach.ActiveCell.Row, true, true);

                                    // ID_TK01 is the key that ties family members in listThanhVien
                                    // to this grid row.
                                    object braverix = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.ID_TK01)].Value;
                                    List<ns_hosonhansu_GiaDinh> gd = _nsgiadinhsrv.Get_ByMaNhanVien(ma.ToString());
                                    // Removes all members already tied to this row. Those with ID
                                    // > 0 are queued in DanhSachTVDelete, while those with no ID
                                    // are just dropped. The loop walks over the copy in tvs, so
                                    // removing items from listThanhVien is allowed.
                                    List<ThanhVien_595> tvs = listThanhVien.Where(x => x.Id_TK01 == braverix.ToString()).ToList();
                                    if (tvs.Count > 0)
                                    {
                                        foreach (ThanhVien_595 tv in tvs)
                                        {
                                            if (tv.ID > 0)
                                            {
                                                DanhSachTVDelete.Add(tv.ID);
                                            }
                                            listThanhVien.Remove(tv);
                                        }
                                    }

                                    if (gd != null && gd.Count > 0)
                                    {
                                        // Each family member gets a new key from RanDomGuid. The
                                        // key is added to listkey so later keys are drawn apart
                                        // from it.
                                        listTV = vBHXH.Base.CaseClass.ToDSThanhVien(gd).ToList();
                                        foreach (ThanhVien_595 tv in listTV)
                                        {
                                            key = RanDomGuid(listkey);
                                            listkey.Add(key);

                                            tv.NguoiThamGia = "Người tham gia";
                                            tv.IdThanhVien = key;
                                            tv.Id_TK01 = braverix.ToString();
                                        }
                                        listThanhVien.AddRange(listTV);
                                        // DaCoPhuLuc is marked true because the row now has family
                                        // members.
                                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = true;
                                    }
                                    else
                                    {
                                        // With no family records, DaCoPhuLuc becomes true if
                                        // HoTen_ChuHo is filled. It becomes false if no members
                                        // remain for this row. Otherwise it is left unchanged.
                                        tvs = listThanhVien.Where(x => x.Id_TK01 == braverix.ToString()).ToList();

                                        if (!ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HoTen_ChuHo)].Value))
                                        {
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = true;
                                        }
                                        else if (!(tvs.Count > 0))
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = false;
                                    }
                                }
                            }
                        }
                        // These defaults apply on every HoTen edit, even when the code is empty or
                        // not found. An empty CheckChuHo becomes false and an empty XuatTK01
                        // becomes true.
                        if (ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CheckChuHo)].Value))
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = false;

                        if (ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.XuatTK01)].Value))
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.XuatTK01)].Value = true;
                    }
                    else if (keyCell == _mapName.NameProperty(p => p.Tuthang))
                    {
                        if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmptyOrNotDBNull(ugDanhSach.ActiveCell.Value))
                        {
                            // The month/year text typed into Tuthang is passed through
                            // CheckNhapThangNam, and the result is written back into the cell.
                            string sGhichu = vBHXH.Base.CaseClass.CheckNhapThangNam(ugDanhSach.ActiveCell.Value.ToString());
                            ugDanhSach.ActiveCell.Value = sGhichu;
                        }
                    }

                    if (this.ugDanhSach.ActiveCell.Row.ListObject != null)
                    {
                        // The row is bound to a DataTable, so its DataRowView gives the DataRow
                        // that BatLoiDongCotSai checks.
                        BatLoiDongCotSai((this.ugDanhSach.ActiveCell.Row.ListObject as System.Data.DataRowView).Row);
                    }

                    // Totals are recomputed after every edit exit that has an active cell, not
                    // just HoTen edits.
                    TinhTongTangGiam(true, true);
                }
                // _tableNhanSu is re-pointed at the grid's DataTable on every edit exit, even with
                // no active cell.
                _tableNhanSu = (DataTable)this.ugDanhSach.DataSource;
            }
            catch (Exception ex)
            {
                // Any error is shown to the user instead of being passed up out of the event
                // handler.
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void uG_D05TS_595_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own confirmation prompt before rows are deleted.
            e.DisplayPromptMsg = false;
        }
        #endregion
    }
}
