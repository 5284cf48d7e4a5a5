/*
 * Builds, fills and updates the salary/contract grid and the family-member grid of an employee
 * record form, working on lists the form keeps in memory. LuongGetTable defines the columns for
 * each detail kind. LuongLoadDetail fills that table from the form's lists, binds it to
 * ugDanhSachLuong or ugDanhSachGiaDinh, and turns the btnSua/btnXoa buttons on only when there are
 * rows. InsertChiTiet and Sua open the detail dialogs, write the returned entity into the shared
 * lists, and then call LuongLoadDetail with openForm false so the grid is rebuilt from memory.
 * Salary entries and contract entries sit in two parallel lists matched by index, so both lists
 * must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using System.Data;
using System.Linq;
using nhibernateCor;
using vBHXH.Utils;


namespace vBHXH.Frm
{
    public partial class QLNS_ChiTietHoSoNV : FrmControl
    {
        /// <summary>
        /// Returns an empty table whose columns depend on the detail kind. LuongLoadDetail fills it
        /// by column name, and the grid layout reads those same names, so renaming a column means
        /// changing all three places.
        /// </summary>
        public DataTable LuongGetTable(EnumLoaiChiTiet loaiChiTiet)
        {
            var chitiet = new DataTable();
            switch (loaiChiTiet)
            {
                // Each row joins one salary entry with the contract at the same index, so salary
                // fields and contract fields share one schema here.
                case EnumLoaiChiTiet.Luong:
                    chitiet.Columns.Add("ID_Luong", typeof(int));
                    chitiet.Columns.Add("HD_ID", typeof(int));
                    chitiet.Columns.Add("STT", typeof(int));
                    chitiet.Columns.Add("HD_SoHD", typeof(string));
                    chitiet.Columns.Add("HD_NgayKy", typeof(DateTime));
                    chitiet.Columns.Add("LoaiHopDong", typeof(string));
                    chitiet.Columns.Add("HD_HieuLucTu", typeof(DateTime));
                    chitiet.Columns.Add("HD_HieuLucDen", typeof(DateTime));
                    chitiet.Columns.Add("TenPhong", typeof(string));
                    chitiet.Columns.Add("TenPhongBan", typeof(string));
                    chitiet.Columns.Add("MucLuong", typeof(decimal));
                    chitiet.Columns.Add("HSL_CB", typeof(string));
                    chitiet.Columns.Add("PC_Luong", typeof(decimal));
                    // The allowance source values are strings, but PC_CV, PC_TNVK and PC_TNN are
                    // double columns and the rest are decimal. The DataTable converts the string
                    // to the column type when it is assigned.
                    chitiet.Columns.Add("PC_CV", typeof(double));
                    chitiet.Columns.Add("PC_TNVK", typeof(double));
                    chitiet.Columns.Add("PC_TNN", typeof(double));
                    chitiet.Columns.Add("PC_Khac", typeof(decimal));
                    chitiet.Columns.Add("CacKhoanBoSung", typeof(decimal));
                    chitiet.Columns.Add("MaNhanVien", typeof(string));

                    break;
                // Family-member columns. This schema has no HD_ID or ID_Luong, so code that reads
                // those keys only works on the Luong grid.
                case EnumLoaiChiTiet.GiaDinh:
                    chitiet.Columns.Add("ID_GiaDinh", typeof(int));
                    chitiet.Columns.Add("STT", typeof(int));
                    chitiet.Columns.Add("HoTen", typeof(string));
                    chitiet.Columns.Add("SoBHXH", typeof(string));
                    chitiet.Columns.Add("SoCMT", typeof(string));
                    chitiet.Columns.Add("GioiTinh", typeof(string));
                    chitiet.Columns.Add("NamSinh", typeof(DateTime));
                    chitiet.Columns.Add("LoaiGiayTo", typeof(string));
                    chitiet.Columns.Add("NgheNghiep", typeof(string));
                    chitiet.Columns.Add("QuanHe", typeof(string));
                    chitiet.Columns.Add("PhuThuoc", typeof(string));
                    chitiet.Columns.Add("Ma_GiaDinh", typeof(string));
                    chitiet.Columns.Add("MaNhanVien", typeof(string));
                    chitiet.Columns.Add("Tinh", typeof(string));
                    chitiet.Columns.Add("Huyen", typeof(string));
                    chitiet.Columns.Add("Xa", typeof(string));
                    chitiet.Columns.Add("DiaChi", typeof(string));
                    // The columns ugDanhSachLuong_InitializeLayout reads by key for the family grid.
                    chitiet.Columns.Add("TenLuongKhoan", typeof(string));
                    chitiet.Columns.Add("BHYT_VoanVoNhanh", typeof(string));
                    chitiet.Columns.Add("TNLD_BNN_VoanVoNhanh", typeof(string));
                    chitiet.Columns.Add("TT_VoanVoNhanh", typeof(string));
                    chitiet.Columns.Add("MS_BHXH", typeof(string));
                    chitiet.Columns.Add("MS_BHYT", typeof(string));
                    chitiet.Columns.Add("MS_TNLD_BNN", typeof(string));
                    chitiet.Columns.Add("TT_MaSo", typeof(string));
                    chitiet.Columns.Add("MoiQuanHe", typeof(string));
                    chitiet.Columns.Add("HoTenNhanKhau", typeof(string));
                    chitiet.Columns.Add("NgaySinh", typeof(string));
                    chitiet.Columns.Add("CMT", typeof(string));
                    chitiet.Columns.Add("HoKhau", typeof(string));
                    chitiet.Columns.Add("Sort", typeof(string));
                    break;
            }
            // Any other enum value falls through and returns a table with no columns.
            return chitiet;
        }
        /// <summary>
        /// Rebuilds one grid from the form's lists. openForm only matters for GiaDinh: true reloads
        /// family members from the service, and false keeps the in-memory list after an insert or
        /// edit. Any exception, for example a parse failure when assigning to a typed column, is
        /// shown by FormatProcess.ShowException, and the grid keeps its previous binding.
        /// </summary>
        private void LuongLoadDetail(EnumLoaiChiTiet loaiChiTiet, bool openForm = true)
        {
            try
            {
                // All contract types are loaded on every call, even for GiaDinh, where they are
                // not used. They are used to turn hd.LoaiHopDong, an ID stored as a string, into a
                // display name.
                var lstHopdong = _nsHopdongService.GetAll();
                var chitiet = LuongGetTable(loaiChiTiet);
                #region"Luong"
                switch (loaiChiTiet)
                {
                    case EnumLoaiChiTiet.Luong:
                        // If either list is null no rows are added, but an empty table is still
                        // bound below and the edit/delete buttons are turned off.
                        if ( _lstNsHosonhansuLuongs != null && _lstNsHosonhansuHdlds != null)
                        {
                            // Row numbers start at 1 and follow list order. Sua depends on this:
                            // it uses the grid's ActiveRow.Index as the index into both lists.
                            var stt = 1;
                            for (var i = 0; i < _lstNsHosonhansuLuongs.Count; i++)
                            {
                                var row = chitiet.NewRow();
                                var luong = _lstNsHosonhansuLuongs[i];
                                row["STT"] = stt++;
                                row["ID_Luong"] = luong.ID;
                                // With TuyChonMucDong true, the row shows the HSL_CB text under a
                                // fixed label and MucLuong stays empty. Otherwise MucLuong is
                                // converted to decimal and HSL_CB stays empty.
                                if (luong.TuyChonMucDong == true)
                                {
                                    row["TenPhongBan"] = "Tùy chọn mức đóng";
                                    if (luong.HSL_CB != null && !string.IsNullOrEmpty(luong.HSL_CB)) row["HSL_CB"] = luong.HSL_CB;
                                }
                                else
                                {
                                    row["TenPhongBan"] = "Mức lương";
                                    if (!ConvertProcess.StrIsNullOrEmpty(luong.MucLuong)) row["MucLuong"] = Convert.ToDecimal(luong.MucLuong);
                                }

                                // Empty allowance strings are skipped, so the cell stays DBNull
                                // instead of failing the numeric conversion.
                                if (luong.PC_CV != null && !string.IsNullOrEmpty(luong.PC_CV)) row["PC_CV"] = luong.PC_CV;
                                if (luong.PC_TNVK != null && !string.IsNullOrEmpty(luong.PC_TNVK)) row["PC_TNVK"] = luong.PC_TNVK;
                                if (luong.PC_TNN != null && !string.IsNullOrEmpty(luong.PC_TNN)) row["PC_TNN"] = luong.PC_TNN;
                                if (luong.PC_Khac != null && !string.IsNullOrEmpty(luong.PC_Khac)) row["PC_Khac"] = luong.PC_Khac;
                                if (luong.PC_Luong != null && !string.IsNullOrEmpty(luong.PC_Luong)) row["PC_Luong"] = luong.PC_Luong;
                                if (luong.CacKhoanBoSung != null && !string.IsNullOrEmpty(luong.CacKhoanBoSung))
                                    row["CacKhoanBoSung"] = luong.CacKhoanBoSung;
                                row["MaNhanVien"] = luong.MaNhanVien;
                                // The contract is taken by the same index i. If
                                // _lstNsHosonhansuHdlds has fewer items than the salary list, this
                                // throws and the catch below reports it.
                                var hd = _lstNsHosonhansuHdlds[i];
                                if (!string.IsNullOrEmpty(hd.SoHopDong))
                                {
                                    row["HD_SoHD"] = hd.SoHopDong;
                                }
                                row["HD_ID"] = hd.ID;
                                if (hd.NgayKy != null && !string.IsNullOrEmpty(hd.NgayKy)) row["HD_NgayKy"] = hd.NgayKy.ConvertCultureVNFix();
                                // The contract type name comes from the first contract type whose
                                // ID, as a string, equals hd.LoaiHopDong.
                                if (lstHopdong != null && hd.LoaiHopDong != null && !string.IsNullOrEmpty(hd.LoaiHopDong) && lstHopdong.Count > 0) row["LoaiHopDong"] = lstHopdong.FirstOrDefault(p => p.ID.ToString() == hd.LoaiHopDong).Ten;
                                // Contract dates are stored as strings and converted with
                                // ConvertCultureVNFix before going into the DateTime columns.
                                if (hd.HieuLucTu != null && !string.IsNullOrEmpty(hd.HieuLucTu)) row["HD_HieuLucTu"] = hd.HieuLucTu.ConvertCultureVNFix();
                                if (hd.HieuLucDen != null && !string.IsNullOrEmpty(hd.HieuLucDen)) row["HD_HieuLucDen"] = hd.HieuLucDen.ConvertCultureVNFix();
                                chitiet.Rows.Add(row);
                            }
                        }
                        // The grid is rebound every time, so any previous selection and row
                        // objects are replaced.
                        ugDanhSachLuong.DataSource = chitiet;
                        if (chitiet.Rows.Count > 0)
                        {
                            btnSuaLuong.Enabled = true;
                            btnXoaLuong.Enabled = true;
                        }
                        else
                        {
                            btnSuaLuong.Enabled = false;
                            btnXoaLuong.Enabled = false;
                        }
                        break;
                    #endregion
                    #region "gia dinh"
                    // The list is created when null, so the code below and InsertChiTiet can add
                    // to it without another null check.
                    case EnumLoaiChiTiet.GiaDinh:
                        if (_lstnsHosonhansuGiaDinhs == null)
                            _lstnsHosonhansuGiaDinhs = new List<ns_hosonhansu_GiaDinh>();
                        // On a fresh open, the list is replaced with the records fetched by
                        // MaNhanVien_QLLD. Clear runs on the old list object first, which also
                        // empties any other reference to that object.
                        if (openForm)
                        {
                            _lstnsHosonhansuGiaDinhs.Clear();
                            _lstnsHosonhansuGiaDinhs = _ns_hosonhansu_GiaDinhSrv.Get_ByMaNhanVien(MaNhanVien_QLLD);
                        }
                        if (_lstnsHosonhansuGiaDinhs != null)
                        {
                            // Pre-increment from 0, so the first row's STT is 1, the same as in
                            // the Luong branch.
                            var stt = 0;
                            foreach (var hs in _lstnsHosonhansuGiaDinhs)
                            {
                                var row = chitiet.NewRow();
                                row["ID_GiaDinh"] = hs.ID;
                                row["STT"] = ++stt;
                                row["HoTen"] = hs.HoTen;
                                row["SoBHXH"] = hs.MaSoBHXH;
                                row["SoCMT"] = hs.CMND;
                                row["GioiTinh"] = hs.GioiTinh??(hs.GioiTinh==sdenum.GioiTinh.Nam.ToString()? "Nam": "Nữ") ;
                                if (!string.IsNullOrEmpty(hs.NamSinh)) row["NamSinh"] = hs.NamSinh.ConvertCultureVNFix();
                                // The document type code is matched against CaseClass.lstCCNS by
                                // MaID as a string. The null-conditional leaves the cell null when
                                // no entry matches.
                                row["LoaiGiayTo"] = CaseClass.lstCCNS.FirstOrDefault(p => p.MaID.ToString() == hs.LoaiGiayTo)?.TenGiayTo;
                                row["NgheNghiep"] = hs.NgheNghiep;
                                row["QuanHe"] = hs.QuanHe;
                                // The cell shows "Có" only when PhuThuoc equals the text of
                                // EnumTrueFalse.True. Every other value, including null, shows
                                // "Không".
                                row["PhuThuoc"] = hs.PhuThuoc == EnumTrueFalse.True.ToString() ? "Có" : "Không";
                                row["MaNhanVien"] = hs.MaNhanVien;
                                row["Ma_GiaDinh"] = hs.Ma_GiaDinh;
                                // Place names go down one level at a time. A district is shown
                                // only if its ma_tinh is the record's province, and a ward only if
                                // it matches both province and district. A code that doesn't match
                                // leaves that level and every level below it blank.
                                if (hs.MaTinh_KS != null && DSTinh.ContainsKey(hs.MaTinh_KS))
                                {
                                    row["Tinh"] = DSTinh[hs.MaTinh_KS].ten_tinh ?? string.Empty;
                                    if (hs.MaHuyen_KS != null && DSHuyen.ContainsKey(hs.MaHuyen_KS) && DSHuyen[hs.MaHuyen_KS].ma_tinh == hs.MaTinh_KS)
                                    {
                                        row["Huyen"] = DSHuyen[hs.MaHuyen_KS].ten_huyen ?? string.Empty;
                                        if (hs.MaXa_KS != null && DSXa.ContainsKey(hs.MaXa_KS) && DSXa[hs.MaXa_KS].ma_tinh == hs.MaTinh_KS && DSXa[hs.MaXa_KS].ma_huyen == hs.MaHuyen_KS)
                                        {
                                            row["Xa"] = DSXa[hs.MaXa_KS].ten_xa??string.Empty;
                                        }
                                    }
                                }
                                row["DiaChi"] = hs.DiaChi;
                                chitiet.Rows.Add(row);
                            }
                        }
                        ugDanhSachGiaDinh.DataSource = chitiet;
                        if (chitiet.Rows.Count > 0)
                        {
                            btnSuaGiaDinh.Enabled = true;
                            btnXoaGiaDinh.Enabled = true;
                        }
                        else
                        {
                            btnSuaGiaDinh.Enabled = false;
                            btnXoaGiaDinh.Enabled = false;
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so callers go on as if the
                // load finished.
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Handles the add buttons. The detail kind comes from the sender's Name, matched
        /// case-insensitively: names containing "luong" go to salary and names containing "giadinh"
        /// go to family. Any other name does nothing.
        /// </summary>
        private void InsertChiTiet(object sender)
        {
            try
            {
                
                // sender must be an UltraButton; any other type throws InvalidCastException, which
                // the catch below reports.
                var btn = (UltraButton)sender;
                if (btn.Name.ToLower().Contains("luong"))
                {
                    var ns_hosonhansu_Luong = new ns_hosonhansu_Luong();
                    var nsHosonhansuHdld = new ns_hosonhansu_HDLD();
                    // The dialog gets fresh salary and contract objects and both whole lists, and
                    // the last argument is 0; Sua passes 1 when editing. The entities to add are
                    // read back from the dialog's fields after OK.
                    var frm = new QLNS_HSNV_Luong_Chitiet(new ns_hosonhansu_Luong(), _lstNsHosonhansuLuongs, new ns_hosonhansu_HDLD(), _lstNsHosonhansuHdlds, IDNhanVien, MaNhanVien_QLLD, 0);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ns_hosonhansu_Luong = frm._ns_hosonhansu_Luong;
                        // The salary and the contract are appended separately. If exactly one list
                        // is null, only the other grows, and the index pairing in LuongLoadDetail
                        // no longer holds.
                        if (_lstNsHosonhansuLuongs != null)
                        {
                            _lstNsHosonhansuLuongs.Add(ns_hosonhansu_Luong);

                        }
                        nsHosonhansuHdld = frm._nsHosonhansuHdld;
                        if (_lstNsHosonhansuHdlds != null)
                        {
                            _lstNsHosonhansuHdlds.Add(nsHosonhansuHdld);
                        }
                        // openForm false tells the GiaDinh branch to skip the reload; the Luong
                        // branch rebuilds from the lists in either case, so the new pair shows
                        // right away.
                        LuongLoadDetail(EnumLoaiChiTiet.Luong, false);
                    }
                }
                else if (btn.Name.ToLower().Contains("giadinh"))
                {
                    // A new family record starts with ID 0. MaNhanVien is set from IDNhanVien and
                    // Ma_GiaDinh from MaNhanVien_QLLD.
                    var ns_hosonhansu_GiaDinh = new ns_hosonhansu_GiaDinh
                    {
                        ID = 0,
                        MaNhanVien = IDNhanVien,
                        Ma_GiaDinh = MaNhanVien_QLLD
                    };
                    var frm = new QLNS_HSNV_GiaDinh_Chitiet(ns_hosonhansu_GiaDinh, _lstnsHosonhansuGiaDinhs);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ns_hosonhansu_GiaDinh = new ns_hosonhansu_GiaDinh();
                        ns_hosonhansu_GiaDinh = frm._ns_hosonhansu_GiaDinh;
                        if (_lstnsHosonhansuGiaDinhs != null)
                        {
                            _lstnsHosonhansuGiaDinhs.Add(ns_hosonhansu_GiaDinh);
                        }
                        else if (_lstnsHosonhansuGiaDinhs == null) _lstnsHosonhansuGiaDinhs = new List<ns_hosonhansu_GiaDinh>() { ns_hosonhansu_GiaDinh };
                        // openForm false keeps the list that now holds the new record. true would
                        // replace it with the service's records.
                        LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Handles editing the selected row in either grid. The active row index is used directly
        /// as the list index. Unlike the other two methods, Sua has no catch of its own, so
        /// exceptions go to the caller.
        /// </summary>
        private void Sua(EnumLoaiChiTiet loaiChiTiet)
        {
            switch (loaiChiTiet)
            {
                case EnumLoaiChiTiet.Luong:
                    // The index check keeps the salary lookup in range. The contract list is
                    // indexed at the same position and relies on the two lists being the same
                    // length.
                    if (ugDanhSachLuong.ActiveRow != null && _lstNsHosonhansuLuongs.Count > ugDanhSachLuong.ActiveRow.Index)
                    {
                        var nsHosonhansuHdld = _lstNsHosonhansuHdlds[ugDanhSachLuong.ActiveRow.Index];
                        var ns_hosonhansu_Luong = _lstNsHosonhansuLuongs[ugDanhSachLuong.ActiveRow.Index];
                        var frm = new QLNS_HSNV_Luong_Chitiet(ns_hosonhansu_Luong, _lstNsHosonhansuLuongs, nsHosonhansuHdld, _lstNsHosonhansuHdlds, IDNhanVien, MaNhanVien_QLLD, 1);
                        // isclose is read before the dialog is shown, so the dialog can decline to
                        // open during construction.
                        if (!frm.isclose)
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                ns_hosonhansu_Luong = frm._ns_hosonhansu_Luong;
                                // The edited entry replaces the old one only at the active index
                                // and only if the returned ID matches. Example: [A,B,C] with row 1
                                // edited into B': Insert gives [A,B',B,C], RemoveAt(2) gives
                                // [A,B',C], and the loop then meets C at i=2, which doesn't match.
                                if (_lstNsHosonhansuLuongs != null && _lstNsHosonhansuLuongs.Count > 0 && _lstNsHosonhansuLuongs.Any(p => p.ID == ns_hosonhansu_Luong.ID))
                                {
                                    for (int i = 0; i < _lstNsHosonhansuLuongs.Count; i++)
                                    {
                                        if (_lstNsHosonhansuLuongs[i].ID == ns_hosonhansu_Luong.ID && i == ugDanhSachLuong.ActiveRow.Index)
                                        {
                                            _lstNsHosonhansuLuongs.Insert(i, ns_hosonhansu_Luong);
                                            if ((i + 1) < _lstNsHosonhansuLuongs.Count)
                                                _lstNsHosonhansuLuongs.RemoveAt(i + 1);
                                        }
                                    }
                                }
                                nsHosonhansuHdld = frm._nsHosonhansuHdld;
                                // The contract list is updated by the same rule, using the
                                // contract's own ID. If either ID changed in the dialog, that list
                                // keeps its old entry.
                                if (_lstNsHosonhansuHdlds != null && _lstNsHosonhansuHdlds.Count > 0 && _lstNsHosonhansuHdlds.Any(p => p.ID == nsHosonhansuHdld.ID))
                                {
                                    for (int i = 0; i < _lstNsHosonhansuHdlds.Count; i++)
                                    {
                                        if (_lstNsHosonhansuHdlds[i].ID == frm._nsHosonhansuHdld.ID && i == ugDanhSachLuong.ActiveRow.Index)
                                        {
                                            _lstNsHosonhansuHdlds.Insert(i, nsHosonhansuHdld);
                                            if (i + 1 < _lstNsHosonhansuHdlds.Count)
                                                _lstNsHosonhansuHdlds.RemoveAt(i + 1);
                                        }
                                    }
                                }


                                // The grid is rebuilt from the updated lists, so the row numbers
                                // and the index pairing are recalculated.
                                LuongLoadDetail(EnumLoaiChiTiet.Luong, false);
                            }
                        }
                    }
                    break;
                case EnumLoaiChiTiet.GiaDinh:
                    // A null ActiveRow means nothing is selected, and the method does nothing. The
                    // list is assumed non-null here, since the count is read before any null
                    // check.
                    if (ugDanhSachGiaDinh.ActiveRow != null && _lstnsHosonhansuGiaDinhs.Count > ugDanhSachGiaDinh.ActiveRow.Index)
                    {
                        var ns_hosonhansu_GiaDinh = _lstnsHosonhansuGiaDinhs[ugDanhSachGiaDinh.ActiveRow.Index];

                        var frm = new QLNS_HSNV_GiaDinh_Chitiet(ns_hosonhansu_GiaDinh, _lstnsHosonhansuGiaDinhs);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            ns_hosonhansu_GiaDinh = new ns_hosonhansu_GiaDinh();
                            ns_hosonhansu_GiaDinh = frm._ns_hosonhansu_GiaDinh;
                            // The same replace-at-index rule as for salary. A record whose ID is
                            // not found in the list is not added, so the list is unchanged.
                            if (_lstnsHosonhansuGiaDinhs != null && _lstnsHosonhansuGiaDinhs.Count > 0 && _lstnsHosonhansuGiaDinhs.Any(p => p.ID == ns_hosonhansu_GiaDinh.ID))
                            {
                                for (int i = 0; i < _lstnsHosonhansuGiaDinhs.Count; i++)
                                {
                                    if (_lstnsHosonhansuGiaDinhs[i].ID == frm._ns_hosonhansu_GiaDinh.ID && i == ugDanhSachGiaDinh.ActiveRow.Index)
                                    {
                                        _lstnsHosonhansuGiaDinhs.Insert(i, ns_hosonhansu_GiaDinh);
                                        if (i + 1 < _lstnsHosonhansuGiaDinhs.Count)
                                            _lstnsHosonhansuGiaDinhs.RemoveAt(i + 1);
                                    }

                                }
                            }
                            // openForm false keeps the edited in-memory list instead of reloading
                            // from the service.
                            LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, false);

                        }
                    }
                    break;
            }
        }
    }
}
