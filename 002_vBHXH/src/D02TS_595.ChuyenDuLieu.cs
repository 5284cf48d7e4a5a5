/*
 * Turns the D02TS_595 rows referenced by IdRef into ns_hosonhansu personnel records. ChuyenDuLieu
 * first makes sure a department list exists and takes its first department as the parent. It then
 * indexes the other departments by name and adds any position names that are not yet stored. Next
 * it walks the rows in STT order: each row with a PA is matched to an existing record by MaNV,
 * MaSoBHXH or CMND, or becomes a new one, then gets a DaNghiViec status, a department, a salary
 * record and an HDLD record. ConvertD02_HSNS fills a whole record and its salary from one row.
 * With showMsgSuccess false, no confirmation dialog or splash appears and a root department is
 * created without asking.
 */
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using vBHXH.Properties;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true only when at least one row was saved. An empty row list, a refused dialog,
        /// no department, or an exception all return false.
        /// </summary>
        public bool ChuyenDuLieu(bool showMsgSuccess = true)
        {
            // Tracks whether the splash form is open, so the catch block knows whether it must
            // close it.
            bool isSplashFormVisible = false;
            try
            {
                // int.Parse throws when IdRef is not an integer. That lands in the catch, which
                // shows the exception and returns false.
                List<hs_D02TS_595_dt> ds = _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef));
                if (ds != null && ds.Count > 0)
                {
                    var d_dsPhongBan = new Dictionary<string, ns_phongban>();

                    var congtyID = ThongTinCongTy.ID;
                    bool isMsg = false;

                    #region Check ds ton tai
                    var lstPhong = CaseClass.LstPhongBan;
                    // The list counts as missing when it is null or has no department whose Ma
                    // equals TextConstants.MAPHONGBANGOC.
                    if (lstPhong == null || !lstPhong.Exists(x => x.Ma == TextConstants.MAPHONGBANGOC))
                    {
                        // In interactive mode the user may create departments through
                        // FrmThemMoiPhongBan. Cancelling either dialog ends the conversion.
                        if (showMsgSuccess)
                        {
                            if (MessageBox.Show("Danh sách phòng ban trống!\nBạn có muốn tạo mới không?", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                var frm = new FrmThemMoiPhongBan();
                                frm.ShowDialog();

                                // The list is read again after the dialog closes, because the form
                                // may have added departments.
                                lstPhong = CaseClass.LstPhongBan;
                                if (lstPhong == null || lstPhong.Count == 0)
                                    return false;

                                isMsg = true;
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // In silent mode a root department named "Phòng ban gốc" is saved with
                            // an empty MaPBCha.
                            var data = new ns_phongban();
                            data.Ten = "Phòng ban gốc";
                            data.MaPBCha = "";
                            data.CongTyId = congtyID;
                            _nsPhongBanSrv.AddOrUpdate(data);
                            // LstPhongBan is set to null and then read again, so lstPhong is taken
                            // after the new root department has been saved.
                            CaseClass.LstPhongBan = null;
                            lstPhong = CaseClass.LstPhongBan;
                            isMsg = true;
                        }
                    }
                    else
                        isMsg = true;

                    // The first department in the list, not necessarily the one coded
                    // MAPHONGBANGOC, becomes the parent of every department created below.
                    var _phongban = lstPhong.FirstOrDefault();
                    if (_phongban == null)
                    {
                        ZMessageNotify.OkError("Hệ thống chưa có phòng ban!", MainResource.Error);
                        return false;
                    }

                    // In interactive mode the conversion still needs a second OK from the user.
                    if (showMsgSuccess)
                    {
                        if (MessageBox.Show("Bạn có chắc chắn muốn chuyển!", MainResource.textCaption,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            isMsg = true;
                        else
                            return false;
                    }
                    #endregion
                    if (isMsg)
                    {
                        #region Bắt đầu chuyển
                        //Hien thi thong bao cho nguoi dung biet phan mem dang load du lieu
                        if (showMsgSuccess)
                        {
                            // The splash is shown only in interactive mode, matching the CloseForm
                            // calls further down.
                            ZThreadLoadingFrm.ShowForm("Đang chuyển dữ liệu ...", 0);

                            isSplashFormVisible = true;
                        }

                        string MaPBCha = _phongban.Ma;
                        // The parent is left out of d_dsPhongBan, so a row naming the parent is
                        // handled by the parent branch further down.
                        var lstPBFull = lstPhong.Where(x => x.Ma != MaPBCha).ToList();          // Danh sach Phongban
                        if (lstPBFull != null && lstPBFull.Count > 0)
                        {
                            // Keyed by department name: of two departments sharing a name the first
                            // is kept, and one without a name is skipped.
                            lstPBFull.ForEach(x => { if (x.Ten != null && !d_dsPhongBan.ContainsKey(x.Ten)) d_dsPhongBan.Add(x.Ten, x); });      // Gom phongban thanh dict
                        }

                        // Chuyển mới
                        var lst_D02 = ds.OrderBy(x => x.STT).ToDictionary(x => x.STT);

                        // Chuc vu
                        var lstChucVu = CaseClass.DistinctBy(_chucvuSrv.GetAll(), x => x.Ten);
                        // DistinctBy on Ten runs first so that ToDictionary gets no duplicate
                        // position names.
                        var dictChucVu = lstChucVu.ToDictionary(x => x.Ten);

                        // lst_D02 is keyed by STT, so two rows with the same STT throw before any
                        // position or personnel record is written. Example: rows with ChucVu "A",
                        // "B", "A" and stored "A" give the list ["B"].
                        var lstChucVuAddNew = lst_D02.Values.Where(x => x.ChucVu != null).Select(x => x.ChucVu).Distinct().ToList().Except(dictChucVu.Keys).ToList();
                        foreach (var item in lstChucVuAddNew)
                        {
                            var chucvu = new ns_chucvu();
                            chucvu.Ten = item;
                            dictChucVu.Add(item, chucvu);
                        }
                        // Only positions with a null Ma are inserted, which covers the ones just
                        // created from row names.
                        _chucvuSrv.Add(dictChucVu.Values.Where(x => x.Ma == null));

                        // Counts saved rows; the final message and the return value depend on it.
                        int countAddOrUpdate = 0;

                        // Rows are processed in STT order, so a department created for an earlier
                        // row is reused by later rows with the same name.
                        foreach (var item in ds.OrderBy(x => x.STT))
                        {
                            ns_hosonhansu tn = null;
                            ns_hosonhansu_Luong luong = null;

                            string PA = item.PA;
                            // Rows whose PA is null or only whitespace are skipped entirely.
                            if (PA == null || PA.Trim().Length == 0)
                                continue;

                            // Matching tries MaNV first, taking the first record with that code.
                            string tmaNV = item.MaNV;
                            if (tmaNV != null && tmaNV.Length > 0)
                            {
                                var lst = _nsHosonhansuSrv.GetNVbyMa(tmaNV);
                                if (lst != null && lst.Count > 0)
                                    tn = lst.FirstOrDefault();
                            }
                            if (tn == null)
                            {
                                // Only one fallback runs. When MaSoBHXH is filled but finds
                                // nothing, CMND is not tried.
                                if (item.MaSoBHXH != null && item.MaSoBHXH.Length > 0)
                                    tn = _nsHosonhansuSrv.GetNSByMaSoBHXH(congtyID, item.MaSoBHXH);
                                else if (item.CMND != null && item.CMND.Length > 0)
                                    tn = _nsHosonhansuSrv.GetNSByCMT(congtyID, item.CMND);
                            }

                            if (tn == null)
                            {
                                // No match gives a new record for the current company. tmaNV is
                                // cleared so the row takes the new-record path.
                                tn = new ns_hosonhansu();
                                tn.CongTyId = congtyID;
                                tmaNV = null;
                            }
                            else
                            {
                                // A match replaces tmaNV with the stored record's Ma, and that
                                // record's last salary entry is loaded.
                                tmaNV = tn.Ma;
                                var ls = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(tn.Ma);
                                if (ls != null)
                                    luong = ls.LastOrDefault();
                            }

                            // A reused salary entry keeps its values but has ID reset to 0, so the
                            // later save does not carry the old record's ID.
                            if (luong == null)
                                luong = new ns_hosonhansu_Luong();
                            else
                                luong.ID = 0;

                            // A new record is always filled in full from the row, whatever its PA.
                            if (tmaNV.IsNullOrEmpty())
                            {
                                ConvertD02_HSNS(item, tn, luong);
                            }
                            else
                            {
                                switch (PA)
                                {
                                    // For a known record, PA_D02_1 only updates ChucVuNew and
                                    // saves. The continue skips status, department, salary and
                                    // HDLD.
                                    case TextConstants.PA_D02_1:
                                        tn.ChucVuNew = item.ChucVu;
                                        _nsHosonhansuSrv.AddOrUpdate(tn);
                                        Properties.Settings.Default.isSyncHSNS = false;
                                        countAddOrUpdate++;
                                        continue;
                                    // These PA codes update only the salary fields of a known
                                    // record, leaving its personal data untouched.
                                    case TextConstants.PA_D02_3:
                                    case TextConstants.PA_D02_4:
                                    case TextConstants.PA_D02_5:
                                    case TextConstants.PA_D02_6:
                                    case TextConstants.PA_D02_7:
                                    case TextConstants.PA_D02_8:
                                    case TextConstants.PA_D02_9:
                                        Map_HSNS_Luong_D02(luong, item);
                                        if (item.TienLuong != null)
                                        {
                                            // TienLuong with a comma or shorter than 3 characters
                                            // is treated as a coefficient, so MucLuong is cleared;
                                            // anything else is an amount, so HSL_CB is cleared.
                                            // Example: "2,34" keeps HSL_CB, "12" keeps HSL_CB,
                                            // "5000000" keeps MucLuong.
                                            if (item.TienLuong.Contains(',') || item.TienLuong.ToString().Length < 3)
                                            {
                                                luong.MucLuong = null;
                                            }
                                            else
                                            {
                                                luong.HSL_CB = null;
                                            }
                                        }
                                        break;
                                    // Any other PA on a known record reloads everything from the
                                    // row through ConvertD02_HSNS.
                                    default:
                                        ConvertD02_HSNS(item, tn, luong);
                                        break;
                                }
                            }

                            #region chuyen DaNghiViec
                            // Sets DaNghiViec from PA: PA_D02_2, PA_D02_10 and PA_D02_11 give 1,
                            // PA_D02_4 gives 3, PA_D02_5 gives 2, PA_D02_7 gives 6, and every
                            // other code gives 0.
                            if (!string.IsNullOrEmpty(PA))
                            {
                                switch (PA)
                                {
                                    case TextConstants.PA_D02_2:
                                    case TextConstants.PA_D02_10:
                                    case TextConstants.PA_D02_11:
                                        tn.DaNghiViec = 1;
                                        break;
                                    case TextConstants.PA_D02_4:
                                        tn.DaNghiViec = 3;
                                        break;
                                    case TextConstants.PA_D02_5:
                                        tn.DaNghiViec = 2;
                                        break;
                                    case TextConstants.PA_D02_7:
                                        tn.DaNghiViec = 6;//Chết
                                        break;
                                    default:
                                        tn.DaNghiViec = 0; //Đang làm việc
                                        break;
                                }
                            }
                            #endregion
                            #region Phong Ban
                            // A department is assigned only to records that have none yet. Records
                            // that already have one keep it, and their salary takes its ID.
                            if (string.IsNullOrEmpty(tn.MaPhongBan))
                            {
                                string MaPhongban = item.MaPhongBan;

                                #region có phòng ban
                                // item.MaPhongBan holds a department name here; it is compared
                                // with Ten and saved as Ten. A blank name, or one equal to the
                                // parent's name, falls to the parent branch.
                                if (MaPhongban != null && MaPhongban.Length > 0 && !MaPhongban.Equals(_phongban.Ten))
                                {
                                    if (!d_dsPhongBan.ContainsKey(MaPhongban))
                                    {
                                        var phongban = new ns_phongban()
                                        {
                                            Ten = MaPhongban,
                                            MaPBCha = MaPBCha,
                                            CongTyId = congtyID
                                        };
                                        // Ma and ID are read from the new department after it is
                                        // saved. Adding it to d_dsPhongBan stops later rows with
                                        // the same name from creating it again.
                                        _nsPhongBanSrv.AddOrUpdate(phongban);
                                        tn.MaPhongBan = phongban.Ma;
                                        tn.PhongBanId = phongban.ID;
                                        d_dsPhongBan.Add(phongban.Ten, phongban);
                                    }
                                    else
                                    {
                                        var phongban = d_dsPhongBan[MaPhongban];
                                        if (phongban != null)
                                        {
                                            tn.MaPhongBan = phongban.Ma;
                                            tn.PhongBanId = phongban.ID;
                                        }
                                    }
                                    // The salary record stores the department ID as a string.
                                    luong.PhongBan = tn.PhongBanId.ToString();
                                }
                                #endregion
                                else
                                {
                                    // Without a usable department name, the record is placed in
                                    // the parent department.
                                    tn.MaPhongBan = _phongban.Ma;
                                    tn.PhongBanId = _phongban.ID;
                                    luong.PhongBan = _phongban.ID.ToString();
                                }
                            }
                            else
                            {
                                luong.PhongBan = tn.PhongBanId.ToString();
                            }
                            #endregion

                            // TuyChonMucDong is true only when HSL_CB parses to a number above 0.
                            // A null or empty HSL_CB gives false, and a non-numeric one throws
                            // into the catch.
                            luong.TuyChonMucDong = !string.IsNullOrEmpty(luong.HSL_CB) && Convert.ToDouble(luong.HSL_CB) > 0;
                            
                            // thêm
                            if (!string.IsNullOrEmpty(PA) || string.IsNullOrEmpty(tmaNV))
                            {
                                // Saving a record resets Settings.isSyncHSNS to false.
                                _nsHosonhansuSrv.AddOrUpdate(tn);
                                Properties.Settings.Default.isSyncHSNS = false;

                                // The row gets the record's Ma written back, so a later run finds
                                // the record by MaNV.
                                item.MaNV = tn.Ma;
                                _hsD02Ts595DTSrv.Update(item);

                                // ID and Ma are read only after the record has been saved. A new
                                // HDLD record is created on every save, alongside the salary.
                                luong.MaNhanVien = tn.ID;
                                luong.Ma_Luong = tn.Ma;
                                
                                // 4) chuyen hdld cho ns
                                var hdld = new ns_hosonhansu_HDLD()
                                {
                                    MaNhanVien = tn.ID,
                                    Ma_HDLD = tn.Ma,
                                    PhongBan = tn.PhongBanId.ToString()
                                };
                                // Rows that reach this save count toward the result, as PA_D02_1
                                // rows do.
                                countAddOrUpdate++;
                                _nsHosonhansu_LuongSrv.AddOrUpdate(luong);
                                _ns_hdldService.AddOrUpdate(hdld);
                            }
                        }
                        #endregion
                        // The splash is closed before any message box, so the message is not
                        // hidden behind it.
                        if (showMsgSuccess)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            isSplashFormVisible = false;
                        }
                        // When nothing was saved, a warning is shown even in silent mode, and the
                        // method falls through to return false.
                        if (countAddOrUpdate > 0)
                        {
                            if (showMsgSuccess)
                                ZMessageNotify.OkInformation("Hệ thống chuyển xong Hồ sơ nhân sự.Bạn kiểm tra lại\ncác phòng ban giúp hệ thống!", "Thông báo");
                            return true;
                        }
                        else
                            ZMessageNotify.OkWarning("Hệ thống đã chuyển Hồ sơ nhân sự xong, dữ liệu chuyển đều đã có trong hệ thống!", "Thông báo");

                    }
                }
                else
                    ZMessageNotify.OkError("Danh sách trống!", MainResource.Error);
            }
            catch (System.Exception ex)
            {
                // Closing the splash here guards against a left-open form. Errors from that close
                // are swallowed so that the original exception is still shown.
                if (isSplashFormVisible)
                {
                    try
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch (System.Exception) { }
                }
                ex.ShowException();
            }
            // Reached on every path that did not return true earlier.
            return false;
        }

        /// <summary>
        /// Fills a personnel record and its salary record from one row, then normalises NgaySinh
        /// and keeps only one of the MucLuong and HSL_CB salary fields.
        /// </summary>
        private void ConvertD02_HSNS(hs_D02TS_595_dt d02, ns_hosonhansu ns, ns_hosonhansu_Luong ns_luong)
        {
            #region InitClass
            // When HoTen contains TextConstants.Leftbracket and is exactly 36 characters long, the
            // HovaTen property name is passed to Map_HSNS_D02 together with Ma; otherwise only Ma
            // is passed.
            if (d02.HoTen.Contains(TextConstants.Leftbracket) && d02.HoTen.Length == 36)
            {
                Map_HSNS_D02(ns, d02, _mapHSNS.NameProperty(x => x.Ma), _mapHSNS.NameProperty(x => x.HovaTen));
            }
            else
            {
                Map_HSNS_D02(ns, d02, _mapHSNS.NameProperty(x => x.Ma));
            }
            #endregion
            #region Convert Data
            // NgaySinh is parsed back from its string form. A value that does not parse throws
            // into the caller's catch.
            DateTime? dt = ns.NgaySinh != null ? DateTime.Parse(ns.NgaySinh.ToString()) : (DateTime?)null;
            if (dt.HasValue)
            {
                // CCNS picks the output format. Example: a parsed date of 15 Mar 1990 gives the
                // DinhDangNgaySinhNam format with 1990 when CCNS is 2, the DinhDangNgaySinhThang
                // format with 3 and 1990 when CCNS is 1, and otherwise the TextShortDate format.
                if (ns.CCNS == 2)
                    ns.NgaySinh = string.Format(TextConstants.DinhDangNgaySinhNam, dt.Value.Year);
                else if (ns.CCNS == 1)
                    ns.NgaySinh = string.Format(TextConstants.DinhDangNgaySinhThang, dt.Value.Month, dt.Value.Year);
                else
                    ns.NgaySinh = dt.Value.ToString(TextConstants.TextShortDate);
            }
            #endregion

            // Applies the same TienLuong rule as the salary-only branch in ChuyenDuLieu: a comma
            // or fewer than 3 characters keeps HSL_CB, and anything else keeps MucLuong.
            Map_HSNS_Luong_D02(ns_luong, d02);
            if (d02.TienLuong != null)
            {
                if (d02.TienLuong.Contains(',') || d02.TienLuong.ToString().Length < 3)
                {
                    ns_luong.MucLuong = null;
                }
                else
                {
                    ns_luong.HSL_CB = null;
                }
            }
        }
    }
}
