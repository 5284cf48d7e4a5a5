/*
 * Builds and fills the paged employee list of this form. GetTable defines the grid's column
 * schema. LoadGrid asks the personnel service for one page of the company's records, and either
 * rebuilds the page selector or binds a DataTable cached per page index. The search and edit paths
 * clear that cache before reloading so that old tables are not shown again, while LocTT filters
 * only the rows already bound. totalPage, ds_cache_DataTable and cbo_selectPage are shared by
 * every paging method, and the tree handlers at the end react to the department tree.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateCor;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_HoSoNV : vBHXH.Base.FrmControl
    {
        /// <summary>
        /// Returns a new, empty table on each call. LoadGrid binds it unchanged when a page has no
        /// rows, so the grid keeps its columns, and otherwise passes it to ConvertListNhanSu to
        /// fill. Other code looks columns up by these exact names, such as "ID" in Sua and
        /// "Hovaten" in LocTT, so renaming one breaks those lookups at run time rather than at
        /// compile time.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Sohieucongchuc", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("ID_DanhMucPhongBan", typeof(int));
            dt.Columns.Add("MaPhongBan", typeof(string));
            dt.Columns.Add("STTNhom", typeof(string));
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Hovaten_en", typeof(string));
            dt.Columns.Add("Hovaten_khac", typeof(string));
            dt.Columns.Add("Hovaten", typeof(string));
            dt.Columns.Add("Gioitinh", typeof(string));
            dt.Columns.Add("Ngaysinh", typeof(DateTime));
            dt.Columns.Add("Nhomngaysinh", typeof(string));
            dt.Columns.Add("Socmnd", typeof(string));
            dt.Columns.Add("Sodinhdanhkhac", typeof(string));
            dt.Columns.Add("Bhyt", typeof(string));
            dt.Columns.Add("NgayCapThe", typeof(DateTime));
            dt.Columns.Add("NoiCapThe", typeof(string));
            dt.Columns.Add("MaQuocGia", typeof(string));
            dt.Columns.Add("MaQuanHuyen", typeof(string));
            dt.Columns.Add("MaPhuongXa", typeof(string));
            dt.Columns.Add("Sonha_diachithuongtru", typeof(string));
            dt.Columns.Add("Ngaycap_diachithuongtru", typeof(string));
            dt.Columns.Add("Noicap_diachithuongtru", typeof(string));
            dt.Columns.Add("Diachi_thuongtru", typeof(string));
            dt.Columns.Add("MaQuocGiatt", typeof(string));
            dt.Columns.Add("MaQuanHuyentt", typeof(string));
            dt.Columns.Add("MaPhuongXatt", typeof(string));
            dt.Columns.Add("Sonha_diachitamtru", typeof(string));
            dt.Columns.Add("Email", typeof(string));
            dt.Columns.Add("SoDT", typeof(string));
            dt.Columns.Add("Ngayho", typeof(string));
            dt.Columns.Add("Nhomlaodong", typeof(string));
            dt.Columns.Add("Tencongviec", typeof(string));
            dt.Columns.Add("Noilamviec", typeof(string));
            dt.Columns.Add("Loaihopdong", typeof(string));
            dt.Columns.Add("Tungay", typeof(DateTime));
            dt.Columns.Add("Denngay", typeof(DateTime));
            dt.Columns.Add("Sohieu", typeof(string));
            dt.Columns.Add("Chucvu", typeof(string));
            dt.Columns.Add("Hesoluong", typeof(string));
            dt.Columns.Add("Ngachluong", typeof(string));
            dt.Columns.Add("Ngaylenluong", typeof(string));
            dt.Columns.Add("Bacluong", typeof(string));
            dt.Columns.Add("Mucphucapluong", typeof(decimal));
            dt.Columns.Add("Bacluong_moinhat", typeof(string));
            dt.Columns.Add("Sohieutram", typeof(string));
            dt.Columns.Add("Chulai", typeof(string));
            dt.Columns.Add("Ngaylenluong_moinhat", typeof(string));
            dt.Columns.Add("Hesoluong_moinhat", typeof(string));
            dt.Columns.Add("Mucphucap_moinhat", typeof(decimal));
            dt.Columns.Add("Ghichu", typeof(string));
            dt.Columns.Add("IDTrangThai", typeof(string));
            dt.Columns.Add("TenTrangthai_vn", typeof(string));
            dt.Columns.Add("TenTrangthai_en", typeof(string));
            dt.Columns.Add("Mucluong", typeof(decimal));
            dt.Columns.Add("Lydo", typeof(string));
            // The columns ConvertListNhanSu fills under the template's header texts.
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add("Họ", typeof(string));
            dt.Columns.Add("Tên(50)", typeof(string));
            dt.Columns.Add("Họ và tên(150)", typeof(string));
            dt.Columns.Add("Bổ sung 1(100)", typeof(string));
            dt.Columns.Add("Bổ sung 2(100)", typeof(string));
            dt.Columns.Add("Số thẻ BHYT(15)", typeof(string));
            dt.Columns.Add("Giới tính (3)", typeof(int));
            dt.Columns.Add("Giới tính", typeof(string));
            dt.Columns.Add("Số sổ BHXH(10)", typeof(string));
            dt.Columns.Add("Mã số BHXH(10)", typeof(string));
            dt.Columns.Add("Ngày sinh(11)", typeof(DateTime));
            dt.Columns.Add("Chứng chỉ nghề số(20)", typeof(string));
            dt.Columns.Add("Nơi sinh(50)", typeof(string));
            dt.Columns.Add("Địa chỉ chi tiết(200)", typeof(string));
            dt.Columns.Add("Điện thoại(50)", typeof(string));
            dt.Columns.Add("Email(150)", typeof(string));
            dt.Columns.Add("Hôn nhân", typeof(string));
            dt.Columns.Add("Tôn giáo", typeof(string));
            dt.Columns.Add("Dân tộc", typeof(string));
            dt.Columns.Add("Phương án (1-Công ty đóng 2-Giảm trừ gia cảnh)", typeof(string));
            dt.Columns.Add("Mã chức vụ", typeof(string));
            dt.Columns.Add("Đối tượng", typeof(string));
            dt.Columns.Add("Số CMT(20)", typeof(string));
            dt.Columns.Add("Ngày cấp", typeof(DateTime));
            dt.Columns.Add("Nơi cấp", typeof(string));
            dt.Columns.Add("Khai sinh tỉnh thành", typeof(string));
            dt.Columns.Add("Khai sinh Quận huyện", typeof(string));
            dt.Columns.Add("Khai sinh Xã phường", typeof(string));
            dt.Columns.Add("Hộ khẩu tỉnh thành", typeof(string));
            dt.Columns.Add("Hộ khẩu Quận huyện", typeof(string));
            dt.Columns.Add("Hộ khẩu Xã phường", typeof(string));
            dt.Columns.Add("Địa chỉ tỉnh thành", typeof(string));
            dt.Columns.Add("Địa chỉ Quận huyện", typeof(string));
            dt.Columns.Add("Địa chỉ Xã phường", typeof(string));
            dt.Columns.Add("Tỉnh thành nơi KCB", typeof(string));
            dt.Columns.Add("Nơi khám chữa bệnh", typeof(string));
            dt.Columns.Add("Ngày bắt đầu tham gia", typeof(DateTime));
            dt.Columns.Add("Ngày nghỉ việc", typeof(DateTime));
            dt.Columns.Add("Mức hưởng lương", typeof(string));
            dt.Columns.Add("Hệ số lương cơ bản", typeof(string));
            dt.Columns.Add("Phụ cấp chức vụ", typeof(string));
            dt.Columns.Add("Phụ cấp thâm niên vượt khung", typeof(string));
            dt.Columns.Add("Phụ cấp thâm niên nghề", typeof(string));
            dt.Columns.Add("Phụ cấp lương", typeof(string));
            dt.Columns.Add("Phụ cấp khu vực", typeof(string));
            dt.Columns.Add("Phụ cấp khác", typeof(string));
            dt.Columns.Add("Các khoản bổ sung", typeof(string));
            dt.Columns.Add("Bắt đầu tham gia BHTN", typeof(string));
            dt.Columns.Add("Bắt đầu tham gia BHYT", typeof(string));
            dt.Columns.Add("Người giám hộ(50)", typeof(string));
            // The columns ugDanhSach_InitializeLayout reads by key.
            dt.Columns.Add("HasPhoto", typeof(string));
            dt.Columns.Add("HasFile", typeof(string));
            dt.Columns.Add("NhomBHYTId", typeof(string));
            dt.Columns.Add("HinhAnh", typeof(string));
            dt.Columns.Add("NoiOTinhId", typeof(string));
            dt.Columns.Add("IDChucVu", typeof(string));
            dt.Columns.Add("CachTinhId", typeof(string));
            dt.Columns.Add("TenCachTinh", typeof(string));
            dt.Columns.Add("NgayVaoLam", typeof(string));
            dt.Columns.Add("TenChucVu", typeof(string));
            dt.Columns.Add("PhongQuanLyId", typeof(string));
            dt.Columns.Add("TenPhongQuanLy", typeof(string));
            dt.Columns.Add("PhongLamViecId", typeof(string));
            dt.Columns.Add("TenPhongDangLamViec", typeof(string));
            dt.Columns.Add("DiaChiBaoChi", typeof(string));
            dt.Columns.Add("DienThoaiBaoChi", typeof(string));
            dt.Columns.Add("SoSoBaoChi", typeof(string));
            dt.Columns.Add("CMND", typeof(string));
            dt.Columns.Add("NgayCapCMND", typeof(string));
            dt.Columns.Add("NoiCapCMND", typeof(string));
            dt.Columns.Add("TinhElbevoXuatTruId", typeof(string));
            dt.Columns.Add("HuyenElbevoXuatTruId", typeof(string));
            dt.Columns.Add("XaElbevoXuatTruId", typeof(string));
            dt.Columns.Add("TinhNoiOId", typeof(string));
            dt.Columns.Add("HuyenNoiOId", typeof(string));
            dt.Columns.Add("XaNoiOId", typeof(string));
            dt.Columns.Add("TinhDangOId", typeof(string));
            dt.Columns.Add("HuyenDangOId", typeof(string));
            dt.Columns.Add("XaDangOId", typeof(string));
            dt.Columns.Add("TinhNoiDangKyId", typeof(string));
            dt.Columns.Add("BenhVienBanDau", typeof(string));
            dt.Columns.Add("TenDoiTuong", typeof(string));
            dt.Columns.Add("So_TT", typeof(string));
            dt.Columns.Add("SoTheBHYT", typeof(string));
            dt.Columns.Add("TenBenhVienNoiDangKy", typeof(string));
            dt.Columns.Add("MaBenhVienNoiDangKy", typeof(string));
            dt.Columns.Add("NoiSinh", typeof(string));
            dt.Columns.Add("TenDanToc", typeof(string));
            dt.Columns.Add("TenTonGiao", typeof(string));
            dt.Columns.Add("TenTinh", typeof(string));
            dt.Columns.Add("SoDienThoai", typeof(string));
            dt.Columns.Add("SoDienThoaiCD", typeof(string));
            dt.Columns.Add("NgayDuNgheThuViec", typeof(string));
            dt.Columns.Add("NgayChinhThuc", typeof(string));
            dt.Columns.Add("IDOutCodeRate", typeof(string));
            dt.Columns.Add("DoiTuongId", typeof(string));
            return dt;
        }
        #region business
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag stays set after this handler, because nothing here resets it.
                _loadPageInSearchMode = true;
                btnXoaAll.Enabled = false;
                var key = txtTimKiem.Text;
                // Cached tables are keyed only by page index, so they must be dropped before a new
                // search. Otherwise page 0 would come back from the cache with the rows of the
                // previous query.
                ds_cache_DataTable.Clear();
                // Asks for page index 0 at 100 rows per page with isChange true, so LoadGrid
                // rebuilds the page selector for the search result instead of binding rows itself.
                LoadGrid("", 0, 100, true, key);
                // Writes the key used back into the box after loading, so the box still shows that
                // key even if loading changed its text.
                txtTimKiem.Text = key;
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
        }
        /// <summary>
        /// A result of 1 requires non-blank search text before filtering and shows a notice
        /// otherwise. Any other value filters straight away, whatever the box holds.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                if (result == 1)
                {
                    if (txtTimKiem.Text.Trim() != "")
                    {
                        LocTT();
                    }
                    else
                    {
                        ZMessageNotify.Ok("Hệ thống", @"Không có thông tin tìm kiếm");
                    }
                }
                else
                {
                    LocTT();
                }
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
        }
        /// <summary>
        /// Filters only the rows already bound to the grid, which means the current page, and does
        /// not query the service again. Clearing first leaves exactly one name condition: a
        /// case-aware Contains test on Hovaten with the trimmed text. With no rows bound, it only
        /// shows an error notice.
        /// </summary>
        private void LocTT()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                var band = ugDanhSach.DisplayLayout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                band.ColumnFilters["Hovaten"].FilterConditions.Add(FilterComparisionOperator.Contains, txtTimKiem.Text.Trim());
            }
            else
            {
                ZMessageNotify.OkError("Hệ thống", @"Không có thông tin cần tìm");
            }
        }
        /// <summary>
        /// Sets the four navigation buttons from the combo's selected index compared with
        /// totalPage. For example, with 5 pages: index 0 disables First and Previous and enables
        /// Next and Last; index 4 does the reverse; index 2 enables all four. With 1 page, index 0
        /// meets both edge cases and all four buttons end up disabled.
        /// </summary>
        private void LoadPaging(UltraButton btnPagingFirst, UltraButton btnPagingPre,
         UltraButton btnPagingNext, UltraButton btnPagingLast, ComboBox cbo)
        {
            try
            {
                // An index of -1, which is what the combo holds right after its items are cleared,
                // matches none of the three cases, so the buttons keep their previous state.
                var index = Convert.ToInt32(cbo.SelectedIndex);
                if (index == 0)
                {
                    btnPagingFirst.Enabled = false;
                    btnPagingPre.Enabled = false;
                    if (index != totalPage - 1)
                    {
                        btnPagingNext.Enabled = true;
                        btnPagingLast.Enabled = true;
                    }
                }
                if (index == totalPage - 1)
                {
                    btnPagingNext.Enabled = false;
                    btnPagingLast.Enabled = false;
                    if (index != 0)
                    {
                        btnPagingFirst.Enabled = true;
                        btnPagingPre.Enabled = true;
                    }
                }
                // Pages strictly between the first and the last can move in both directions.
                if ((index > 0) && (index < (totalPage - 1)))
                {
                    btnPagingNext.Enabled = true;
                    btnPagingLast.Enabled = true;
                    btnPagingFirst.Enabled = true;
                    btnPagingPre.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// pageIndex and pageSize choose which slice the service returns. str_timkiem and
        /// maPhongBan narrow that slice by search text and by department. When isChange is true,
        /// only the pager is rebuilt and the grid is not bound. When isChange is false, the page's
        /// table is bound from the cache, or built and cached first if it is not there yet.
        /// </summary>
        private void LoadGrid(string maPhongBan = "", int pageIndex = 0, int pageSize = 100, bool isChange = true,
            string str_timkiem = "")
        {

            try
            {
                // totalPage is passed by ref, and the service overwrites it with the page count
                // for this query. Every later step here and in LoadPaging reads that new value.
                var lsNhanSu = _ns_hosonhansuSrv.GetListPaging(DangNhap.ThongTinCongTy.ID, ref totalPage, pageIndex, pageSize, str_timkiem, maPhongBan);

                // On this path the call serves to refresh totalPage. The method rebuilds the
                // selector and label and returns before any grid binding or button change below.
                if (isChange)
                {
                    if (totalPage != 0)
                    {
                        cbo_selectPage.Items.Clear();
                        // Item values run from 1, so a combo index equals the page number minus 1.
                        // Setting SelectedIndex to pageIndex below therefore selects the matching
                        // page, for example pageIndex 0 selects item "1".
                        for (var i = 1; i <= totalPage; i++)
                        {
                            cbo_selectPage.Items.Add(new cbItem<int, int>(i, i));
                        }

                        // The label shows the page as 1-based, so pageIndex 2 of 7 pages reads
                        // 3/7.
                        lblPaging.Text = string.Format("Trang số: {0}/{1}",
                            (pageIndex + 1), totalPage);
                        LoadPaging(btnPagingFirst, btnPagingPre, btnPagingNext, btnPagingLast, cbo_selectPage);
                        cbo_selectPage.SelectedIndex = pageIndex;
                    }
                    else
                    {
                        lblPaging.Text = string.Format("Trang số: 0/0");
                        cbo_selectPage.Items.Clear();
                        // A single "0" placeholder gives the combo a valid index 0 when the query
                        // has no pages.
                        cbo_selectPage.Items.Add(new cbItem<string, string>("0", "0"));
                        cbo_selectPage.SelectedIndex = 0;
                    }
                    return;
                }
                LoadPaging(btnPagingFirst, btnPagingPre, btnPagingNext, btnPagingLast, cbo_selectPage);
                // The paging panel is usable only when there is more than one page.
                if (totalPage > 1)
                {
                    up_paging.Enabled = true;
                }
                else
                    up_paging.Enabled = false;
                if (lsNhanSu != null && lsNhanSu.Count > 0)
                {
                    DataTable _dt = GetTable();
                    // The cache is keyed by the combo's selected index, not by the pageIndex
                    // argument, so the two must agree for the right table to be stored and shown.
                    if (!ds_cache_DataTable.ContainsKey(cbo_selectPage.SelectedIndex))
                    {
                        // The third argument is the page's starting row offset, for example
                        // selected index 2 with pageSize 100 gives 200.
                        ds_cache_DataTable.Add(cbo_selectPage.SelectedIndex,
                           ConvertListNhanSu(_dt, lsNhanSu, cbo_selectPage.SelectedIndex * pageSize));

                        DataTable lastDT;
                        if (ds_cache_DataTable.TryGetValue(cbo_selectPage.SelectedIndex, out lastDT))
                        {
                            ugDanhSach.DataSource = lastDT;
                        }
                    }
                    else
                    {
                        // A page seen before is shown from the cache. The list just fetched is not
                        // used, so later edits stay hidden until the cache is cleared.
                        DataTable lastDT;
                        if (ds_cache_DataTable.TryGetValue(cbo_selectPage.SelectedIndex, out lastDT))
                        {
                            ugDanhSach.DataSource = lastDT;
                        }
                    }
                    btnXoa.Enabled = true;
                    btnSua.Enabled = true;
                    btnXuatExcel.Enabled = true;

                    btnXuatLuong.Enabled = true;
                    btnNhapLuong.Enabled = true;
                }
                else
                {
                    // No rows: an empty table keeps the column layout and the row-dependent
                    // actions are disabled.
                    ugDanhSach.DataSource = GetTable();

                    btnXoa.Enabled = false;
                    btnXoaAll.Enabled = false;
                    btnSua.Enabled = false;
                }

                var band = ugDanhSach.DisplayLayout.Bands[0];

                // Drops any name filter set by LocTT on an earlier page, so rows on the newly
                // bound page are not hidden by it.
                band.ColumnFilters.ClearAllFilters();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Reloads with the form's department and the default page 0, size 100 and isChange true.
        /// The page cache is not cleared here.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                LoadGrid(MaPhongBan);
                // Clear tìm kiếm
                txtTimKiem.Text = "";
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
        }

        #endregion

        #region Sự kiện - Event
        // cập nhật nhân sự
        private void Sua()
        {
            try
            {
                // Opens the detail form for the active row and reloads afterwards. With no active
                // row, it only shows a message.
                if (ugDanhSach.ActiveRow != null)
                {
                    // The filter row has no record behind it, so editing is skipped.
                    if (ugDanhSach.ActiveRow.IsFilterRow) return;
                    // A DBNull ID gives an empty string and int.Parse then throws. That exception
                    // reaches the catch below.
                    ID_NhanVien =
                        int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                    var nhanSu = _ns_hosonhansuSrv.Get_ByID(ID_NhanVien).FirstOrDefault();
                    // If the service finds no record for the ID, nothing opens and the grid is
                    // left as it is.
                    if (nhanSu != null)
                    {
                        string MaNhanSu = nhanSu.Ma;
                        var chiTietHoSoNhanVien = new QLNS_ChiTietHoSoNV(ID_NhanVien, MaPhongBan, MaNhanSu);
                        chiTietHoSoNhanVien.ShowDialog();
                        // ShowDialog blocks until the detail form closes, so disposing it here and
                        // reloading only happen after the user has finished editing.
                        chiTietHoSoNhanVien.Dispose();
                        LoadForm();
                        // The edited record may sit in any cached page, so the cache is emptied
                        // before the reload rebuilds it.
                        ds_cache_DataTable.Clear();
                        LoadGrid(MaPhongBan);
                    }
                }
                else
                    MessageBox.Show("Chọn nhân viên cần cập nhật");
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, this method rethrows the exception, wrapped with
                // an empty message. Its caller must catch it or the error goes unhandled.
                throw new Exception(string.Empty, ex);
            }
        }
        #endregion

        # region ut_DMPB
        /// <summary>
        /// Non-root nodes switch to image index 2 when expanded, and the root keeps its own image.
        /// </summary>
        private void ut_DMPB_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                if (e.TreeNode != null && !e.TreeNode.IsRootLevelNode)
                {
                    e.TreeNode.Override.ExpandedNodeAppearance.Image = 2;
                }
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
        }
        /// <summary>
        /// Collapsing sets image index 1 on the same ExpandedNodeAppearance that AfterExpand sets
        /// to 2, so the two handlers toggle one image slot.
        /// </summary>
        private void ut_DMPB_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                if (e.TreeNode != null && !e.TreeNode.IsRootLevelNode)
                {
                    e.TreeNode.Override.ExpandedNodeAppearance.Image = 1;
                }
            }
            catch (Exception ex) { FormatProcess.ShowException(ex); }
        }
        /// <summary>
        /// Forwards to the mouse-click handler with null event arguments, so that handler's work
        /// must not read its arguments when reached this way.
        /// </summary>
        private void ut_DMPB_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            ut_DMPB_MouseClick(sender, null);
        }

        #endregion
    }
}
