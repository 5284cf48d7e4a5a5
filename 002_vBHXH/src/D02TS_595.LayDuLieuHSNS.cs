/*
 * Imports selected staff records into the D02 grid's backing DataTable and saves the grid's edits.
 * The button handler shows a linking dialog modally, then a loading form, runs the import, and
 * closes the loading form in a finally block. The import inserts one row per selected staff code
 * at a position set by the chosen STT group. Each row takes plan, start month and group data from
 * the dialog, and pay and allowance values from the staff member's last salary record. Saving
 * reloads staff data, the department list and details only after the transfer succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using Array = System.Array;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        #region

        /// <summary>
        /// Exceptions anywhere in the import are shown, not rethrown, so rows inserted before a
        /// failure stay in the table.
        /// </summary>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_D02595 frmLinkDataHSNS_D02595)
        {
            try
            {
                int sttMax = 0;
                List<string> lstManhansu = frmLinkDataHSNS_D02595.listhsns;
                string phuongan = "";
                string tg = "";
                if (frmLinkDataHSNS_D02595.PA != null)
                    phuongan = frmLinkDataHSNS_D02595.PA;
                if (frmLinkDataHSNS_D02595.TuThang != null)
                    tg = frmLinkDataHSNS_D02595.TuThang;

                // LINQ Count() counts characters, so a six-character start month gets a leading
                // zero to make seven; other lengths are left as they are.
                if (tg.Count() == 6)
                {
                    tg = "0" + tg;
                }
                // The department list is read by the same index j as the staff list, so both lists
                // must line up entry by entry.
                List<string> lstPhongBan = frmLinkDataHSNS_D02595.PhongBan;
                int stt = frmLinkDataHSNS_D02595.STTVungDL;

                // With no selected staff or an STT of 0 nothing is inserted, but the lists are
                // still cleared below.
                if (lstManhansu.Count > 0 && frmLinkDataHSNS_D02595.STTVungDL != 0)
                {
                    ResetMaster();
                    int j = 0;
                    // Finds the first grid row whose STT equals the chosen group. If that row has
                    // a name, insertion starts after it (match at i=3 gives 4); if the name is
                    // blank, insertion starts at the row itself (3). With no match, sttMax stays 0
                    // and rows go to the top.
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        // int.Parse throws on a non-numeric STT cell, which ends the whole import
                        // through the outer catch.
                        if (
                            int.Parse(ugDanhSach.Rows[i].Cells[_mapName.NameProperty(c => c.STT)].Value.ToString()) ==
                            stt)
                        {
                            if (ugDanhSach.Rows[i].Cells[_mapName.NameProperty(c => c.HoTen)].Value.ToString() != "")
                            {
                                sttMax = i + 1;
                            }
                            else
                            {
                                sttMax = i;
                            }

                            break;
                        }
                    }

                    foreach (string s in lstManhansu)
                    {
                        if (s != null && !string.IsNullOrEmpty(s))
                        {
                            // The cast needs the grid to be bound directly to a DataTable.
                            _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                            DataRow dtrow = _tableNhanSu.NewRow();
                            dtrow[_mapName.NameProperty(c => c.PA)] = phuongan;
                            dtrow[_mapName.NameProperty(c => c.TuThang)] = tg;
                            dtrow[_mapName.NameProperty(c => c.DaCoSo)] = frmLinkDataHSNS_D02595.Dacoso;
                            dtrow[_mapName.NameProperty(c => c.STT)] = frmLinkDataHSNS_D02595.STTVungDL;
                            dtrow[_mapName.NameProperty(c => c.CV_PB)] = frmLinkDataHSNS_D02595.CV_PB;
                            // j rises for every entry, skipped ones included, so a short
                            // department list throws when indexed.
                            dtrow[_mapName.NameProperty(c => c.MaPhongBan)] = lstPhongBan[j];
                            if (phuongan != null && !string.IsNullOrEmpty(phuongan))
                                dtrow[_mapName.NameProperty(c => c.GhiChu)] =
                                    CaseClass.GetTendm_PhuongAn(phuongan);
                            // When the lookup returns null, the row is still inserted, carrying
                            // only the dialog fields, with no name, code or key.
                            List<ns_hosonhansu> lst = _nsHosonhansuSrv.GetNVbyMa(s);
                            if (lst != null)
                            {
                                List<ns_hosonhansu_Luong> _listluong =
                                    _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(s);
                                // Only the first matching staff record is used.
                                ns = lst.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    //kiemtra luong da ton tai chua
                                    if (_listluong != null)
                                    {
                                        // The last salary record in list order is taken; an empty
                                        // list gives null, and every salary field is then left
                                        // unset.
                                        _Luong = _listluong.ToList().LastOrDefault();
                                    }
                                    else
                                    {
                                        _Luong = new ns_hosonhansu_Luong();
                                    }

                                    ns = lst.ToList().FirstOrDefault();
                                    // MucLuong is used unless it is null, empty or "0", in which
                                    // case HSL_CB fills TienLuong if present.
                                    if (_Luong != null && _Luong.MucLuong != null &&
                                        !string.IsNullOrEmpty(_Luong.MucLuong) &&
                                        !_Luong.MucLuong.Equals("0"))
                                        dtrow[_mapName.NameProperty(c => c.TienLuong)] = _Luong.MucLuong;
                                    else
                                    {
                                        if (_Luong != null)
                                            if (_Luong.HSL_CB != null)
                                                dtrow[_mapName.NameProperty(c => c.TienLuong)] =
                                                    _Luong.HSL_CB;
                                    }

                                    // Each allowance column is set only when its source value is
                                    // non-null, so missing values stay DBNull.
                                    if (_Luong != null)
                                        if (_Luong.PC_CV != null)
                                            dtrow[_mapName.NameProperty(c => c.PhuCapCV)] = _Luong.PC_CV;


                                    if (_Luong != null)
                                        if (_Luong.PC_TNVK != null)
                                            dtrow[_mapName.NameProperty(c => c.PhuCapTNVK)] = _Luong.PC_TNVK;

                                    if (_Luong != null)
                                        if (_Luong.PC_TNN != null)
                                            dtrow[_mapName.NameProperty(c => c.PhuCapTNNghe)] = _Luong.PC_TNN;

                                    if (_Luong != null)
                                        if (_Luong.PC_Luong != null)
                                            dtrow[_mapName.NameProperty(c => c.PhuCapLuong)] = _Luong.PC_Luong;

                                    if (_Luong != null)
                                        if (_Luong.CacKhoanBoSung != null)
                                            dtrow[_mapName.NameProperty(c => c.PhuCapBoSung)] =
                                                _Luong.CacKhoanBoSung;
                                    dtrow[_mapName.NameProperty(c => c.ChucVu)] = ns.ChucVuNew;
                                    dtrow[_mapName.NameProperty(c => c.HoTen)] = ns.HovaTen;
                                    // The new key is added to listkey right after it is generated,
                                    // and listkey is passed to each later RanDomGuid call.
                                    key = RanDomGuid(listkey);
                                    listkey.Add(key);
                                    dtrow[_mapName.NameProperty(c => c.ID_D02)] = key;

                                    // MaSoBHXH falls back to SoSoBHXH only when MaSoBHXH is empty
                                    // and SoSoBHXH is not.
                                    if (Utils.ConvertProcess.IsNullOrEmpty(ns.MaSoBHXH) &&
                                        !Utils.ConvertProcess.IsNullOrEmpty(ns.SoSoBHXH))
                                        dtrow[_mapName.NameProperty(c => c.MaSoBHXH)] = ns.SoSoBHXH;
                                    else
                                        dtrow[_mapName.NameProperty(c => c.MaSoBHXH)] = ns.MaSoBHXH;
                                    dtrow[_mapName.NameProperty(c => c.MaNV)] = ns.Ma;
                                }
                            }

                            // Inserting at sttMax and then adding one keeps the imported rows
                            // together in selection order. DataRowCollection.InsertAt appends when
                            // the position is past the end.
                            _tableNhanSu.Rows.InsertAt(dtrow, sttMax);
                            sttMax += 1;
                        }

                        j++;
                    }

                    // The grid is rebound to the changed table and then laid out again.
                    ugDanhSach.DataSource = _tableNhanSu;
                    CustomGrid();
                }

                // The local values and the lists taken from the dialog are cleared, whatever the
                // import did.
                lstManhansu.Clear();
                phuongan = "";
                tg = "";
                lstPhongBan.Clear();
            }
            catch (Exception exception)
            {
                Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        private void btnLayDuLieu_HSNS_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's result is not checked, so the import runs however the dialog was
                // closed; an empty selection inserts nothing.
                FrmLinkDataHSNS_D02595 frmLinkDataHSNS_D02595 = new FrmLinkDataHSNS_D02595(false);
                frmLinkDataHSNS_D02595.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang lấy dữ liệu", 0);
                LayDuLieu_HSNS(frmLinkDataHSNS_D02595);
                frmLinkDataHSNS_D02595.Dispose();
            }
            catch (Exception exception)
            {
                Utils.FormatProcess.ShowException(exception, false, "");
            }
            finally
            {
                // The loading form is closed even when the dialog or the import throws.
                ZThreadLoadingFrm.CloseForm();
            }
        }
        private void txtsotheBHYT_ValueChanged(object sender, EventArgs e)
        {
            // Any change in this field marks the form as edited.
            dasua = true;
        }

        private void btnLuuDuLieuHSNS_Click(object sender, EventArgs e)
        {
            // The reload runs only when ChuyenDuLieu(true) returns true. A null department list
            // from the service is replaced with an empty list before LoadDetail.
            if (ChuyenDuLieu(true))
            {
                GetDataNhanSu();
                CaseClass.LstPhongBan = _nsPhongBanSrv.Get_All(DangNhap.ThongTinCongTy.ID) ?? new List<ns_phongban>();
                LoadDetail();
            }
        }

        #endregion
    }
}
