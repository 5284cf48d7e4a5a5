/*
 * Takes the employee codes and settings chosen in a link dialog and adds one new row per non-empty
 * code to the DataTable behind ugDanhSach. Each row is filled from the dialog's values, the
 * employee record, that employee's last salary record, related family records and the latest
 * labour contract. Rows are inserted together at a position found by scanning the grid for the
 * selected data-region number. Each row and each family record receives a key from RanDomGuid, and
 * every key is recorded in listkey. Family records carry their parent row's key and are appended
 * to listThanhVien.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json.Linq;
using nhibernateCor.Domain;
using qualaza;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using static vBHXH.Base.CaseClass;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Reads the dialog's selections, builds the rows, rebinds the grid, marks the data unsaved
        /// and then empties the dialog's code and department lists; any exception is shown through
        /// FormatProcess.ShowException rather than rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_D02595 frmLinkDataHSNS)
        {
            try
            {
                // This is the dialog's own list, not a copy, so the Clear at the end also empties
                // it on the dialog.
                List<string> List_HSNS = frmLinkDataHSNS.listhsns;
                string SoTK = "";
                if (frmLinkDataHSNS.PA != null)
                    SoTK = frmLinkDataHSNS.PA;
                string tuthang = "";
                if (frmLinkDataHSNS.TuThang != null)
                    tuthang = frmLinkDataHSNS.TuThang;
                // Count() counts characters here, so a six-character month value gets a leading
                // "0" and becomes seven characters; values of any other length pass through
                // unchanged.
                if (tuthang.Count() == 6)
                {
                    tuthang = "0" + tuthang;
                }
                // Department codes are read by position y alongside List_HSNS, so this list needs
                // at least as many entries as the code list; if it is shorter, the indexer throws
                // and the catch block ends the whole load.
                List<string> Phongban = frmLinkDataHSNS.PhongBan;
                int hanchot = frmLinkDataHSNS.STTVungDL;
                // If the list is empty or no data region is chosen (STTVungDL is 0), nothing is
                // inserted, but both lists are still cleared below.
                if (List_HSNS.Count > 0 && frmLinkDataHSNS.STTVungDL != 0)
                {
                    ResetMaster();
                    // xác định vùng trong grid
                    int a = 0;
                    // Finds the insertion point: the first row whose _LyDo cell equals the chosen
                    // region number. If no row matches, a stays 0 and the new rows go to the top
                    // of the table.
                    for (int t = 0; t < ugDanhSach.Rows.Count; t++)
                    {
                        // Int32.Parse throws on an empty or non-numeric _LyDo value, which aborts
                        // the load after ResetMaster has already run.
                        if (Int32.Parse(ugDanhSach.Rows[t].Cells[_LyDo].Value.ToString()) == hanchot)
                        {
                            if (ugDanhSach.Rows[t].Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString() != "")
                            {
                                // If the matching row already holds a name, new rows go just after
                                // it; if it is blank, they are inserted at its index, which pushes
                                // the blank row below them.
                                a = t + 1;
                            }
                            else
                            {
                                a = t;
                            }
                            break;
                        }
                    }
                    int y = 0;
                    // y advances for every entry, including skipped null or empty codes, so
                    // Phongban[y] stays aligned with the code's original position.
                    foreach (string ss in List_HSNS)
                    {
                        if (ss != null && !string.IsNullOrEmpty(ss))
                        {

                            _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                            // The row is created from the grid's current table, so it has that
                            // table's schema before any field is assigned.
                            DataRow dr_NhanSu = _tableNhanSu.NewRow();
                            dr_NhanSu[_mapName.NameProperty(x => x.PA)] = SoTK;
                            dr_NhanSu[_mapName.NameProperty(x => x.TuThang)] = tuthang;
                            dr_NhanSu[_mapName.NameProperty(x => x.DaCoSo)] = frmLinkDataHSNS.Dacoso;
                            dr_NhanSu[_mapName.NameProperty(x => x.DenThang)] = frmLinkDataHSNS.DenThang;
                            dr_NhanSu[_mapName.NameProperty(x => x.CV_PB)] = frmLinkDataHSNS.CV_PB;
                            dr_NhanSu[_mapName.NameProperty(x => x.NoiLamViec)] = ThongTinCongTy.TenCongTy ?? "";
                            dr_NhanSu[_mapName.NameProperty(x => x.STT)] = frmLinkDataHSNS.STTVungDL;
                            dr_NhanSu[_mapName.NameProperty(x => x.XuatTK01)] = frmLinkDataHSNS.xuattk1;

                            dr_NhanSu[_mapName.NameProperty(x => x.MaPhongBan)] = Phongban[y];
                            // key is a shared field, not a local, because the family loop below
                            // stamps it onto each family record as Id_TK01.
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            dr_NhanSu[_mapName.NameProperty(x => x.ID_D02)] = key;
                            if (SoTK != null && !string.IsNullOrEmpty(SoTK))
                            {
                                // GhiChu is filled only when a plan number was supplied; otherwise
                                // the column keeps its default.
                                dr_NhanSu[_mapName.NameProperty(x => x.GhiChu)] = CaseClass.GetTendm_PhuongAn(SoTK);
                            }
                            // If the lookup returns null, the row is still inserted, but it
                            // carries only the dialog-level fields set above.
                            List<ns_hosonhansu> hsns_list = _nsHosonhansuSrv.GetNVbyMa(ss);
                            if (hsns_list != null)
                            {
                                List<ns_hosonhansu_Luong> hsns_Luong_List =
                                    _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(ss);
                                ns = hsns_list.ToList().FirstOrDefault();

                                if (ns != null)
                                {
                                    if (hsns_Luong_List != null)
                                    {
                                        // The last salary record in the returned order is used.
                                        // When the salary list is null, an empty record is used
                                        // instead, which leaves the salary fields below unset or
                                        // DBNull.
                                        _Luong = hsns_Luong_List.ToList().LastOrDefault();
                                    }
                                    else
                                    {
                                        _Luong = new ns_hosonhansu_Luong();
                                    }
                                    ns = hsns_list.ToList().FirstOrDefault();
                                    if (_Luong != null)
                                    {
                                        // A salary of "0" counts as missing. For example, MucLuong
                                        // "0" with HSL_CB set puts HSL_CB into TienLuong only and
                                        // leaves MucDong unassigned.
                                        if (!ConvertProcess.StrIsNullOrEmpty(_Luong.MucLuong) && !_Luong.MucLuong.Equals("0"))
                                        {
                                            dr_NhanSu[_mapName.NameProperty(x => x.TienLuong)] = _Luong.MucLuong;
                                            dr_NhanSu[_mapName.NameProperty(x => x.MucDong)] = _Luong.MucLuong;
                                        }
                                        else
                                        {
                                            if (!ConvertProcess.StrIsNullOrEmpty(_Luong.HSL_CB))
                                                dr_NhanSu[_mapName.NameProperty(x => x.TienLuong)] = _Luong.HSL_CB;
                                        }
                                        // Each allowance is converted to decimal when present and
                                        // stored as DBNull when empty, so the grid shows a blank
                                        // cell rather than zero.
                                        dr_NhanSu[_mapName.NameProperty(x => x.PhuCapCV)] =
                                            _Luong.PC_CV.IsNotNullOrEmpty() ? _Luong.PC_CV.ToDecimal() : (object)DBNull.Value;
                                        dr_NhanSu[_mapName.NameProperty(x => x.PhuCapTNVK)] =
                                            _Luong.PC_TNVK.IsNotNullOrEmpty() ? _Luong.PC_TNVK.ToDecimal() : (object)DBNull.Value;
                                        dr_NhanSu[_mapName.NameProperty(x => x.PhuCapTNNghe)] =
                                            _Luong.PC_TNN.IsNotNullOrEmpty() ? _Luong.PC_TNN.ToDecimal() : (object)DBNull.Value;
                                        dr_NhanSu[_mapName.NameProperty(x => x.PhuCapLuong)] =
                                            _Luong.PC_Luong.IsNotNullOrEmpty() ? _Luong.PC_Luong.ToDecimal() : (object)DBNull.Value;

                                        dr_NhanSu[_mapName.NameProperty(x => x.PhuCapBoSung)] =
                                            _Luong.CacKhoanBoSung.IsNotNullOrEmpty() ? _Luong.CacKhoanBoSung.ToDecimal() : (object)DBNull.Value;
                                    }
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaNV)] = ns.Ma ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.CCNS)] = ns.CCNS;
                                    dr_NhanSu[_mapName.NameProperty(x => x.HoTen)] = ns.HovaTen ?? "";
                                    // MaSoBHXH falls back to SoSoBHXH only when MaSoBHXH is empty
                                    // and SoSoBHXH is not; in every other case MaSoBHXH is stored
                                    // as it is, even if empty.
                                    if (ConvertProcess.IsNullOrEmpty(ns.MaSoBHXH) && !ConvertProcess.IsNullOrEmpty(ns.SoSoBHXH))
                                    {
                                        dr_NhanSu[_mapName.NameProperty(x => x.MaSoBHXH)] = ns.SoSoBHXH;
                                    }
                                    else
                                    {
                                        dr_NhanSu[_mapName.NameProperty(x => x.MaSoBHXH)] = ns.MaSoBHXH;
                                    }
                                    dr_NhanSu[_mapName.NameProperty(x => x.ChucVu)] = ns.ChucVuNew ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.CMND)] = ns.CMT ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.NoiCap_CMND)] = ns.NoiCap ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.NgayCap_CMND)] = !ConvertProcess.StrIsNullOrEmpty(ns.NgayCap) ? ns.NgayCap : (object)DBNull.Value;
                                    // DanToc is nullable; a missing value becomes an empty string,
                                    // and a present one becomes its numeric text.
                                    dr_NhanSu[_mapName.NameProperty(x => x.DanToc)] = !ns.DanToc.HasValue ? "" : ns.DanToc.Value.ToString();
                                    dr_NhanSu[_mapName.NameProperty(x => x.NgaySinh)] = !ConvertProcess.StrIsNullOrEmpty(ns.NgaySinh) ? ns.NgaySinh : (object)DBNull.Value;
                                    dr_NhanSu[_mapName.NameProperty(x => x.GioiTinh)] = ns.GioiTinh;

                                    dr_NhanSu[_mapName.NameProperty(x => x.QuocTich)] = ns.QuocTich ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaTinh_KS)] = ns.KhaiSinhTinhThanh ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaHuyen_KS)] = ns.KhaiSinhQuanHuyen ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaXa_KS)] = ns.KhaiSinhPhuongXa ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaTinh_NN)] = ns.DiaChiTinhThanh ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaHuyen_NN)] = ns.DiaChiQuanHuyen ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaXa_NN)] = ns.DiaChiPhuongXa ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.DiaChi_NN)] = ns.DiaChi ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaTinh_BV)] = ns.TinhThanhNoiKCB ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.Ma_BV)] = ns.NoiKhamChuaBenh ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)] = ns.NguoiGiamHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.DienThoai_LH)] = ns.DienThoai ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.Email_LH)] = ns.Email ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaHo_GiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.HoTen_ChuHo)] = ns.HoTen_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.DienThoai)] = ns.SoDienThoai_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.SoGiayTo)] = ns.SoGiayTo ?? "";

                                    dr_NhanSu[_mapName.NameProperty(x => x.MaTinh)] = ns.MaTinh_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaHuyen)] = ns.MaHuyen_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaXa)] = ns.MaXa_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaThon)] = ns.MaThon_ChuHo ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.MaSo_HoGiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.DiaChi_HK)] = ns.HoKhau ?? "";
                                    dr_NhanSu[_mapName.NameProperty(x => x.LoaiGiayTo)] = ns.LoaiGiayTo ?? "";
                                    // Family records are looked up by the record's own Ma, while
                                    // the salary and contract lookups use the selected code ss.
                                    List<ns_hosonhansu_GiaDinh> giadinh = _nsgiadinhsrv.Get_ByMaNhanVien(ns.Ma.ToString());
                                    if (giadinh != null && giadinh.Count > 0)
                                    {
                                        // Converted records each get a fresh key registered in
                                        // listkey, NguoiThamGia is set to "0", and Id_TK01 points
                                        // back to the row built above, which links them to this
                                        // employee row.
                                        listTV = CaseClass.ToDSThanhVien(giadinh).ToList();
                                        foreach (var gd in listTV)
                                        {
                                            key2 = RanDomGuid(listkey);
                                            listkey.Add(key2);
                                            gd.IdThanhVien = key2;
                                            gd.NguoiThamGia = "0";
                                            gd.Id_TK01 = key;
                                        }

                                        listThanhVien.AddRange(listTV);
                                        // DaCoPhuLuc is true whenever family records exist.
                                        dr_NhanSu[_mapName.NameProperty(x => x.DaCoPhuLuc)] = true;
                                    }
                                    else
                                    {
                                        // Without family records, DaCoPhuLuc depends only on
                                        // whether the household-head name field just filled is
                                        // non-empty.
                                        if (!ConvertProcess.IsNullOrEmpty(dr_NhanSu[_mapName.NameProperty(x => x.HoTen_ChuHo)]))
                                        {
                                            dr_NhanSu[_mapName.NameProperty(x => x.DaCoPhuLuc)] = true;
                                        }
                                        else
                                            dr_NhanSu[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                                    }
                                  

                                    List<ns_hosonhansu_HDLD> HSDL = _ns_hdldService.Get_ByMaNhanVien(ss);
                                    if (HSDL != null)
                                    {
                                        // The contract with the highest Stt is taken as the
                                        // current one; an empty list yields null, and the contract
                                        // fields stay unset.
                                        var hs = HSDL.OrderBy(x => x.Stt).LastOrDefault();
                                        if (hs != null)
                                        {
                                            // Unparseable or missing dates become DBNull so the
                                            // date columns accept them.
                                            var a1 = ConvertProcess.ConvertCultureVNFix(hs.HieuLucTu) ?? (object)DBNull.Value;
                                            var b1 = ConvertProcess.ConvertCultureVNFix(hs.HieuLucDen) ?? (object)DBNull.Value;
                                            dr_NhanSu[_mapName.NameProperty(x => x.TuNgayHDLD)] = a1;
                                            dr_NhanSu[_mapName.NameProperty(x => x.DenNgayHDLD)] = b1;
                                            if (a1 != DBNull.Value && b1 != DBNull.Value)
                                            {
                                                var c = ConvertProcess.ConvertCultureVNFix(hs.HieuLucTu) ?? null;
                                                var d = ConvertProcess.ConvertCultureVNFix(hs.HieuLucDen) ?? null;
                                                // LoaiHDLD is set only when the end date falls after
                                                // the start date. Equal or reversed dates leave it
                                                // unset.
                                                if (d > c)
                                                {
                                                    // A contract shorter than two months is "2" and
                                                    // anything longer is "1". For example, a six-week
                                                    // contract gives start + 2 months > end, so "2"; a
                                                    // one-year contract gives "1". Exactly two months
                                                    // also gives "1", because the comparison is strict.
                                                    if (c.Value.AddMonths(2) > d.Value)
                                                    {
                                                        dr_NhanSu[_mapName.NameProperty(x => x.LoaiHDLD)] = "2";
                                                    }
                                                    else
                                                    {
                                                        dr_NhanSu[_mapName.NameProperty(x => x.LoaiHDLD)] = "1";
                                                    }
                                                }
                                            }
                                            else if (a1 != DBNull.Value && b1 == DBNull.Value)
                                            {
                                                // A start date with no end date is treated as type
                                                // "3". A missing start date leaves the type unset
                                                // whatever the end date is.
                                                dr_NhanSu[_mapName.NameProperty(x => x.LoaiHDLD)]= "3";
                                            }
                                        }
                                        
                                    }

                                     if (ConvertProcess.IsNotNullOrEmpty(ns.ChucVuNew))
                                    {
                                        // The position group comes from the first _chucVus entry
                                        // whose PortalShortName equals ChucVuNew, or DBNull when
                                        // none matches. The position date range is filled only in
                                        // this branch.
                                        dr_NhanSu[_mapName.NameProperty(x => x.NhomChucVu)] = _chucVus.FirstOrDefault(x => x.PortalShortName == ns.ChucVuNew)?.NhomChucVu ?? (object)DBNull.Value;
                                        dr_NhanSu[_mapName.NameProperty(x => x.TuNgayChucVu)] = ConvertProcess.IsNotNullOrEmpty(ns.NgayBatDauChucVu) ? ns.NgayBatDauChucVu : (object)DBNull.Value;
                                        dr_NhanSu[_mapName.NameProperty(x => x.DenNgayChucVu)] = ConvertProcess.IsNotNullOrEmpty(ns.NgayKetThucChucVu) ? ns.NgayKetThucChucVu : (object)DBNull.Value;
                                    }


                                }
                            }
                            // Each inserted row moves a forward by one, so rows keep the order of
                            // List_HSNS. Skipped null or empty codes do not move a.
                            _tableNhanSu.Rows.InsertAt(dr_NhanSu, a);
                            a++;
                        }

                        y++;
                    }
                    // Reassigning DataSource rebinds the grid to the table with the new rows.
                    // issaved = false marks the screen as having unsaved changes, and CustomGrid
                    // then reapplies the grid layout.
                    ugDanhSach.DataSource = _tableNhanSu;
                    issaved = false;
                    CustomGrid();
                }
                // Clears the dialog's own lists, which were held by reference above, so the same
                // selection is not loaded again.
                List_HSNS.Clear();

                SoTK = "";
                tuthang = "";
                Phongban.Clear();

            }
            catch (Exception ex)
            { FormatProcess.ShowException(ex); }
        }
    }

}
