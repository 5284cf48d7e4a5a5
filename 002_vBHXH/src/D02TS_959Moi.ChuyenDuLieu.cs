/*
 * Copies the rows stored for IdRef and the batch in txtDot into the company's employee, salary and
 * contract records. ChuyenDuLieu first needs a department list for the company, and can open a
 * form to add one. It then asks for confirmation and shows a loading form for the run. Each row is
 * matched to an existing employee by MANN, SoDinhDanh or SOCMND. The row is mapped onto the
 * employee and a salary entry according to its PA value. Departments named in CT53 are created
 * under the first department and cached by name for later rows. The employee is saved first, then
 * the salary entry and a new contract, and a closing message reports whether any row was saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {

        /// <summary>
        /// NoInlining keeps the JIT from merging this method into its callers. The whole import
        /// runs inside one try, so any exception ends the run and is reported through
        /// ShowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ChuyenDuLieu()
        {
            // Set only while the loading form is open, so the catch block closes that form only
            // when it was actually shown.
            bool checkLoading = false;
            try
            {

                // int.Parse throws if IdRef is not numeric. The exception goes to the catch below
                // rather than to the no-data message.
                List<hs_D02TS_959_dt> danhSach = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text,D02TSLoai.Moi);
                if (danhSach != null && danhSach.Count > 0)
                {
                    // Name-to-department cache shared by every row of the loop. Keys compare
                    // case-sensitively, so "Kho" and "kho" would become two departments.
                    Dictionary<string, ns_phongban> dkPhongBanDuocThem = new Dictionary<string, ns_phongban>();
                    var congTyId = Frm.DangNhap.ThongTinCongTy.ID;
                    // True only when the user just created a department through the form; it
                    // suppresses the second confirmation prompt.
                    bool isAdded = false;

                    List<ns_phongban> dsPhongBan = _PhongBanSrv.Get_All(congTyId);
                    // Only a null result triggers the offer to add a department. An empty list
                    // falls through to the FirstOrDefault check below, which shows an error
                    // instead.
                    if (dsPhongBan == null)
                    {
                        if (MessageBox.Show(MainResource.MsgThemPhongBanGiaDinh, MainResource.textCaption,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            new FrmThemMoiPhongBan().ShowDialog();
                            dsPhongBan = _PhongBanSrv.Get_All(congTyId);
                            // If the form was closed without adding anything, the import stops
                            // quietly.
                            if (dsPhongBan == null || dsPhongBan.Count == 0) return;
                            isAdded = true;
                        }
                        else
                            return;
                    }

                    // The first department returned serves as parent for every department created
                    // below, and as the fallback for rows with no usable CT53 name.
                    ns_phongban phongban = dsPhongBan.FirstOrDefault();
                    if (phongban == null)
                    {
                        ZMessageNotify.OkError(MainResource.MsgPhongBanGiaDinhKhongXacDinh, MainResource.textInformation);
                        return;
                    }

                    // The || short-circuits, so after a department was just added the confirmation
                    // is not shown.
                    if (isAdded || MessageBox.Show(MainResource.MsgHoSoNguoiSuDungTruocDo,
                        MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        
                        ZThreadLoadingFrm.ShowForm(MainResource.MsgDangDuaHoSoHoSoNguoiSuDungLenUngDung, 0);
                        checkLoading = true;
                        var iddvTrucThuoc = phongban.ID;
                        // Departments created under the default unit in earlier runs are
                        // preloaded, so a rerun reuses them. When two of them share a name the
                        // first is kept, and one without a name is skipped.
                        List<ns_phongban> dsPhongBanDaImport = _PhongBanSrv.Get_ByDVTrucThuoc(iddvTrucThuoc);
                        if (dsPhongBanDaImport != null && dsPhongBanDaImport.Count > 0)
                            foreach (var item in dsPhongBanDaImport)
                                if (item.Ten != null && !dkPhongBanDuocThem.ContainsKey(item.Ten))
                                    dkPhongBanDuocThem.Add(item.Ten, item);

                        // Counts rows written, including the early-continue branch of textUpdate.
                        // A non-zero count selects the success message at the end.
                        int i = 0;
                        foreach (var item in danhSach)
                        {

                            //tìm nhân sự dựa vào mã nhân viên, mã số BHXH hoặc cmt
                            ns_hosonhansu domain_hs = null;
                            ns_hosonhansu_Luong domain_luong = null;
                            var cmt = item.PA;
                            string maNhanVien = item.MANN;
                            // Lookup order: a non-empty MANN is tried first, and if no employee
                            // has that code SoDinhDanh is tried. SOCMND is used only when both
                            // MANN and SoDinhDanh are empty. For example, MANN "NV01" with no
                            // match and an empty SoDinhDanh leaves domain_hs null even if SOCMND
                            // is filled.
                            if (maNhanVien != null && maNhanVien.ToString().Length > 0)
                            {
                                var tempNVs = _nsHosonhansuSrv.GetNVbyMa(maNhanVien);
                                if (tempNVs != null && tempNVs.Count > 0)
                                    domain_hs = tempNVs.FirstOrDefault();
                                else if (item.SoDinhDanh != null && item.SoDinhDanh.Length > 0)
                                    domain_hs = _nsHosonhansuSrv.GetNSByMaSoBHXH(congTyId, item.SoDinhDanh);
                            }
                            else if (item.SoDinhDanh != null && item.SoDinhDanh.Length > 0)
                            {
                                domain_hs = _nsHosonhansuSrv.GetNSByMaSoBHXH(congTyId, item.SoDinhDanh);
                            }
                            else if ((item.SoDinhDanh == null || item.SoDinhDanh.Length == 0) && item.SOCMND != null && item.SOCMND.Length > 0)
                            {
                                domain_hs = _nsHosonhansuSrv.GetNSByCMT(congTyId, item.SOCMND);
                            }

                            // No match: a blank employee owned by the company is created and
                            // filled by the mapping below.
                            if (domain_hs == null)
                            {
                                domain_hs = new ns_hosonhansu();
                                domain_hs.CongTyId = congTyId;
                            }
                            else
                            {
                                // From here on, maNhanVien is the stored code of the matched
                                // employee, not the row's MANN. The branches below and the save
                                // condition test this value.
                                maNhanVien = domain_hs.Ma;
                                List<ns_hosonhansu_Luong> tempLuongs = (_nsHosonhansu_LuongSrv.Get_ByMaNhanVien(domain_hs.Ma));
                                if (tempLuongs != null)
                                    domain_luong = tempLuongs.LastOrDefault();
                            }
                            // A matched employee's latest salary entry is the starting point, so
                            // fields the row does not set keep their previous values.
                            if (domain_luong == null)
                                domain_luong = new ns_hosonhansu_Luong();
                            else
                                domain_luong.ID = 0;//tạo mới nếu trùng

                            // cmt is item.PA, so this switch and the one below branch on the same
                            // value. The textUpdate case can skip everything after it with
                            // continue.
                            switch (cmt)
                            {

                                // Two-argument form passes Ma's property name; the CT02 check adds
                                // HovaTen's name as well. CT02 must be non-null here or Contains
                                // throws.
                                case MainResource.textCreateKH:
                                    #region Update hồ sơ nhân sự Kế hoạch
                                    if (maNhanVien != null && maNhanVien.ToString().Length > 0)
                                    {
                                        if (item.CT02.Contains(MainResource.textCreateNQRTiep) && item.CT02.Length == 36)
                                            Map_HSNS_D02(domain_hs, item, _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma),
                                                _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.HovaTen));
                                        else
                                            Map_HSNS_D02(domain_hs, item,
                                                _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma));
                                    }
                                    else
                                        Map_HSNS_D02(domain_hs, item,
                                               _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma));

                                    CreateChucVu(domain_hs.ChucVuNew);
                                    Map_HSNS_Luong_D02(domain_luong, item);

                                    // MucDong decides which salary field survives. "2,34" contains
                                    // a comma, so MucLuong is cleared and HSL_CB kept. "4500000"
                                    // has no comma and length 7, so HSL_CB is cleared. Any value
                                    // shorter than 3 characters, such as "5", also clears
                                    // MucLuong.
                                    if (item.MucDong != null)
                                    {
                                        if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                            domain_luong.MucLuong = null;
                                        else
                                            domain_luong.HSL_CB = null;
                                    }
                                    #endregion
                                    break;
                                case MainResource.textModify:
                                    #region Update hồ sơ nhân sự Sửa thông tin
                                    if (maNhanVien != null && maNhanVien.Length > 0)
                                    {
                                        if (item.CT02.Contains(MainResource.textCreateNQRTiep) && item.CT02.Length == 36)
                                            Map_HSNS_D02(domain_hs, item, _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma),
                                                _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.HovaTen));
                                        else
                                            Map_HSNS_D02(domain_hs, item,
                                                _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma));

                                        CreateChucVu(domain_hs.ChucVuNew);
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    else
                                    {
                                        // Without an employee code, this branch maps the employee
                                        // and the salary but does not call CreateChucVu.
                                        Map_HSNS_D02(domain_hs, item,
                                                _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma));
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    #endregion
                                    break;
                                // Unlike the other cases, textUpdate never calls Map_HSNS_D02.
                                // Only the position and, for uncoded rows, the salary are taken
                                // from the row.
                                case MainResource.textUpdate:
                                    #region Update hồ sơ nhân sự Điều chỉnh thông tin
                                    if (maNhanVien != null && maNhanVien.Length > 0)
                                    {

                                        // ChucVuNew is replaced only when CreateChucVu returns
                                        // true for the row's ChucVu.
                                        if (CreateChucVu(item.ChucVu))
                                            domain_hs.ChucVuNew = item.ChucVu;

                                        // Coded employees are saved here and counted. The continue
                                        // then skips the DaNghiViec switch, the department
                                        // assignment, and the salary and contract saves.
                                        _nsHosonhansuSrv.AddOrUpdate(domain_hs);
                                        Properties.Settings.Default.isSyncHSNS = false;
                                        i++;
                                        continue;
                                    }
                                    else
                                    {
                                        if (CreateChucVu(item.ChucVu))
                                            domain_hs.ChucVuNew = item.ChucVu;
                                    }

                                    // For uncoded rows, CreateChucVu runs again with the value now
                                    // in ChucVuNew before the salary is mapped.
                                    CreateChucVu(domain_hs.ChucVuNew);
                                    Map_HSNS_Luong_D02(domain_luong, item);

                                    if (item.MucDong != null)
                                    {
                                        if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                            domain_luong.MucLuong = null;
                                        else
                                            domain_luong.HSL_CB = null;
                                    }
                                    
                                    #endregion
                                    break;
                                // Both branches do the same work: only the salary entry is mapped,
                                // and the employee fields are left as found.
                                case MainResource.textCreateDC:
                                    #region Update hồ sơ nhân sự điều chuyển
                                    if (maNhanVien != null && maNhanVien.ToString().Length > 0)
                                    {
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    else
                                    {
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    #endregion
                                    break;
                                // For an unlisted PA, the employee fields are mapped only when a
                                // code is known. Otherwise only the salary is mapped.
                                default:
                                    #region Update hồ sơ nhân sự không có thông tin điều chỉnh
                                    if (maNhanVien != null && maNhanVien.ToString().Length > 0)
                                    {
                                        if (item.CT02.Contains(MainResource.textCreateNQRTiep) && item.CT02.Length == 36)
                                            Map_HSNS_D02(domain_hs, item, _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma),
                                            _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.HovaTen));
                                        else
                                            Map_HSNS_D02(domain_hs, item,
                                               _mapHSNS.NameProperty((ns_hosonhansu upd) => upd.Ma));

                                        CreateChucVu(domain_hs.ChucVuNew);
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    else
                                    {
                                        // In this branch a new, uncoded employee carries only
                                        // CongTyId when it is saved below.
                                        Map_HSNS_Luong_D02(domain_luong, item);

                                        if (item.MucDong != null)
                                        {
                                            if (item.MucDong.Contains(',') || item.MucDong.ToString().Length < 3) //là phụ cấp do không nhập được lương trong mục đóng
                                                domain_luong.MucLuong = null;
                                            else
                                                domain_luong.HSL_CB = null;
                                        }
                                    }
                                    #endregion
                                    break;

                            }

                            // DaNghiViec is overwritten on every row that reaches this point. A PA
                            // outside the listed constants, including an empty one, resets it to
                            // 0.
                            switch (item.PA)
                            {
                                case MainResource.textCreateNQRTiep:
                                case textThaiSan:
                                    domain_hs.DaNghiViec = 1;
                                    break;
                                case MainResource.textCreateTNNghiKy:
                                    domain_hs.DaNghiViec = 3;
                                    break;
                                case textDaiHoc:
                                    domain_hs.DaNghiViec = 2;
                                    break;
                                case textMenhBenh:
                                    domain_hs.DaNghiViec = 6;
                                    break;
                                default:
                                    domain_hs.DaNghiViec = 0;
                                    break;
                            }

                            // Only employees without a department get one here. Those who have one
                            // keep it, and their salary entry gets that department's ID.
                            if (String.IsNullOrEmpty(domain_hs.MaPhongBan))
                            {
                              
                                // CT53 names the row's department. An empty name, or one equal to
                                // the fallback department's name, selects the fallback branch.
                                var dvName = item.CT53;
                                if (dvName != null && dvName.Length > 0 && !dvName.Equals(phongban.Ten))
                                {
                                    // A name not yet cached is created under the fallback
                                    // department and added to the cache, so later rows with the
                                    // same name reuse it.
                                    if (!dkPhongBanDuocThem.ContainsKey(dvName))
                                    {
                                        ns_phongban domain_phongban = new ns_phongban { Ten = dvName, ChaId = iddvTrucThuoc, CongTyId = congTyId };
                                        _PhongBanSrv.AddOrUpdate(domain_phongban);
                                        // Ma and ID are read back after AddOrUpdate, so they hold
                                        // whatever the service set on the object while saving.
                                        domain_hs.MaPhongBan = domain_phongban.Ma;
                                        domain_hs.PhongBanId = domain_phongban.ID;
                                        dkPhongBanDuocThem.Add(domain_phongban.Ten, domain_phongban);
                                    }
                                    else
                                    {
                                        // The cached entry supplies the department codes.
                                        ns_phongban tempPhongBan = dkPhongBanDuocThem[dvName];
                                        if (tempPhongBan != null)
                                        {
                                            domain_hs.MaPhongBan = tempPhongBan.Ma;
                                            domain_hs.PhongBanId = tempPhongBan.ID;
                                        }
                                    }

                                    // The salary entry stores the department ID as text, taken
                                    // from the employee after the assignment above.
                                    domain_luong.PhongBan = domain_hs.PhongBanId.ToString();
                                }
                                else
                                {
                                    // Fallback: the employee joins the first department, and the
                                    // salary records that department's ID.
                                    domain_hs.MaPhongBan = phongban.Ma;
                                    domain_hs.PhongBanId = phongban.ID;
                                    domain_luong.PhongBan = iddvTrucThuoc.ToString();
                                }
                            }
                            else
                            {
                                domain_luong.PhongBan = domain_hs.PhongBanId.ToString();
                            }
                            domain_luong.TuyChonMucDong = !String.IsNullOrEmpty(domain_luong.HSL_CB) && Convert.ToDouble(domain_luong.HSL_CB) > 0;

                            // Rows are written when PA is non-empty or no employee code is known.
                            // A row with empty PA matched to an employee that has a code is
                            // neither saved nor counted.
                            if (!String.IsNullOrEmpty(cmt) || (String.IsNullOrEmpty(maNhanVien)))
                            {
                                // The employee is saved first so its ID can be copied into the
                                // salary and contract records.
                                _nsHosonhansuSrv.AddOrUpdate(domain_hs);
                                Properties.Settings.Default.isSyncHSNS = false;
                                domain_luong.MaNhanVien = domain_hs.ID;
                                domain_luong.Ma_Luong = domain_hs.Ma;
                                // Each saved row gets a new contract object holding the employee's
                                // ID, code and department ID.
                                var hdld = new ns_hosonhansu_HDLD
                                {
                                    MaNhanVien = domain_hs.ID,
                                    Ma_HDLD = domain_hs.Ma,
                                    PhongBan = domain_hs.PhongBanId.ToString()
                                };
                                i++;
                                // Salary is saved before the contract.
                                _nsHosonhansu_LuongSrv.AddOrUpdate(domain_luong);
                                _ns_hdldService.AddOrUpdate(hdld);
                            }
                        }
                        // Reached only after the loop finishes. On an exception the catch closes
                        // the form instead.
                        ZThreadLoadingFrm.CloseForm();
                        checkLoading = false;
                        // i stays 0 when every row was skipped by the save condition, which
                        // selects the warning message.
                        if (i > 0)
                            ZMessageNotify.OkInformation(MainResource.MsgThemHoSoThanhCong, MainResource.textInformation);
                        else
                            ZMessageNotify.OkWarning(MainResource.MsgCacHoSoDuocThemDaTonTai, MainResource.textInformation);
                    }
                }
                else
                    ZMessageNotify.OkError(MainResource.MsgKhongCoDuLieuChuyen, MainResource.textInformation);
            }
            catch (Exception ex)
            {
                if (checkLoading)
                {
                    try
                    {
                        // Any failure while closing the loading form is ignored, so the original
                        // exception is still shown.
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch (Exception)
                    {
 
                    }
                }
                // Reports the exception that stopped the import. Rows saved before it remain
                // saved, since each save above is a separate call.
                ex.ShowException();
            }
        }
    }
}
