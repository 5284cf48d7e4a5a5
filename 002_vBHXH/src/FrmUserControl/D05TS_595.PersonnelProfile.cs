/*
 * Moves the D05-TS rows of form 595 into the company's personnel profiles and their salary, labour
 * contract and family records, and also opens a dialog that pulls data the other way. ChuyenDuLieu
 * loads the rows for IdRef and makes sure a root department exists. When run interactively it asks
 * for confirmation, then matches each row against the loaded personnel records by employee code,
 * social insurance number or ID card number. Matched or new records are filled by reflection
 * through ConvertD05_HSNS and Map_HSNS_D05, or only their salary is updated for some PA codes,
 * while UpdateGiaDinh stages family records in shared dictionaries. Salary records are saved row
 * by row, but personnel records, D05 rows and family data are saved only after the loop, and only
 * if at least one row was processed.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Event

        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Raises the shared _event callback with the "Delete" action; the deletion itself is
            // left to whatever handles that callback.
            _event.Invoke("Delete");
        }
        #endregion

        #region Methods

        #region Lấy dữ liệu từ Hồ sơ nhân sự
        /// <summary>
        /// Lets the user pick source data in a modal dialog, then runs LayDuLieu_HSNS on that
        /// dialog behind a loading form. The finally block closes the loading form whether the
        /// transfer succeeds or throws, and any exception is shown to the user rather than
        /// rethrown.
        /// </summary>
        public void GetDataFromPersonnelProfile()
        {
            try
            {
                FrmLinkDataHSNS_D05595 frm = new FrmLinkDataHSNS_D05595(true);
                frm.ShowDialog();

                // The loading form opens only after ShowDialog returns, so it never covers the
                // dialog while the user is working in it.
                ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering, ParentForm.Handle);
                LayDuLieu_HSNS(frm);
                frm.Dispose();
            }
            catch (Exception ex) { ex.ShowException(); }
            finally { ZThreadLoadingFrm.CloseForm(); }
        }
        #endregion

        #region Chuyển dữ liệu D05-TS của biểu 595 vào Hồ sơ nhân sự 
        /// <summary>
        /// Returns true only when at least one row was transferred and saved. No rows, a failed
        /// department step, a No answer, no qualifying rows or an exception all return false. With
        /// showMsgSuccess false there is no confirmation, loading form or success message, and the
        /// transfer goes ahead only if CreateDepartment itself set isConfirmCreateDepartment.
        /// </summary>
        public bool ChuyenDuLieu(bool showMsgSuccess = true)
        {
            // Records whether this method opened the loading form, so the catch block closes it
            // only in that case.
            bool isLoading = false;
            bool giadinhUpdate = false;
            Dictionary<int, ns_hosonhansu_GiaDinh> DBGiaDinhTemp = new Dictionary<int, ns_hosonhansu_GiaDinh>();
            Dictionary<int, ThanhVien_595> DBThanhVienTemp = new Dictionary<int, ThanhVien_595>();
            try
            {
                var getTemp = _dtService.GetAllByIDRef(int.Parse(IdRef));
                if (getTemp != null && getTemp.Count > 0)
                {
                    var DBPhongBanTemp = new Dictionary<string, ns_phongban>();
                    //Tạo phòng
                    bool isConfirmCreateDepartment = false;
                    ns_phongban phongGoc = null;
                    // CreateDepartment can set phongGoc, the root department used below, and can
                    // already set the confirmation flag; a false result aborts the whole transfer.
                    if (!CreateDepartment(showMsgSuccess, ref isConfirmCreateDepartment, _nsPhongBanSrv, ref phongGoc)) return false;

                    if (showMsgSuccess)
                    {
                        if (ZMessageNotify.YesNoInQuestion(AlertResource.Question_AcceptDataTransferHSNS, AlertResource.Caption_Confirmation) == DialogResult.Yes)
                            isConfirmCreateDepartment = true;
                        else return false;
                    }

                    if (isConfirmCreateDepartment)
                    {
                        #region Chuyển tất cả dữ liệu

                        // Family members are transferred only if a selected dataset entry for the
                        // ThanhVien_595 table exists for this IdRef.
                        giadinhUpdate = _dsHoSoSrv.Get(x => x.IdRef == ConvertProcess.ToInt(IdRef) && x.TrangThaiChon && x.BangDuLieu == "ThanhVien_595") != null;
                        List<ns_phongban> ns_phongbans = CaseClass.LstPhongBan;

                        if (showMsgSuccess) { ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering); isLoading = true; }

                        string maPBCha = phongGoc.Ma;

                        // Departments directly under the root, keyed by name for SetDepartment.
                        // DistinctBy keeps the first of any same-named departments, because
                        // ToDictionary would throw on a duplicate key.
                        DBPhongBanTemp = ns_phongbans.Where(x => x.PhongBan_Ma == maPBCha).DistinctBy(x => x.Ten).ToDictionary(x => x.Ten);

                        //Lấy dữ liệu phòng ban, nhân viên
                        int countSuccess = 0;
                        // Keyed by row ID so the loop can write each row back with its assigned
                        // MaNV and the whole set can be saved at the end.
                        var DBD05Temp = getTemp.OrderBy(x => x.STT).ToDictionary(x => x.ID);
                        if (giadinhUpdate == true)
                        {
                            listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef)) ?? new List<ThanhVien_595>();
                            var dmaNV = DBD05Temp.Values.Select(x => x.MaNV).Distinct().ToList();
                            DBGiaDinhTemp = _nsgiadinhsrv.Get_ByDSMaNhanVien(dmaNV).ToDictionary(x => x.ID);
                            DBThanhVienTemp = listThanhVien.ToDictionary(x => x.ID);
                        }
                        // All company personnel records keyed by employee code. This dictionary is
                        // both the lookup for matching and the set saved after the loop, so new
                        // records are added to it and matched ones are replaced in it.
                        var DBHSNSTemp = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).ToDictionary(x => x.Ma);

                        // Rows with an empty name and the heading and total rows (told apart by
                        // STT) are skipped and are never counted toward countSuccess.
                        foreach (var val in DBD05Temp.Values.Where(x => x.HoTen.IsNotNullOrEmpty() && CheckEnumD05TS595.IsColumnEdit((D05TS595Enum)x.STT.GetValueOrDefault())).OrderBy(x => x.STT))
                        {
                            var d05 = val;
                            ns_hosonhansu nsTemp = null;
                            ns_hosonhansu_Luong ns_luong = null;
                            ns_hosonhansu_Luong ns_luongtemp = null;
                            var PA = d05.PA;

                            var masoNhanvien = d05.MaNV;
                            if (masoNhanvien != null && masoNhanvien.ToString().Length > 0)
                            {
                                if (DBHSNSTemp.ContainsKey(masoNhanvien)) //Check có dữ liệu trùng MaNV
                                    nsTemp = DBHSNSTemp[masoNhanvien];
                            }

                            // Fallback matching uses the social insurance number when the row has
                            // one, and the ID card number otherwise. A row whose social insurance
                            // number matches nobody is not tried by ID card, and the first match
                            // in dictionary order wins.
                            if (nsTemp == null)
                            {
                                //Check có dữ liệu trùng BHXH
                                if (d05.MasoBHXH.IsNotNullOrEmpty()) nsTemp = DBHSNSTemp.Values.FirstOrDefault(x => x.MaSoBHXH == d05.MasoBHXH);
                                else if (d05.CMND.IsNotNullOrEmpty()) nsTemp = DBHSNSTemp.Values.FirstOrDefault(x => x.CMND == d05.CMND);
                            }

                            // No match means a new record; clearing masoNhanvien marks the row as
                            // new for the steps below.
                            if (nsTemp == null)
                            {
                                nsTemp = new ns_hosonhansu();
                                nsTemp.CongTyId = ThongTinCongTyID;
                                masoNhanvien = null;
                            }
                            else
                            {
                                masoNhanvien = nsTemp.Ma;

                                var _map = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(nsTemp.Ma);
                                if (_map != null)
                                {
                                    // The last record returned by Get_ByMaNhanVien is taken as the
                                    // current salary; ns_luongtemp holds that same object so the
                                    // save step can tell it was reused.
                                    ns_luongtemp = _map.LastOrDefault();
                                    ns_luong = ns_luongtemp;
                                }
                            }

                            if (ns_luong == null) ns_luong = new ns_hosonhansu_Luong();

                            if (masoNhanvien.IsNullOrEmpty()) ConvertD05_HSNS(d05, nsTemp, ref ns_luong);
                            else
                            {
                                // For an existing employee these PA codes change only the salary
                                // amount and leave the profile as it is; every other code, and
                                // every new employee, gets the full copy from the row.
                                switch (PA)
                                {
                                    case "9":
                                    case "10":
                                    case "15":
                                    case "21":
                                    case "30":
                                    case "35":
                                        Map_HSNS_Luong_D05(ref ns_luong, d05);
                                        break;
                                    default:
                                        ConvertD05_HSNS(d05, nsTemp, ref ns_luong);
                                        break;
                                }
                            }
                            // Work status and department are set for every qualifying row,
                            // whichever mapping ran above.
                            nsTemp.DaNghiViec = CaseClass.GetTinhTrangCongViecByPA(PA);
                            SetDepartment(nsTemp, DBPhongBanTemp, phongGoc, null, _nsPhongBanSrv);

                            //Cập nhật dữ liệu
                            if (masoNhanvien.StrIsNullOrEmpty())
                            {
                                // New records get a Guid string as their code, 36 characters with
                                // hyphens; ConvertD05_HSNS gives names of that shape special
                                // handling.
                                nsTemp.Ma = Guid.NewGuid().ToString();
                                DBHSNSTemp.Add(nsTemp.Ma, nsTemp);
                            }
                            else DBHSNSTemp[masoNhanvien] = nsTemp;

                            // The row is stamped with the personnel code before UpdateGiaDinh runs
                            // and before the rows are saved. This way the family records and the
                            // stored D05 row point at the right employee, including a newly
                            // created one.
                            d05.MaNV = nsTemp.Ma;
                            DBD05Temp[d05.ID] = d05;

                            //Chuyển thành viên gia đình
                            if (giadinhUpdate == true)
                                UpdateGiaDinh(d05, DBThanhVienTemp, DBGiaDinhTemp);

                            ns_luong.Ma_Luong = nsTemp.Ma;
                            ns_hosonhansu_HDLD hdld = new ns_hosonhansu_HDLD()
                            {
                                Ma_HDLD = nsTemp.Ma,
                                PhongBan = nsTemp.PhongBanId.ToString()
                            };

                            countSuccess++;
                            // While ns_luong is still the fetched salary record it is updated in
                            // place and no contract record is written. Otherwise a fresh salary
                            // object is in use, so a contract record with the code and department
                            // ID is saved and the salary ID is reset to 0.
                            if (!ns_luong.Equals(ns_luongtemp))
                            {
                                _ns_hdldService.AddOrUpdate(hdld);
                                ns_luong.ID = 0;
                            }

                            // Salary records are saved inside the loop, one per row, while the
                            // personnel records they reference through Ma_Luong are saved only
                            // after the loop.
                            _nsHosonhansu_LuongSrv.AddOrUpdate(ns_luong);
                        }

                        if (showMsgSuccess)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            isLoading = false;
                        }

                        if (countSuccess > 0)
                        {
                            // Saves every loaded personnel record, not only the ones this transfer
                            // touched, and then the D05 rows with their new MaNV values.
                            _nsHosonhansuSrv.AddOrUpdate(DBHSNSTemp.Values.ToList());
                            Properties.Settings.Default.isSyncHSNS = false;
                            _dtService.AddOrUpdate(DBD05Temp.Values);

                            if (giadinhUpdate == true)
                            {
                                // The temporary negative IDs from UpdateGiaDinh are reset to 0 so
                                // these family records are saved as new ones.
                                foreach (var item in DBGiaDinhTemp.Values.Where(x => x.ID < 0)) { item.ID = 0; }
                                _nsgiadinhsrv.AddOrUpdate(DBGiaDinhTemp.Values.ToList());

                                // The dictionary is still keyed by the temporary negative IDs, so
                                // each member still pointing at one finds its family record and
                                // takes the ID that record holds after the save above; this step
                                // must therefore follow that save. Example: a member with
                                // IdGiaDinh -4 reads DBGiaDinhTemp[-4].ID.
                                foreach (var item in DBThanhVienTemp.Values.Where(x => x.IdGiaDinh < 0)) { item.IdGiaDinh = DBGiaDinhTemp[item.IdGiaDinh].ID; }
                                _thanhvienSrv.AddUpdateDelete(DBThanhVienTemp.Values, new List<int>());
                            }

                            if (showMsgSuccess) ZMessageNotify.OkInformation(AlertResource.Successed_DataTransfering, AlertResource.Caption_Confirmation);
                            // The shared department list is reloaded from the service so later
                            // transfers see the current departments; a null result is replaced by
                            // an empty list.
                            CaseClass.LstPhongBan = _nsPhongBanSrv.Get_All(DangNhap.ThongTinCongTy.ID) ?? new List<ns_phongban>();
                            return true;
                        }

                        // Reached when no row passed the loop's filter, so nothing was saved.
                        ZMessageNotify.OkWarning(AlertResource.Warning_RequriedDataTransferingByPlan, AlertResource.Caption_Confirmation);
                        #endregion
                    }
                }
                else ZMessageNotify.OkError(AlertResource.Warning_RequriedDataTransfering);
            }
            catch (Exception ex)
            {
                // The loading form is closed only if this method opened it, and any error while
                // closing it is swallowed so the original exception still gets shown.
                if (isLoading)
                    try { ZThreadLoadingFrm.CloseForm(); }
                    catch (Exception) { }
                ex.ShowException();
            }
            return false;
        }
        #endregion

        #region Chuyển thông tin nhóm thành viên - gia đình của biểu 595
        /// <summary>
        /// Copies the family members attached to one D05 row into family records in DBGiaDinhTemp,
        /// creating records where needed; members are matched by comparing IdD05 with the row ID as
        /// a string. Nothing is saved here, because ChuyenDuLieu saves both dictionaries after its
        /// loop.
        /// </summary>
        private void UpdateGiaDinh(hs_D05TS_595_dt d05, Dictionary<int, ThanhVien_595> DBThanhVienTemp, Dictionary<int, ns_hosonhansu_GiaDinh> DBGiaDinhTemp)
        {
            List<ThanhVien_595> tvTemp = DBThanhVienTemp.Values.Where(x => x.IdD05 == d05.ID.ToString()).ToList();
            List<ns_hosonhansu_GiaDinh> gdList = new List<ns_hosonhansu_GiaDinh>();

            if (tvTemp.Count > 0)
            {
                tvTemp.ForEach(item =>
                {
                    // Existing family records are reused by IdGiaDinh. Otherwise a new record is
                    // created for the employee code assigned at 177, kept under a negative ID
                    // that the member points at until the save gives it its real one.
                    var gdhs = DBGiaDinhTemp.ContainsKey(item.IdGiaDinh) ? DBGiaDinhTemp[item.IdGiaDinh] : null;
                    if (gdhs == null)
                    {
                        gdhs = new ns_hosonhansu_GiaDinh();
                        gdhs.CongTyId = DangNhap.ThongTinCongTy.ID;
                        gdhs.DM_Ma_NhanVien = d05.MaNV;
                        // Example: with three records already in the dictionary the new one gets
                        // -4 and the next gets -5; the count grows with each add, so these keys do
                        // not repeat.
                        gdhs.ID = -(DBGiaDinhTemp.Count + 1);
                        DBGiaDinhTemp.Add(gdhs.ID, gdhs);
                        item.IdGiaDinh = gdhs.ID;
                    }
                    // These four fields are overwritten from the member on every transfer, for
                    // reused records as well as new ones.
                    gdhs.HoTen = item.HoTen;
                    gdhs.NamSinh = item.NamSinh;
                    gdhs.NgheNghiep = item.MaNgheNghiep;
                    gdhs.QuanHe = item.MoiQuanHe;
                });
            }
        }
        #endregion

        #region ConvertD05 = HSNS
        /// <summary>
        /// Fills the personnel record from the D05 row, then reformats the birth date and sets the
        /// salary. Ma is never copied from the row, because ChuyenDuLieu manages the record's code.
        /// </summary>
        private void ConvertD05_HSNS(hs_D05TS_595_dt d05, ns_hosonhansu ns, ref ns_hosonhansu_Luong ns_luong)
        {
            DateTime datetemp;
            switch (d05.HoTen.Contains("-"))
            {
                // A name that contains a hyphen and is exactly 36 characters long has the shape of
                // a Guid string, like the codes ChuyenDuLieu creates; in that case HovaTen is also
                // left unchanged.
                case true when d05.HoTen.Length == 36:
                    Map_HSNS_D05(ns, d05, _mapHSNS.NameProperty(x => x.Ma), _mapHSNS.NameProperty(x => x.HovaTen));
                    break;
                default:
                    Map_HSNS_D05(ns, d05, _mapHSNS.NameProperty(x => x.Ma));
                    break;
            }

            // This overrides the copied NgaySinh only when the row has both a birth date and a
            // CCNS value and the date parses. CCNS 1 keeps the year, 2 keeps month and year, and
            // any other value leaves the copied text. Example: a date parsed as 15 March 1990
            // gives "1990" or "03/1990", where the "/" becomes the current culture's date
            // separator.
            if (d05.NgaySinh.IsNotNullOrEmpty() && d05.CCNS.IsNotNullOrEmpty() && DateTime.TryParse(d05.NgaySinh, out datetemp))
            {
                switch (d05.CCNS.Value)
                {
                    case 1: ns.NgaySinh = datetemp.ToString("yyyy"); break;
                    case 2: ns.NgaySinh = datetemp.ToString("MM/yyyy"); break;
                }
            }

            Map_HSNS_Luong_D05(ref ns_luong, d05);
        }

        /// <summary>
        /// Copies the D05 row into the personnel record, property by property, except the record's properties named in
        /// igroneNSProperties.
        /// </summary>
        private void Map_HSNS_D05(ns_hosonhansu ns, hs_D05TS_595_dt d05, params string[] igroneNSProperties)
        {
            // Key: the personnel-record property; value: the D05 row property it is filled from.
            var mapData = new Dictionary<string, string>
            {
                { _mapHSNS.NameProperty(x => x.Ma), _mapName.NameProperty(x => x.MaNV) },
                { _mapHSNS.NameProperty(x => x.CMT), _mapName.NameProperty(x => x.CMND) },
                { _mapHSNS.NameProperty(x => x.CCNS), _mapName.NameProperty(x => x.CCNS) },
                { _mapHSNS.NameProperty(x => x.PhuongAn), _mapName.NameProperty(x => x.PA) },
                { _mapHSNS.NameProperty(x => x.HovaTen), _mapName.NameProperty(x => x.HoTen) },
                { _mapHSNS.NameProperty(x => x.DanToc), _mapName.NameProperty(x => x.DanToc) },
                { _mapHSNS.NameProperty(x => x.HoKhau), _mapName.NameProperty(x => x.DiaChi_HK) },
                { _mapHSNS.NameProperty(x => x.DiaChi), _mapName.NameProperty(x => x.DiaChi_NN) },
                { _mapHSNS.NameProperty(x => x.MaSoBHXH), _mapName.NameProperty(x => x.MasoBHXH) },
                { _mapHSNS.NameProperty(x => x.NoiSinh), _mapName.NameProperty(x => x.DiaChi_KS) },
                { _mapHSNS.NameProperty(x => x.GioiTinh), _mapName.NameProperty(x => x.GioiTinh) },
                { _mapHSNS.NameProperty(x => x.NgaySinh), _mapName.NameProperty(x => x.NgaySinh) },
                { _mapHSNS.NameProperty(x => x.QuocTich), _mapName.NameProperty(x => x.QuocTich) },
                { _mapHSNS.NameProperty(x => x.NoiKhamChuaBenh), _mapName.NameProperty(x => x.Ma_BV) },
                { _mapHSNS.NameProperty(x => x.TinhThanhNoiKCB), _mapName.NameProperty(x => x.MaTinh_BV) },
                { _mapHSNS.NameProperty(x => x.DiaChiTinhThanh), _mapName.NameProperty(x => x.MaTinh_NN) },
                { _mapHSNS.NameProperty(x => x.DiaChiQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_NN) },
                { _mapHSNS.NameProperty(x => x.DiaChiPhuongXa), _mapName.NameProperty(x => x.MaXa_NN) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhTinhThanh), _mapName.NameProperty(x => x.MaTinh_KS) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_KS) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhPhuongXa), _mapName.NameProperty(x => x.MaXa_KS) },
            };
            // Each remaining pair is read from the D05 row by reflection and written through
            // SetObjectProperty. GetProperty returns null for an unknown name, so every value in
            // mapData must name an existing property of hs_D05TS_595_dt.
            foreach (var key in mapData.Keys.Where(k => !igroneNSProperties.Contains(k)))
                SetObjectProperty(ns, key, d05.GetType().GetProperty(mapData[key]).GetValue(d05, null));
        }

        /// <summary>The D05 contribution amount (MucTien) becomes the salary of the salary record.</summary>
        private void Map_HSNS_Luong_D05(ref ns_hosonhansu_Luong ns_luong, hs_D05TS_595_dt d05)
        {
            // Only MucLuong is written; when ns_luong is the employee's fetched salary record, all
            // its other fields keep their stored values.
            SetObjectProperty(ns_luong, _mapHSNS_Luong.NameProperty(x => x.MucLuong), d05.MucTien);
        }
        #endregion

        #endregion
    }
}
