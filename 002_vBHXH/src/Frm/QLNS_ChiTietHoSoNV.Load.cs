/*
 * Loads the employee detail form's lookup lists and record fields, and handles its keyboard
 * shortcuts and a few combo events. LoadComboBox binds the lookup combos to lists from CaseClass
 * and the position and category services. LoadForm then reads the employee given by IDNhanVien,
 * copies its fields into those combos, text boxes and date pickers, and ends by calling
 * LoadUltraGrid to fill the detail grids. Values set in LoadForm can only match rows that
 * LoadComboBox has already bound. Address combos are filled level by level: province, then
 * district, then ward, with StatusValueChanged set before each loadlistbyNameCbb call.
 * ProcessCmdKey maps F2, F4, F5, F11, F12 and Ctrl+Tab to actions on whichever tab is active.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using nhibernateCor;
using sdenum;
using nhibernateDa;
using qualaza;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_ChiTietHoSoNV : vBHXH.Base.FrmControl
    {
        #region Control

        #region Other Combobox
        /// <summary>
        /// Handles editor buttons on the department combo, and reacts only to the button whose Key
        /// equals the string returned by Methods.DecryptString. That button opens the
        /// add-department dialog. Whatever the dialog result, the department list for the logged-in
        /// company is then reloaded and rebound, so a department added in the dialog shows up. On
        /// Cancel, MaPhongBan keeps its earlier value. If the reloaded list is null or empty, the
        /// combo is neither rebound nor reselected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbPhongBan_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key == Methods.DecryptString("590424070C"))
                {

                    // The dialog is seeded with the current department value, or with a fixed
                    // fallback string when nothing is selected.
                    FrmThemMoiPhongBan frm = new FrmThemMoiPhongBan(cbPhongBan.Value != null ? cbPhongBan.Value.ToString() : Methods.DecryptString("00500099"));
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        MaPhongBan = frm.MaPhongBan;
                    }

                    var lst = CaseClass.vlstPhongBan(DangNhap.ThongTinCongTy.ID);
                    if (lst != null && lst.Count > 0)
                    {
                        CreateUltraCombo(cbPhongBan, lst, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500200C"));
                        // Reselects the department the dialog returned if it is in the fresh list;
                        // otherwise the first row is selected, so a department missing from the
                        // list never leaves a stale value.
                        if (lst.Any(p => p.MaPhongBan == MaPhongBan))
                        {
                            cbPhongBan.Value = MaPhongBan;
                        }
                        else
                        {
                            cbPhongBan.SelectedRow = cbPhongBan.Rows[0];
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// When the healthcare-facility province changes, the hospital combo ucNoiKhamChuaBenh is
        /// refilled for the new province value. Clearing the province to null leaves the hospital
        /// list as it was. The cast means this handler expects to be attached only to an
        /// UltraCombo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucNoiKhamChuaBenhTinhThanh_ValueChanged(object sender, EventArgs e)
        {
            UltraCombo cb = (UltraCombo)sender;
            if (cb.Value != null)
                CaseClass.GetTendm_BenhVienAlls(ucNoiKhamChuaBenh, cb.Value.ToString());
        }
        #endregion
        /// <summary>
        /// Keyboard shortcuts for the form: F2 inserts a row, F11 deletes one and F4 edits one,
        /// each on the active tab, while F5 saves and F12 exits. Within each key, the tabs are
        /// tested in a fixed order and the first active one wins. Only F12 returns true, which
        /// marks the key as handled. Every other key, handled or not, is passed on to
        /// base.ProcessCmdKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // F5 clicks Save but falls through to the base call, so normal key processing
                    // still sees F5 afterwards.
                    case Keys.F5:
                        btnLuu.PerformClick();
                        break;
                    case Keys.F12:
                        //Thoát
                        btnThoat.PerformClick();
                        return true;
                    // The salary and family tabs insert through InsertChiTiet with their own Add
                    // button. The other six tabs are user controls that insert through their own
                    // KeyInsert. A tab not listed here ignores F2.
                    case Keys.F2:
                        if (ultraTabPage_luong.Tab.Active)
                        {
                            InsertChiTiet(btnThemLuong);
                        }
                        else if (ultraTabPage_giadinh.Tab.Active)
                        {
                            InsertChiTiet(btnThemGiaDinh);
                        }
                        else if (ultraTabPage_trinhdo.Tab.Active)
                        {
                            trinhdoTab.KeyInsert();
                        }
                        else if (ultraTabPage_ktkl.Tab.Active)
                        {
                            ktklTab.KeyInsert();
                        }
                        else if (ultraTabPage_danhgia.Tab.Active)
                        {
                            danhgiaTab.KeyInsert();
                        }
                        else if (ultraTabPage_kinhnghiem.Tab.Active)
                        {
                            kinhnghiemTab.KeyInsert();
                        }
                        else if (ultraTabPage_thietbi.Tab.Active)
                        {
                            thietbiTab.KeyInsert();
                        }
                        else if (ultraTabPage_daotao.Tab.Active)
                        {
                            daotaoTab.KeyInsert();
                        }
                        break;
                    // Delete follows the same tab order as insert: salary and family go through
                    // Xoa with their Delete button, and the sub-tab controls use XoaDong.
                    case Keys.F11:
                        if (ultraTabPage_luong.Tab.Active)
                        {
                            Xoa(btnXoaLuong);
                        }
                        else if (ultraTabPage_giadinh.Tab.Active)
                        {
                            Xoa(btnXoaGiaDinh);
                        }
                        else if (ultraTabPage_trinhdo.Tab.Active)
                        {
                            trinhdoTab.XoaDong();
                        }
                        else if (ultraTabPage_ktkl.Tab.Active)
                        {
                            ktklTab.XoaDong();
                        }
                        else if (ultraTabPage_danhgia.Tab.Active)
                        {
                            danhgiaTab.XoaDong();
                        }
                        else if (ultraTabPage_kinhnghiem.Tab.Active)
                        {
                            kinhnghiemTab.XoaDong();
                        }
                        else if (ultraTabPage_thietbi.Tab.Active)
                        {
                            thietbiTab.XoaDong();
                        }
                        else if (ultraTabPage_daotao.Tab.Active)
                        {
                            daotaoTab.XoaDong();
                        }
                        break;
                    // Edit through F4 exists only for the salary and family tabs. On any other
                    // tab, F4 does nothing here before reaching the base call.
                    case Keys.F4:
                        if (ultraTabPage_luong.Tab.Active)
                        {
                            Sua(EnumLoaiChiTiet.Luong);
                        }
                        else if (ultraTabPage_giadinh.Tab.Active)
                        {
                            Sua(EnumLoaiChiTiet.GiaDinh);
                        }
                        break;
                    // Ctrl+Tab moves to the next tab and wraps to the first after the last. For
                    // example, with 4 tabs and index 3 selected, 3 + 1 = 4 is not below 4, so
                    // Tabs[0] is chosen. The move is skipped when there is no active or selected
                    // tab.
                    case Keys.Control | Keys.Tab:
                        if (ultraTabControl1.ActiveTab != null && ultraTabControl1.SelectedTab != null)
                        {
                            int indexTab = ultraTabControl1.SelectedTab.Index;
                            if (indexTab + 1 < ultraTabControl1.Tabs.Count)
                            {
                                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[indexTab + 1];
                                ultraTabControl1.Tabs[indexTab + 1].Selected = true;
                                // After switching, focus is given to the first child control of
                                // the tab control so keyboard input continues on the new page.
                                ultraTabControl1.Tabs[indexTab + 1].TabControl.Controls[0].Focus();
                                ultraTabControl1.ActiveTab = ultraTabControl1.Tabs[indexTab + 1];
                            }
                            else
                            {
                                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];
                                ultraTabControl1.Tabs[0].Selected = true;
                                ultraTabControl1.Tabs[0].TabControl.Controls[0].Focus();
                                ultraTabControl1.ActiveTab = ultraTabControl1.Tabs[0];
                            }
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region Form
        /// <summary>
        /// On form load, each detail sub-tab control runs its own LoadForm in this order. They
        /// share one try block, so an exception in one sub-tab skips the loading of those after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QLNS_ChiTietHoSoNV_Load(object sender, EventArgs e)
        {
            try
            {
                trinhdoTab.LoadForm();
                thietbiTab.LoadForm();
                danhgiaTab.LoadForm();
                kinhnghiemTab.LoadForm();
                ktklTab.LoadForm();
                daotaoTab.LoadForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Selecting the first tab (index 0) puts the cursor on the department combo. Other tabs
        /// leave focus where the tab control places it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Index == 0)
            {
                cbPhongBan.Focus();
            }
        }
        #endregion

        #region Group Box
        /// <summary>
        /// Binds the lookup combos and selects maPhongBan in the department combo right after that
        /// combo is filled. Most lists are bound only when they are non-null and non-empty, leaving
        /// the combo unbound otherwise. cbbCCNS and cbbLoaiGiayTo are bound without that check.
        /// Enum-backed combos are filled through CaseClass.GetEnum. Everything runs in one try
        /// block, so a failure in one lookup stops all later combos from being bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LoadComboBox(string maPhongBan)
        {
            try
            {

                CaseClass.GetPhongBanAlls(cbPhongBan, DangNhap.ThongTinCongTy.ID);
                cbPhongBan.Value = maPhongBan;

                CaseClass.GetEnum<GioiTinh>(ucGioiTinh);
                CaseClass.GetTongiaoAlls(ucTonGiao);
                CreateUltraCombo(cbbCCNS, CaseClass.lstCCNS, Methods.DecryptString("250035100B"), Methods.DecryptString("2500263C16"));
                var qg = CaseClass.Dmquocgias;
                if (qg != null && qg.Count > 0)
                {
                    CreateUltraCombo(ucQuocTich, qg, Methods.DecryptString("2500346C20"), Methods.DecryptString("2500354C1D"));
                }
                var TtHns = CaseClass.LstDanhmucTinhtrangHns;
                if (TtHns != null && TtHns.Count > 0)
                {
                    CreateUltraCombo(ucHonNhan, TtHns, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500263C16"));
                }
                var listDt = CaseClass.LstDantocs;
                if (listDt != null && listDt.Count > 0)
                {
                    CreateUltraCombo(ucDanToc, listDt, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500200C"));
                }
                CreateUltraCombo(cbbLoaiGiayTo, CaseClass.lstLoaiGiayTo, Methods.DecryptString("250035100B"), Methods.DecryptString("2500263C16"));
                // The same province list backs six combos with the same value and display keys.
                // These are the place-of-issue, registered-residence, current-address,
                // birth-registration, healthcare-facility and household-head provinces.
                var lstTinh = CaseClass.LstTinhs;
                if (lstTinh != null && lstTinh.Count > 0)
                {
                    CreateUltraCombo(ucbbTinhThanh, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                    CreateUltraCombo(ucHoKhauTinhThanh, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                    CreateUltraCombo(ucDiaChiTinhThanh, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                    CreateUltraCombo(ucTinhKS, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                    CreateUltraCombo(ucNoiKhamChuaBenhTinhThanh, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                    CreateUltraCombo(cbbDiaChiTinh_Chuho, lstTinh, Methods.DecryptString("2500358C19"), Methods.DecryptString("2500332D0F"));
                }
                var lstTrinhdo = CaseClass.LstTrinhdos;
                if (lstTrinhdo != null && lstTrinhdo.Count > 0) CreateUltraCombo(ucTrinhDo, lstTrinhdo, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500263C16"));
                var lstcd = CaseClass.LstNsChucdanh;
                if (lstcd != null && lstcd.Count > 0)
                {
                    CreateUltraCombo(ucbbChucDanh, lstcd, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500263C16"));
                }
                // The position list is kept in the listchucvu field rather than a local, so it
                // remains available to other members of the class after loading.
                listchucvu = _ns_chucvuService.GetAll();
                if (listchucvu != null && listchucvu.Count > 0)
                {
                    CreateUltraCombo(ucChucVu, listchucvu, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500263C16"));
                }
                var listDoiTuong = _ns_doituongService.GetAll();
                if (listDoiTuong != null && listDoiTuong.Count > 0)
                {
                    CreateUltraCombo(ucDoiTuong, listDoiTuong, Methods.DecryptString("250012260D40"), Methods.DecryptString("2500200C"));
                }

                // TinhTrangSoThe feeds two combos, one for the BHXH book status and one for the
                // BHYT card status.
                CaseClass.GetEnum<HinhThucThoiViec>(ucHinhThucThoiViec);
                CaseClass.GetEnum<TinhTrangCongViec>(ucTinhTrangCongViec);
                CaseClass.GetEnum<TinhTrangSoThe>(ucTinhTrangSoBHXH);
                CaseClass.GetEnum<TinhTrangSoThe>(ucTinhTrangTheBHYT);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Fills the form from the stored employee record. IDNhanVien 0 means a new record: only
        /// _nsHosonhansu.ID is reset to 0, and every input keeps whatever it already holds. For any
        /// other ID, the first record returned by Get_ByID is shown. If no record is found, the
        /// fields are left untouched. LoadUltraGrid runs in all three cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadForm()
        {
            try
            {
                if (IDNhanVien == 0)
                {
                    _nsHosonhansu.ID = IDNhanVien;
                }
                else
                {
                    // FirstOrDefault yields null when the service returns no row for this ID,
                    // which the next check relies on.
                    ns_hosonhansu _nhanvien = _Ins_hosonhansuSrv.Get_ByID(IDNhanVien).FirstOrDefault();
                    if (_nhanvien != null)
                    {
                        #region LoadCombobox
                        // Birth-registration address cascade. The province value is set first.
                        // Only when it is non-empty are StatusValueChanged set and
                        // loadlistbyNameCbb called to fill the district list, after which the
                        // district value is assigned. The ward is assigned only when the district
                        // is also non-empty. An empty province skips both lower levels.
                        ucTinhKS.Value = _nhanvien.KhaiSinhTinhThanh;
                        if (!_nhanvien.KhaiSinhTinhThanh.StrIsNullOrEmpty())
                        {
                            StatusValueChanged = true;
                            loadlistbyNameCbb(ucTinhKS, _nhanvien.KhaiSinhTinhThanh);
                            ucHuyenKS.Value = _nhanvien.KhaiSinhQuanHuyen;
                            if (!_nhanvien.KhaiSinhQuanHuyen.StrIsNullOrEmpty())
                            {
                                StatusValueChanged = true;
                                loadlistbyNameCbb(ucHuyenKS, _nhanvien.KhaiSinhQuanHuyen);
                                ucXaKS.Value = _nhanvien.KhaiSinhPhuongXa;
                            }
                        }
                        // The current address uses the same province, district and ward cascade as
                        // the birth-registration address.
                        ucDiaChiTinhThanh.Value = _nhanvien.DiaChiTinhThanh;
                        if (!_nhanvien.DiaChiTinhThanh.StrIsNullOrEmpty())
                        {
                            StatusValueChanged = true;
                            loadlistbyNameCbb(ucDiaChiTinhThanh, _nhanvien.DiaChiTinhThanh);
                            ucDiaChiQuanHuyen.Value = _nhanvien.DiaChiQuanHuyen;
                            if (!_nhanvien.DiaChiQuanHuyen.StrIsNullOrEmpty())
                            {
                                StatusValueChanged = true;
                                loadlistbyNameCbb(ucDiaChiQuanHuyen, _nhanvien.DiaChiQuanHuyen);
                                ucDiaChiPhuongXa.Value = _nhanvien.DiaChiPhuongXa;
                            }
                        }
                        // The registered-residence address follows the same three-level cascade.
                        ucHoKhauTinhThanh.Value = _nhanvien.HoKhauTinhThanh;
                        if (!_nhanvien.HoKhauTinhThanh.StrIsNullOrEmpty())
                        {
                            StatusValueChanged = true;
                            loadlistbyNameCbb(ucHoKhauTinhThanh, _nhanvien.HoKhauTinhThanh);
                            ucHoKhauQuanHuyen.Value = _nhanvien.HoKhauQuanHuyen;
                            if (!_nhanvien.HoKhauQuanHuyen.StrIsNullOrEmpty())
                            {
                                StatusValueChanged = true;
                                loadlistbyNameCbb(ucHoKhauQuanHuyen, _nhanvien.HoKhauQuanHuyen);
                                ucHoKhauPhuongXa.Value = _nhanvien.HoKhauPhuongXa;
                            }
                        }
                        // The NoiCap value goes into ucbbTinhThanh, which is bound to the province
                        // list.
                        ucbbTinhThanh.Value = _nhanvien.NoiCap;
                        ucbbChucDanh.Value = _nhanvien.ChucDanh;
                        // The position is assigned only when ChucVuNew has a non-empty string
                        // form. Otherwise the combo keeps its previous selection.
                        if (_nhanvien.ChucVuNew != null && !string.IsNullOrEmpty(_nhanvien.ChucVuNew.ToString()))
                        {
                            ucChucVu.Value = _nhanvien.ChucVuNew.ToString();
                        }
                        // The healthcare facility is two levels deep: the province is loaded
                        // through loadlistbyNameCbb first, then the facility value is set against
                        // the refreshed list.
                        ucNoiKhamChuaBenhTinhThanh.Value = _nhanvien.TinhThanhNoiKCB;
                        if (!_nhanvien.TinhThanhNoiKCB.StrIsNullOrEmpty())
                        {
                            StatusValueChanged = true;
                            loadlistbyNameCbb(ucNoiKhamChuaBenhTinhThanh, _nhanvien.TinhThanhNoiKCB);
                            ucNoiKhamChuaBenh.Value = _nhanvien.NoiKhamChuaBenh;
                        }

                        // The household-head address goes four levels deep: province, district,
                        // ward, village. Each lower level is filled only when the level above it
                        // is non-empty.
                        cbbDiaChiTinh_Chuho.Value = _nhanvien.MaTinh_ChuHo;
                        if (!_nhanvien.MaTinh_ChuHo.StrIsNullOrEmpty())
                        {
                            StatusValueChanged = true;
                            loadlistbyNameCbb(cbbDiaChiTinh_Chuho, _nhanvien.MaTinh_ChuHo);
                            cbbDiaChiHuyen_ChuHo.Value = _nhanvien.MaHuyen_ChuHo;

                            if (!_nhanvien.MaHuyen_ChuHo.StrIsNullOrEmpty())
                            {
                                StatusValueChanged = true;
                                loadlistbyNameCbb(cbbDiaChiHuyen_ChuHo, _nhanvien.MaHuyen_ChuHo);
                                cbbDiaChiXa_ChuHo.Value = _nhanvien.MaXa_ChuHo;
                                if (!_nhanvien.MaXa_ChuHo.StrIsNullOrEmpty())
                                {
                                    StatusValueChanged = true;
                                    loadlistbyNameCbb(cbbDiaChiXa_ChuHo, _nhanvien.MaXa_ChuHo);
                                    cbbDiaChiThon_ChuHo.Value = _nhanvien.MaThon_ChuHo;
                                }
                            }
                        }

                        cbbCCNS.Value = _nhanvien.CCNS;
                        cbbLoaiGiayTo.Value = _nhanvien.LoaiGiayTo;
                        cbPhongBan.Value = _nhanvien.MaPhongBan;
                        ucGioiTinh.Value = _nhanvien.GioiTinh;
                        ucQuocTich.Value = _nhanvien.QuocTich;
                        ucTonGiao.Value = _nhanvien.TonGiao;
                        ucDanToc.Value = _nhanvien.DanToc;
                        ucHonNhan.Value = _nhanvien.HonNhan;
                        ucTrinhDo.Value = _nhanvien.TrinhDo;
                        ucbbChucDanh.Value = _nhanvien.ChucDanh;
                        txtTuThang.Text = _nhanvien.tuThang;
                        txtDenThang.Text = _nhanvien.denThang;

                        // The category is placed through Text rather than Value, and only when
                        // DoiTuong has a non-empty string form.
                        if (_nhanvien.DoiTuong != null && !string.IsNullOrEmpty(_nhanvien.DoiTuong.ToString()))
                        {
                            ucDoiTuong.Text = _nhanvien.DoiTuong.ToString();
                        }
                        ucTinhTrangSoBHXH.Value = _nhanvien.TinhTrangSoBHXH;
                        ucTinhTrangTheBHYT.Value = _nhanvien.TinhTrangTheBHYT;
                        cbbDiaChiTinh_Chuho.Value = _nhanvien.MaTinh_ChuHo;
                        // HinhThucThoiViec is stored as a string and parsed to an int for the
                        // enum-bound combo. An empty value leaves the combo unchanged.
                        if (!string.IsNullOrEmpty(_nhanvien.HinhThucThoiViec)) ucHinhThucThoiViec.Value = int.Parse(_nhanvien.HinhThucThoiViec);
                        ucTinhTrangCongViec.Value = _nhanvien.DaNghiViec;
                        // DaNghiViec 1 enables the leaving-date picker and the leaving-form combo
                        // and fills both from the record. Any other value, or null, disables them.
                        // The cast requires Value to hold a boxed int whenever it is not null.
                        if (ucTinhTrangCongViec.Value != null
                            && (int)ucTinhTrangCongViec.Value == 1)
                        {
                            dtpNgayThoiViec.Enabled = true;
                            ucHinhThucThoiViec.Enabled = true;
                            ucHinhThucThoiViec.Value = _nhanvien.HinhThucThoiViec;
                            dtpNgayThoiViec.Value = _nhanvien.NgayThoiViec;
                        }
                        else
                        {
                            dtpNgayThoiViec.Enabled = false;
                            ucHinhThucThoiViec.Enabled = false;
                        }
                        dtpBatDauCV.Value = _nhanvien.NgayBatDauChucVu;
                        dtpKetThucCV.Value = _nhanvien.NgayKetThucChucVu;
                        #endregion

                        #region Coltrol
                        txtHovaTen.Text = _nhanvien.HovaTen;
                        txtTenKhac.Text = _nhanvien.TenKhac;
                        txtNoiSinh.Text = _nhanvien.NoiSinh;
                        txtCMT.Text = _nhanvien.CMT;
                        txtDienThoai.Text = _nhanvien.DienThoai;
                        txtHoKhauSoNha.Text = _nhanvien.HoKhau;
                        txtDiaChi.Text = _nhanvien.DiaChi;
                        txtTrinhDoVanHoa.Text = _nhanvien.TrinhDoVanHoa;
                        txtEmail.Text = _nhanvien.Email;
                        txtDienThoai.Text = _nhanvien.DienThoai;
                        txtChuyenMon.Text = _nhanvien.ChuyenMon;
                        txtSoSoBHXH.Text = _nhanvien.SoSoBHXH;
                        txtMaSoBHXH.Text = _nhanvien.MaSoBHXH;
                        txtNoiCapSoBHXH.Text = _nhanvien.NoiCapSoBHXH;
                        txtSoTheBHYT.Text = _nhanvien.SoTheBHYT;
                        txtNguoiGiamHo.Text = _nhanvien.NguoiGiamHo;

                        txtHoTenChuHo.Text = _nhanvien.HoTen_ChuHo;
                        txtSoGiayTo.Text = _nhanvien.SoGiayTo;
                        txtDienThoaiLH.Text = _nhanvien.SoDienThoaiLH;
                        txtMaSoHoGiaDinh.Text = _nhanvien.MaSoHoGiaDinh;

                        txtSoDienThoai_ChuHo.Text = _nhanvien.SoDienThoai_ChuHo;
                        // Dates are stored as strings and converted with ConvertCultureVN. An
                        // empty string skips the assignment, so that picker keeps its current
                        // value.
                        if (!string.IsNullOrEmpty(_nhanvien.NgaySinh)) dtpNgaySinh.Value = _nhanvien.NgaySinh.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayCap)) dtpNgayCap.Value = _nhanvien.NgayCap.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayCapSoBHXH)) dtpNgayCapSoBHXH.Value = _nhanvien.NgayCapSoBHXH.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayCapTheBHYT)) dtpNgayCapTheBHYT.Value = _nhanvien.NgayCapTheBHYT.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayThoiViec)) dtpNgayThoiViec.Value = _nhanvien.NgayThoiViec.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayVaoCty)) dtpNgayVaoCty.Value = _nhanvien.NgayVaoCty.ConvertCultureVN();
                        if (!string.IsNullOrEmpty(_nhanvien.NgayHetHanBHYT)) dtpNgayHetHanBHYT.Value = _nhanvien.NgayHetHanBHYT.ConvertCultureVN();
                        // The two radio buttons are driven by one field. Only the exact string "0"
                        // selects "not paying BHXH", and any other value, including null, selects
                        // "paying". For example, a null CoDongBHXH gives null != "0", which is
                        // true, so rbCoDongBHXH ends up checked.
                        rbCoDongBHXH.Checked = _nhanvien.CoDongBHXH != "0";
                        rbKhongDongBHXH.Checked = _nhanvien.CoDongBHXH == "0";
                        // These check boxes are ticked only for the value 1. Zero or any other
                        // number leaves them unticked.
                        ckTinhTNN.Checked = _nhanvien.TinhTNN == 1;
                        ckTinhTNVK.Checked = _nhanvien.TinhTNVK == 1;
                        // The photo is loaded only when the stored path exists on disk.
                        // The image is copied into memory so the file is not kept locked.
                        if (File.Exists(_nhanvien.AnhCaNhan))
                        {
                            // The previous image is held so it can be disposed once the new copy
                            // is in place, releasing its resources.
                            Image anhCu = pbAnhDaiDien.Image;
                            using (Image anhTam = Image.FromFile(_nhanvien.AnhCaNhan)) pbAnhDaiDien.Image = new Bitmap(anhTam);
                            if (anhCu != null) anhCu.Dispose();
                        }
                        #endregion

                        #region Load
                        // The working record's ID and Ma are set only when a stored employee was
                        // found. AnhDaiDien becomes an empty string instead of null when no photo
                        // path is stored.
                        _nsHosonhansu.ID = IDNhanVien;
                        _nsHosonhansu.Ma = MaNhanVien_QLLD;
                        AnhDaiDien = string.IsNullOrEmpty(_nhanvien.AnhCaNhan) ? "" : _nhanvien.AnhCaNhan;
                        #endregion
                    }
                }
                // Grids are loaded for new and existing employees alike, and also when the ID
                // matched no record.
                LoadUltraGrid(IDNhanVien);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Loads the nine detail grids in a fixed order. The IDNhanVien parameter hides the member
        /// of the same name inside this method, so the caller's argument decides the mode. The flag
        /// passed to LuongLoadDetail is simply IDNhanVien != 0. All calls share one try block, so
        /// an exception in one grid stops the grids after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadUltraGrid(int IDNhanVien)
        {
            try
            {
                // For example, IDNhanVien 0 calls LuongLoadDetail(Luong, false), while IDNhanVien
                // 15 calls LuongLoadDetail(Luong, true). The other eight lines follow the same
                // pattern for their detail type.
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.Luong, false); else LuongLoadDetail(EnumLoaiChiTiet.Luong, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.HopDong, false); else LuongLoadDetail(EnumLoaiChiTiet.HopDong, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, false); else LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.TrinhDo, false); else LuongLoadDetail(EnumLoaiChiTiet.TrinhDo, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.KhenElbevoKiLuat, false); else LuongLoadDetail(EnumLoaiChiTiet.KhenElbevoKiLuat, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.DanhGiaNhanXet, false); else LuongLoadDetail(EnumLoaiChiTiet.DanhGiaNhanXet, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.KinhNghiem, false); else LuongLoadDetail(EnumLoaiChiTiet.KinhNghiem, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.ThietBiCongCu, false); else LuongLoadDetail(EnumLoaiChiTiet.ThietBiCongCu, true);
                if (IDNhanVien == 0) LuongLoadDetail(EnumLoaiChiTiet.DaoTao, false); else LuongLoadDetail(EnumLoaiChiTiet.DaoTao, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
