/*
 * Loads, checks and saves the master fields and three detail grids of the M05A_HSB form, all keyed
 * by IdRef. LoadMaster fills the person, identity, address and payment controls from the stored
 * content record, or blanks them from a new one. It then binds the province, district, ward and
 * bank lookups filtered by the loaded codes and runs ValidateData, so gaps are highlighted on
 * open. LoadDetail rebuilds the three grid tables from their services, and SaveTemporary writes
 * master then detail and reloads both. SaveMaster relies on the staff list that LoadMaster stores
 * in _lstNhanSu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Iz = Infragistics.Win;
using Infragistics.Win.Misc;
using nhibernateDa;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Properties;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class M05A_HSB : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true when the form has errors and false when it passes. Every master check runs
        /// and only sets ret, so all faulty controls are highlighted together. The grid checks at
        /// the end can return early.
        /// </summary>
        public override bool ValidateData()
        {
            // Commits any pending cell edit in the first grid before values are read.
            ugDanhSach1.UpdateData();

            var ret = false;
            // Clears highlights left by the previous run, so only the errors found now stay
            // marked.
            _validateHighlight.ClearHighlightErorr();
            if (ConvertProcess.IsNullOrEmpty(cbbHovaTen.Value))
            {
                _validateHighlight.HighlightSet(cbbHovaTen, "Chưa nhập [Họ và tên]");
                ret = true;
            }

            // The format checks run only when text is present, and an empty code is caught by the
            // required check below instead, so it gets one message rather than two. Example: a
            // code that matches the pattern but has 9 characters fails only the length test and
            // shows Warning_MaSoBHXH10.
            if (ConvertProcess.IsNotNullOrEmpty(txtMaSoBHXH.Text))
            {
                var check = regexMaSoBHXH.IsMatch(txtMaSoBHXH.Text.Trim());
                if (!check)
                {
                    _validateHighlight.HighlightSet(txtMaSoBHXH, "[Mã số BHXH] chưa đúng định dạng");
                    ret = true;
                }
                else if (check && txtMaSoBHXH.Text.Length != 10)
                {
                    _validateHighlight.HighlightSet(txtMaSoBHXH, AlertResource.Warning_MaSoBHXH10);
                    ret = true;
                }
            }

            if (ConvertProcess.IsNullOrEmpty(txtMaSoBHXH.Text))
            {
                _validateHighlight.HighlightSet(txtMaSoBHXH, "Chưa nhập [Mã số BHXH]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(txtCMND.Text))
            {
                _validateHighlight.HighlightSet(txtCMND, "Chưa nhập [Số CMND/CCCD/Hộ chiếu]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(txtNoiCap.Text))
            {
                _validateHighlight.HighlightSet(txtNoiCap, "Chưa nhập [Nơi cấp CMND/CCCD]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(dtNgayCap.Value))
            {
                _validateHighlight.HighlightSet(dtNgayCap, "Chưa nhập [Ngày cấp CMND/CCCD]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(txtNgheNghiep.Text))
            {
                _validateHighlight.HighlightSet(txtNgheNghiep, "Chưa nhập [Nghề nghiệp]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(txtDiaChi.Text))
            {
                _validateHighlight.HighlightSet(txtDiaChi, "Chưa nhập [Địa chỉ cư trú]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(cbbTinh.Value))
            {
                _validateHighlight.HighlightSet(cbbTinh, "Chưa nhập [Tỉnh/thành phố]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(cbbHuyen.Value))
            {
                _validateHighlight.HighlightSet(cbbHuyen, "Chưa nhập [Quận/huyện]");
                ret = true;
            }

            if (ConvertProcess.IsNullOrEmpty(cbbXa.Value))
            {
                _validateHighlight.HighlightSet(cbbXa, "Chưa nhập [Phường/xã]");
                ret = true;
            }

            // The code checks for bank province, bank, province, district and ward run only on
            // filled combos, each passing the value to the matching CaseClass check. A false
            // result highlights that combo, and an empty required combo has already been flagged
            // above.
            if (ConvertProcess.IsNotNullOrEmpty(ubbTinhNH.Value))
            {
                var check = CaseClass.CheckTinhByMaTinh(ubbTinhNH.Value.ToString());
                if (!check)
                {
                    _validateHighlight.HighlightSet(ubbTinhNH, "[Mã tỉnh ngân hàng] không đúng định dạng");
                    ret = true;
                }
            }

            if (ConvertProcess.IsNotNullOrEmpty(cbbNganHang.Value))
            {
                var check = CaseClass.CheckNHByMaNH(cbbNganHang.Value.ToString());
                if (!check)
                {
                    _validateHighlight.HighlightSet(cbbNganHang, "[Mã ngân hàng] không đúng định dạng");
                    ret = true;
                }
            }

            if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value))
            {
                var check = CaseClass.CheckTinhByMaTinh(cbbTinh.Value.ToString());
                if (!check)
                {
                    _validateHighlight.HighlightSet(cbbTinh, "[Mã tỉnh] không đúng định dạng");
                    ret = true;
                }
            }

            if (ConvertProcess.IsNotNullOrEmpty(cbbHuyen.Value))
            {
                var check = CaseClass.CheckHuyenByMaHuyen(cbbHuyen.Value.ToString());
                if (!check)
                {
                    _validateHighlight.HighlightSet(cbbHuyen, "[Mã huyện] không đúng định dạng");
                    ret = true;
                }
            }

            if (ConvertProcess.IsNotNullOrEmpty(cbbXa.Value))
            {
                var check = CaseClass.CheckXaByMaXa(cbbXa.Value.ToString());
                if (!check)
                {
                    _validateHighlight.HighlightSet(cbbXa, "[Mã xã] không đúng định dạng");
                    ret = true;
                }
            }

            if (ConvertProcess.IsNullOrEmpty(cbbHinhThucNhan.Value))
            {
                _validateHighlight.HighlightSet(cbbHinhThucNhan, "Chưa nhập [Tỉ lệ tham gia]");
                ret = true;
            }

            // Account number, holder name and bank become required only when the payment method
            // value is exactly CK. Any other value leaves them optional.
            if (ConvertProcess.IsNotNullOrEmpty(cbbHinhThucNhan.Value) && cbbHinhThucNhan.Value.ToString() == "CK")
            {
                if (ConvertProcess.IsNullOrEmpty(txtSoTK.Text))
                {
                    _validateHighlight.HighlightSet(txtSoTK, "Chưa nhập [Số TK]");
                    ret = true;
                }

                if (ConvertProcess.IsNullOrEmpty(txtChuTK.Text))
                {
                    _validateHighlight.HighlightSet(txtChuTK, "Chưa nhập [Tên chủ TK]");
                    ret = true;
                }

                if (ConvertProcess.IsNullOrEmpty(cbbNganHang.Value))
                {
                    _validateHighlight.HighlightSet(cbbNganHang, "Chưa nhập [Tên ngân hàng]");
                    ret = true;
                }
            }

            // Commits pending edits in all three grids, so the row counts and cell checks below
            // see the latest values.
            ugDanhSach1.UpdateData();
            ugDanhSach2.UpdateData();
            ugDanhSach3.UpdateData();

            var dtCount = ugDanhSach1.Rows.Count();
            var dtCount2 = ugDanhSach2.Rows.Count();
            var dtCount3 = ugDanhSach3.Rows.Count();

            // Cell rules are applied only when InputValidate is set. All three grids are checked,
            // so errors in each get marked before ret is decided.
            if (InputValidate != null)
            {
                var check2 = ValidateHighlight.UltraGridError(ugDanhSach1, InputValidate);
                if (check2) ret = true;

                var check3 = ValidateHighlight.UltraGridError(ugDanhSach2, InputValidate);
                if (check3) ret = true;

                var check4 = ValidateHighlight.UltraGridError(ugDanhSach3, InputValidate);
                if (check4) ret = true;
            }

            // KiemTraRong is called only for grids that have rows, and an empty grid is not
            // treated as an error here. A true result returns at once, so the grids after it are
            // not checked in that call.
            if (dtCount > 0)
            {
                if (KiemTraRong(ugDanhSach1, 1))
                {
                    return true;
                }
            }

            if (dtCount2 > 0)
            {
                if (KiemTraRong(ugDanhSach2, 2))
                {
                    return true;
                }
            }

            if (dtCount3 > 0)
            {
                if (KiemTraRong(ugDanhSach3, 3))
                {
                    return true;
                }
            }

            return ret;
        }


        /// <summary>
        /// Fills the master controls from the stored content record and prepares their lookups.
        /// IdRef must convert to the key of that record.
        /// </summary>
        protected override void LoadMaster()
        {
            txtDotKeKhai.Text = "Kỳ kê khai tháng " + Nam + ", quý " + Thang + ", đợt " + Dot;
            // Keeps the staff list in _lstNhanSu, and SaveMaster reads it later to match the
            // chosen name.
            _lstNhanSu = _nsHosonhansuSrv.GetAll();

            var lstData2 = CaseClass.lstHinhThucNhan2;
            // Column layout shared by the two value-list combos below: code column 250 wide, name
            // column 120 wide.
            var lstColumWidth2 = new Dictionary<string, ItemCombo>();
            lstColumWidth2.Add(AliasTypeGrid.LookUpValue, new ItemCombo
            {
                Hidden = false,
                Caption = CaptionGrid.ma,
                Width = 250
            });
            lstColumWidth2.Add(AliasTypeGrid.LookUpDisplay, new ItemCombo
            {
                Hidden = false,
                Caption = CaptionGrid.ten,
                Width = 120
            });

            // The name combo uses HovaTen as both value and text, so its Value is the person's
            // name. Contains filtering lets typing any part of a name suggest matches.
            CaseClass.CreateComboValueList2(cbbHovaTen, _lstNhanSu, "HovaTen", "HovaTen",
                lstColumWidth2);
            cbbHovaTen.AutoCompleteMode = Iz.AutoCompleteMode.SuggestAppend;
            cbbHovaTen.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            CaseClass.CreateComboValueList2(cbbHinhThucNhan, CaseClass.lstHinhThucNhan2, "Ma",
                "Ten", lstColumWidth2);
            cbbHinhThucNhan.AutoCompleteMode = Iz.AutoCompleteMode.SuggestAppend;
            cbbHinhThucNhan.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            // Takes the first content record for this IdRef, or a fresh entity when there is none
            // or the service returns null. Each field below then falls back to an empty string.
            var data = ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(IdRef.ToInt())?.FirstOrDefault() ??
                       new hs_M05A_HSB_NoiDung();
            cbbHovaTen.Value = data.HoTen ?? "";
            txtMaSoBHXH.Text = data.MasoBhxh ?? "";
            txtDienThoai.Text = data.DienthoaiLh ?? "";
            txtNgheNghiep.Text = data.NgheNghiep ?? "";
            txtNoiCap.Text = data.NoiCapCmnd ?? "";
            dtNgayCap.Value = data.NgayCapCmnd ?? "";
            txtDiaChi.Text = data.DiachiDss ?? "";
            cbbTinh.Value = data.MatinhDss ?? "";
            cbbHuyen.Value = data.MahuyenDss ?? "";
            cbbXa.Value = data.MaxaDss ?? "";
            ubbTinhNH.Value = data.MaTinhNH ?? "";
            cbbHinhThucNhan.Value = data.HinhThucNhan ?? "";
            txtSoTK.Text = data.SoTaiKhoan ?? "";
            txtChuTK.Text = data.TenChuTaiKhoan ?? "";
            cbbNganHang.Value = data.MaNganHang ?? "";
            txtLyDo.Text = data.LyDoNopCham ?? "";
            txtCMND.Text = data.Cmnd ?? "";
            // LoadCombo binds the full province lists. The district, ward and bank lists are bound
            // only below, narrowed by the codes just loaded.
            LoadCombo();
            if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value))
            {
                // Offers only the districts whose ma_tinh equals the loaded province. With no
                // province, cbbHuyen keeps whatever source it already had.
                CreateUltraCombo(cbbHuyen, dmhuyen.Where(x => x.ma_tinh == cbbTinh.Value.ToString()).ToList(),
                    "ten_huyen", "ma_huyen");
            }

            if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value) && ConvertProcess.IsNotNullOrEmpty(cbbHuyen.Value))
            {
                // Wards need both codes, because each ward is matched on ma_tinh and ma_huyen
                // together.
                CreateUltraCombo(cbbXa,
                    dmxa.Where(x => x.ma_tinh == cbbTinh.Value.ToString() && x.ma_huyen == cbbHuyen.Value.ToString())
                        .ToList(), "ten_xa", "ma_xa");
            }

            // The bank list is filtered by the bank province code, using Ma_Tinh.
            if (ConvertProcess.IsNotNullOrEmpty(ubbTinhNH.Value))
            {
                CreateUltraCombo(cbbNganHang, dmnh.Where(x => x.Ma_Tinh == ubbTinhNH.Value.ToString()).ToList(),
                    AliasGrid.MaNganHang, AliasText.TenNH);
            }

            // Validates once after loading, so missing or invalid fields are highlighted as soon
            // as the form opens. The result is not used here.
            ValidateData();
        }

        /// <summary>
        /// Binds CaseClass.LstTinhs to both the address province combo and the bank province combo.
        /// It also re-binds the payment method combo with Ten shown and Ma as the value. A null or
        /// empty list leaves its combo untouched.
        /// </summary>
        private void LoadCombo()
        {
            var lstData = CaseClass.LstTinhs;
            if (lstData != null && lstData.Count > 0)
            {
                CreateUltraCombo(cbbTinh, lstData, "ten_tinh", "ma_tinh");
                CreateUltraCombo(ubbTinhNH, lstData, "ten_tinh", "ma_tinh");
            }

            var lstData2 = CaseClass.lstHinhThucNhan2;
            if (lstData2 != null && lstData2.Count > 0)
            {
                CreateUltraCombo(cbbHinhThucNhan, lstData2, "Ten", "Ma");
            }
        }

        /// <summary>
        /// Hàm tạo combobox datasource tiêu đề hiển thị và giá trị chọn
        /// </summary>
        /// <param name="uc">item thêm từ Form Design</param>
        /// <param name="datasource">Nguồn lưu trữ dữ liệu từ ds</param>
        /// <param name="display">Tiêu đề hiển thị</param>
        /// <param name="value">Giá trị chọn</param>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            // Any failure is shown through ShowException and not rethrown, so loading continues
            // with that combo possibly only partly configured.
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;

                // Hides every bound column and then shows only the display column, so the dropdown
                // is a single headerless list.
                foreach (var column in uc.Rows.Band.Columns)
                {
                    column.Hidden = true;
                }

                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                // Sizes columns from the rows currently visible, not from the whole list.
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the three detail grids from the DSDonVi, DSTaiNanLD and DSBenhNN services into
        /// tables named gironDVChuQuan, TH1 and TH2. Each row gets its stored Id, a running number
        /// from 1, its fields, and false in the last column.
        /// </summary>
        protected override void LoadDetail()
        {
            // Starts an empty IdDelete list for this load, dropping any Ids collected before.
            IdDelete = new List<int>();
            var dtdv = GetTable("gironDVChuQuan");
            var dtbd = GetTable("TH1");
            var dtnn = GetTable("TH2");
            try
            {
                // One running number per grid. Post-increment gives the first row 1 and the second
                // row 2.
                var i = 1;
                var idbd = 1;
                var idnn = 1;
                // With no IdRef the method returns here. The grid sources stay unset, and issaved
                // stays unchanged because the return skips the assignment after the try.
                if (IdRef == null)
                    return;
                // int.Parse throws on a non-numeric IdRef. The catch shows the error, and issaved
                // is still set to true afterwards.
                var data = ihs_M05A_HSB_DSDonViService.GetAll_ByIDRef(int.Parse(IdRef));
                if (data.Count > 0)
                    foreach (var item in data)
                        dtdv.Rows.Add(item.Id, i++, item.Ten, item.Ma, false);
                ugDanhSach1.DataSource = dtdv;
                var databd = ihs_M05A_HSB_DSTaiNanLDService.GetAll_ByIDRef(int.Parse(IdRef));
                if (databd.Count > 0)
                    foreach (var item in databd)
                        dtbd.Rows.Add(item.Id, idbd++, item.Ngay, item.BienBanTnldSo, item.BienBanTnldNgay,
                            item.NoiCap, item.TruongHop0, item.TruongHop1, item.TruongHop2, item.TruongHop3,
                            item.TruongHop4, item.TruongHop5, item.BienBanTngtSo, item.BienBanTngtNgay, false);
                ugDanhSach2.DataSource = dtbd;
                var datann = ihs_M05A_HSB_DSBenhNNService.GetAll_ByIDRef(int.Parse(IdRef));
                if (datann.Count > 0)
                    foreach (var item in datann)
                    {
                        dtnn.Rows.Add(item.Id, idnn, item.Ngay, item.GiayKhamSo, item.GiayKhamNgay, item.NoiCap,
                            false);
                        idnn++;
                    }

                ugDanhSach3.DataSource = dtnn;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            issaved = true;
        }

        /// <summary>
        /// Clears check, writes master then detail, then reloads detail and master. After the
        /// reload the grid rows show the Ids now stored, and ValidateData runs again. The results
        /// of both saves are ignored.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveMaster();
            SaveDetail();
            LoadDetail();
            LoadMaster();
        }

        /// <summary>
        /// Updates the existing content record for IdRef, or creates one, from the controls and
        /// returns the AddOrUpdate result. Any exception is shown to the user and false is
        /// returned.
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {
                var entity = ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(IdRef.ToInt())?.FirstOrDefault() ??
                             new hs_M05A_HSB_NoiDung();
                // An empty name leaves HoTen as already stored, which is null on a new record. A
                // name found in _lstNhanSu is taken from that entry, and a name typed freely is
                // trimmed and saved as it is.
                if (ConvertProcess.IsNotNullOrEmpty(cbbHovaTen.Value))
                {
                    if (_lstNhanSu.Any(x => x.HovaTen == cbbHovaTen.Value.ToString()))
                        entity.HoTen = _lstNhanSu.First(x => x.HovaTen == cbbHovaTen.Value.ToString()).HovaTen;
                    else
                        entity.HoTen = cbbHovaTen.Value.ToString().Trim();
                }

                entity.MasoBhxh = txtMaSoBHXH.Text.Trim();
                entity.DienthoaiLh = txtDienThoai.Text.Trim();
                entity.Cmnd = txtCMND.Text.Trim();
                entity.NoiCapCmnd = txtNoiCap.Text.Trim();
                // The date is stored as a string produced by ToStringByCCNS with argument 0, or as
                // an empty string when unset.
                entity.NgayCapCmnd = ConvertProcess.IsNotNullOrEmpty(dtNgayCap.Value)
                    ? ConvertProcess.ToStringByCCNS(dtNgayCap.Value.ToString(), 0)
                    : "";
                entity.NgheNghiep = txtNgheNghiep.Text.Trim();
                entity.DiachiDss = txtDiaChi.Text.Trim();
                // Combo codes are saved as null when nothing is selected, while the text fields
                // save trimmed strings that are empty when blank.
                entity.MatinhDss = cbbTinh.Value?.ToString();
                entity.MahuyenDss = cbbHuyen.Value?.ToString();
                entity.MaxaDss = cbbXa.Value?.ToString();
                entity.MaTinhNH = ubbTinhNH.Value?.ToString();
                entity.HinhThucNhan = cbbHinhThucNhan.Value?.ToString();
                entity.SoTaiKhoan = txtSoTK.Text.Trim();
                entity.TenChuTaiKhoan = txtChuTK.Text.Trim();
                entity.MaNganHang = cbbNganHang.Value?.ToString();
                entity.LyDoNopCham = txtLyDo.Text.Trim();
                // Sets the key that GetAll_ByIDRef uses in LoadMaster and SaveMaster, so the next
                // load finds this record.
                entity.IdRef = IdRef.ToInt();
                return ihs_M05A_HSB_NoiDungService.AddOrUpdate(entity);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            return false;
        }
    }
}
