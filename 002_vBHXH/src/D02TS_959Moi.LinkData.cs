/*
 * Copies the employees picked in FrmLinkDataHSNS_ToKhai into the grid ugDanhSach as new rows of
 * its DataTable. linkdata reads the picked codes, the PA value, the month range, the flags and the
 * department list from the form. It finds an insert position from the grid row whose cell value
 * equals STTVungDL, then builds one row per code from the employee record and the salary records
 * returned by _nsHosonhansuSrv and _nsHosonhansu_LuongSrv. After inserting, it rebinds the grid
 * and runs loadlist, Stt, ChangeData and TinhCong in that order. It writes the class members ns,
 * _Luong and _tableNhanSu, so they still hold the last employee's data when it returns.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using log4net;
using vBHXH.Base;
using System.Collections.Generic;

namespace vBHXH
{
    public partial class D02TS_959Moi : Base.FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkdata(Frm.FrmLinkDataHSNS_ToKhai frmLinkDataHSNS_ToKhai)
        {
            try
            {
                // The flag is true for both ThuTucBaoTang and BaoTangBHXH_LDNN. It matters only
                // when vitri is 311: in that case it stops the *_DK columns from being filled.
                bool isD02TS959BaoTang = false;
                if (thutuc == D02TS959Enum_ThuTuc.ThuTucBaoTang || thutuc == D02TS959Enum_ThuTuc.BaoTangBHXH_LDNN)
                {
                    isD02TS959BaoTang = true;
                }

                // This is where the first new row goes in _tableNhanSu. If no grid row matches
                // STTVungDL in the search below, it stays 0 and the rows are inserted at the top.
                int indexAdd = 0;
                List<string> lstVal = frmLinkDataHSNS_ToKhai.listhsns;
                string paTN = frmLinkDataHSNS_ToKhai.PA;
                string tuThang = string.Empty;
                // A null month from the form becomes an empty string, so the Count() checks below
                // never see null.
                if (frmLinkDataHSNS_ToKhai.TuThang != null)
                    tuThang = frmLinkDataHSNS_ToKhai.TuThang;
                // Count() here is the LINQ character count of the string. A six-character value
                // gets a leading "0", so "123456" becomes "0123456". Values of any other length,
                // including empty, pass through unchanged.
                if (tuThang.Count() == 6)
                {
                    tuThang = "0" + tuThang;
                }
                string denThang = string.Empty;
                // vitri holds the same STTVungDL value as the row search below. It is used later
                // to decide whether the *_DK columns are also filled.
                int vitri = frmLinkDataHSNS_ToKhai.STTVungDL;
                if (frmLinkDataHSNS_ToKhai.DenThang != null)
                    denThang = frmLinkDataHSNS_ToKhai.DenThang;
                if (denThang.Count() == 6)
                {
                    denThang = "0" + denThang;
                }
                List<string> PhongBan = frmLinkDataHSNS_ToKhai.PhongBan;
                // When the list is empty or STTVungDL is 0, nothing is inserted. The cleanup and
                // grid refresh after this block still run.
                if (lstVal.Count > 0 && frmLinkDataHSNS_ToKhai.STTVungDL != 0)
                {
                    txtsotheBHYT.Text = "";
                    #region lưu vào table và danh sách

                    int STTPhongBan = 0;

                    // Only the first grid row whose value under the RKjsGMCY9(952686) key parses
                    // to STTVungDL is used. If that row's RKjsGMCY9(965298) cell is non-empty, the
                    // new rows go after it. If that cell is empty, they go at its index, so it
                    // moves down. For example, a match at j = 3 with a filled cell gives indexAdd
                    // 4. int.Parse throws on a non-numeric cell, and the catch below handles it.
                    for (int j = 0; j < ugDanhSach.Rows.Count; j++)
                    {
                        if (int.Parse(ugDanhSach.Rows[j].Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952686)].Value.ToString()) == frmLinkDataHSNS_ToKhai.STTVungDL)
                        {
                            if (ugDanhSach.Rows[j].Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965298)].Value.ToString() != "")
                            {
                                indexAdd = j + 1;
                            }
                            else
                            {
                                indexAdd = j;
                            }
                            break;
                        }
                    }

                    // One table row is built per non-empty code. Department names come from
                    // PhongBan at the same position as the code.
                    foreach (var item in lstVal)
                    {
                        if (item != null && !string.IsNullOrEmpty(item))
                        {
                            // The DataSource is cast to DataTable on each pass. The new row is
                            // created from that same table, so it has the table's columns.
                            _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                            DataRow dtsLinkData = _tableNhanSu.NewRow();
                            dtsLinkData[_mapName.NameProperty(p => p.MANN)] = item;
                            dtsLinkData[_mapName.NameProperty(p => p.PA)] = paTN;
                            dtsLinkData[_mapName.NameProperty(p => p.TuThangNam)] = tuThang;
                            dtsLinkData[_mapName.NameProperty(p => p.DenThangNam)] = denThang;
                            // The three flag columns and STT come straight from the form, so every
                            // row inserted in this call gets the same values.
                            dtsLinkData[_mapName.NameProperty(p => p.DACOSOBool)] = frmLinkDataHSNS_ToKhai.Dacoso;
                            dtsLinkData[_mapName.NameProperty(p => p.TraTheBool)] = frmLinkDataHSNS_ToKhai.Trathe;
                            dtsLinkData[_mapName.NameProperty(p => p.ChuaTraTheBool)] = frmLinkDataHSNS_ToKhai.Chuthuhoithe;
                            dtsLinkData[_mapName.NameProperty(p => p.STT)] = frmLinkDataHSNS_ToKhai.STTVungDL;
                           
                            dtsLinkData[_mapName.NameProperty(p => p.CT53)] = PhongBan[STTPhongBan];
                            // Each inserted row gets its own new Guid in CT50, even when the same
                            // code appears twice in the list.
                            dtsLinkData[_mapName.NameProperty(p => p.CT50)] = Guid.NewGuid();
                            // If the lookup returns null, or a list whose first element is null,
                            // the row is still inserted with only the values set above.
                            List<ns_hosonhansu> listhsnsfind = _nsHosonhansuSrv.GetNVbyMa(item); // Tìm kiếm thông tin nhân sự
                            if (listhsnsfind != null)
                            {
                                // When this returns null, _Luong becomes a fresh
                                // ns_hosonhansu_Luong and its fields are checked for null one by
                                // one. When it returns an empty list, LastOrDefault gives null and
                                // every salary block below is skipped. Otherwise the last record
                                // in the list is used.
                                List<ns_hosonhansu_Luong> _lhsnsLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(item); // Tìm kiếm Lương của nhân sự
                                ns = listhsnsfind.ToList().FirstOrDefault(); // qui đổi từ list sang nhân sự
                                if (ns != null)
                                {
                                    #region Xác Định Mức Lương

                                    // Khởi tạo nhóm thông tin lương
                                    if (_lhsnsLuong != null)
                                        _Luong = _lhsnsLuong.ToList().LastOrDefault(); // lấy thông tin lương của nhân sự
                                    else
                                        _Luong = new ns_hosonhansu_Luong();

                                    // Qui đổi từ list sang nhân sự

                                    ns = listhsnsfind.ToList().FirstOrDefault();
                                    // MucLuong is used for both MucDong and MucTienDong only when
                                    // it is non-empty and differs from the RKjsGMCY9(195704)
                                    // string. Otherwise HSL_CB is used, if it is not null.
                                    if (_Luong != null && _Luong.MucLuong != null && !string.IsNullOrEmpty(_Luong.MucLuong) && !_Luong.MucLuong.Equals(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195704)))
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.MucDong)] = _Luong.MucLuong;
                                        dtsLinkData[_mapName.NameProperty(p => p.MucTienDong)] = _Luong.MucLuong;
                                        // The same vitri test guards every *_DK column: ML_DK,
                                        // PC1_DK, PC2_DK, PC3_DK, PCLuong_DK and PCBS_DK. They are
                                        // filled only for 121, 211 and 221, and for 311 when
                                        // isD02TS959BaoTang is false. In all other cases only the
                                        // plain columns get the salary values.
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.ML_DK)] = _Luong.MucLuong;
                                        }
                                    }
                                    else
                                    {
                                        if (_Luong != null && _Luong.HSL_CB != null)
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.MucDong)] = _Luong.HSL_CB;
                                            dtsLinkData[_mapName.NameProperty(p => p.MucTienDong)] = _Luong.HSL_CB;
                                            if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                            {
                                                dtsLinkData[_mapName.NameProperty(p => p.ML_DK)] = _Luong.HSL_CB;
                                            }   
                                        }
                                    }
                                    // Each allowance is copied only when it is not null. A null
                                    // allowance leaves the column at the DataTable's default for a
                                    // new row.
                                    if (_Luong != null && _Luong.PC_CV != null)
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.PhuCapCV)] = _Luong.PC_CV;
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.PC1_DK)] = _Luong.PC_CV;
                                        }
                                    }


                                    if (_Luong != null && _Luong.PC_TNVK != null)
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.PhuCapTNVK)] = _Luong.PC_TNVK;
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.PC2_DK)] = _Luong.PC_TNVK;
                                        }
                                    }


                                    if (_Luong != null && _Luong.PC_TNN != null)
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.PhuCapTNN)] = _Luong.PC_TNN;
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.PC3_DK)] = _Luong.PC_TNN;
                                        }
                                    }


                                    if (_Luong != null && _Luong.PC_Luong != null)
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.PhuCapKhac)] = _Luong.PC_Luong;
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.PCLuong_DK)] = _Luong.PC_Luong;
                                        }
                                    }
                                    // CacKhoanBoSung also needs to be non-empty, not just
                                    // non-null, before CT20 and PCBS_DK are set.
                                    if (_Luong != null && _Luong.CacKhoanBoSung != null && !string.IsNullOrEmpty(_Luong.CacKhoanBoSung))
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.CT20)] = _Luong.CacKhoanBoSung;
                                        if (vitri == 121 || vitri == 211 || vitri == 221 || (vitri == 311 && isD02TS959BaoTang == false))
                                        {
                                            dtsLinkData[_mapName.NameProperty(p => p.PCBS_DK)] = _Luong.CacKhoanBoSung;
                                        }
                                    }
                                    #endregion

                                    // Position, social insurance number, health card number, ID
                                    // number, ethnicity, household registration, address, place of
                                    // issue, name and place of birth are copied without a null
                                    // check. The ID issue date and birth date are written only
                                    // when non-empty.
                                    dtsLinkData[_mapName.NameProperty(p => p.ChucVu)] = ns.ChucVuNew; // cập nhật chức vụ hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.SoDinhDanh)] = ns.SoSoBHXH; // cập nhật số sổ bảo hiểm hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.SoTheBHYT)] = ns.SoTheBHYT; // cập nhật số thẻ bảo hiểm hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.SOCMND)] = ns.CMT; // cập nhật số CMT hiện tại trong tờ khai theo hồ sơ nhân sự
                                    if (ns.NgayCap != null && !string.IsNullOrEmpty(ns.NgayCap))
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.NGAYCMND)] = ns.NgayCap; // cập nhật ngayc cap hiện tại trong tờ khai theo hồ sơ nhân sự
                                    }

                                    dtsLinkData[_mapName.NameProperty(p => p.DANTOC)] = ns.DanToc; // cập nhật dân tộc hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.HOKHAU)] = ns.HoKhau; // cập nhật hộ khẩu hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.DIACHI)] = ns.DiaChi; // cập nhật địa chỉ hiện tại trong tờ khai theo hồ sơ nhân sự
                                    if (ns.NgaySinh != null && !string.IsNullOrEmpty(ns.NgaySinh))
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.NGAYSINH)] = ns.NgaySinh; // cập nhật ngày sinh hiện tại trong tờ khai theo hồ sơ nhân sự
                                    }
                                    dtsLinkData[_mapName.NameProperty(p => p.NOICAP)] = ns.NoiCap; // cập nhật noi cap hiện tại trong tờ khai theo hồ sơ nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.CT02)] = ns.HovaTen; // dòng 2 trong báo tăng nhân sự
                                    dtsLinkData[_mapName.NameProperty(p => p.NOIKHAI)] = ns.NoiSinh; // nơi sinh

                                    // Card dates and the social insurance issue place are written
                                    // only when non-empty. Blank record fields therefore never
                                    // overwrite a column with an empty string.
                                    if (ns.NgayCapTheBHYT != null && !string.IsNullOrEmpty(ns.NgayCapTheBHYT))
                                        dtsLinkData[_mapName.NameProperty(p => p.NgayCapTheBHYT)] = ns.NgayCapTheBHYT;
                                    if (ns.NgayHetHanBHYT != null && !string.IsNullOrEmpty(ns.NgayHetHanBHYT))
                                        dtsLinkData[_mapName.NameProperty(p => p.NgayHetHanBHYT)] = ns.NgayHetHanBHYT;
                                    if (ns.NoiCapSoBHXH != null && !string.IsNullOrEmpty(ns.NoiCapSoBHXH))
                                    {
                                        dtsLinkData[_mapName.NameProperty(p => p.NoiCapSoBHXH)] = ns.NoiCapSoBHXH;
                                    }
                                    if (!string.IsNullOrEmpty(ns.GioiTinh.ToString())) dtsLinkData[_mapName.NameProperty(p => p.GIOITINH)] = ns.GioiTinh;
                                    if (!string.IsNullOrEmpty(ns.QuocTich)) dtsLinkData[_mapName.NameProperty(p => p.QuocTich)] = ns.QuocTich;
                                    // Place of birth, household registration and address are each
                                    // filled as a chain. The district is written only if the
                                    // province is present, and the ward only if both province and
                                    // district are present. A record with a ward but no province
                                    // therefore leaves all three columns untouched.
                                    if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh))
                                        dtsLinkData[_mapName.NameProperty(p => p.NOIKHAITINH)] = ns.KhaiSinhTinhThanh;
                                    if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen))
                                        dtsLinkData[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)] = ns.KhaiSinhQuanHuyen;
                                    if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) && !string.IsNullOrEmpty(ns.KhaiSinhPhuongXa))
                                        dtsLinkData[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)] = ns.KhaiSinhPhuongXa;
                                    if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh))
                                        dtsLinkData[_mapName.NameProperty(p => p.HOKHAUTINH)] = ns.HoKhauTinhThanh;
                                    if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen))
                                        dtsLinkData[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)] = ns.HoKhauQuanHuyen;
                                    if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !string.IsNullOrEmpty(ns.HoKhauPhuongXa))
                                        dtsLinkData[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)] = ns.HoKhauPhuongXa;
                                    if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh))
                                        dtsLinkData[_mapName.NameProperty(p => p.DIACHITINH)] = ns.DiaChiTinhThanh;
                                    if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen))
                                        dtsLinkData[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)] = ns.DiaChiQuanHuyen;
                                    if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !string.IsNullOrEmpty(ns.DiaChiPhuongXa))
                                        dtsLinkData[_mapName.NameProperty(p => p.DIACHIPHUONGXA)] = ns.DiaChiPhuongXa;
                                    // 8. Nơi khám chữa bệnh ban đầu _MA_TINH, _MA_BV
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB))
                                        dtsLinkData[_mapName.NameProperty(p => p.MA_TINH)] = ns.TinhThanhNoiKCB;
                                    // MA_BV is written only when the province of the care facility
                                    // is also set, the same rule as the address chains.
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh))
                                        dtsLinkData[_mapName.NameProperty(p => p.MA_BV)] = ns.NoiKhamChuaBenh;
                                }
                            }
                            #endregion

                            // InsertAt puts the row at indexAdd. The increment below keeps the
                            // rows in list order: with indexAdd 4 and three codes, they land at 4,
                            // 5 and 6.
                            _tableNhanSu.Rows.InsertAt(dtsLinkData, indexAdd);
                            indexAdd++;
                        }
                        // This runs for skipped entries too, so PhongBan stays aligned with lstVal
                        // by index. PhongBan needs at least as many entries as lstVal, or the PhongBan[STTPhongBan]
                        // lookup above throws.
                        STTPhongBan++;
                    }
                }
                // These lines run whether or not rows were inserted. Both lists are emptied after
                // use.
                lstVal.Clear();
                tuThang = "";
                PhongBan.Clear();
                // The grid is rebound to _tableNhanSu before the per-row loadlist calls, so those
                // calls and Stt see the inserted rows.
                ugDanhSach.DataSource = _tableNhanSu;
                foreach (var row in ugDanhSach.Rows)
                {
                    loadlist(row);
                }
                Stt();
                // ChangeData is raised with the grid as sender and null arguments, and only when
                // it has subscribers. TinhCong(true) runs after it.
                if (ChangeData != null)
                    ChangeData(ugDanhSach, null);
                TinhCong(true);
            }
            catch (Exception er)
            {
                // Any failure above, such as a bad cell parse, a short PhongBan list or a
                // DataSource that is not a DataTable, ends up here. Rows inserted before the
                // failure stay in the table, but the list clearing, rebinding, loadlist, Stt,
                // ChangeData and TinhCong steps are skipped.
                Utils.FormatProcess.ShowException(er, false, "");
            }
        }
    }
}
