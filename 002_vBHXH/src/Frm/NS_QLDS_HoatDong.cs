/*
 * Builds a read-only grid of personnel records for the departments in DsMaPhongBan, one row per
 * ns_hosonhansu, with lookup services turning stored codes and IDs into department, religion,
 * ethnic-group and qualification names. GetTable defines the column schema, LoadDetail fills a
 * fresh table from the services and binds it to ugDanhSach, and ugDanhSach_InitializeLayout then
 * captions, sizes, freezes and locks those same columns by name, so the three must be changed
 * together. Searching adds a filter on the bound grid instead of querying again. Double-clicking a
 * row opens QLNS_HSNV_QuaTrinhLamViec modally for that row's id and rebuilds the grid when it
 * closes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using nhibernateHlp;
using vBHXH.Utils;
using Infragistics.Shared;
using vBHXH.Base;
using nhibernateCor.Domain;
/* --------------------------------------
 * Ghi chú:  Menu > Nghiệp vụ nhân sự > Hoạt động
 * --------------------------------------
 */

namespace vBHXH.Frm
{
    /// <summary>
    /// Giao diện danh sách nhâ  n viên
    /// </summary>
    public partial class NS_QLDS_HoatDong : BaseGridNhanSu
    {
        /// <summary>
        /// Id handed to the dialog on double-click; it keeps its last value (0 at start) when no
        /// row is active, so a click with no active row reuses the previous id.
        /// </summary>
        int ID_NhanVien = 0;
        /// <summary>
        /// Entities fetched by the last LoadDetail; UnbindSession passes this same list back to the
        /// service, and a null result from GetList turns that call into a no-op.
        /// </summary>
        private List<ns_hosonhansu> danhsach = new List<ns_hosonhansu>();
        /// <summary>
        /// All six services are resolved once in the constructor and never reassigned afterwards.
        /// </summary>
        private readonly nhibernateCor.IService.Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly nhibernateCor.IService.Ins_ds_nghithaisanService _ns_ds_nghithaisanSrv;
        private readonly nhibernateCor.IService.Ins_phongbanService _ns_phongbanSrv;
        private readonly nhibernateCor.IService.Ins_trinhdoService _ns_trinhdoSrv;
        private readonly nhibernateCor.IService.Ins_tongiaoService _ns_tongiaoSrv;
        private readonly nhibernateCor.IService.Ins_dantocService _ns_dantocSrv;

        /// <summary>
        /// Khởi tạo giao diện
        /// </summary>
        public NS_QLDS_HoatDong()
        {
            try
            {
                // The controls are created before the services are resolved; if a Resolve call
                // throws, the exception is shown and the services after it stay null, so later
                // loads fail inside their own try blocks.
                InitializeComponent();
                _ns_hosonhansuSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
                _ns_phongbanSrv = IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
                _ns_trinhdoSrv = IoC.Resolve<nhibernateCor.IService.Ins_trinhdoService>();
                _ns_tongiaoSrv = IoC.Resolve<nhibernateCor.IService.Ins_tongiaoService>();
                _ns_dantocSrv = IoC.Resolve<nhibernateCor.IService.Ins_dantocService>();
                _ns_ds_nghithaisanSrv = IoC.Resolve<nhibernateCor.IService.Ins_ds_nghithaisanService>();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Column names here are the keys used by LoadDetail and ugDanhSach_InitializeLayout;
        /// renaming one means renaming it in both places. DateTime columns hold DBNull whenever a
        /// row leaves them unset.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dtDanhSach = new DataTable();
            dtDanhSach.Columns.Add("id", typeof(int));
            dtDanhSach.Columns.Add("stt", typeof(int)); //số thứ tự
            dtDanhSach.Columns.Add("ho_ten", typeof(string)); // họ tên
            dtDanhSach.Columns.Add("gioi_tinh", typeof(string)); // giới tính
            dtDanhSach.Columns.Add("so_so_bhxh", typeof(string)); // số sổ bhxh
            dtDanhSach.Columns.Add("ngay_sinh", typeof(DateTime)); // ngày sinh
            dtDanhSach.Columns.Add("noi_sinh", typeof(string)); // nơi sinh
            dtDanhSach.Columns.Add("dia_chi", typeof(string)); // dia chi
            dtDanhSach.Columns.Add("dien_thoai", typeof(string)); // điện thoại
            dtDanhSach.Columns.Add("email", typeof(string)); // email
            dtDanhSach.Columns.Add("hon_nhan", typeof(string)); // hôn nhân
            dtDanhSach.Columns.Add("ton_giao", typeof(string)); // tôn giáo
            dtDanhSach.Columns.Add("dan_toc", typeof(string)); // dân tộc
            dtDanhSach.Columns.Add("trinh_do_van_hoa", typeof(string)); // trình độ văn hóa
            dtDanhSach.Columns.Add("cmt", typeof(string)); // số cmt
            dtDanhSach.Columns.Add("ngay_cap", typeof(DateTime)); // ngày cấp
            dtDanhSach.Columns.Add("noi_cap", typeof(string)); // nơi cấp
            dtDanhSach.Columns.Add("so_tai_khoan", typeof(string)); // số tài khoản
            dtDanhSach.Columns.Add("chu_tai_khoan", typeof(string)); // tên tài khoản
            dtDanhSach.Columns.Add("chi_nhanh_ngan_hang", typeof(string)); // chi nhánh ngân hàng
            dtDanhSach.Columns.Add("ngan_hang", typeof(string)); // ngân hàng
            dtDanhSach.Columns.Add("ngay_vao_cty", typeof(DateTime)); // ngày vào công ty
            dtDanhSach.Columns.Add("ngay_thoi_viec", typeof(DateTime)); // ngày thôi việc
            dtDanhSach.Columns.Add("phong_ban", typeof(string)); // phòng ban
            dtDanhSach.Columns.Add("chuc_vu", typeof(string)); // chức vụ
            dtDanhSach.Columns.Add("trinh_do_chuyen_mon", typeof(string)); // trình độ chuyên môn
            return dtDanhSach;
        }

        /// <summary>
        /// Runs only when DsMaPhongBan holds at least one code; with a null or empty list, nothing
        /// is queried and the grid keeps whatever it showed before.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable dtDanhSach = this.GetTable();
            try
            {
                if(DsMaPhongBan!= null && DsMaPhongBan.Count > 0)
                { 
                    // Running counter for the STT column: ++ct makes the first row 1, so three
                    // employees get 1, 2 and 3.
                    int ct = 0;
                    // Every code in DsMaPhongBan is passed in a single call, and the list is kept
                    // in the field for UnbindSession.
                    danhsach = _ns_hosonhansuSrv.GetList(DsMaPhongBan);

                    if (danhsach != null)
                    {
                        // Every employee triggers up to five lookups (two by department code, then
                        // qualification, religion, ethnic group), so load time grows with the
                        // number of rows.
                        foreach (ns_hosonhansu obj in danhsach)
                        {
                            // Lấy ra tên phòng ban theo mã;
                            List<ns_phongban> resultPB = string.IsNullOrEmpty(MaPhongBan) ? null : _ns_phongbanSrv.Get_ByMaPhongBan(this.MaPhongBan);
                            // Lấy ra tên phòng ban theo mã từ bảng hsnv;
                            List<ns_phongban> phongban = string.IsNullOrEmpty(obj.MaPhongBan) ? null : _ns_phongbanSrv.Get_ByMaPhongBan(obj.MaPhongBan);

                            // Lấy ra tên trình độ theo mã;
                            List<ns_trinhdo> trinhdo = string.IsNullOrEmpty(obj.TrinhDo.ToString()) ? null : _ns_trinhdoSrv.Get_ByID(int.Parse(obj.TrinhDo.ToString()));
                            // The stored value is converted to text and parsed with int.Parse;
                            // text that is not an integer throws, the catch below shows it, and
                            // the whole load stops before the table is bound, leaving the old grid
                            // in place.
                            List<ns_tongiao> tongiao = string.IsNullOrEmpty(obj.TonGiao.ToString()) ? null : _ns_tongiaoSrv.Get_ByID(int.Parse(obj.TonGiao.ToString()));
                            // Lấy ra tên dân tộc theo mã;
                            List<ns_dantoc> dantoc = string.IsNullOrEmpty(obj.DanToc.ToString()) ? null : _ns_dantocSrv.Get_ByID(int.Parse(obj.DanToc.ToString()));

                            // Each row is built in full before Rows.Add, so a failure partway
                            // through one employee never adds a half-filled row.
                            DataRow aRow = dtDanhSach.NewRow();
                            aRow["id"] = obj.ID;
                            aRow["stt"] = ++ct;
                            // Three spaces are put before the name; the name search uses Contains,
                            // so it still matches typed text such as "Lan" against "   Tran Thi
                            // Lan".
                            aRow["ho_ten"] = "   " + obj.Ten;
                            // Giới tính

                            if (string.IsNullOrEmpty(obj.GioiTinh.ToString()))
                            {
                                // An empty value shows as a blank cell, a value equal to 0 shows
                                // "Nữ", and any other value shows "Nam".
                                aRow["gioi_tinh"] = "";
                            }
                            else if (obj.GioiTinh.Equals(0))
                            {
                                aRow["gioi_tinh"] = "Nữ";
                            }
                            else
                            {
                                aRow["gioi_tinh"] = "Nam";
                            }
                            // Text fields are copied as they are; the DataRow assignment takes the
                            // entity value unchanged.
                            aRow["so_so_bhxh"] = obj.SoSoBHXH;
                            {
                                // An empty birth date, or text that cannot be parsed as a date,
                                // leaves the DateTime cell DBNull.
                                DateTime ngaySinh;
                                // DateTime.TryParse reads the text with the current thread
                                // culture, unlike the issue, hire and leave dates below, which go
                                // through ConvertProcess.ConvertCultureVN.
                                if (!string.IsNullOrEmpty(obj.NgaySinh) && DateTime.TryParse(obj.NgaySinh, out ngaySinh))
                                    aRow["ngay_sinh"] = ngaySinh;
                            }
                            aRow["noi_sinh"] = obj.NoiSinh;
                            aRow["dia_chi"] = obj.DiaChi;
                            aRow["dien_thoai"] = obj.DienThoai;
                            aRow["email"] = obj.Email;
                            #region //Hôn nhân
                            // Codes A to D map to fixed labels; an empty value gives an empty
                            // string, and any other code is left unset, so that cell stays DBNull.
                            if (string.IsNullOrEmpty(obj.HonNhan.ToString()))
                                aRow["hon_nhan"] = "";
                            else if (obj.HonNhan.Equals("A"))
                            {
                                aRow["hon_nhan"] = "Chưa xác định";
                            }
                            else if (obj.HonNhan.Equals("B"))
                            {
                                aRow["hon_nhan"] = "Độc thân";
                            }
                            else if (obj.HonNhan.Equals("C"))
                            {
                                aRow["hon_nhan"] = "Đã kết hôn";
                            }
                            else if (obj.HonNhan.Equals("D"))
                            {
                                aRow["hon_nhan"] = "Ly dị";
                            }
                            #endregion

                            // Only the first match's Ten is shown; with no match, the cell stays
                            // DBNull instead of an empty string.
                            if (tongiao != null && tongiao.Count > 0)
                                aRow["ton_giao"] = tongiao == null ? "" : tongiao[0].Ten;
                            if (dantoc != null && dantoc.Count > 0)
                                aRow["dan_toc"] = dantoc == null ? "" : dantoc[0].Ten;
                            aRow["trinh_do_van_hoa"] = obj.TrinhDoVanHoa;
                            aRow["cmt"] = obj.CMT;
                            // Each of the three dates is converted only when its text is
                            // non-empty; the DateTime column accepts whatever ConvertCultureVN
                            // returns.
                            if (!string.IsNullOrEmpty(obj.NgayCap))
                                aRow["ngay_cap"] = ConvertProcess.ConvertCultureVN(obj.NgayCap.ToString());
                            aRow["noi_cap"] = obj.NoiCap;
                            aRow["so_tai_khoan"] = obj.SoTaiKhoan;
                            aRow["chu_tai_khoan"] = obj.ChuTaiKhoan;
                            aRow["chi_nhanh_ngan_hang"] = obj.ChiNhanhNganHang;
                            aRow["ngan_hang"] = obj.NganHang;
                            if (!string.IsNullOrEmpty(obj.NgayVaoCty))
                                aRow["ngay_vao_cty"] = ConvertProcess.ConvertCultureVN(obj.NgayVaoCty.ToString());
                            if (!string.IsNullOrEmpty(obj.NgayThoiViec))
                                aRow["ngay_thoi_viec"] = ConvertProcess.ConvertCultureVN(obj.NgayThoiViec.ToString());
                            // The department name comes from the employee's own code (phongban),
                            // not from this.MaPhongBan.
                            if (phongban != null && phongban.Count > 0)
                                aRow["phong_ban"] = phongban == null ? "" : phongban[0].Ten;
                            aRow["chuc_vu"] = obj.ChucVu;
                            if (trinhdo != null && trinhdo.Count > 0)
                                aRow["trinh_do_chuyen_mon"] = trinhdo == null ? "" : trinhdo[0].Ten;

                            dtDanhSach.Rows.Add(aRow);
                        }
                    }
                    else
                    {
                        // When GetList returns null, one placeholder row with id 0 and STT 1 is
                        // bound, so the grid still shows its columns; double-clicking it passes id
                        // 0 to the dialog.
                        DataRow aRow = dtDanhSach.NewRow();
                        aRow["id"] = 0;
                        aRow["stt"] = 1;
                        dtDanhSach.Rows.Add(aRow);
                    }
                    // Binding a new DataTable replaces the whole grid content and raises
                    // InitializeLayout, which reapplies captions, widths and locks.
                    ugDanhSach.DataSource = dtDanhSach;
                }               
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #region Un binding dòng dữ liệu vừa binding ở trên
        /// <summary>
        /// Un bind lại
        /// </summary>
        public void UnbindSession()
        {
            try
            {
                // Skipped when the last load returned null or nothing, so the service is only ever
                // handed a non-empty list.
                if (danhsach != null && danhsach.Count > 0)
                {
                    _ns_hosonhansuSrv.UnbindSession(danhsach);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        public override void FocusElement()
        {
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the first band exists, because the bound DataTable has no child relations.
            UltraGridBand aBand = e.Layout.Bands[0];

            // The id stays in the row, hidden, because the double-click handler reads it from
            // Cells["id"].
            aBand.Columns["id"].Hidden = true; // ẩn ID
            //Đặt lại tên tiêu đề cột
            aBand.Columns["stt"].Header.Caption = "STT";
            aBand.Columns["ho_ten"].Header.Caption = "Họ và tên"; // họ tên
            aBand.Columns["gioi_tinh"].Header.Caption = "Giới tính"; // giới tính
            aBand.Columns["so_so_bhxh"].Header.Caption = "Số sổ BHXH"; // số sổ bhxh
            aBand.Columns["ngay_sinh"].Header.Caption = "Ngày sinh"; // ngày sinh
            aBand.Columns["noi_sinh"].Header.Caption = "Nơi sinh"; // nơi sinh
            aBand.Columns["dia_chi"].Header.Caption = "Địa chỉ"; // địa chỉ
            aBand.Columns["dien_thoai"].Header.Caption = "Điện thoại"; // điện thoại
            aBand.Columns["email"].Header.Caption = "Email"; // email
            aBand.Columns["hon_nhan"].Header.Caption = "Hôn nhân"; // hôn nhân
            aBand.Columns["ton_giao"].Header.Caption = "Tôn giáo"; // tôn giáo
            aBand.Columns["dan_toc"].Header.Caption = "Dân tộc"; // dân tộc
            aBand.Columns["trinh_do_van_hoa"].Header.Caption = "Trình độ văn hóa"; // trình độ văn hóa
            aBand.Columns["cmt"].Header.Caption = "CMT"; // số cmt
            aBand.Columns["ngay_cap"].Header.Caption = "Ngày cấp"; // ngày cấp
            aBand.Columns["noi_cap"].Header.Caption = "Nơi cấp"; // nơi cấp
            aBand.Columns["so_tai_khoan"].Header.Caption = "Số tài khoản"; // số tài khoản
            aBand.Columns["chu_tai_khoan"].Header.Caption = "Chủ tài khoản"; // chủ tài khoản
            aBand.Columns["chi_nhanh_ngan_hang"].Header.Caption = "Chi nhánh ngân hàng"; // chi nhánh ngân hàng
            aBand.Columns["ngan_hang"].Header.Caption = "Ngân hàng"; // ngân hàng
            aBand.Columns["ngay_vao_cty"].Header.Caption = "Ngày vào công ty"; // ngày vào công ty
            aBand.Columns["ngay_thoi_viec"].Header.Caption = "Ngày nghỉ việc"; // ngày thôi việc
            aBand.Columns["phong_ban"].Header.Caption = "Phòng ban"; // phòng ban
            aBand.Columns["chuc_vu"].Header.Caption = "Chức vụ"; // chức vụ
            aBand.Columns["trinh_do_chuyen_mon"].Header.Caption = "Trình độ chuyên môn"; // trình độ chuyên môn

            // Thiết lập Header có căn giữa hay không?
            aBand.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Thiết lập Header có in đậm hay không?
            aBand.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            //Thiết lập dữ liệu đọc duy nhất
            aBand.Columns["stt"].CellActivation = Activation.NoEdit;
            // Widths are in pixels; columns not listed keep the grid's default width.
            aBand.Columns["stt"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
            aBand.Columns["stt"].Width = 40;
            aBand.Columns["ho_ten"].Width = 150;
            aBand.Columns["email"].Width = 150;
            aBand.Columns["noi_cap"].Width = 250;
            aBand.Columns["noi_sinh"].Width = 250;
            aBand.Columns["dia_chi"].Width = 300; // địa chỉ
            aBand.Columns["chi_nhanh_ngan_hang"].Width = 250; // chi nhánh ngân hàng
            aBand.Columns["ngan_hang"].Width = 150; // ngân hàng

            // Fixed headers keep STT and name in view while the other columns scroll horizontally,
            // and the button indicator lets the user pin or unpin other columns.
            e.Layout.UseFixedHeaders = true;
            aBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

            // So tt
            aBand.Columns["stt"].Header.Fixed = true;
            // HoVaTen
            aBand.Columns["ho_ten"].Header.Fixed = true;

            // Every column, not just STT, is made read-only, so the grid can be viewed, filtered
            // and double-clicked but never edited in place.
            for (int i = 0; i < aBand.Columns.Count; i++)
            {
                aBand.Columns[i].CellActivation = Activation.NoEdit;
            }
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    // The id is read as text and parsed back to int; the placeholder row gives 0.
                    ID_NhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["id"].Value.ToString());
                }
                // ShowDialog blocks until the dialog closes, and only then does LoadDetail rebuild
                // the grid, so changes made in the dialog show up on return.
                QLNS_HSNV_QuaTrinhLamViec frm = new QLNS_HSNV_QuaTrinhLamViec();
                frm.MaNhanVien = this.ID_NhanVien;
                frm.LoadForm();
                frm.ShowDialog();
                this.LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// The button passes 1 so that searching with an empty box shows an error message.
        /// </summary>
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            LoadThongTin(1);
        }

        /// <summary>
        /// Each keystroke refilters the grid. Clearing the box reloads the data through LoadDetail,
        /// while a box holding only spaces does neither, because the trimmed text is empty yet Text
        /// is not "".
        /// </summary>
        private void txtTimKiem_TextChanged(object sender, EventArgs e)
        {
            // Passing 0 suppresses the empty-input message while typing.
            LoadThongTin(0);
            if (txtTimKiem.Text == "")
            {
                LoadDetail();
            }
        }

        /// <summary>
        /// rs selects the caller: 1 for the button, 0 for typing; it only matters when the trimmed
        /// search text is empty.
        /// </summary>
        private void LoadThongTin(int rs)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTimKiem.Text.Trim()))
                {
                    UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                    // Clearing first keeps only one condition, so each call replaces the previous
                    // search instead of adding to it.
                    band.ColumnFilters.ClearAllFilters();
                    // The filter acts on rows already bound to the grid; no service is called, so
                    // it only searches the departments loaded by the last LoadDetail.
                    band.ColumnFilters["ho_ten"].FilterConditions.Add(FilterComparisionOperator.Contains, txtTimKiem.Text.Trim());
                }
                else
                {
                    if (rs == 1)
                    {
                        ZMessageNotify.OkError("Nhập thông tin tìm kiếm", Config.TITLE_NOTIFY);
                    }

                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
