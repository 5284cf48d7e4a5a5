/*
 * Shows and edits the logged-in unit's company profile and its salary settings, and saves the
 * changes to a remote service and then the local database. The constructor loads the lookup
 * combos, fills the fields from DangNhap.ThongTinCongTy through GetDonviByID, and then locks every
 * field. The province combo's ValueChanged binds the agency combo, and the agency combo's
 * ValueChanged copies its value into the ward box, so setting one value fills the next. On save,
 * btnLuu_Click runs Validate and then Them_Sua_ThongTin, which returns a numeric status code, and
 * on success it relocks the form through EnabledText2. The EnabledText methods are the only place
 * that decide which fields can be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class ThongTinChung : UserControl
    {
        public object SelectMaDv { get; private set; }
        public bool ValidData { get; private set; }
        /// <summary>
        /// Highlights invalid controls; it is created in the constructor before LoadAllForm, so the
        /// null checks in LoadAllForm and GetDonviByID pass on the first load.
        /// </summary>
        readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Working copy of the company row. The constructor replaces it with
        /// DangNhap.ThongTinCongTy; Them_Sua_ThongTin writes into it and then stores it back into
        /// DangNhap after a successful update.
        /// </summary>
        private thongtincongty thongtincongty = new thongtincongty();
        private IthongtincongtyService ithongtincongtyService;
        private Idanhmuc_khoidonviService Idanhmuc_khoidonviService;
        /// <summary>
        /// Static, so every instance of this control shares the account id of the last one
        /// constructed.
        /// </summary>
        private static int _taiKhoanId;
        public static bool isEdit = false;
        public ThongTinChung()
        {
            // Exceptions are shown and not rethrown, so a failure partway through leaves the
            // control created but only partly loaded.
            try
            {
                // Must come first, because every later step reads or binds designer controls.
                InitializeComponent();
                ithongtincongtyService = nhibernateHlp.IoC.Resolve<IthongtincongtyService>();
                Idanhmuc_khoidonviService = nhibernateHlp.IoC.Resolve<Idanhmuc_khoidonviService>();
                _validateHighlight = new ValidateHighlight();
                // Both values are read from the login session at construction; a later login needs
                // a new instance or another LoadAllForm call.
                _taiKhoanId = DangNhap.TaiKhoanId;
                thongtincongty = DangNhap.ThongTinCongTy;
                // Fills the fields while they are still editable, then EnabledText(false) locks
                // them for view-only display.
                LoadAllForm();
                EnabledText(false);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        // Load form
        public void LoadAllForm()
        {
            try
            {
                // The grid columns named below must exist in lstLuong's columns. A missing key
                // makes the Columns indexer throw, which the catch shows, and then the combos
                // further down are not loaded.
                ucbbMaVung.DataSource = CaseClass.lstLuong;
                ucbbMaVung.DisplayMember = ChuoiKyTu.MucLuongToiThieu;
                ucbbMaVung.NullText = ChuoiKyTu.ChonMucLuongToiThieu;
                ucbbMaVung.AllowNull = DefaultableBoolean.True;
                // The Id column stays in the row data so code can match and save it (GetDonviByID,
                // Them_Sua_ThongTin), but it is hidden from the user.
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.Id].Hidden = true;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.MucLuongToiThieu].Header.Caption = ChuoiKyTu.MucLuongToiThieuTotHon;
                // Disabled cells make the drop-down read-only: the user picks a whole row and
                // cannot edit its values.
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.MucLuongToiThieu].CellActivation = Activation.Disabled;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.UyQuyen].Header.Caption = ChuoiKyTu.MucLuongDuocUyQuyen;
                FormatProcess.FormatTien(ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.UyQuyen]);
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.UyQuyen].CellActivation = Activation.Disabled;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.GhiChu].Header.Caption = ChuoiKyTu.GhiChuVung;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.GhiChu].CellActivation = Activation.Disabled;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.NgungApDung].Header.Caption = ChuoiKyTu.LuongNgungApDung;
                ucbbMaVung.DisplayLayout.Bands[0].Columns[ChuoiKyTu.NgungApDung].CellActivation = Activation.Disabled;

                // Checking index 0 raises the ValueChanged handler attached in InitializeComponent
                // when the value changes, and that handler shows the unit-wage input and hides the
                // region combo.
                ulopCachTinhLuong.CheckedIndex = 0;

                if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
                //hien thi form theo tong info
                Load_cbbNamTaiChinh();
                Load_cbbLoaiHinhKD();
                Load_cbbThanhPho();
                GetDonviByID(_taiKhoanId);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// - Load tỉnh thành phố
        /// - Load dữ liệu cho combo box quan huyện
        /// </summary>
        public void Load_cbbThanhPho()
        {
            try
            {
                // Province items take their value from the COL_ma_tinh column, so ThanhPhoId must
                // hold that kind of code to select anything.
                cbbTinhThanhPho.DataSource = CaseClass.LstTinhs;
                cbbTinhThanhPho.DisplayMember = ChuoiKyTu.Ten;
                cbbTinhThanhPho.ValueMember = CaseClass.COL_ma_tinh;
                // The handlers are attached here rather than in the designer, before Value is set
                // below, so the province assignment cascades into the agency combo and then the
                // ward box. Each call to this method adds one more subscription.
                cbbMaQuanHuyen.ValueChanged += new System.EventHandler(this.cbbMaQuanHuyen_ValueChanged);
                cbbTinhThanhPho.ValueChanged += new System.EventHandler(this.cbbTinhThanhPho_ValueChanged);
                // With no stored province, the agency combo is never bound and stays empty.
                if (thongtincongty != null && ConvertProcess.StrNotNullOrEmpty(thongtincongty.ThanhPhoId))
                {
                    cbbTinhThanhPho.Value = thongtincongty.ThanhPhoId;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void cbbMaQuanHuyen_ValueChanged(object sender, EventArgs e)
        {
            // Runs only when an item is actually selected, so text that matches nothing leaves the
            // ward box unchanged.
            if (cbbMaQuanHuyen.SelectedItem != null && ConvertProcess.StrNotNullOrEmpty(cbbMaQuanHuyen.Value.ToString()))
            {
                // The ward box receives the agency combo's value member (MaCQBHXH), not its
                // display name.
                cbbPhuongXa.Text = cbbMaQuanHuyen.Value.ToString();
            }
        }

        private void cbbTinhThanhPho_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // All three checks are needed: clearing the province gives a null SelectedItem or
                // Value, and ToString on a null Value would throw.
                if (cbbTinhThanhPho.SelectedItem != null && cbbTinhThanhPho.Value != null && ConvertProcess.StrNotNullOrEmpty(cbbTinhThanhPho.Value.ToString()))
                {
                    // The same agency list is bound whatever province is chosen; the province only
                    // decides whether it is bound.
                    cbbMaQuanHuyen.DataSource = CaseClass.Lstdm_cqBHXHs;
                    cbbMaQuanHuyen.DisplayMember = ChuoiKyTu.TenCQBHXH;
                    cbbMaQuanHuyen.ValueMember = ChuoiKyTu.MaCQBHXH;
                    if (thongtincongty != null && ConvertProcess.StrNotNullOrEmpty(thongtincongty.MaCoQuan))
                    {
                        // Setting the stored agency code raises cbbMaQuanHuyen_ValueChanged, which
                        // fills the ward box.
                        cbbMaQuanHuyen.Value = thongtincongty.MaCoQuan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// tìm đơn vị theo id
        /// </summary>
        /// <param name="taiKhoanId"></param>
        public void GetDonviByID(int taiKhoanId)
        {
            try
            {
                if (_validateHighlight != null)
                {
                    _validateHighlight.ClearHighlightLstControl();
                }

                // Reads the session copy directly rather than the field or the taiKhoanId
                // argument. When the session has no company, every field keeps its current
                // content.
                if (DangNhap.ThongTinCongTy != null)
                {
                    txtTenDV.Text = DangNhap.ThongTinCongTy.TenCongTy;
                    txtMaSoThue.Text = DangNhap.ThongTinCongTy.MaSoThue;
                    // The fiscal-year combo's values are integers, so the stored string is parsed
                    // before it is matched. A non-numeric string throws, the catch shows the
                    // error, and every field after this line stays unfilled.
                    if (!string.IsNullOrEmpty(DangNhap.ThongTinCongTy.NamTaiChinh)) cbbNamTaiChinh.Value = int.Parse(DangNhap.ThongTinCongTy.NamTaiChinh);
                    txtDiaChi.Text = DangNhap.ThongTinCongTy.DiaChi;
                    txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                    txtDiDong.Text = DangNhap.ThongTinCongTy.DiDong;
                    txtEmail.Text = DangNhap.ThongTinCongTy.Email;
                    txtDienThoai.Text = DangNhap.ThongTinCongTy.DienThoai;
                    txtFax.Text = DangNhap.ThongTinCongTy.Fax;
                    txtChuTaiKhoan.Text = DangNhap.ThongTinCongTy.ChuTaiKhoan;
                    txtChiNhanhNganHang.Text = DangNhap.ThongTinCongTy.ChiNhanhNganHang;
                    txtSoTaiKhoan.Text = DangNhap.ThongTinCongTy.SoTaiKhoan;
                    txtNoiMoTaiKhoan.Text = DangNhap.ThongTinCongTy.NoiMoTaiKhoan;
                    txtnguoikekhai.Text = DangNhap.ThongTinCongTy.NguoiKeKhai;
                    txtNguoiKyToKhai.Text = DangNhap.ThongTinCongTy.NguoiKyToKhai;
                    txtChucDanh.Text = DangNhap.ThongTinCongTy.ChucDanh;
                    txtAddressDK.Text = DangNhap.ThongTinCongTy.DiaChiKD;
                    // Assigning Text to these two combos selects a matching item by its displayed
                    // text, such as "Bắt buộc"; the same text is saved back by Them_Sua_ThongTin.
                    cbbLoaiDoiTuong.Text = DangNhap.ThongTinCongTy.LoaiDoiTuong;
                    cbbNhanKQ.Text = DangNhap.ThongTinCongTy.PhuongThucNhanKQ;

                    // The checkbox is ticked only when BraverixTinh equals 1; any other value,
                    // including an empty one, clears it.
                    if (ConvertProcess.IsNotNullOrEmpty(DangNhap.ThongTinCongTy.BraverixTinh) && DangNhap.ThongTinCongTy.BraverixTinh == 1) chktamtinh.Checked = true;
                    else chktamtinh.Checked = false;
                    if (!string.IsNullOrEmpty(DangNhap.ThongTinCongTy.MaLoaiHinhKD)) cbbLoaiHinhKinhDoanh.Value = int.Parse(DangNhap.ThongTinCongTy.MaLoaiHinhKD);
                    // An empty string form of MaVung skips the region search. Otherwise it is
                    // parsed as an integer and compared with each row's Id cell.
                    if (!string.IsNullOrEmpty(DangNhap.ThongTinCongTy.MaVung.ToString()))
                    {
                        // The loop does not stop at a match, so if two rows share an Id the last
                        // one stays selected.
                        foreach (UltraGridRow row in ucbbMaVung.Rows)
                        {
                            if ((int)row.Cells[ChuoiKyTu.Id].Value == int.Parse(DangNhap.ThongTinCongTy.MaVung.ToString()))
                            {
                                ucbbMaVung.SelectedRow = row;
                            }
                        }
                    }
                    // A stored wage of zero or less is treated as unset and falls back to
                    // CaseClass.MucLuongCS. For example, 0 shows MucLuongCS, while 5000000 shows
                    // 5000000.
                    if (DangNhap.ThongTinCongTy.MucLuongDonVi != null && DangNhap.ThongTinCongTy.MucLuongDonVi.Value > 0) ulmaskMucLuong.Value = DangNhap.ThongTinCongTy.MucLuongDonVi.Value;
                    else ulmaskMucLuong.Value = CaseClass.MucLuongCS;

                    if (DangNhap.ThongTinCongTy.CachTinhLuong != null)
                    {
                        // true maps to option 0 (unit wage) and false to option 1 (regional
                        // minimum), which is the reverse of the mapping Them_Sua_ThongTin uses
                        // when it reads CheckedItem.DataValue back.
                        if (DangNhap.ThongTinCongTy.CachTinhLuong.Value) ulopCachTinhLuong.CheckedIndex = 0;
                        else ulopCachTinhLuong.CheckedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Combobox Năm tài chính
        /// </summary>
        public void Load_cbbNamTaiChinh()
        {
            try
            {
                // Binds the items EnumHelper builds from the NamTaiChinh enum. DisplayProperty and
                // ValueProperty name the members of those items that show text and carry the
                // value.
                cbbNamTaiChinh.DataSource = EnumHelper.GetDescriptionForBind(NamTaiChinh.Desember).ToList(); ;
                cbbNamTaiChinh.DisplayMember = ChuoiKyTu.DisplayProperty;
                cbbNamTaiChinh.ValueMember = ChuoiKyTu.ValueProperty;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load thông tin lại hình khinh doanh
        /// </summary>
        public void Load_cbbLoaiHinhKD()
        {
            try
            {
                // Display and value member names come from the lambdas on danhmuc_khoidonvi rather
                // than string literals, so they follow any rename of Ten or Id.
                var pDefault = new PropertyDefault<danhmuc_khoidonvi>();
                // Items come from the database through the injected service; GetDonviByID later
                // selects one by the parsed MaLoaiHinhKD.
                cbbLoaiHinhKinhDoanh.DataSource = Idanhmuc_khoidonviService.Get_All();
                cbbLoaiHinhKinhDoanh.DisplayMember = pDefault.NameProperty(x => x.Ten);
                cbbLoaiHinhKinhDoanh.ValueMember = pDefault.NameProperty(x => x.Id);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Thêm mới, sửa thông tin
        /// </summary>
        ///  <returns></returns>
        public int Them_Sua_ThongTin()
        {
            // Return codes: 0 means no session company, a failed local update, or remote replies
            // that are neither OK nor FALSE; 1 means saved; 2 means timeout; 3 means another
            // exception; 4 means a remote FALSE; 5 means no reply from either remote call.
            int ketqua = 0;

            try
            {
                // Without a session company nothing is sent and the method returns 0.
                if (DangNhap.ThongTinCongTy != null)
                {
                    Organization org = new Organization();
                    org.mail_lien_lac = txtEmail.Text.Trim();
                    org.tel_receiver = txtDiDong.Text.Trim();
                    org.dien_thoai = txtDienThoai.Text.Trim();
                    org.ten_to_chuc = txtTenDV.Text.Trim();
                    org.ten_nguoi_ky = txtNguoiKyToKhai.Text.Trim();
                    org.dia_chi = txtDiaChi.Text.Trim();
                    org.ma_don_vi = txtMaDonVi.Text.Trim();
                    // The remote organisation is identified by the working copy's ID, while the
                    // other values come from the on-screen fields.
                    org.to_chuc_id = thongtincongty.ID;
                    org.job_title = txtChucDanh.Text.Trim();
                    org.bank_account = txtSoTaiKhoan.Text.Trim();
                    org.fax_no = txtFax.Text.Trim();
                    org.dia_chi_dk = txtAddressDK.Text.Trim();
                    org.loai_doi_tuong = cbbLoaiDoiTuong.Text.Trim();
                    org.pt_nhan_kq = cbbNhanKQ.Text.Trim();
                    if (chktamtinh.Checked)
                    {
                        org.tamtinh = 1;
                    }
                    else
                    {
                        org.tamtinh = 0;
                    }
                    org.PackageInfo = DangNhap.ThongTinCongTy.GoiSanPham.ToString();
                    org.IsWeb = DangNhap.OrgLogin.IsWeb;

                    User user = new User();
                    user.Email = txtEmail.Text.Trim();
                    user.UserName = DangNhap.TenTaiKhoan;
                    // Both objects are turned into the string payloads that Client.Process sends.
                    string orgcontent = Const.GetOrganizationContent(org);
                    string usercontent = Const.GetUserInfo(user);
                    object[] arrOrgResult = null;
                    object[] arrUserResult = null;
                    byte[] arrSubmit = new byte[0];
                    log2File.WriteLog("Bat dau goi cap nhat thong tin don vi");
                    // Both remote calls always run one after the other, even when the first fails.
                    // Each sends the stored user name and password, the operation name, the
                    // payload and an empty attachment, and receives its reply through the ref
                    // array.
                    FormMainXp.Client.Process("community", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "1.0", "update_organization", orgcontent, arrSubmit, ref arrOrgResult);
                    log2File.WriteLog("Bat dau goi cap nhat thong tin user");
                    FormMainXp.Client.Process("community", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "1.0", "update_user", usercontent, arrSubmit, ref arrUserResult);
                    // Success needs both replies present, with their first element containing
                    // "OK". An empty reply array makes [0] throw, which the catch turns into code
                    // 3.
                    if ((arrOrgResult != null && arrOrgResult[0].ToString().IndexOf("OK") != -1) && (arrUserResult != null && arrUserResult[0].ToString().IndexOf("OK") != -1))
                    {
                        log2File.WriteLog("Bat dau thay doi luong thong tin don vi");
                        // The active row is preferred over the selected row. When neither exists,
                        // MaVung keeps its previous value.
                        if (ucbbMaVung.ActiveRow != null) thongtincongty.MaVung = (int)ucbbMaVung.ActiveRow.Cells[ChuoiKyTu.Id].Value;
                        else if (ucbbMaVung.SelectedRow != null)
                        {
                            thongtincongty.MaVung = (int)ucbbMaVung.SelectedRow.Cells[ChuoiKyTu.Id].Value;
                        }
                        // Reads the DataValue of the checked item; with no item checked,
                        // CheckedItem is null and the exception path returns 3.
                        thongtincongty.CachTinhLuong = (bool)ulopCachTinhLuong.CheckedItem.DataValue;
                        // Only option 0 keeps the typed wage. For example, a mask value of 5000000
                        // becomes 5000000m; option 1 stores 0.
                        if (ulopCachTinhLuong.CheckedIndex == 0) thongtincongty.MucLuongDonVi = Convert.ToDecimal(ulmaskMucLuong.Value);
                        else thongtincongty.MucLuongDonVi = new Decimal();
                        thongtincongty.Email = txtEmail.Text.Trim();
                        thongtincongty.DiDong = txtDiDong.Text.Trim();
                        thongtincongty.DienThoai = txtDienThoai.Text.Trim();
                        thongtincongty.Fax = txtFax.Text.Trim();
                        thongtincongty.NguoiKyToKhai = txtNguoiKyToKhai.Text.Trim();
                        thongtincongty.TenCongTy = txtTenDV.Text.Trim();
                        thongtincongty.DiaChi = txtDiaChi.Text.Trim();
                        if (cbbNamTaiChinh.Value != null) thongtincongty.NamTaiChinh = cbbNamTaiChinh.Value.ToString();
                        thongtincongty.SoTaiKhoan = txtSoTaiKhoan.Text.Trim();
                        thongtincongty.ChiNhanhNganHang = txtChiNhanhNganHang.Text.Trim();
                        thongtincongty.ChucDanh = txtChucDanh.Text.Trim();
                        thongtincongty.ChuTaiKhoan = txtChuTaiKhoan.Text.Trim();
                        thongtincongty.NoiMoTaiKhoan = txtNoiMoTaiKhoan.Text.Trim();
                        thongtincongty.NguoiKeKhai = txtnguoikekhai.Text.Trim();
                        thongtincongty.ChiNhanhNganHang = txtChiNhanhNganHang.Text.Trim();
                        thongtincongty.SoTaiKhoan = txtSoTaiKhoan.Text.Trim();
                        thongtincongty.ChucDanh = txtChucDanh.Text.Trim();
                        thongtincongty.ChuTaiKhoan = txtChuTaiKhoan.Text.Trim();
                        thongtincongty.NoiMoTaiKhoan = txtNoiMoTaiKhoan.Text.Trim();
                        // The three required fields GetDonviByID reads back (and the service
                        // registration asks the company row for).
                        thongtincongty.DiaChiKD = txtAddressDK.Text.Trim();
                        thongtincongty.LoaiDoiTuong = cbbLoaiDoiTuong.Text.Trim();
                        thongtincongty.PhuongThucNhanKQ = cbbNhanKQ.Text.Trim();
                        // The local row is written only after both remote updates succeed, so a
                        // remote failure leaves the database untouched.
                        ketqua = ithongtincongtyService.UpdateDonVi(thongtincongty) ? 1 : 0;
                    }
                    else
                    {
                        // FALSE in either reply gives 4. When only one reply is null and neither
                        // contains FALSE, no branch returns, and the method falls through to 0.
                        if ((arrOrgResult != null && arrOrgResult[0].ToString().IndexOf("FALSE") != -1) || (arrUserResult != null && arrUserResult[0].ToString().IndexOf("FALSE") != -1))
                        {
                            return 4;
                        }
                        else if (arrOrgResult == null && arrUserResult == null)
                        {
                            return 5;
                        }

                    }
                    // The session copy is replaced only after a successful local update, so a
                    // failed save leaves GetDonviByID showing the old values.
                    if (ketqua == 1) DangNhap.ThongTinCongTy = thongtincongty;
                }
                return ketqua;
            }
            catch (Exception ex)
            {
                // A timeout is recognised by message text anywhere in ex.ToString(), including
                // inner exceptions. It is logged to file without a dialog, and the caller gets 2
                // so it can show its own message.
                if (ex.ToString().Contains("The operation has timed out"))
                {
                    log2File.LogExceptionToFile(ex);
                    return 2; //Thời gian kết nối đến Hệ thống BHXH Việt Nam vượt quá giới hạn cho phép.
                }
                FormatProcess.ShowException(ex);
                return 3;//Xay ra exception
            }
        }

        /// <summary>
        /// Nhấn nút lưu
        /// </summary>
        ///  <returns></returns>
        public int btnLuu_Click()
        {
            int ketqua = 0;
            try
            {
                // Nothing is sent unless every required field passes, so a failed validation
                // returns 0 without any remote call.
                if (Validate())
                {
                    ketqua = Them_Sua_ThongTin();
                    if (ketqua == 1)
                    {
                        // After a successful save, the editable fields are locked again; the
                        // identity fields stay locked whatever the argument.
                        EnabledText2(true);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            return ketqua;
        }

        public bool Validate()
        {
            // Each entry pairs a control with its current text and the check to run: Empty for
            // required fields, Email for the address. These match the labels marked (*) in the
            // designer, plus txtMaDonVi.
            var txtControls = new Dictionary<KeyValuePair<Control, string>, InputType>()
            {
                { new KeyValuePair<Control, string>(txtMaDonVi,txtMaDonVi.Text),InputType.Empty },
                { new KeyValuePair<Control, string>(txtDiaChi,txtDiaChi.Text),InputType.Empty },
                { new KeyValuePair<Control, string>(txtNguoiKyToKhai, txtNguoiKyToKhai.Text),InputType.Empty },
                { new KeyValuePair<Control, string>(txtEmail,txtEmail.Text),InputType.Email },
                { new KeyValuePair<Control, string>(txtTenDV,txtTenDV.Text),InputType.Empty },
                { new KeyValuePair<Control, string>(txtDienThoai,txtDienThoai.Text),InputType.Empty },
                { new KeyValuePair<Control, string>(txtDiDong,txtDiDong.Text),InputType.Empty },
                {new KeyValuePair<Control, string>(txtAddressDK,txtAddressDK.Text),InputType.Empty },
                {new KeyValuePair<Control, string>(cbbLoaiDoiTuong,cbbLoaiDoiTuong.Text),InputType.Empty },
                {new KeyValuePair<Control, string>(cbbNhanKQ,cbbNhanKQ.Text),InputType.Empty },

            };

            // A true result from Control marks the data invalid, which is why it is negated.
            ValidData = !_validateHighlight.Control(txtControls);
            if (ValidData)
            {
                // A region row is required only when option 1 (regional minimum) is checked and no
                // row is selected or active.
                if (ucbbMaVung.SelectedRow == null && ucbbMaVung.ActiveRow == null && ulopCachTinhLuong.CheckedIndex == 1)
                {
                    ValidData = !_validateHighlight.HighlightControlSet(ucbbMaVung, errorProvider, "Chọn vùng thấp nhất");
                }
                else
                {
                    // On the other branch, any existing error provider is disposed.
                    if (errorProvider != null) errorProvider.Dispose();
                }

            }
            return ValidData;
        }

        /// <summary>
        /// Sets every identity, contact and bank field to the same state. The three salary controls
        /// are left as they are, and each call hides the notice panel and resets the toggle button
        /// text.
        /// </summary>
        public void EnabledText(bool enabled)
        {
            txtTenDV.Enabled = enabled;
            txtMaSoThue.Enabled = enabled;
            txtMaDonVi.Enabled = enabled;
            txtDiaChi.Enabled = enabled;
            cbbPhuongXa.Enabled = enabled;
            txtDiDong.Enabled = enabled;
            txtEmail.Enabled = enabled;
            txtDienThoai.Enabled = enabled;
            txtChiNhanhNganHang.Enabled = enabled;
            txtFax.Enabled = enabled;
            txtNguoiKyToKhai.Enabled = enabled;
            txtChucDanh.Enabled = enabled;
            txtSoTaiKhoan.Enabled = enabled;
            txtChuTaiKhoan.Enabled = enabled;
            txtChiNhanhNganHang.Enabled = enabled;
            txtNoiMoTaiKhoan.Enabled = enabled;
            txtnguoikekhai.Enabled = enabled;
            txtAddressDK.Enabled = enabled;
            cbbLoaiDoiTuong.Enabled = enabled;
            cbbNhanKQ.Enabled = enabled;
            cbbNamTaiChinh.Enabled = enabled;
            cbbTinhThanhPho.Enabled = enabled;
            cbbMaQuanHuyen.Enabled = enabled;
            cbbLoaiHinhKinhDoanh.Enabled = enabled;
            btnHien.Enabled = enabled;
            ultraGroupBox2.Visible = false;
            btnHien.Text = "Hiển thị thông báo";
        }
        /// <summary>
        /// true locks the editable fields and false unlocks them. Tax code, unit code, ward,
        /// province, agency and business type are always disabled, whatever the argument.
        /// </summary>
        public void EnabledText2(bool enabled)
        {
            ucbbMaVung.Enabled = !enabled;
            ulopCachTinhLuong.Enabled = !enabled;
            ulmaskMucLuong.Enabled = !enabled;
            txtTenDV.Enabled = !enabled;
            txtMaSoThue.Enabled = false;
            txtMaDonVi.Enabled = false;
            txtDiaChi.Enabled = !enabled;
            cbbPhuongXa.Enabled = false;
            txtDiDong.Enabled = !enabled;
            txtEmail.Enabled = !enabled;
            txtDienThoai.Enabled = !enabled;
            txtChiNhanhNganHang.Enabled = !enabled;
            txtFax.Enabled = !enabled;
            txtNguoiKyToKhai.Enabled = !enabled;
            txtChucDanh.Enabled = !enabled;
            txtSoTaiKhoan.Enabled = !enabled;
            txtChuTaiKhoan.Enabled = !enabled;
            txtChiNhanhNganHang.Enabled = !enabled;
            txtNoiMoTaiKhoan.Enabled = !enabled;
            txtnguoikekhai.Enabled = !enabled;
            cbbNamTaiChinh.Enabled = !enabled;
            txtAddressDK.Enabled = !enabled;
            cbbNhanKQ.Enabled = !enabled;
            cbbLoaiDoiTuong.Enabled = !enabled;
            cbbTinhThanhPho.Enabled = false;
            cbbMaQuanHuyen.Enabled = false;
            cbbLoaiHinhKinhDoanh.Enabled = false;
            btnHien.Enabled = !enabled;
            ultraGroupBox2.Visible = false;
            btnHien.Text = "Hiển thị thông báo";
        }
        /// <summary>
        /// Like EnabledText2, except that the identity fields follow the argument while the others
        /// follow its opposite, so true locks contact fields and unlocks identity ones. Unlike the
        /// other two methods, it leaves the notice panel and button text alone.
        /// </summary>
        public void EnabledText3(bool enabled)
        {
            ucbbMaVung.Enabled = !enabled;
            ulopCachTinhLuong.Enabled = !enabled;
            ulmaskMucLuong.Enabled = !enabled;
            txtTenDV.Enabled = !enabled;
            txtMaSoThue.Enabled = enabled;
            txtMaDonVi.Enabled = enabled;
            txtDiaChi.Enabled = !enabled;
            cbbPhuongXa.Enabled = enabled;
            txtDiDong.Enabled = !enabled;
            txtEmail.Enabled = !enabled;
            txtDienThoai.Enabled = !enabled;
            txtChiNhanhNganHang.Enabled = !enabled;
            txtFax.Enabled = !enabled;
            txtNguoiKyToKhai.Enabled = !enabled;
            txtChucDanh.Enabled = !enabled;
            txtSoTaiKhoan.Enabled = !enabled;
            txtChuTaiKhoan.Enabled = !enabled;
            txtChiNhanhNganHang.Enabled = !enabled;
            txtNoiMoTaiKhoan.Enabled = !enabled;
            txtnguoikekhai.Enabled = !enabled;
            cbbNamTaiChinh.Enabled = !enabled;
            cbbTinhThanhPho.Enabled = enabled;
            txtAddressDK.Enabled = !enabled;
            cbbLoaiDoiTuong.Enabled = !enabled;
            cbbNhanKQ.Enabled = !enabled;
            cbbMaQuanHuyen.Enabled = enabled;
            cbbLoaiHinhKinhDoanh.Enabled = enabled;
            btnHien.Enabled = !enabled;
        }

        /// <summary>
        /// Check lại cách tính lương căn cứ vào lương tối thiểu, và lương theo vùng
        /// </summary>
        private void ulopCachTinhLuong_ValueChanged(object sender, EventArgs e)
        {
            // Option 1 shows the regional-minimum combo; any other index shows the unit-wage input
            // instead.
            if (ulopCachTinhLuong.CheckedIndex == 1)
            {
                lbMucLuong.Visible = false;
                ulmaskMucLuong.Visible = false;
                ucbbMaVung.Visible = true;
                lbMucLuongToiThieu.Visible = true;
            }
            else
            {
                lbMucLuong.Visible = true;
                ulmaskMucLuong.Visible = true;
                lbMucLuongToiThieu.Visible = false;
                ucbbMaVung.Visible = false;
                // Clearing the region selection means that, in option 0, Them_Sua_ThongTin takes
                // MaVung from the active row, or keeps the old value, instead of a stale
                // selection.
                ucbbMaVung.SelectedRow = null;
            }
        }

        private void btnHien_Click(object sender, EventArgs e)
        {
            // The button toggles the notice panel; its text always names the action the next click
            // will perform.
            if (!ultraGroupBox2.Visible)
            {

                btnHien.Text = "Ẩn thông báo trên";
                ultraGroupBox2.Visible = true;
                richTextBox1.Find("");
                // Applies a bold Arial font to the rich text box's current selection. The font is
                // disposed when the block ends.
                using (var boldFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold))
                {
                    richTextBox1.SelectionFont = boldFont;
                }
            }
            else
            {
                btnHien.Text = "Hiển thị thông báo";
                ultraGroupBox2.Visible = false;
            }
        }


        private void linklb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link as visited and opens a fixed address with the system's default
            // handler.
            linklb.LinkVisited = true;
            System.Diagnostics.Process.Start("https://contact.example/mail/messages/compose");
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
