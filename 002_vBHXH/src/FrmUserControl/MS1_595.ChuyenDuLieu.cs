/*
 * Turns imported report rows (hs_MS1_595_dt) into personnel records, departments and family links,
 * and keeps the editing grid consistent. The save button calls ChuyenDuLieu. It makes sure a root
 * department exists, then matches each report row to a personnel record. Departments missing by
 * name are created, and all records are written in batches only after the loop. On success the
 * button reloads the department list and details. The grid handlers clear cells that depend on a
 * changed selection, and they give new rows a generated key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {

        /// <summary>
        /// Clears the cells that depend on the selected column, so a new parent choice never leaves
        /// old child values behind.
        /// </summary>
        private void uG_TK01_595_CellListSelect(object sender, CellEventArgs e)
        {
            /** update du lieu cua cac truong lien quan **/

            string colKey = e.Cell.Column.Key;
            var c = new ValueList();
            switch (colKey)
            {
                // Choosing a participation reason clears both KCB cells, because the KCB cell
                // depends on MaGDDKCB_CuTru.
                case "MaLyDoThamGiaDong":
                    e.Cell.Row.Cells["MaGDDKCB_CuTru"].Value = "";
                    e.Cell.Row.Cells["MaDKKCB_CuTru"].Value = "";
                    break;
                case "MaGDDKCB_CuTru":
                    {
                        e.Cell.Row.Cells["MaDKKCB_CuTru"].Value = "";
                    }
                    
                    break;
                // Place of birth cascades: country, then province, then district, then ward.
                // Changing a level empties every level below it.
                case "MaQuocGia":
                    e.Cell.Row.Cells["MaTinhThanhKS"].Value = "";
                    e.Cell.Row.Cells["MaQuanHuyenKS"].Value = "";
                    e.Cell.Row.Cells["MaXaPhuongKS"].Value = "";
                    break;
                case "MaTinhThanhKS":
                    e.Cell.Row.Cells["MaQuanHuyenKS"].Value = "";
                    e.Cell.Row.Cells["MaXaPhuongKS"].Value = "";
                    break;
                case "MaQuanHuyenKS":
                    e.Cell.Row.Cells["MaXaPhuongKS"].Value = "";
                    break;
                // Changing MaQuocTichKhac clears the whole birthplace chain, country included.
                case "MaQuocTichKhac":
                    e.Cell.Row.Cells["MaQuocGia"].Value = "";
                    e.Cell.Row.Cells["MaTinhThanhKS"].Value = "";
                    e.Cell.Row.Cells["MaQuanHuyenKS"].Value = "";
                    e.Cell.Row.Cells["MaXaPhuongKS"].Value = "";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads CaseClass.LstPhongBan only after a successful conversion, so departments created
        /// during the conversion show up. A null result becomes an empty list.
        /// </summary>
        private void btnLuuDuLieuHSNS_Click(object sender, EventArgs e)
        {
            if (ChuyenDuLieu())
            {
                CaseClass.LstPhongBan = _nsPhongBanSrv.Get_All(DangNhap.ThongTinCongTy.ID) ?? new List<ns_phongban>();
                LoadDetail();
            }
        }
       

        /// <summary>
        /// Returns true only when records were written. A cancelled prompt, no data, no changes or
        /// any exception all return false.
        /// </summary>
        private bool ChuyenDuLieu()
        {
            bool isLoadingForm = false;
            try
            {
                // A non-numeric IdRef makes int.Parse throw; the catch below shows that error.
                IList<hs_MS1_595_dt> listReportTk01 = _DTSrv.GetAll_hs_MS1_595_dt_ByIDRef(int.Parse(IdRef));
                if (listReportTk01 != null && listReportTk01.Count > 0)
                {
                    // kiem. tra phong ban 
                    Dictionary<string, ns_phongban> d_dsPhongBan = new Dictionary<string, ns_phongban>();
                    string congTyId = DangNhap.ThongTinCongTy.ID;
                    bool isThemPhongBan = false;
                    List<ns_phongban> listpb = _nsPhongBanSrv.Get_All(congTyId);
                    // Requires a department whose name equals MainResource.PhongBanChinh, compared
                    // ignoring case. Otherwise the user is offered the dialog to create
                    // departments.
                    if (listpb == null || !listpb.Exists(x => x.Ten.ToLower().Equals(MainResource.PhongBanChinh.ToLower())))
                    {
                        if (MessageBox.Show("Cần thiết lập phòng ban cho p.mềm trước khi thực hiện thao tác này." + "\n\n  Đồng ý tiếp tục ?", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            (new FrmThemMoiPhongBan()).ShowDialog();
                            listpb = _nsPhongBanSrv.Get_All(congTyId);
                            if (listpb == null || listpb.Count == 0)
                                return false;
                            // Once the user has just set up departments, the second confirmation
                            // prompt is skipped.
                            isThemPhongBan = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // The first department returned becomes the parent for new second-level
                    // departments. This is not necessarily the one matched by name above.
                    ns_phongban pb = listpb.FirstOrDefault();
                    if (pb == null)
                    {
                        ZMessageNotify.OkError("Dữ liệu phòng ban không tồn tại", MainResource.textError);
                        return false;
                    }
                    if (isThemPhongBan || MessageBox.Show("Hệ thống sẽ tiến hành thay đổi thông tin các phòng ban và hồ sơ nhân sự, tiếp tục ?", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        ZThreadLoadingFrm.ShowForm("Đang cập nhật dữ liệu...");                        

                        // Tells the catch block that the loading form is open and must be closed.
                        isLoadingForm = true;
                        int idPbCap1 = pb.ID;
                        List<ns_phongban> listpbcap1 = _nsPhongBanSrv.Get_ByDVTrucThuoc(idPbCap1);
                        if (listpbcap1 != null && listpbcap1.Count > 0)
                        {
                            // Child departments are keyed by name. Two children with the same name
                            // make Add throw, which ends the conversion through the catch.
                            listpbcap1.ForEach(x => d_dsPhongBan.Add(x.Ten, x));
                        }

                        int countRecord = 0;
                        listThanhVien = thanhvienSrv.GetListByIdRef(int.Parse(IdRef)) ?? new List<ThanhVien_595>();
                        // Report rows are keyed by Id, and a duplicate Id throws here.
                        Dictionary<int, hs_MS1_595_dt> dicReportTk01 = listReportTk01.OrderBy(pr => pr.OrderNumber).ToDictionary(x => x.Id);
                        // Loads the family records of every referenced employee code. They are
                        // keyed by their current ID, which may be negative for records not yet
                        // saved.
                        Dictionary<int, ns_hosonhansu_GiaDinh> d_dsGiaDinhNs = _nsgiadinhsrv.Get_ByDSMaNhanVien(dicReportTk01.Values.Select(x => x.MaNV).Distinct().ToList()).ToDictionary(x => x.ID);
                        Dictionary<int, ThanhVien_595> d_dsThanhVien = listThanhVien.ToDictionary(x => x.Id);
                        Dictionary<string, ns_hosonhansu> d_dsHoSoNS = null;
                        // All of the company's personnel records, keyed by Ma. The dictionary
                        // gathers both updates and inserts for one batch save later.
                        d_dsHoSoNS = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).ToDictionary(x => x.Ma);
                        
                        foreach (var ms1 in dicReportTk01.Values)
                        {
                            // lay ho so nhan su 
                            ns_hosonhansu hoSoNS = null;
                            string maNV = ms1.MaNV;
                            if (maNV != null && maNV.ToString().Length > 0)
                            {
                                // First match is by employee code.
                                if (d_dsHoSoNS.ContainsKey(maNV))  hoSoNS = d_dsHoSoNS[maNV];
                            }

                            if (hoSoNS == null)
                            {
                                // If the code finds nothing, matching uses SoSoBHXH against
                                // Nghemuavaotre. CMND against SoCMND_CCCD is tried only when
                                // SoSoBHXH is empty.
                                if (ConvertProcess.IsNotNullOrEmpty(ms1.SoSoBHXH)) hoSoNS = d_dsHoSoNS.Values.FirstOrDefault(x => (!string.IsNullOrEmpty(x.Nghemuavaotre)) && (x.Nghemuavaotre.Length>0) && (x.Nghemuavaotre.Equals(ms1.SoSoBHXH)));
                                else if (ConvertProcess.IsNotNullOrEmpty(ms1.CMND)) hoSoNS = d_dsHoSoNS.Values.FirstOrDefault(x => (!string.IsNullOrEmpty(x.SoCMND_CCCD)) && (x.SoCMND_CCCD.Length > 0) && x.SoCMND_CCCD.Equals(ms1.CMND));
                            }

                            if (hoSoNS == null)
                            {
                                hoSoNS = new ns_hosonhansu
                                {
                                    CongTyId = congTyId
                                };
                                // A null maNV marks the record as new, so it takes the insert
                                // branch below.
                                maNV = null;
                            }
                            else
                            {
                                maNV = hoSoNS.Ma;
                            }
                            ConvertMS1_HSNS(ms1, hoSoNS);

                            // A department is filled in only when the record has none, so
                            // departments already assigned are kept.
                            if (string.IsNullOrEmpty(hoSoNS.MaPhongBan))
                            {
                                string namePb = ms1.PhongBan;
                                // An empty name, or the root's own name, falls to the else branch
                                // and assigns the root. Any other name is a second-level
                                // department under the root.
                                if (namePb != null && namePb.Length > 0 && !namePb.Equals(pb.Ten))
                                {
                                    // pb cap 2 
                                    if (!d_dsPhongBan.ContainsKey(namePb))
                                    {
                                        ns_phongban newPB = new ns_phongban()
                                        {
                                            Ten = namePb,
                                            ChaId = idPbCap1,
                                            CongTyId = congTyId
                                        };
                                        // Saved right away so that Ma and ID can be read back for
                                        // this record. Adding it to d_dsPhongBan stops later rows
                                        // with the same name from creating it again.
                                        _nsPhongBanSrv.AddOrUpdate(newPB);
                                        hoSoNS.MaPhongBan = newPB.Ma;
                                        hoSoNS.PhongBanId = newPB.ID;
                                        d_dsPhongBan.Add(newPB.Ten, newPB);
                                    }
                                    else
                                    {
                                        ns_phongban phongBan = d_dsPhongBan[namePb];
                                        if (phongBan != null)
                                        {
                                            hoSoNS.MaPhongBan = phongBan.Ma;
                                            hoSoNS.PhongBanId = phongBan.ID;
                                        }
                                    }
                                }
                                else
                                {
                                    hoSoNS.MaPhongBan = pb.Ma;
                                    hoSoNS.PhongBanId = pb.ID;
                                }
                            }

                            // New records get a GUID as Ma and are added under that key. Matched
                            // records replace their entry under the existing code.
                            if (ConvertProcess.StrIsNullOrEmpty(maNV))
                            {
                                // insert
                                hoSoNS.Ma = Guid.NewGuid().ToString();
                                d_dsHoSoNS.Add(hoSoNS.Ma, hoSoNS);
                            }
                            else
                            {
                                d_dsHoSoNS[maNV] = hoSoNS;
                            }

                            // ms1 is the same object as this dictionary entry, so UpdateGiaDinh
                            // receives the updated code.
                            dicReportTk01[ms1.Id].MaNV = hoSoNS.Ma;

                            UpdateGiaDinh(ms1.ID_TK01, ms1.MaNV, d_dsThanhVien, d_dsGiaDinhNs);

                            ++countRecord;
                        }
                        
                        ZThreadLoadingFrm.CloseForm();
                        isLoadingForm = false;

                        // countRecord grows for every row, so this branch runs whenever the report
                        // had rows. The warning appears only in the unusual case of an empty loop.
                        if (countRecord > 0)
                        {
                            // Personnel records are saved first, then isSyncHSNS is reset, then
                            // the report rows with their new MaNV codes are saved.
                            _nsHosonhansuSrv.AddOrUpdate(d_dsHoSoNS.Values.ToList());
                            Properties.Settings.Default.isSyncHSNS = false;
                            _DTSrv.AddUpdateDelete(dicReportTk01.Values, new List<int>());
                            // Family records with negative IDs are set to 0 before the save. The
                            // dictionary keys still hold the old IDs.
                            foreach (var x in d_dsGiaDinhNs.Values.Where(x => x.ID < 0))
                                x.ID = 0;
                            _nsgiadinhsrv.AddOrUpdate(d_dsGiaDinhNs.Values.ToList());
                            // Members are remapped through those old keys. For example, a member
                            // with IdGiaDinh -3 gets d_dsGiaDinhNs[-3].ID, the ID the record
                            // carries after the save.
                            foreach (var v in d_dsThanhVien.Values.Where(x => d_dsGiaDinhNs.ContainsKey(x.IdGiaDinh)))
                                v.IdGiaDinh = d_dsGiaDinhNs[v.IdGiaDinh].ID;
                            thanhvienSrv.AddUpdateDelete(d_dsThanhVien.Values, new List<int>());

                            ZMessageNotify.OkInformation("Cập nhật dữ liệu thành công.", MainResource.textOk);
                            return true;
                        }
                        else
                        {
                            ZMessageNotify.OkWarning("Không có thông tin thay đổi.", MainResource.textOk);
                        }
                    }
                }
                else
                {
                    // khong co du lieu 
                    ZMessageNotify.OkError("Dữ liệu không tồn tại.", MainResource.textError);
                }
            }
            catch (Exception ex)
            {
                // Closes the loading form if it is open. Errors while closing are swallowed so
                // that the original exception is still shown.
                if (isLoadingForm)
                {
                    try
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch(Exception){}
                }
                ex.ShowException();
            }
            return false;
        }

        /// <summary>
        /// After any cell edit, a non-empty false isNcc is set to true.
        /// </summary>
        private void uG_TK01_595_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                if (!e.Cell.Row.Cells["isNcc"].Value.ToString().Equals(String.Empty) && !(bool)e.Cell.Row.Cells["isNcc"].Value)
                    e.Cell.Row.Cells["isNcc"].Value = true;
                string colKey = e.Cell.Column.Key;
                switch (colKey)
                {
                    // A row without ID_TK01 gets a random key that does not appear in listkey.
                    // That key is recorded so later rows stay unique. An empty IsChuHo defaults to
                    // false.
                    case "IsChuHo":

                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value == DBNull.Value || string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value.ToString()))
                        {
                            if (ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.IsChuHo)].Value))
                            {
                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.IsChuHo)].Value = false;
                            }
                            //key khac nhau neu key = rong
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value = key;
                        }

                        // An empty Id becomes 0, which marks a row that has not been saved yet.
                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.Id)].Value == DBNull.Value || string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.Id)].Value.ToString()))
                        {
                            e.Cell.Row.Cells[_mapName.NameProperty(x => x.Id)].Value = 0;
                        }
                        break;
                    // Editing isNcc does not count as an unsaved change. Every other column sets
                    // issaved to false.
                    case "isNcc":

                        break;
                    default:
                        issaved = false;
                        break;
                }
            }
        }
    }
}
