/*
 * Transfers the rows of the form identified by IdRef into the personnel records: employees, salary
 * history, labour contracts, departments, positions and, when the form is marked as selected,
 * family data. ChuyenDuLieu first loads reference data and the form rows, ensures a parent
 * department exists and, in interactive mode, asks for confirmation. It then builds in-memory
 * dictionaries of employees, positions and departments and walks the non-deleted rows in ID order,
 * matching or creating an employee and applying changes chosen by the row's PA code. Departments,
 * positions, salaries and contracts are written during the loop, while employees, form rows and
 * family data are saved in one batch at the end, and only if at least one row was processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH
{

    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region ChuyenDuLieu

        /// <summary>
        /// Returns true only after at least one row was processed and the batch saves ran. It
        /// returns false on no form rows, a failed CreateDepartment, a declined confirmation, zero
        /// processed rows or any exception. With showMsgSuccess false no question is asked and temp
        /// keeps whatever CreateDepartment set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChuyenDuLieu(bool showMsgSuccess = true)
        {
            // Tracks whether the loading form is open, so the catch block closes it only in that
            // case.
            bool isShowWaitForm = false;
            // These stay empty unless the form is marked as existing; both are keyed by record ID.
            var DBGiaDinhTemp = new Dictionary<int, ns_hosonhansu_GiaDinh>();
            var DBThanhVienTemp = new Dictionary<int, ThanhVien_595>();
            try
            {
                // Used later to turn a row's LoaiHDLD symbol into a contract type ID.
                List<ns_hopdong> listHD = _dmHopDongSrv.GetAll();
                // int.Parse throws on a non-numeric IdRef; the catch block reports it and the
                // method returns false.
                List<hs_D02TS_595_dt> data = _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef));
                if (data != null && data.Count > 0)
                {
                    var list_pb = new Dictionary<string, ns_phongban>();
                    bool temp = false;
                    ns_phongban pbCha = null;
                    // pbCha comes back by ref and serves both as the parent of new departments and
                    // as the fallback department for rows without one.
                    if (!CreateDepartment(showMsgSuccess, ref temp, _nsPhongBanSrv, ref pbCha)) return false;

                    if (showMsgSuccess)
                    {
                        // Answering No returns before the loading form is opened, so nothing is
                        // written.
                        if (ZMessageNotify.YesNoInQuestion(AlertResource.Question_AcceptDataTransferHSNS) ==
                            DialogResult.Yes)
                            temp = true;
                        else
                        {
                            return false;
                        }
                    }

                    if (temp)
                    {
                        var maPB_Cha = pbCha.Ma;
                        // Family data is loaded and saved only when a selected list entry for
                        // table HSNS_D02TS with this IdRef exists.
                        bool daTonTai = _dsHoSoSrv.GetAll().FirstOrDefault(p => (p.IdRef == ConvertProcess.ToInt(IdRef)) && p.TrangThaiChon && (p.BangDuLieu == "HSNS_D02TS")) != null;

                        List<ns_phongban> lstPhongBan = CaseClass.LstPhongBan;
                        if (showMsgSuccess)
                        {
                            // The loading form is used only in interactive mode.
                            ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering);
                            isShowWaitForm = true;
                        }

                        // Names are keyed, and de-duplicated, on their upper-cased trimmed form,
                        // so a row's department is found whatever its letter case.
                        list_pb = lstPhongBan.Where(o => !string.IsNullOrEmpty(o.Ten)).DistinctBy(x => x.Ten.ToUpper().Trim()).ToDictionary(p => p.Ten.ToUpper().Trim());

                        // Counts every processed row, including DC2 rows, and gates the batch save
                        // at the end.
                        int count = 0;

                        // Keyed by row ID; ToDictionary throws on duplicate IDs, which lands in
                        // the catch block.
                        Dictionary<int, hs_D02TS_595_dt> maTheDict
                            = data.OrderBy(p => p.ID).ToDictionary(x => x.ID);

                        if (daTonTai)
                        {
                            // The listThanhVien field is replaced, with an empty list substituted
                            // for null.
                            listThanhVien =
                                _thanhvienSrv.GetListByIdRef(int.Parse(IdRef)) ?? new List<ThanhVien_595>();

                            // Family records of every employee code present in the rows, keyed by
                            // their current ID so members can be remapped after saving.
                            DBGiaDinhTemp = _nsgiadinhsrv.Get_ByDSMaNhanVien(maTheDict.Values.Select(p => p.MaNV).Distinct()
                                .ToList()).ToDictionary(p => p.ID);

                            DBThanhVienTemp = (from p in listThanhVien select p).ToDictionary(p => p.ID);
                        }

                        // Every employee of the company keyed by code; it collects all edits and
                        // new employees until the single save after the loop. A duplicate code
                        // throws.
                        Dictionary<string, ns_hosonhansu> DBNSTemp
                            = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).ToDictionary(x => x.Ma);

                        // DistinctBy keeps the first position for each exact, case-sensitive name,
                        // so ToDictionary cannot hit a duplicate key.
                        IEnumerable<ns_chucvu> chucvus = _chucvuSrv.GetAll().DistinctBy(x => x.Ten);
                        Dictionary<string, ns_chucvu> chucVuDict = chucvus.ToDictionary(x => x.Ten);
                        // Maps each position name in the rows to the group of the first row
                        // carrying that name.
                        var chucVuData
                            = maTheDict.Values.Where(p => !string.IsNullOrEmpty(p.ChucVu))
                                .DistinctBy(x => x.ChucVu)
                                .ToDictionary(x => x.ChucVu, x => x.NhomChucVu);

                        // Missing positions are created with a trimmed name but keyed by the
                        // untrimmed row text, so a row value "Manager " yields a position named
                        // "Manager" under key "Manager ".
                        foreach (var kv in chucVuData)
                        {
                            if (!chucVuDict.ContainsKey(kv.Key))
                            {
                                var cv = new ns_chucvu();
                                {
                                    cv.Ten = kv.Key.Trim();
                                    cv.NhomChucVu = ConvertProcess.IsNotNullOrEmpty(kv.Value) ? kv.Value.Trim() : null;
                                }
                                chucVuDict.Add(kv.Key, cv);
                            }
                        }

                        // Only positions built above still have ID 0, so only they are added.
                        _chucvuSrv.Add(chucVuDict.Values.Where(x => x.ID == 0));
                        // Rows flagged by XoaDuLieu greater than zero are skipped.
                        foreach (var data_d02 in maTheDict.Values.Where(x => !(x.XoaDuLieu > 0)).OrderBy(option => option.ID))
                        {
                            ns_hosonhansu nv = null;
                            ns_hosonhansu_Luong luongMoi = null, luongCu = null;
                            var PA = data_d02.PA;

                            var maNVBHXH = data_d02.MaNV;
                            // First match is by employee code taken from the row.
                            if ((maNVBHXH != null) && (maNVBHXH.ToString().Length > 0))
                            {
                                if (DBNSTemp.ContainsKey(maNVBHXH))
                                {
                                    nv = DBNSTemp[maNVBHXH];
                                }
                            }

                            if (nv == null)
                            {
                                // Fallback match: the insurance number together with Ho and Ten
                                // joined with no separator, which must equal HoVaTen exactly. If
                                // an insurance number is present but matches nothing, the ID card
                                // number is not tried.
                                if (data_d02.MaSoBHXH.IsNotNullOrEmpty())
                                {
                                    nv = DBNSTemp.Values.FirstOrDefault(p =>
                                        (p.So_BHXH == data_d02.MaSoBHXH) && (p.Ho + p.Ten == data_d02.HoVaTen));
                                }
                                else if (data_d02.CMND.IsNotNullOrEmpty()) //SỐ CMND
                                {
                                    nv = DBNSTemp.Values.FirstOrDefault(p => p.So_CMTND == data_d02.CMND);
                                }
                            }

                            // For an unmatched row, clearing maNVBHXH routes it to full mapping
                            // and later to a new GUID code.
                            if (nv == null) // New
                            {
                                nv = new ns_hosonhansu();
                                {
                                    nv.CongTyId = ThongTinCongTyID;
                                }
                                maNVBHXH = null;
                            }
                            else
                            {
                                // For a match, the employee code is used from here on.
                                maNVBHXH = nv.Ma;

                                IList<ns_hosonhansu_Luong> listLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(nv.Ma);
                                if (listLuong != null)
                                {
                                    // luongCu holds the loaded latest salary record for the
                                    // comparison that decides between adding and updating the
                                    // contract.
                                    luongCu = luongMoi = listLuong.LastOrDefault();
                                }
                            }

                            // For a new employee or an empty salary history, luongCu stays null,
                            // so the comparison near the end takes the add branch.
                            if (luongMoi == null) luongMoi = new ns_hosonhansu_Luong();

                            if (ConvertProcess.IsNullOrEmpty(maNVBHXH))
                            {
                                // New employees get every field mapped from the row.
                                ConvertD02_HSNS(data_d02, nv, ref luongMoi);
                            }
                            else
                            {
                                switch (PA)
                                {
                                    // DC2 changes only the position and its dates, then skips
                                    // department, work status, salary and contract handling
                                    // through continue, while still counting the row.
                                    case "DC2": //Thay đổi thông tin
                                        {
                                            nv.ChucVuNew = data_d02.ChucVu;
                                            DBNSTemp[maNVBHXH] = nv;
                                            if (data_d02.TuNgayChucVu.IsNotNullOrEmpty())
                                            {
                                                nv.NgayBatDauChucVu = data_d02.TuNgayChucVu;
                                            }

                                            if (data_d02.DenNgayChucVu.IsNotNullOrEmpty())
                                            {
                                                nv.NgayKetThucChucVu = data_d02.DenNgayChucVu;
                                            }

                                            if (daTonTai)
                                            {
                                                UpdateGiaDinh(data_d02, DBThanhVienTemp, DBGiaDinhTemp);
                                            }

                                            count++;
                                            continue;
                                        }
                                    // These codes map only the salary record from the row and
                                    // leave the employee's fields as they are.
                                    case "TNG": //Tăng
                                    case "TNC":
                                    case "NVA":
                                    case "BTE":
                                    case "DKN":
                                    case "DC9":
                                    case "THI":
                                        {
                                            Map_HSNS_Luong_D02(ref luongMoi, data_d02);
                                            break;
                                        }
                                    default:
                                        {
                                            // Any other code maps the full row onto the existing
                                            // employee.
                                            ConvertD02_HSNS(data_d02, nv, ref luongMoi);
                                            break;
                                        }
                                }
                            }

                            // Work status is derived from the PA code for every row that gets
                            // here.
                            nv.DaNghiViec = CaseClass.GetTinhTrangCongViecByPA(PA);

                            //Add PhongBan
                            if (string.IsNullOrEmpty(nv.MaPhongBan))
                            {
                                string phongBan = data_d02.MaPhongBan;
                                // The comparison with the parent name is case-sensitive, while the
                                // lookup below is not: "sales " and "Sales" both use key "SALES".
                                if (!string.IsNullOrEmpty(phongBan) && (!phongBan.Equals(pbCha.Ten)))
                                {
                                    if (!list_pb.ContainsKey(phongBan.ToUpper().Trim()))
                                    {
                                        // An unknown name becomes a new child of the parent
                                        // department, saved at once; its Ma and ID are read after
                                        // AddOrUpdate returns.
                                        ns_phongban psp = new ns_phongban() { Ten = phongBan, MaPBCha = maPB_Cha, CongTyId = ThongTinCongTyID };
                                        _nsPhongBanSrv.AddOrUpdate(psp);
                                        nv.MaPhongBan = psp.Ma;
                                        nv.PhongBanId = psp.ID;
                                        // Registering the new department lets later rows with the
                                        // same name reuse it instead of creating another.
                                        list_pb.Add(psp.Ten.ToUpper().Trim(), psp);
                                    }
                                    else
                                    {
                                        ns_phongban pb = list_pb[phongBan.ToUpper().Trim()];
                                        if (pb != null)
                                        {
                                            nv.MaPhongBan = pb.Ma;
                                            nv.PhongBanId = pb.ID;
                                        }
                                    }

                                    // The salary record stores the department ID as text.
                                    luongMoi.PhongBan = nv.PhongBanId.ToString();
                                }
                                else
                                {
                                    // An empty name or the parent's own name falls back to the
                                    // parent department.
                                    nv.MaPhongBan = pbCha.Ma;
                                    nv.PhongBanId = pbCha.ID;
                                    luongMoi.PhongBan = pbCha.ID.ToString();
                                }
                            }
                            else
                            {
                                luongMoi.PhongBan = nv.PhongBanId.ToString();
                            }


                            // New employees get a GUID code and join the batch; matched ones
                            // overwrite their entry.
                            if (ConvertProcess.StrIsNullOrEmpty(maNVBHXH))
                            {
                                nv.Ma = Guid.NewGuid().ToString();
                                DBNSTemp.Add(nv.Ma, nv);
                            }
                            else
                            {
                                DBNSTemp[maNVBHXH] = nv;
                            }

                            // Writing the code back into the row lets the saved form rows point at
                            // the employee, so a later run matches by code directly.
                            data_d02.MaNV = nv.Ma;
                            maTheDict[data_d02.ID] = data_d02;
                            // DC2 rows reach UpdateGiaDinh only in their own branch, so each row
                            // calls it once at most.
                            if (daTonTai) UpdateGiaDinh(data_d02, DBThanhVienTemp, DBGiaDinhTemp);

                            luongMoi.Ma_Luong = nv.Ma;
                            // The contract with the latest DenNgay is reused; if none exists, a
                            // new one is linked to the employee code.
                            var hdld = _ns_hdldService.Get_ByMaNhanVien(nv.Ma).OrderBy(u => u.DenNgay).LastOrDefault();
                            if (hdld == null)
                            {
                                hdld = new ns_hosonhansu_HDLD();
                                hdld.Ma_HDLD = nv.Ma;
                            }
                            ns_hosonhansu_HDLD hdldDB = hdld;
                            hdldDB.PhongBan = nv.PhongBanId.ToString();
                            // Contract type and validity dates change only when the row names a
                            // type; an unknown symbol sets the type to null.
                            if (data_d02.LoaiHDLD.IsNotNullOrEmpty())
                            {
                                var loaiHopDong = listHD.FirstOrDefault(p => p.KyHieu == data_d02.LoaiHDLD);
                                hdldDB.LoaiHopDong = (loaiHopDong != null) ? loaiHopDong.ID.ToString() : null;
                                hdldDB.HieuLucTu = data_d02.TuNgayHDLD;
                                hdldDB.HieuLucDen = data_d02.DenNgayHDLD;
                            }

                            count++;
                            // A salary record differing from the loaded one resets both IDs to 0,
                            // so the contract and salary are added as new records. Otherwise the
                            // existing contract is updated in place.
                            if (!luongMoi.Equals(luongCu))
                            {
                                hdldDB.ID = 0;
                                _ns_hdldService.Add_HDLD(hdldDB);
                                luongMoi.ID = 0;
                            }
                            else
                            {
                                _ns_hdldService.Update_HDLD(hdldDB);
                            }

                            // Salary records are saved per row, before the employee batch save.
                            _nsHosonhansu_LuongSrv.AddOrUpdate(luongMoi);
                        }

                        if (showMsgSuccess)
                        {
                            // The loading form is closed before any message box appears.
                            ZThreadLoadingFrm.CloseForm();
                            isShowWaitForm = false;
                        }
                        if (count > 0)
                        {
                            // Every employee in the dictionary is saved in one call, including
                            // those the rows did not touch.
                            _nsHosonhansuSrv.AddOrUpdate(DBNSTemp.Values.ToList());
                            Properties.Settings.Default.isSyncHSNS = false;

                            // Saves the form rows carrying the rewritten employee codes, with an
                            // empty second list.
                            _hsD02Ts595DTSrv.AddUpdateDelete_20160321(maTheDict.Values, new List<int>());

                            if (daTonTai)
                            {
                                // Family records with ID above 1 are reset to 0 so the save treats
                                // them as new. The dictionary keys still hold the old IDs.
                                foreach (var v in DBGiaDinhTemp.Values.Where(v => v.ID > 1))
                                {
                                    v.ID = 0;
                                }

                                _nsgiadinhsrv.AddOrUpdate(DBGiaDinhTemp.Values.ToList());

                                foreach (var v in DBThanhVienTemp.Values.Where(v => v.ID > 1))
                                {
                                    // Members are remapped from the old family ID key to the ID
                                    // the record holds after saving; for example key 15 becomes
                                    // whatever ID record 15 received. A member whose family ID is
                                    // not a key throws.
                                    v.IdGiaDinh = DBGiaDinhTemp[v.IdGiaDinh].ID;
                                }

                                _thanhvienSrv.AddUpdateDelete(DBThanhVienTemp.Values, new List<int>());
                            }

                            if (showMsgSuccess) ZMessageNotify.OkInformation(AlertResource.Successed_DataTransfering, AlertResource.Title_Information);
                            // Reloads the department cache so departments created above are
                            // visible elsewhere.
                            CaseClass.LstPhongBan = _nsPhongBanSrv.Get_All(DangNhap.ThongTinCongTy.ID) ?? new List<ns_phongban>();
                            return true;
                        }
                        // Reached when the transfer was accepted but no row was processed.
                        ZMessageNotify.OkWarning(AlertResource.Warning_RequriedDataTransferingByPlan, AlertResource.Title_Information);
                    }
                }
                else ZMessageNotify.OkError(AlertResource.Warning_RequriedDataTransfering, AlertResource.Title_Error);
            }
            catch (Exception ex)
            {
                // Errors while closing the loading form are swallowed so the original exception is
                // still shown.
                if (isShowWaitForm)
                {
                    try
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                FormatProcess.ShowException(ex, false);
            }
            // Every path that does not reach the successful save ends here.
            return false;
        }

        /// <summary>
        /// Collects the members in DBThanhVienTemp whose IdRef equals the given row's ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGiaDinh(hs_D02TS_595_dt d02
            , Dictionary<int, ThanhVien_595> DBThanhVienTemp
            , Dictionary<int, ns_hosonhansu_GiaDinh> DBGiaDinhTemp)
        {
            List<ThanhVien_595> v =
                   DBThanhVienTemp.Values.Where(p => p.IdRef == d02.ID).ToList();
            var gdt = new List<ns_hosonhansu_GiaDinh>();
            if (v.Count > 0)
            {
                v.ForEach(h => { });
            }
        }
        #endregion
    }
}
