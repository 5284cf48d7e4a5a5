/*
 * Validates and saves an employee's personnel record, and handles the form's buttons that save,
 * set or clear the portrait, show work history and close. ValidateData checks the main tab's
 * controls and highlights every problem it finds. Save runs every sub-tab's check and then
 * ValidateData, marking each failing tab with an error icon from an embedded resource, and stops
 * if any check fails. Otherwise it copies the controls onto _nsHosonhansu and stores it. The
 * returned id and code are then stamped onto the salary, labour contract and family rows before
 * those are saved, and each sub-tab finally saves its own rows under the new id.
 */
namespace vBHXH.Frm
{
    using Base;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using qualaza;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Utils;

    /// <summary>
    /// Hồ sơ nhân viên
    /// </summary>
    public partial class QLNS_ChiTietHoSoNV : FrmControl
    {
        /// <summary>
        /// Kiểm tra dữ liệu nhập, trả về true nếu hợp lệ
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ValidateData()
        {
            // Clears highlights left by an earlier run so only this run's errors show; every check
            // below adds to hasError instead of returning early, so all invalid controls get
            // marked in one pass.
            _validateHighlight.ClearHighlightErorr();
            /*combonbox*/
            var lstCombo = new Dictionary<UltraCombo, InputType>
                {
                    {ucDanToc, InputType.ChonGiaTri},
                    {cbPhongBan, InputType.ChonGiaTri},
                    {ucGioiTinh, InputType.ChonGiaTri},
                    {ucQuocTich, InputType.ChonGiaTri},
                    {ucHoKhauQuanHuyen, InputType.ChonGiaTri},
                    {ucHoKhauTinhThanh, InputType.ChonGiaTri},
                    {ucDiaChiTinhThanh, InputType.ChonGiaTri},
                    {ucDiaChiQuanHuyen, InputType.ChonGiaTri},
                    {ucTinhKS, InputType.ChonGiaTri},
                    {ucHuyenKS, InputType.ChonGiaTri},
                };
            // With the combo map above, these maps pair each control with the InputType rule
            // checked for it; txtEmail alone gets the LaEmail rule.
            var dictionaryTextBox = new Dictionary<Control, InputType>()
                                    {
                                       {txtHovaTen,InputType.ChonGiaTri},
                                        {dtpNgaySinh, InputType.ChonGiaTri},
                                        {txtEmail, InputType.LaEmail},
                                    };

            // Controls checked together by _validateHigh.HasErrorControl in one call, separate
            // from the rule maps above.
            var lstCtrls = new List<Control>
                               {
                                     txtHovaTen,txtTenKhac,txtNguoiGiamHo,txtHoTenChuHo,
                                     cbbDiaChiHuyen_ChuHo,ucNoiKhamChuaBenhTinhThanh,ucNoiKhamChuaBenh,cbbDiaChiXa_ChuHo,cbbDiaChiTinh_Chuho,ucDiaChiPhuongXa,
                                     ucDiaChiTinhThanh,ucDiaChiQuanHuyen,ucDiaChiPhuongXa,ucHoKhauQuanHuyen,ucHoKhauTinhThanh,ucTinhKS,ucHuyenKS,ucXaKS,ucChucVu,ucbbChucDanh,
                                     txtDienThoai,txtDienThoaiLH,txtSoDienThoai_ChuHo,txtMaSoBHXH
                               };
            // Only ever set to true below, never reset, so a single failing check is enough to
            // block the save.
            var hasError = false;
            if (_validateHigh.HasErrorControl(lstCtrls))
                hasError = true;

            if (ValidateHighlight.TextBox(dictionaryTextBox))
                hasError = true;

            if (_validateHighlight.UltracomboBox(lstCombo))
                hasError = true;

            // A duplicate check is made against other employees of the logged-in company, passing
            // _nsHosonhansu.Ma so the record does not match itself; the ID card number is checked
            // only when the BHXH code is empty, so at most one of the two is checked per run.
            if (!string.IsNullOrEmpty(txtMaSoBHXH.Text))
            {
                if (_Ins_hosonhansuSrv.CheckMaSoBHXH(txtMaSoBHXH.Text, _nsHosonhansu.Ma, DangNhap.ThongTinCongTy.ID))
                {
                    _validateHighlight.HighlightSet(txtMaSoBHXH, @"Mã số BHXH vừa nhập đã trùng với nhân viên khác!");
                    hasError = true;
                }
            }
            else
            {
                // An empty ID card field skips the duplicate lookup.
                if (txtCMT.Text.Length != 0)
                    if (_Ins_hosonhansuSrv.CheckCMND(txtCMT.Text, _nsHosonhansu.Ma, DangNhap.ThongTinCongTy.ID))
                    {
                        _validateHighlight.HighlightSet(txtCMT, @"Số CĂN CƯỚC/ CMND vừa nhập đã trùng với nhân viên khác!");
                        hasError = true;
                    }
            }

            double CtToDate;
            // Positive day difference means a future date: tomorrow gives about +1.0 and is
            // flagged, while today at midnight gives a small negative value and passes.
            CtToDate = (dtpNgayVaoCty.DateTime - DateTime.Now).TotalDays;
            if (CtToDate > 0)
            {
                _validateHighlight.HighlightSet(dtpNgayVaoCty, @"Ngày vào công ty vừa nhập vượt quá hiện tại!");
                hasError = true;
            }
            double TtToDate;
            // Checked whatever the work status combo says, even while this editor is disabled.
            TtToDate = (dtpNgayThoiViec.DateTime - DateTime.Now).TotalDays;
            if (TtToDate > 0)
            {
                _validateHighlight.HighlightSet(dtpNgayThoiViec, @"Ngày thôi việc vừa nhập vượt quá hiện tại!");
                hasError = true;
            }
            // The month/year fields are optional; a non-empty value is rejected when
            // CheckNhapThangNam2 returns an empty string. tNum is reused for the second field.
            var tNum = txtTuThang.Text.Trim();
            if (!string.IsNullOrEmpty(tNum))
            {
                var tCheck = CaseClass.CheckNhapThangNam2(tNum);
                if (tCheck == "")
                {
                    _validateHighlight.HighlightSet(txtTuThang, @"Hãy nhập đúng năm tháng");
                    hasError = true;
                }
            }
            tNum = txtDenThang.Text.Trim();
            if (!string.IsNullOrEmpty(tNum))
            {
                var tCheck = CaseClass.CheckNhapThangNam2(tNum);
                if (tCheck == "")
                {
                    _validateHighlight.HighlightSet(txtDenThang, @"Hãy nhập đúng năm tháng");
                    hasError = true;
                }
            }
            // Position dates are compared only when both convert to non-empty strings; an end date
            // before the start date flags the start date control.
            if ((ConvertProcess.IsNotNullOrEmpty(ConvertProcess.ConvertDateToString(dtpBatDauCV.Value)))
              &&(ConvertProcess.IsNotNullOrEmpty(ConvertProcess.ConvertDateToString(dtpKetThucCV.Value))))
            {
                if (ConvertProcess.CastDateTime(dtpKetThucCV.Value) < ConvertProcess.CastDateTime(dtpBatDauCV.Value))
                {

                    _validateHighlight.HighlightSet(dtpBatDauCV, "Thời gian fghjkldb là không đúng, yêu cầu nhập lại.");
                    hasError = true;
                }
            }
            // Inverted so that true means the input passed every check.
            return !hasError;
        }
        /// <summary>
        /// Lưu thuc thể
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Save()
        {
            // The catch only reports the exception and returns false; it does not undo service
            // calls already made before the throw.
            try
            {
                // The icon is copied into a new Bitmap so the resource stream can be closed, since
                // a GDI+ Bitmap built on a stream needs that stream kept open. A missing resource
                // leaves img null: tabs get no icon but failures still block the save.
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream getImage = thisExe.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap img = null;
                if (getImage != null)
                    using (getImage)
                    using (var tmpImg = new Bitmap(getImage))
                        img = new Bitmap(tmpImg);
                // Moves focus onto the save button so the editor that had focus is left before its
                // value is read below.
                btnLuu.Select();

                //kiểm tra đánh dấu lỗi trong Hồ Sơ Đính Kèm
                bool _validate = true;
                // A sub-tab's ValidateData returning true counts as a failure here, the opposite
                // sense of this form's own ValidateData used with ! further down. Every tab is
                // checked even after an earlier failure, so each tab's icon is set or cleared.
                if (thietbiTab.ValidateData())
                {
                    ultraTabPage_thietbi.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_thietbi.Tab.Appearance.Image = null;

                if (danhgiaTab.ValidateData())
                {
                    ultraTabPage_danhgia.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_danhgia.Tab.Appearance.Image = null;

                if (kinhnghiemTab.ValidateData())
                {
                    ultraTabPage_kinhnghiem.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_kinhnghiem.Tab.Appearance.Image = null;

                if (ktklTab.ValidateData())
                {
                    ultraTabPage_ktkl.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_ktkl.Tab.Appearance.Image = null;

                if (daotaoTab.ValidateData())
                {
                    ultraTabPage_daotao.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_daotao.Tab.Appearance.Image = null;

                if (trinhdoTab.ValidateData())
                {
                    ultraTabPage_trinhdo.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_trinhdo.Tab.Appearance.Image = null;

                //kiểm tra đánh dấu lỗi trong Thông tin hồ sơ nhân viên
                bool vBan = true;
                // The main tab is checked last, after the sub-tabs, and its highlights come from
                // the checks in ValidateData above.
                if (!ValidateData())
                {
                    ultraTabPage_thongtin.Tab.Appearance.Image = img;
                    _validate = false;
                }
                else
                    ultraTabPage_thongtin.Tab.Appearance.Image = null;


                //kiểm tra khởi lỗi còn sót
                vBan = _validate;
                // When all checks pass, no tab uses the icon, so it is disposed; on failure it
                // stays alive because tabs show it.
                if (vBan && img != null)
                    img.Dispose();

                //nếu vẫn còn cảnh báo, không lưu, thoát
                if (!vBan)
                    return false;

                #region thuoctinhTT

                // From here, control values are copied onto the entity; trimmed text fields store
                // an empty string, and most combos store null when nothing is chosen.
                _nsHosonhansu.HovaTen = txtHovaTen.Text.Trim();
                // Kept also as surname and given name, split as the staff import splits a full name.
                _nsHosonhansu.Ho = _nsHosonhansu.HovaTen.Split(' ')[0];
                // Ten is whatever follows the first word: "Nguyen Van An" gives Ho "Nguyen" and
                // Ten "Van An"; a one-word name "An" gives Ho "An" and Ten "".
                _nsHosonhansu.Ten = _nsHosonhansu.HovaTen.Substring(_nsHosonhansu.Ho.Length).Trim();
                _nsHosonhansu.HoTen_ChuHo = txtHoTenChuHo.Text.Trim();
                _nsHosonhansu.MaSoHoGiaDinh = txtMaSoHoGiaDinh.Text.Trim();
                _nsHosonhansu.SoGiayTo = txtSoGiayTo.Text.Trim();
                _nsHosonhansu.SoDienThoai_ChuHo = txtSoDienThoai_ChuHo.Text.Trim();
                _nsHosonhansu.MaTinh_ChuHo = cbbDiaChiTinh_Chuho.Value != null ? cbbDiaChiTinh_Chuho.Value.ToString() : null;
                _nsHosonhansu.MaHuyen_ChuHo = cbbDiaChiHuyen_ChuHo.Value != null ? cbbDiaChiHuyen_ChuHo.Value.ToString() : null;
                _nsHosonhansu.MaThon_ChuHo = cbbDiaChiThon_ChuHo.Value != null ? cbbDiaChiThon_ChuHo.Value.ToString() : null;
                _nsHosonhansu.MaXa_ChuHo = cbbDiaChiXa_ChuHo.Value != null ? cbbDiaChiXa_ChuHo.Value.ToString() : null;
                _nsHosonhansu.LoaiGiayTo = cbbLoaiGiayTo.Value != null ? cbbLoaiGiayTo.Value.ToString() : null;

                _nsHosonhansu.TenKhac = txtTenKhac.Text.Trim();
                // Convert.ToInt32 turns a null Value into 0, unlike the nullable fields below that
                // keep null.
                _nsHosonhansu.GioiTinh = Convert.ToInt32(ucGioiTinh.Value);
                _nsHosonhansu.NoiSinh = txtNoiSinh.Text.Trim();
                // CCNS must be set before NgaySinh because it is passed to ToStringByCCNS to
                // format the birth date; a non-numeric value makes int.Parse throw into the catch.
                _nsHosonhansu.CCNS = cbbCCNS.Value == null ? 0 : int.Parse(cbbCCNS.Value.ToString());
                _nsHosonhansu.NgaySinh = dtpNgaySinh.Value != null ? ConvertProcess.ToStringByCCNS(dtpNgaySinh.Value.ToString(), _nsHosonhansu.CCNS) : string.Empty;
                _nsHosonhansu.QuocTich = ucQuocTich.Value == null ? "" : ucQuocTich.Value.ToString();
                // These optional lookups store null, not 0, when no item is selected.
                _nsHosonhansu.TonGiao = ucTonGiao.Value == null ? (int?)null : Convert.ToInt32(ucTonGiao.Value);
                _nsHosonhansu.DanToc = ucDanToc.Value == null ? (int?)null : Convert.ToInt32(ucDanToc.Value);
                _nsHosonhansu.HonNhan = ucHonNhan.Value == null ? (int?)null : Convert.ToInt32(ucHonNhan.Value);
                _nsHosonhansu.TrinhDoVanHoa = txtTrinhDoVanHoa.Text.Trim();
                _nsHosonhansu.HoKhau = txtHoKhauSoNha.Text.Trim();
                _nsHosonhansu.CMT = txtCMT.Text.Trim();
                _nsHosonhansu.NguoiGiamHo = txtNguoiGiamHo.Text.Trim();
                // The record is always tied to the logged-in company, matching the company used in
                // the duplicate checks.
                _nsHosonhansu.CongTyId = DangNhap.ThongTinCongTy.ID;
                _nsHosonhansu.NgayCap = (dtpNgayCap.Value == null) ? "" : ConvertProcess.ConvertDateToString(dtpNgayCap.Value);
                _nsHosonhansu.DienThoai = txtDienThoai.Text.Trim();
                _nsHosonhansu.DiaChi = txtDiaChi.Text.Trim();
                _nsHosonhansu.NoiCap = ucbbTinhThanh.Value == null ? null : ucbbTinhThanh.Value.ToString();
                _nsHosonhansu.Email = txtEmail.Text.Trim();
                _nsHosonhansu.TrinhDo = ucTrinhDo.Value == null ? (int?)null : Convert.ToInt32(ucTrinhDo.Value);
                _nsHosonhansu.ChuyenMon = txtChuyenMon.Text.Trim();
                // Stores the combo's displayed text, not its Value as the other combos do.
                _nsHosonhansu.ChucVuNew = ucChucVu.Text;
                _nsHosonhansu.NgayBatDauChucVu = ConvertProcess.IsNotNullOrEmpty(dtpBatDauCV.Value) ? ConvertProcess.ConvertDateToString(dtpBatDauCV.Value) : "";
                _nsHosonhansu.NgayKetThucChucVu = ConvertProcess.IsNotNullOrEmpty(dtpKetThucCV.Value) ? ConvertProcess.ConvertDateToString(dtpKetThucCV.Value) : "";
                _nsHosonhansu.SoSoBHXH = txtSoSoBHXH.Text.Trim();
                _nsHosonhansu.NgayCapSoBHXH = (dtpNgayCapSoBHXH.Value == null) ? "" : ConvertProcess.ConvertDateToString(dtpNgayCapSoBHXH.Value);
                _nsHosonhansu.NoiCapSoBHXH = txtNoiCapSoBHXH.Text.Trim();
                _nsHosonhansu.SoTheBHYT = txtSoTheBHYT.Text.Trim();
                // The BHYT dates keep the editors' Text as typed, without ConvertDateToString.
                _nsHosonhansu.NgayCapTheBHYT = dtpNgayCapTheBHYT.Text.Trim();
                _nsHosonhansu.NgayHetHanBHYT = dtpNgayHetHanBHYT.Text.Trim();
                _nsHosonhansu.TinhTrangSoBHXH = ucTinhTrangSoBHXH.Value == null ? (int?)null : Convert.ToInt32(ucTinhTrangSoBHXH.Value);
                _nsHosonhansu.TinhTrangTheBHYT = ucTinhTrangTheBHYT.Value == null ? (int?)null : Convert.ToInt32(ucTinhTrangTheBHYT.Value);
                _nsHosonhansu.TinhThanhNoiKCB = ucNoiKhamChuaBenhTinhThanh.Value == null ? null : ucNoiKhamChuaBenhTinhThanh.Value.ToString();
                _nsHosonhansu.NoiKhamChuaBenh = ucNoiKhamChuaBenh.Value == null ? null : ucNoiKhamChuaBenh.Value.ToString();
                _nsHosonhansu.NgayVaoCty = (dtpNgayVaoCty.Value == null) ? "" : ConvertProcess.ConvertDateToString(dtpNgayVaoCty.Value);
                // Stored as the bool's text, "True" or "False".
                _nsHosonhansu.CoDongBHXH = rbCoDongBHXH.Checked.ToString();
                _nsHosonhansu.DaNghiViec = Convert.ToInt32(ucTinhTrangCongViec.Value);
                // cbPhongBan is in the required combo map, so Value is expected to be set here.
                // The department id is taken from the first row returned for that code; an empty
                // result throws into the catch.
                _nsHosonhansu.MaPhongBan = cbPhongBan.Value.ToString();
                _nsHosonhansu.PhongBanId = _Ins_phongbanService.Get_ByMaPhongBan(_nsHosonhansu.MaPhongBan)[0].ID;
                _nsHosonhansu.MaSoBHXH = txtMaSoBHXH.Text.Trim();
                _nsHosonhansu.NgayThoiViec = (dtpNgayThoiViec.Value == null) ? "" : ConvertProcess.ConvertDateToString(dtpNgayThoiViec.Value);
                _nsHosonhansu.HinhThucThoiViec = (ucHinhThucThoiViec.Value == null) ? "" : ucHinhThucThoiViec.Value.ToString();

                _nsHosonhansu.TinhTNN = ckTinhTNN.Checked ? 1 : 0;
                _nsHosonhansu.TinhTNVK = ckTinhTNVK.Checked ? 1 : 0;
                // AnhDaiDien holds the path set by the image buttons; an empty string clears the
                // stored portrait.
                _nsHosonhansu.AnhCaNhan = AnhDaiDien;

                _nsHosonhansu.SoDienThoaiLH = txtDienThoaiLH.Text.Trim();
                _nsHosonhansu.SoDienThoai_ChuHo = txtSoDienThoai_ChuHo.Text.Trim();
                _nsHosonhansu.SoGiayTo = txtSoGiayTo.Text.Trim();
                _nsHosonhansu.HoTen_ChuHo = txtHoTenChuHo.Text.Trim();
                _nsHosonhansu.MaSoHoGiaDinh = txtMaSoHoGiaDinh.Text.Trim();
                _nsHosonhansu.DiaChiQuanHuyen = ucDiaChiQuanHuyen.Value == null ? null : ucDiaChiQuanHuyen.Value.ToString();
                _nsHosonhansu.DiaChiTinhThanh = ucDiaChiTinhThanh.Value == null ? null : ucDiaChiTinhThanh.Value.ToString();
                _nsHosonhansu.HoKhauTinhThanh = ucHoKhauTinhThanh.Value == null ? null : ucHoKhauTinhThanh.Value.ToString();
                _nsHosonhansu.HoKhauQuanHuyen = ucHoKhauQuanHuyen.Value == null ? null : ucHoKhauQuanHuyen.Value.ToString();
                _nsHosonhansu.DiaChiPhuongXa = ucDiaChiPhuongXa.Value == null ? null : ucDiaChiPhuongXa.Value.ToString();
                _nsHosonhansu.HoKhauPhuongXa = ucHoKhauPhuongXa.Value == null ? null : ucHoKhauPhuongXa.Value.ToString();
                _nsHosonhansu.KhaiSinhTinhThanh = ucTinhKS.Value == null ? null : ucTinhKS.Value.ToString();
                _nsHosonhansu.KhaiSinhQuanHuyen = ucHuyenKS.Value == null ? null : ucHuyenKS.Value.ToString();
                _nsHosonhansu.KhaiSinhPhuongXa = ucXaKS.Value == null ? null : ucXaKS.Value.ToString();

                _nsHosonhansu.MaTinh_ChuHo = cbbDiaChiTinh_Chuho.Value == null ? null : cbbDiaChiTinh_Chuho.Value.ToString();
                _nsHosonhansu.MaHuyen_ChuHo = cbbDiaChiHuyen_ChuHo.Value == null ? null : cbbDiaChiHuyen_ChuHo.Value.ToString();
                _nsHosonhansu.MaXa_ChuHo = cbbDiaChiXa_ChuHo.Value == null ? null : cbbDiaChiXa_ChuHo.Value.ToString();
                _nsHosonhansu.MaThon_ChuHo = cbbDiaChiThon_ChuHo.Value == null ? null : cbbDiaChiThon_ChuHo.Value.ToString();
                _nsHosonhansu.LoaiGiayTo = cbbLoaiGiayTo.Value == null ? null : cbbLoaiGiayTo.Value.ToString();

                #endregion

                // The id and code returned here are stamped onto every child list below, so the
                // employee must be written first.
                IDNhanVien = _Ins_hosonhansuSrv.AddOrUpdate(_nsHosonhansu);
                MaNhanVien_QLLD = _Ins_hosonhansuSrv.AddOrUpdateMa(_nsHosonhansu);
                // Changed in memory only; Settings.Save is not called here.
                Properties.Settings.Default.isSyncHSNS = false;

                // Every salary row, new or old, gets the department id, employee id and code.
                if (_lstNsHosonhansuLuongs != null && _lstNsHosonhansuLuongs.Count > 0)
                {
                    foreach (var item in _lstNsHosonhansuLuongs)
                    {
                        // Child rows take the department's id set on the employee above.
                        item.PhongBan = _nsHosonhansu.PhongBanId.ToString();
                        item.MaNhanVien = IDNhanVien;
                        item.Ma_Luong = MaNhanVien_QLLD;
                    }
                }
                // Called even when the list is null or empty, so rows queued in LuongDelete are
                // still handled.
                _Ins_hosonhansu_LuongSrv.AddUpdateDelete(_lstNsHosonhansuLuongs, LuongDelete);


                // Same stamping for labour contract rows, followed by the same add, update and
                // delete call with HDLDDelete.
                if (_lstNsHosonhansuHdlds != null && _lstNsHosonhansuHdlds.Count > 0)
                {
                    foreach (var item in _lstNsHosonhansuHdlds)
                    {
                        item.PhongBan = _nsHosonhansu.PhongBanId.ToString();
                        item.MaNhanVien = IDNhanVien;
                        item.Ma_HDLD = MaNhanVien_QLLD;
                    }
                }
                _ns_hosonhansu_HDLDSrv.AddUpdateDelete(_lstNsHosonhansuHdlds, HDLDDelete);


                // Only new family rows (ID 0) get the employee id and code; unlike the lists
                // above, there is no delete list, and nothing is saved when the list is empty.
                if (_lstnsHosonhansuGiaDinhs != null && _lstnsHosonhansuGiaDinhs.Count > 0)
                {
                    foreach (var item in _lstnsHosonhansuGiaDinhs)
                    {
                        if (item.ID == 0)
                        {
                            item.MaNhanVien = IDNhanVien;
                            item.Ma_GiaDinh = MaNhanVien_QLLD;
                        }
                    }
                    _ns_hosonhansu_GiaDinhSrv.AddOrUpdate(_lstnsHosonhansuGiaDinhs);
                }

                // Sub-tabs save after the employee so they receive its id; a throw in one skips
                // the tabs after it.
                trinhdoTab.SaveObj(IDNhanVien);
                thietbiTab.SaveObj(IDNhanVien);
                danhgiaTab.SaveObj(IDNhanVien);
                kinhnghiemTab.SaveObj(IDNhanVien);
                ktklTab.SaveObj(IDNhanVien);
                daotaoTab.SaveObj(IDNhanVien);
                


            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
                return false;
            }
            // Reached only when validation passed and no step threw.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                var strImagePath = "";
                openFD.InitialDirectory = @"\\192.168.1.9\test\UploadImages";
                openFD.Title = @"Upload Images File";
                openFD.FileName = "";
                openFD.Filter = @"jpg files|*.jpg|tif files|*.tif|Bitmap image|*.bmp|Tất cả các định dạng ảnh|*.tif;*.jpg;*.png;*.jpeg;*.bmp";
                #region Tạo thư mục cá nhân
                // The portrait folder beside the executable is created if missing, before the
                // dialog opens.
                string cPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + Util.CONG_DUONG_THU_MUC_ANH_CA_NHAN;
                if (!System.IO.Directory.Exists(cPath))
                    System.IO.Directory.CreateDirectory(cPath);

                #endregion
                if (openFD.ShowDialog() != DialogResult.Cancel)
                {

                    // A picked file is copied into the folder only when no file with that name is
                    // there yet; otherwise the existing file keeps its content while the picture
                    // box shows the newly picked image.
                    var tSafeFile = openFD.SafeFileName;
                    var tFullFile = openFD.FileName;
                    if (!System.IO.File.Exists(cPath + tSafeFile))
                        System.IO.File.Copy(tFullFile, cPath + tSafeFile);
                    // The image is copied out of the stream so the stream can be closed; the old
                    // image is disposed only after the box already shows the new one.
                    using (var tStream = openFD.OpenFile())
                    using (var tBmp = new Bitmap(tStream))
                    {
                        var oldImg = pbAnhDaiDien.Image;
                        pbAnhDaiDien.Image = new Bitmap(tBmp);
                        if (oldImg != null)
                            oldImg.Dispose();
                    }
                    // The stored path points at the copy in the local folder, not at the picked
                    // file; Save writes it to AnhCaNhan.
                    AnhDaiDien = "";
                    AnhDaiDien += cPath + tSafeFile;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing AnhDaiDien makes the next Save store an empty portrait path.
                pbAnhDaiDien.Image = null;
                AnhDaiDien = "";
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMaNV_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is given IDNhanVien and loaded before it is shown modally.
                var frm = new QLNS_HSNV_QuaTrinhLamViec();
                frm.MaNhanVien = IDNhanVien;
                frm.LoadForm();
                frm.ShowDialog();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ucTinhTrangCongViec_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                // Equals compares against a boxed int, so a Value of 1 as long or "1" does not
                // match; a null Value throws into the catch and leaves the editors as they were.
                if (ucTinhTrangCongViec.Value.Equals(1))
                {
                    dtpNgayThoiViec.Enabled = true;
                    ucHinhThucThoiViec.Enabled = true;
                }
                else
                {
                    dtpNgayThoiViec.Enabled = false;
                    ucHinhThucThoiViec.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLuu_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Save returns false for failed validation and for a caught exception alike, so
                // both show the same failure notice.
                if (Save())
                {
                    ZMessageNotify.Ok(@"Lưu thành công!", @"Lưu DL: Thành công");
                }
                else
                {
                    ZMessageNotify.OkError(@"Lỗi. Lưu thất bại,vui lòng kiểm tra lại!", @"Lưu DL: Không thành công");
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnThoat_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Closes the dialog without asking about unsaved changes (Close, not Dispose: under
                // Mono a form disposed inside its own ShowDialog leaves its owner disabled).
                Close();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }
    }
}
