/*
 * Handles grid and form events for the D03-TS (595) declaration and copies its selected detail
 * rows into personnel profile records. UpdateToPersonnelProfile checks that a provisional save
 * exists, runs ChuyenDuLieu, then reloads personnel data and the detail view. ChuyenDuLieu loads
 * the detail rows for IdRef and resolves a parent department. It matches each selected row to an
 * existing profile by MaNV, social insurance number or CMND, or creates a new one, and maps the
 * fields through ConvertD03_HSNS. Contract records are saved inside the loop, while profiles,
 * detail rows, family records and members are saved after it, and only if at least one row was
 * processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using HtmlAgilityPack;
using RestSharp;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Security.Permissions;
using Deserializer = RestSharp.Deserializers.JsonDeserializer;

/// <summary>
/// Mô tả:  Mẫu D03-TS (595). Danh sách thời gian tham gia bảo hiểm xã hội của người tham gia bảo hiểm xã hội tùy nghi, bảo hiểm thất nghiệp, bảo hiểm tai nạn lao động, bệnh nghề nghiệp; người nước ngoài thuộc diện tham gia bảo hiểm xã hội bắt buộc, bảo hiểm xã hội tự nguyện
/// </summary>

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {

        #region Khai báo hàm, sự kiện xử lý của Form

        /// <summary>
        /// Sau khi tạo mới 1 dòng trên lưới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // A new row starts with ID_TK01 = 0, PhuLuc "1" and DaCoPhuLuc 0. Its MaNV gets a key
            // from RanDomGuid, which is given the keys already issued. That key is added to
            // listkey so the next inserted row is checked against it as well.
            var row = e.Row;
            row.Cells[_mapName.NameProperty<hs_D03TS_595_dt>(m => m.ID_TK01)].Value = 0;
            var ranDomGuid = RanDomGuid(listkey);
            listkey.Add(ranDomGuid);
            row.Cells[_mapName.NameProperty<hs_D03TS_595_dt>(m => m.MaNV)].Value = ranDomGuid;
            row.Cells[_mapName.NameProperty<hs_D03TS_595_dt>(m => m.PhuLuc)].Value = "1";
            row.Cells[_mapName.NameProperty<hs_D03TS_595_dt>(m => m.DaCoPhuLuc)].Value = 0;
        }

        private void txtSoTheBHYT_ValueChanged(object sender, EventArgs e)
        {
            // Any edit to the card number marks the form as unsaved and records that this number
            // was changed.
            _daSuaSoBHYT = true;
            issaved = false;
        }

        #endregion

        #region Khai báo hàm xử lý tùy biến

        private void btnLayDuLieu_Click(object sender, EventArgs e)
        {
        }
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a FrmCopyData; any other type throws InvalidCastException,
                // which the catch below reports. Copying runs only when the dialog closed with OK.
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))

                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, $"class: {this.GetType().FullName}");
            }
        }
        /// <summary>
        /// Chuyển dữ liệu đã nhập tại form khai bổ sung, điều chỉnh (IdRef) sang Hồ sơ nhân sự (Hồ sơ nhân viên)
        /// </summary>
        public void UpdateToPersonnelProfile()
        {
            // The transfer runs only for a declaration whose IdRef has a provisional save;
            // otherwise the user only sees a warning.
            if (isSaveProvisional(int.Parse(IdRef)))
            {
                if (ChuyenDuLieu(true))
                {
                    GetDataNhanSu();
                    // After a successful transfer, the shared department list read by ChuyenDuLieu
                    // is cleared before the detail view is reloaded.
                    vBHXH.Base.CaseClass.LstPhongBan = null;
                    LoadDetail();
                }
            }
            else ZMessageNotify.OkInformation(AlertResource.Warning_NoProfileExists, AlertResource.Title_Information);
        }
        /// <summary>
        /// Chuyển dữ liệu đã nhập tại form khai bổ sung, điều chỉnh (IdRef) sang Hồ sơ nhân sự (Hồ sơ nhân viên)
        /// </summary>
        public bool ChuyenDuLieu(bool showMsgSuccess = true)
        {
            // Tracks whether the loading form is open, so the catch block can close it if an
            // exception is thrown mid-transfer.
            bool isShow = false;
            try
            {
                // If there are no detail rows for this IdRef, nothing is transferred: an error is
                // shown and the method returns false.
                var dtList = _dtService.GetAllByIDRef(int.Parse(IdRef));
                if (dtList != null && dtList.Count > 0)
                {
                    Dictionary<string, ns_phongban> dictPB = new Dictionary<string, ns_phongban>();

                    bool confirmTransfer = false;
                    ns_phongban pbDataCha = null;
                    // CreateDepartment can cancel the transfer, and it sets both confirmTransfer
                    // and the parent department pbDataCha. When showMsgSuccess is false, no
                    // question is asked, so the value of confirmTransfer set here decides alone
                    // whether anything runs.
                    if (!CreateDepartment(showMsgSuccess, ref confirmTransfer, _nsPhongBanSrv, ref pbDataCha))
                    {
                        return false;
                    }
                    if (showMsgSuccess)
                        if (ZMessageNotify.YesNoInQuestion(AlertResource.Question_AcceptDataTransferHSNS, AlertResource.Title_Question) == DialogResult.Yes)
                        {
                            confirmTransfer = true;
                        }
                        else
                        {
                            return false;
                        }
                    if (confirmTransfer)
                    {
                        var lst = vBHXH.Base.CaseClass.LstPhongBan;
                        if (showMsgSuccess)
                        {
                            ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering);
                            isShow = true;
                        }
                        // pbDataCha must be non-null at this point; a null value throws here and
                        // is reported by the catch.
                        string maPBCha = pbDataCha.Ma;

                        // Only child departments of the parent are kept, keyed by code. DistinctBy
                        // keeps the first entry per code, so ToDictionary cannot fail on duplicate
                        // codes.
                        dictPB = lst
                        .Where(p => p.MaPBCha == maPBCha)
                        .DistinctBy(p => p.Ma)
                        .ToDictionary(p => p.Ma, p => p);

                        int countUserImportSuccess = 0;
                        listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef)) ?? new List<ThanhVien_595>();

                        // Rows are keyed by ID, so duplicate IDs would make ToDictionary throw.
                        // Family records for all distinct MaNV values are loaded in one call and
                        // keyed by their ID.
                        var dictD03 = dtList.OrderBy(p => p.PhuLuc)
                            .ToDictionary(p => p.ID, p => p);
                        var dictGiaDinh = _nsgiadinhsrv.Get_ByDSMaNhanVien(
                                            dictD03.Values.Select(p => p.MaNV).Distinct().ToList())
                                        .ToDictionary(p => p.ID, p => p);

                        var dictThanhVien = listThanhVien.ToDictionary(p => p.IdThanhVien, p => p);

                        // All profiles of the company are keyed by Ma. New profiles are added to
                        // this same dictionary during the loop, and the dictionary is later saved
                        // as a whole.
                        var dictHoSo = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).ToDictionary(p => p.Ma, p => p);

                        // Only rows with Siselact greater than 0 are processed, in PhuLuc order.
                        foreach (var item in dictD03.Values.Where(p => p.Siselact != null && p.Siselact > 0).OrderBy(p => p.PhuLuc))
                        {
                            ns_hosonhansu hoSo = null;
                            var pA = item.PA;
                            string maAbc = item.MaNV;
                            if (ConvertProcess.IsNotNullOrEmpty(maAbc))
                            {
                                if (dictHoSo.ContainsKey(maAbc))
                                {
                                    hoSo = dictHoSo[maAbc];
                                }
                            }
                            // If MaNV gives no match, the lookup falls back to MaSoBHXH. CMND is
                            // used only when MaSoBHXH is empty; a non-empty MaSoBHXH with no match
                            // does not fall back to CMND.
                            if (hoSo == null)
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(item.MaSoBHXH))
                                {
                                    hoSo = dictHoSo.Values.FirstOrDefault(p => p.MaSoBHXH == item.MaSoBHXH);
                                }
                                else if (ConvertProcess.IsNotNullOrEmpty(item.CMND))
                                {
                                    hoSo = dictHoSo.Values.FirstOrDefault(p => p.CMND == item.CMND);
                                }
                            }
                            if (hoSo == null)
                            {
                                // When no match is found, a new profile is created for the current
                                // company. Clearing maAbc marks it for a new GUID code below.
                                hoSo = new ns_hosonhansu();
                                hoSo.CongTyId = ThongTinCongTyID;
                                maAbc = null;
                            }
                            else
                            {
                                // The matched profile's code is captured before mapping and is
                                // used as the key when the profile is written back to dictHoSo.
                                maAbc = hoSo.Ma;
                            }
                            ConvertD03_HSNS(item, hoSo);

                            // The work status is derived from the row's PA value and overrides
                            // whatever the mapping step set.
                            hoSo.DaNghiViec = CaseClass.GetTinhTrangCongViecByPA(pA);


                            SetDepartment(hoSo, dictPB, pbDataCha, item.MaPhongBan, _nsPhongBanSrv);


                            // Example: a row matched by MaSoBHXH to profile "P1" is stored back
                            // under "P1" and its MaNV becomes "P1". An unmatched row gets a fresh
                            // GUID code, and its MaNV is set to that GUID, which links the detail
                            // row to the new profile.
                            if (ConvertProcess.StrIsNullOrEmpty(maAbc))
                            {
                                hoSo.Ma = Guid.NewGuid().ToString();
                                dictHoSo.Add(hoSo.Ma, hoSo);
                            }
                            else
                            {
                                dictHoSo[maAbc] = hoSo;
                            }
                            item.MaNV = hoSo.Ma;
                            dictD03[item.ID] = item;
                            UpdateGiaDinh(item, dictThanhVien, dictGiaDinh);
                            // One contract record is saved immediately for each processed row,
                            // before the profiles themselves are saved after the loop. It carries
                            // the profile code and department id.
                            var hopdlaodong = new ns_hosonhansu_HDLD
                            {
                                Ma_HDLD = hoSo.Ma,
                                PhongBan = hoSo.PhongBanId.ToString(),
                            };
                            countUserImportSuccess++;

                            _ns_hdldService.AddOrUpdate(hopdlaodong);
                        }
                        if (showMsgSuccess)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            isShow = false;
                        }
                        // The counter is 0 only when no row had Siselact > 0. In that case nothing
                        // besides contracts is saved, and a warning is shown even when
                        // showMsgSuccess is false.
                        if (countUserImportSuccess > 0)
                        {
                            _nsHosonhansuSrv.AddOrUpdate(dictHoSo.Values.ToList());
                            // The sync flag is cleared in memory only; Settings.Save is not called
                            // here.
                            Properties.Settings.Default.isSyncHSNS = false;
                            _dtService.AddOrUpdate(dictD03.Values);
                            // Existing family records have their ID reset to 0 before saving. The
                            // dictionary keys still hold the old IDs.
                            foreach (var item in dictGiaDinh.Values.Where(p => p.ID > 0))
                            {
                                item.ID = 0;
                            }
                            _nsgiadinhsrv.AddOrUpdate(dictGiaDinh.Values.ToList());
                            // Each member whose ID is greater than 0 looks up its family by its
                            // old IdGiaDinh, which is still a dictionary key, and takes that
                            // family's ID as it stands after the save. If a member's IdGiaDinh is
                            // not a key, a KeyNotFoundException is thrown and reported by the
                            // catch.
                            foreach (var item in dictThanhVien.Values.Where(p => p.ID > 0))
                            {
                                item.IdGiaDinh = dictGiaDinh[item.IdGiaDinh].ID;
                            }

                            // An empty list is passed as the second argument, so the call only
                            // adds or updates members.
                            _thanhvienSrv.AddUpdateDelete(dictThanhVien.Values, new List<int>());
                            if (showMsgSuccess)
                                ZMessageNotify.OkInformation(AlertResource.Successed_DataTransfering, AlertResource.Title_Successful);
                            return true;
                        }
                        else
                        {
                            ZMessageNotify.OkWarning(AlertResource.Warning_RequriedDataTransferingByPlan, AlertResource.Title_Successful);
                        }
                    }
                }
                else
                {
                    ZMessageNotify.OkError(AlertResource.Warning_RequriedDataTransfering, AlertResource.Title_Warning);
                }
            }
            catch (Exception ex)
            {
                // The loading form is closed before the exception is shown. Any error while
                // closing it is ignored so that the original exception is still reported.
                if (isShow)
                {
                    try
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch (Exception) { }
                }
                FormatProcess.ShowException(ex, false, $"class: {this.GetType().FullName}");
            }
            return false;
        }

        private void ConvertD03_HSNS(hs_D03TS_595_dt d03, ns_hosonhansu ns)
        {
            // A HoTen of exactly 36 characters that contains "_" makes HovaTen be passed to
            // Map_HSNS_D03 as an extra property name alongside Ma. A null HoTen throws here.
            if (d03.HoTen.Contains("_") && d03.HoTen.Length == 36)
            {
                Map_HSNS_D03(
                        ns,
                        d03,
                        _mapHSNS.NameProperty(o => o.Ma),
                        _mapHSNS.NameProperty(o => o.HovaTen)
                        );
            }
            else
            {
                Map_HSNS_D03(
                        ns,
                        d03,
                        _mapHSNS.NameProperty(o => o.Ma)
                        );
            }
            // The birth date is reformatted by CCNS. For example, "1990-05-17" with CCNS "1"
            // becomes "05-1990", and with CCNS "2" it becomes "17-05-1990". Any other CCNS value,
            // or an unparseable date, leaves NgaySinh as the mapping set it.
            if (d03.NgaySinh.IsNotNullOrEmpty() && d03.CCNS.IsNotNullOrEmpty() && DateTime.TryParse(d03.NgaySinh, out DateTime ngaySinh))
            {
                if (d03.CCNS == "1")
                {
                    ns.NgaySinh = ngaySinh.ToString("MM-yyyy");
                }
                else if (d03.CCNS == "2")
                {
                    ns.NgaySinh = ngaySinh.ToString("dd-MM-yyyy");
                }
            }
        }
        #endregion
    }
}
