/*
 * Moves the rows of one D02-TS declaration batch into the HR records. It loads the rows and makes
 * sure a top department exists, offering to create one if not. After the user confirms, it walks
 * every row: it finds or creates an employee record and fills it and a salary record from the row.
 * It then sets a work status from the row's PA code, assigns a department (creating
 * sub-departments by CT53 name under the top department), and saves employee, salary and contract
 * records. A name-to-department cache and a saved-row counter are shared across the loop. A
 * loading form is shown for the loop and must be closed on both the normal and the exception path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.AppStyling;
using vBHXH.Frm;
using vBHXH.Utils;
using AppLimit.CloudComputing.SharpBox;
using sdenum;
using vBHXH.Base;
using System.Timers;
using RestSharp;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;

namespace vBHXH
{
    public partial class D02TS_959_Moi : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Runs the whole conversion in one call and returns nothing; the outcome is reported only
        /// through message boxes. Any exception is caught at the end, so partial progress is
        /// possible: rows processed before the failure stay processed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ChuyenDuLieu()
        {
            // Records whether the loading form is open, so the catch block closes it only when it
            // was actually shown.
            bool bShowLoading = false;
            try
            {
                // int.Parse throws if IdRef is not numeric, which lands in the catch below. Rows
                // are filtered by this declaration, the batch in txtDot and type OG. A null result
                // gives an error message. An empty list passes through: the loop does nothing and
                // the final warning is shown.
                List<hs_D02TS_959_dt> lstD02 = this._hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(this.IdRef), this.txtDot.Text, D02TSLoai.OG);
                if (lstD02 != null)
                {
                    // Cache of department name to department for this run, filled from the top
                    // department's children and from departments created below.
                    Dictionary<string, ns_phongban> dicBM = new Dictionary<string, ns_phongban>();
                    String CongTyId = Frm.DangNhap.ThongTinCongTy.ID;
                    // Set when the user has just created the first department through the dialog.
                    // The later confirmation question is then skipped, because the user already
                    // agreed at the first prompt.
                    bool bTaoBP = false;
                    List<ns_phongban> phongbans = this._nsPhongBanSrv.Get_All(CongTyId);
                    // Only a null list triggers the offer to create a department. A non-null empty
                    // list falls through to FirstOrDefault, returns null and shows the query error
                    // below.
                    if (phongbans == null) {
                        if (MessageBox.Show("Chưa tạo phòng ban!\nBạn có muốn tạo phòng ban tổng không?", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            return;
                        var frm_pb = new FrmThemMoiPhongBan();
                        frm_pb.ShowDialog();
                        // Departments are reloaded after the dialog closes. If the user closed it
                        // without creating one, the method stops silently.
                        phongbans = this._nsPhongBanSrv.Get_All(CongTyId);
                        if (phongbans == null || phongbans.Count == 0)
                            return;
                        bTaoBP = true;
                    }
                    // The first department returned is treated as the top department: new
                    // sub-departments hang under it, and rows without a usable CT53 are assigned
                    // to it.
                    ns_phongban pb = phongbans.FirstOrDefault();
                    if (pb == null) {
                        ZMessageNotify.OkError("Lỗi truy vấn phòng ban!", MainResource.textCaption);
                        return;
                    }
                    // When bTaoBP is true the condition short-circuits and the else branch runs
                    // without asking. Otherwise Cancel ends the method before anything is written.
                    if (!bTaoBP && MessageBox.Show("Bạn có muốn chuyển dữ liệu tờ khai D02-TS này vào danh sách Nhân sự (Nhân viên tham gia BHXH)?", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                    else
                    {
                        ZThreadLoadingFrm.ShowForm();
                        bShowLoading = true;

                        // ID of the top department, used as ChaId for departments created in the
                        // loop and as the salary record's department on the fallback path.
                        int BanguId = pb.ID;
                        // Children of the top department are cached by name so that each CT53 name
                        // is created at most once per run. When two children share a name the first
                        // is kept, and one without a name is skipped.
                        List<ns_phongban> phongban_canbos = this._nsPhongBanSrv.Get_ByDVTrucThuoc(BanguId);
                        if (phongban_canbos != null && phongban_canbos.Count > 0)
                        {
                            foreach (ns_phongban pb2 in phongban_canbos)
                            {
                                if (pb2.Ten != null && !dicBM.ContainsKey(pb2.Ten))
                                    dicBM.Add(pb2.Ten, pb2);
                            }
                        }
                        // Counts rows written to HR. It covers both the early save for LD1 rows
                        // with a code and the general save near the end of the loop body.
                        int SoThem = 0;
                        foreach (var rp in lstD02)
                        {
                            // Lookup order: by the row's MANN code first. If that finds nothing,
                            // by SoDinhDanh. With no code, by SoDinhDanh, or by SOCMND only when
                            // SoDinhDanh is empty. A row with an unmatched code and no SoDinhDanh
                            // never tries SOCMND.
                            ns_hosonhansu hsns = null;
                            ns_hosonhansu_Luong lg = null;
                            // LD, the row's PA value, chooses the mapping branch and the work
                            // status. manv starts as the row's code and is replaced by the found
                            // employee's code below.
                            string LD = rp.PA, manv = rp.MANN;
                            if (manv != null && manv.ToString().Length > 0)
                            {
                                List<ns_hosonhansu> hsnss = this._nsHosonhansuSrv.GetNVbyMa(manv);
                                if (hsnss != null && hsnss.Count > 0)
                                {
                                    hsns = hsnss.FirstOrDefault();
                                }
                                else
                                {
                                    if (rp.SoDinhDanh != null && rp.SoDinhDanh.Length > 0)
                                        hsns = this._nsHosonhansuSrv.GetNSBySoSoBHXH(CongTyId, rp.SoDinhDanh);
                                }
                            }
                            else
                            {
                                if (rp.SoDinhDanh != null && rp.SoDinhDanh.Length > 0)
                                    hsns = this._nsHosonhansuSrv.GetNSBySoSoBHXH(CongTyId, rp.SoDinhDanh);
                                else if ((rp.SoDinhDanh == null || rp.SoDinhDanh.Length == 0)
                                    && (rp.SOCMND != null && rp.SOCMND.Length > 0))
                                    hsns = this._nsHosonhansuSrv.GetNSByCMT(CongTyId, rp.SOCMND);
                            }
                            // Unmatched rows become a new employee for the logged-in company. In
                            // that case manv keeps the row's code, which may be empty.
                            if (hsns == null)
                            {
                                hsns = new ns_hosonhansu();
                                hsns.CongTyId = CongTyId;
                            }
                            else
                            {
                                // For a found employee, manv is overwritten with the stored code.
                                // The branches below therefore treat the row as coded, even when
                                // the row itself had an empty MANN.
                                manv = hsns.Ma;
                                List<ns_hosonhansu_Luong> ns_Luongs = this._nsHosonhansu_LuongSrv.Get_ByMaNhanVien(hsns.Ma);
                                if (ns_Luongs != null)
                                    lg = ns_Luongs.LastOrDefault();
                            }
                            // The employee's latest salary record, if any, is reused as a
                            // template. Its ID is cleared to 0 before it is filled from the row
                            // and saved.
                            if (lg == null)
                                lg = new ns_hosonhansu_Luong();
                            else
                                lg.ID = 0;
                            // The declaration period is copied onto the employee before any
                            // branch, so it applies even on the early-save LD1 path.
                            hsns.tuThang = rp.TuThangNam;
                            hsns.denThang = rp.DenThangNam;
                            switch (LD)
                            {
                                case TenMau.LD1:
                                    // LD1 without a code gets the full mapping plus a salary
                                    // record. LD1 with a code only refreshes the position and
                                    // saves the employee. Its continue then skips the status,
                                    // department, salary and contract steps below.
                                    if (manv == null || manv.ToString().Length == 0)
                                    {
                                        // Chưa có mã trong HSNS
                                        if (rp.CT02.Contains(TenMau.m02) && rp.CT02.Length == 36)
                                            Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma), _mapHSNS.NameProperty(hs => hs.HovaTen));
                                        else
                                            Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                        Map_HSNS_Luong_D02(lg, rp);
                                        if (rp.MucDong != null)
                                        {

                                            // Exactly one of MucLuong and HSL_CB is kept. For
                                            // example, "2,34" has a comma, so MucLuong is cleared
                                            // and HSL_CB kept. "5" is shorter than 3 characters,
                                            // with the same result. "4500000" has neither
                                            // property, so HSL_CB is cleared. The same rule
                                            // repeats in every branch below.
                                            if (rp.MucDong.Contains(',') || rp.MucDong.ToString().Length < 3)
                                                lg.MucLuong = null;
                                            else
                                                lg.HSL_CB = null;
                                        }
                                    }
                                    else
                                    {
                                        if (manv != null && manv.Length > 0)
                                        {
                                            // The row's position is written to ChucVuNew only when
                                            // CreateChucVu returns true for it.
                                            if (CreateChucVu(rp.ChucVu))
                                            {
                                                hsns.ChucVuNew = rp.ChucVu;
                                            }
                                            this._nsHosonhansuSrv.AddOrUpdate(hsns);
                                            Properties.Settings.Default.isSyncHSNS = false;
                                            SoThem++;
                                            continue;
                                        }
                                    }
                                    if (CreateChucVu(rp.ChucVu))
                                    {
                                        hsns.ChucVuNew = rp.ChucVu;
                                    }
                                    break;
                                // LD2, LD7 and LD8 always map the employee and salary, whether or
                                // not a code exists. CreateChucVu is called with the mapped
                                // ChucVuNew and its result is ignored.
                                case TenMau.LD2:
                                case TenMau.LD7:
                                case TenMau.LD8:
                                    {
                                        if (manv != null && manv.ToString().Length > 0)
                                        {
                                            if (rp.CT02.Contains(TenMau.m02) && rp.CT02.Length == 36)
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma), _mapHSNS.NameProperty(hs => hs.HovaTen));
                                            else
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                        }
                                        else
                                        {
                                            Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                        }
                                        CreateChucVu(hsns.ChucVuNew);
                                        Map_HSNS_Luong_D02(lg, rp);
                                        if (rp.MucDong != null)
                                        {

                                            if (rp.MucDong.Contains(',') || rp.MucDong.ToString().Length < 3)
                                                lg.MucLuong = null;
                                            else
                                                lg.HSL_CB = null;
                                        }
                                    }
                                    break;
                                // For this group, a row without a code gets the full employee
                                // mapping. A row with a code (including a matched existing
                                // employee) only gets a new salary record. Its other employee
                                // fields are left as loaded, apart from the period, status and
                                // department set elsewhere.
                                case TenMau.LD3:
                                case TenMau.LD4:
                                case TenMau.LD5:
                                case TenMau.LD6:
                                case TenMau.LD9:
                                case TenMau.LD10:
                                case TenMau.LD11:
                                    {
                                        if (manv == null || manv.ToString().Length == 0)
                                        {
                                            if (rp.CT02.Contains(TenMau.m02) && rp.CT02.Length == 36)
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma), _mapHSNS.NameProperty(hs => hs.HovaTen));
                                            else
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                            CreateChucVu(hsns.ChucVuNew);
                                            Map_HSNS_Luong_D02(lg, rp);
                                            if (rp.MucDong != null)
                                            {

                                                if (rp.MucDong.Contains(',') || rp.MucDong.ToString().Length < 3)
                                                    lg.MucLuong = null;
                                                else
                                                    lg.HSL_CB = null;
                                            }
                                        }
                                        else
                                        {
                                            Map_HSNS_Luong_D02(lg, rp);
                                            if (rp.MucDong != null)
                                            {

                                                if (rp.MucDong.Contains(',') || rp.MucDong.ToString().Length < 3)
                                                    lg.MucLuong = null;
                                                else
                                                    lg.HSL_CB = null;
                                            }
                                        }
                                    }
                                    break;
                                // Any other PA value, including LD12–LD14 and an empty or null LD,
                                // is handled exactly like the LD2/LD7/LD8 group.
                                default://Khác
                                    {
                                        if (manv != null && manv.ToString().Length > 0)
                                        {
                                            if (rp.CT02.Contains(TenMau.m02) && rp.CT02.Length == 36)
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma), _mapHSNS.NameProperty(hs => hs.HovaTen));
                                            else
                                                Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                        }
                                        else
                                        {
                                            Map_HSNS_D02(hsns, rp, _mapHSNS.NameProperty(hs => hs.Ma));
                                        }
                                        CreateChucVu(hsns.ChucVuNew);
                                        Map_HSNS_Luong_D02(lg, rp);
                                        if (rp.MucDong != null)
                                        {

                                            if (rp.MucDong.Contains(',') || rp.MucDong.ToString().Length < 3)
                                                lg.MucLuong = null;
                                            else
                                                lg.HSL_CB = null;
                                        }
                                    }
                                    break;
                            }
                            // An empty LD leaves DaNghiViec unchanged. LD4, LD5 and LD6 get
                            // specific leave kinds, LD12–LD14 are marked as left, and every other
                            // non-empty code is marked as working.
                            if (!string.IsNullOrEmpty(LD))
                            {
                                switch (LD)
                                {
                                    case TenMau.LD12:
                                    case TenMau.LD13:
                                    case TenMau.LD14:
                                        {
                                            hsns.DaNghiViec = (int)LoaiNghiViec.NghiViec;
                                        }
                                        break;
                                    case TenMau.LD4:
                                        {
                                            hsns.DaNghiViec = (int)LoaiNghiViec.ThoiViec;
                                        }
                                        break;
                                    case TenMau.LD5:
                                        {
                                            hsns.DaNghiViec = (int)LoaiNghiViec.ChamDutHD;
                                        }
                                        break;
                                    case TenMau.LD6:
                                        {
                                            hsns.DaNghiViec = (int)LoaiNghiViec.ViecKhac;
                                        }
                                        break;
                                    default:
                                        {
                                            hsns.DaNghiViec = (int)LoaiNghiViec.DangLamViec;
                                        }
                                        break;
                                }
                            }
                            // The department is resolved only for employees without MaPhongBan.
                            // Existing employees keep their department, and only the salary record
                            // is pointed at it.
                            string sPB = null;
                            if (string.IsNullOrEmpty(hsns.MaPhongBan)) {
                                sPB = rp.CT53;
                                // An empty CT53, or one equal to the top department's name,
                                // assigns the top department. An employee who already has
                                // MaPhongBan keeps it, and the salary record gets that
                                // department's ID.
                                if (sPB != null && sPB.Length > 0 && !sPB.Equals(pb.Ten)) { //Insert phòng ban mới
                                    // An unseen CT53 name creates a child of the top department.
                                    // Its Ma and ID are read back right after the save. The new
                                    // department is then cached, so later rows with the same name
                                    // reuse it instead of creating another.
                                    if (!dicBM.ContainsKey(sPB))
                                    {
                                        var busnew = new ns_phongban { Ten = sPB, ChaId = BanguId, CongTyId = CongTyId };
                                        this._nsPhongBanSrv.AddOrUpdate(busnew);
                                        hsns.MaPhongBan = busnew.Ma;
                                        hsns.PhongBanId = busnew.ID;
                                        dicBM.Add(busnew.Ten, busnew);
                                    }
                                    else
                                    {
                                        ns_phongban bususe = dicBM[sPB];
                                        if (bususe!=null) {
                                            hsns.MaPhongBan = bususe.Ma;
                                            hsns.PhongBanId = bususe.ID;
                                        }
                                    }
                                    // The salary record stores the department ID as text, taken
                                    // from the employee after assignment.
                                    lg.PhongBan = hsns.PhongBanId.ToString();
                                } else {
                                    hsns.MaPhongBan = pb.Ma;
                                    hsns.PhongBanId = pb.ID;
                                    lg.PhongBan = BanguId.ToString();
                                }
                            } else
                                lg.PhongBan = hsns.PhongBanId.ToString();
                            lg.TuyChonMucDong = !string.IsNullOrEmpty(lg.HSL_CB) && Convert.ToDouble(lg.HSL_CB)>0;
                            // A row is written when it has a PA code or has no employee code. For
                            // example, a row with an empty PA whose employee was matched by code
                            // is counted nowhere and nothing is saved for it.
                            if (!string.IsNullOrEmpty(LD) || string.IsNullOrEmpty(manv))
                            {
                                // The employee is saved first because its ID and Ma are copied
                                // into the salary and contract records that follow.
                                this._nsHosonhansuSrv.AddOrUpdate(hsns);
                                // The sync flag is cleared after each employee save, here and on
                                // the early LD1 path.
                                Properties.Settings.Default.isSyncHSNS = false;
                                lg.MaNhanVien = hsns.ID;
                                lg.Ma_Luong = hsns.Ma;
                                // A new contract record is built for every saved row, linked to
                                // the employee and department.
                                var hdld=new ns_hosonhansu_HDLD()
                                {
                                    MaNhanVien = hsns.ID,
                                    Ma_HDLD = hsns.Ma,
                                    PhongBan = hsns.PhongBanId.ToString(),
                                };
                                // The counter is incremented before the salary and contract saves.
                                // A failure in those saves still ends in the catch block.
                                SoThem++;
                                _nsHosonhansu_LuongSrv.AddOrUpdate(lg);
                                _ns_hdldService.AddOrUpdate(hdld);
                            }
                        }
                        // The loading form is closed before the result message, so the message is
                        // not covered by it.
                        ZThreadLoadingFrm.CloseForm();
                        bShowLoading = false;
                        // Success is reported if at least one row was written; otherwise a warning
                        // is shown.
                        if (SoThem>0)
                            ZMessageNotify.OkInformation("Cập nhật vào Nhân Sự thành công!", MainResource.textCaption);
                        else
                            ZMessageNotify.OkWarning("Không cập nhật được Nhân Sự cho tờ này!", MainResource.textCaption);
                    }
                }
                else
                {
                    // Reached only when the service returned null rows for this declaration and
                    // batch.
                    ZMessageNotify.OkError("Tờ khai này không có dữ liệu để Chuyển vào Nhân Sự!", MainResource.textCaption);
                }
            }
            catch (Exception ex)
            {
                // Closing the loading form is wrapped in its own try, so a failure there cannot
                // hide the original exception shown next.
                if (bShowLoading) {
                    try
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch (Exception)
                    {
                    }
                }
                // Rows handled before the exception have already been passed to AddOrUpdate, and
                // nothing here undoes them.
                FormatProcess.ShowException(ex);
                return;
            }
        }
    }
}
