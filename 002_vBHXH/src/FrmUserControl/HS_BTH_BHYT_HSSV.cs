/*
 * Binds one hs_bth_bhyt_hssv record, chosen by the caller-set IDref, to the controls built in the
 * designer partial of this user control. LoadForm and LoadData read the record through a service
 * resolved from nhibernateHlp.IoC and copy its string fields into text boxes, date pickers and
 * integer masked boxes. A record whose ID is not positive is prefilled from
 * DangNhap.ThongTinCongTy and today's date. SaveData copies the controls back and calls Add or
 * Update depending on that ID. While the user types, the handlers wired in LoadEven keep the total
 * and the two money boxes in step with the counts, and flag cumulative counts that fall below the
 * current ones. ValidData is shared state written by the constructor, ValidateData and those
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using System.Data.SqlClient;
using System.Runtime;
using qualaza;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class HS_BTH_BHYT_HSSV : UserControl
    {
        /// <summary>
        /// Service that loads, adds, updates and deletes the record; every data method here goes
        /// through it.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_bth_bhyt_hssvService _ttbh_bth_bhyt_hssvSrv;
        private readonly nhibernateCor.IService.IthongtincongtyService _thongtincongtySrv;

        /// <summary>
        /// Key of the record to edit; it must be set before LoadForm, SaveData, Xoa or NhapLai,
        /// which all parse or compare it.
        /// </summary>
        public string IDref { get; set; }
        /// <summary>
        /// Copied into NguoiKy by SaveData; the caller sets it.
        /// </summary>
        public string NguoiNop { get; set; }
        /// <summary>
        /// Copied verbatim into the record's NgayKy by SaveData; no format is imposed here.
        /// </summary>
        public string NgayKy { get; set; }

        /// <summary>
        /// Created in the constructor; LoadForm clears its highlights and ValidateData uses it to
        /// check the text fields.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;

        /// <summary>
        /// Created only while the cumulative-versus-current rule fails, and disposed and nulled
        /// once it passes again.
        /// </summary>
        private ErrorProvider errorProviderLuyKeHSSVThamGiaNhomBHYTKhac;
        private ErrorProvider errorProviderLuyKeSoThamGia;
        
        /// <summary>
        /// Overwritten by ValidateData and by every Leave check below, so it reflects whichever of
        /// them ran last.
        /// </summary>
        public bool ValidData { get; private set; }

        public HS_BTH_BHYT_HSSV()
        {
            try
            {
                // InitializeComponent must run first, because LoadEven attaches handlers to the
                // masked boxes it creates.
                InitializeComponent();
                LoadEven();

                // If anything above throws, the catch only shows the error, so these readonly
                // services and the highlighter can remain null for the life of the control.
                _ttbh_bth_bhyt_hssvSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_bth_bhyt_hssvService>();
                _thongtincongtySrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IthongtincongtyService>();

                _validateHighlight = new ValidateHighlight();
                this.Focus();
                // Starts true, so a form that has had no check yet reports valid data.
                ValidData = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public void LoadForm()
        {
            // Clears any highlights from an earlier validation before new data replaces the
            // values.
            if (_validateHighlight != null)
                _validateHighlight.ClearHighlightLstControl();
            // An empty key means there is nothing to load; a null IDref throws here, so callers
            // must assign it first.
            if (IDref.Equals("")) return;
            // Control.Invoke runs LoadData on the control's UI thread, which requires the window
            // handle to exist already.
            this.Invoke(new Action(() => LoadData(IDref)));
        }
        /// <summary>
        /// Load dữ liệu theo IDref
        /// </summary>
        /// <param name="IdRef"></param>
        private void LoadData(string IdRef)
        {
            try
            {
                hs_bth_bhyt_hssv Hs_Bth_Bhyt_Hssv = new hs_bth_bhyt_hssv();
                Hs_Bth_Bhyt_Hssv = _ttbh_bth_bhyt_hssvSrv.Load_hs_bth_bhyt_hssv(IDref);

                // A non-positive ID is treated as a record not yet saved; its address fields come
                // from the signed-in company and both dates become today.
                if (Hs_Bth_Bhyt_Hssv.ID <= 0)
                {
                    var temp = DangNhap.ThongTinCongTy;

                    Hs_Bth_Bhyt_Hssv.QuanHuyen = temp.QuanHuyenId;
                    Hs_Bth_Bhyt_Hssv.PhuongXa = temp.PhuongXaId;
                    Hs_Bth_Bhyt_Hssv.TenTruong = temp.TenCongTy;
                    Hs_Bth_Bhyt_Hssv.DiaChi = temp.DiaChi;
                    Hs_Bth_Bhyt_Hssv.DienThoai = temp.DienThoai;
                    Hs_Bth_Bhyt_Hssv.Ngay = DateTime.Now.ToString("dd/MM/yyyy");
                    Hs_Bth_Bhyt_Hssv.NgayCapCQ = DateTime.Now.ToString("dd/MM/yyyy");
                }

                txtDot.Text = Hs_Bth_Bhyt_Hssv.Dot;
                // Dates are stored as "dd/MM/yyyy" strings, so after splitting on '/' index 2 is
                // the year, 1 the month and 0 the day.
                var Ngay = Hs_Bth_Bhyt_Hssv.Ngay.Split('/');
                dtpNgay.Value = new DateTime(int.Parse(Ngay[2]), int.Parse(Ngay[1]), int.Parse(Ngay[0]));
                txtTenTruong.Text = Hs_Bth_Bhyt_Hssv.TenTruong;
                txtDiaChi.Text = Hs_Bth_Bhyt_Hssv.DiaChi;
                txtPhuongXa.Text = Hs_Bth_Bhyt_Hssv.PhuongXa;
                txtQuanHuyen.Text = Hs_Bth_Bhyt_Hssv.QuanHuyen;
                txtChuQuan.Text = Hs_Bth_Bhyt_Hssv.ChuQuan;
                var Cap = Hs_Bth_Bhyt_Hssv.NgayCapCQ.Split('/');
                dtpCap.Value = new DateTime(int.Parse(Cap[2]), int.Parse(Cap[1]), int.Parse(Cap[0]));
                txtDienThoai.Text = Hs_Bth_Bhyt_Hssv.DienThoai;
                txtFax.Text = Hs_Bth_Bhyt_Hssv.Fax;
                // Each numeric field becomes 0 when null or empty; otherwise int.Parse throws on
                // non-digits, the catch shows the error, and the controls after the failing one
                // keep their previous values.
                mskTongSoHSSV.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.TongSoHSSV) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.TongSoHSSV);
                mskHSTieuHoc.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.HS_TieuHoc) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.HS_TieuHoc);
                mskHSCap2.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.HS_CapII) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.HS_CapII);
                mskHSCap3.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.HS_CaPIII) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.HS_CaPIII);
                mskDaiHoc.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.DaiHoc) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.DaiHoc);
                mskCaoDang.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.CaoDang) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.CaoDang);
                mskTHCN.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.THCN) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.THCN);
                mskKhac.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.Khac) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.Khac);
                mskSoHSSVThamGiaNhomBHYTKhac.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaNhomBHYT_Khac) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaNhomBHYT_Khac);
                mskLuyKeHSSVThamGiaNhomBHYTKhac.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.LuyKeHSSVThamGiaNhomBHYT_Khac) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.LuyKeHSSVThamGiaNhomBHYT_Khac);
                mskLuyKeSoThamGia.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.LuyKeSoThamGia) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.LuyKeSoThamGia);
                mskSoHSSVThamGiaDotNay.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaDotNay) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaDotNay);
                // The participant-count box is stored in the SoTienHSSVThamGia_PhaiNop field, and
                // SaveData writes it back to the same field.
                mskSoHSSVThamGia.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop);
                mskSoHSSVDienCanNgheo.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop);
                // The stored amounts are shown as saved rather than recomputed from the counts.
                mskSoTienHSSVThamGia.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop_Sum) ? 0 : long.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop_Sum);
                mskSoTienHSSVDienCanNgheo.Value = string.IsNullOrEmpty(Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop_Sum) ? 0 : int.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop_Sum);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        /// <returns></returns>
        public bool Ghi_HS_BTH_BHYT_HSSV()
        {
            try
            {
                // SaveData rethrows after showing the error, so a failed save skips the reload and
                // makes this method return false.
                SaveData();
                // Reloading reads the record back from the service so the controls show what was
                // stored.
                this.Invoke(new Action(LoadForm));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

        }
        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        public void SaveData()
        {
            try
            {
                // Loading the existing record first keeps its ID, so the branch at the end updates
                // it instead of inserting a duplicate.
                hs_bth_bhyt_hssv Hs_Bth_Bhyt_Hssv = _ttbh_bth_bhyt_hssvSrv.Load_hs_bth_bhyt_hssv(IDref);

                // int.Parse throws when IDref is empty or not numeric, before any field is copied.
                Hs_Bth_Bhyt_Hssv.IdRef = int.Parse(IDref);
                Hs_Bth_Bhyt_Hssv.Dot = txtDot.Text.Trim();
                Hs_Bth_Bhyt_Hssv.Ngay = dtpNgay.Value.ToString("dd/MM/yyyy");
                Hs_Bth_Bhyt_Hssv.TenTruong = txtTenTruong.Text.Trim();
                Hs_Bth_Bhyt_Hssv.DiaChi = txtDiaChi.Text.Trim();
                Hs_Bth_Bhyt_Hssv.PhuongXa = txtPhuongXa.Text.Trim();
                Hs_Bth_Bhyt_Hssv.QuanHuyen = txtQuanHuyen.Text.Trim();
                Hs_Bth_Bhyt_Hssv.ChuQuan = txtChuQuan.Text.Trim();
                Hs_Bth_Bhyt_Hssv.NgayCapCQ = dtpCap.Value.ToString("dd/MM/yyyy");
                Hs_Bth_Bhyt_Hssv.DienThoai = txtDienThoai.Text.Trim();
                Hs_Bth_Bhyt_Hssv.Fax = txtFax.Text.Trim();
                // The masked values are unboxed straight to int; the boxes are set to edit as
                // integers.
                Hs_Bth_Bhyt_Hssv.TongSoHSSV = ((int)mskTongSoHSSV.Value).ToString();
                Hs_Bth_Bhyt_Hssv.HS_TieuHoc = ((int)mskHSTieuHoc.Value).ToString();
                Hs_Bth_Bhyt_Hssv.HS_CapII = ((int)mskHSCap2.Value).ToString();
                Hs_Bth_Bhyt_Hssv.HS_CaPIII = ((int)mskHSCap3.Value).ToString();
                Hs_Bth_Bhyt_Hssv.DaiHoc = ((int)mskDaiHoc.Value).ToString();
                Hs_Bth_Bhyt_Hssv.CaoDang = ((int)mskCaoDang.Value).ToString();
                Hs_Bth_Bhyt_Hssv.THCN = ((int)mskTHCN.Value).ToString();
                Hs_Bth_Bhyt_Hssv.Khac = ((int)mskKhac.Value).ToString();
                Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaNhomBHYT_Khac = ((int)mskSoHSSVThamGiaNhomBHYTKhac.Value).ToString();
                Hs_Bth_Bhyt_Hssv.LuyKeHSSVThamGiaNhomBHYT_Khac = ((int)mskLuyKeHSSVThamGiaNhomBHYTKhac.Value).ToString();
                Hs_Bth_Bhyt_Hssv.LuyKeSoThamGia = ((int)mskLuyKeSoThamGia.Value).ToString();
                Hs_Bth_Bhyt_Hssv.SoHSSVThamGiaDotNay = ((int)mskSoHSSVThamGiaDotNay.Value).ToString();
                Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop = ((int)mskSoHSSVThamGia.Value).ToString();
                Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop = ((int)mskSoHSSVDienCanNgheo.Value).ToString();
                // The amounts are recomputed from the counts rather than read from the display
                // boxes. For example, 10 participants × 289800 = 2898000. This is long arithmetic,
                // so counts of 7411 or more do not wrap past int.MaxValue.
                Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop_Sum = ((long)int.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVThamGia_PhaiNop) * 289800L).ToString();
                Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop_Sum = (int.Parse(Hs_Bth_Bhyt_Hssv.SoTienHSSVDienCanNgheo_PhaiNop) * 207800).ToString();
                // The signer name and date come from the properties the caller set, not from any
                // control.
                Hs_Bth_Bhyt_Hssv.NguoiKy = NguoiNop;
                Hs_Bth_Bhyt_Hssv.NgayKy = NgayKy;

                // Same rule as in LoadData: a non-positive ID means insert, anything else means
                // update.
                if (Hs_Bth_Bhyt_Hssv.ID <= 0)
                    _ttbh_bth_bhyt_hssvSrv.Add_hs_bth_bhyt_hssv(Hs_Bth_Bhyt_Hssv);
                else
                    _ttbh_bth_bhyt_hssvSrv.Update_hs_bth_bhyt_hssv(Hs_Bth_Bhyt_Hssv);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                throw;
            }
        }
        /// <summary>
        /// kiểm tra dữ liệu
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            try
            {
                bool isValid = true;

                // Pairs each text control with the rule ValidateHighlight applies to it; the
                // masked count boxes and date pickers are not part of this check.
                Dictionary<Control, InputType> lst = new Dictionary<Control, InputType>
                {
                    {txtDot, InputType.Mandatory},
                    {txtTenTruong, InputType.Mandatory},
                    {txtDiaChi, InputType.Mandatory},
                    {txtPhuongXa, InputType.Mandatory},
                    {txtQuanHuyen, InputType.Mandatory},
                    {txtChuQuan, InputType.Mandatory},
                    {txtDienThoai, InputType.Numeric},
                    {txtFax, InputType.Numeric},
                };

                // The highlighter's result is stored in the shared ValidData as well as used for
                // this method's return value.
                ValidData = _validateHighlight.TextBox(lst);
                if (ValidData) isValid = false;
                return isValid;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        /// <summary>
        /// Xóa dữ liệu
        /// </summary>
        /// <returns></returns>
        public bool Xoa()
        {
            bool bl = true;
            try
            {
                // With no key nothing is deleted, and the method still returns true.
                if (!string.IsNullOrEmpty(IDref))
                {
                    _ttbh_bth_bhyt_hssvSrv.Delete_hs_bth_bhyt_hssv(int.Parse(IDref));
                    // Reloads so the controls show whatever the service returns for this key after
                    // the delete.
                    this.Invoke(new Action(LoadForm));
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                bl = false;
            }
            return bl;
        }

        public bool NhapLai_HS_BTH_BHYT_HSSV()
        {
            bool bl = true;
            try
            {
                // Unlike Xoa there is no empty-key guard here: an empty IDref makes int.Parse
                // throw, and the method returns false.
                _ttbh_bth_bhyt_hssvSrv.Delete_hs_bth_bhyt_hssv(int.Parse(IDref));
                // Calls LoadData directly, so unlike LoadForm it does not clear earlier validation
                // highlights.
                this.Invoke(new Action(() => LoadData(IDref)));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                bl = false;
            }
            return bl;
        }


        #region Event
        /// <summary>
        /// Returns true for any character that is neither a control key nor a digit; handlers
        /// assign this to Handled to drop the key. Example: 'a' gives true and is swallowed,
        /// Backspace gives false and passes through.
        /// </summary>
        private bool CheckNumber(KeyPressEventArgs e)
        {
            return !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar));
        }

        /// <summary>
        /// Each of these handlers applies the same digits-only filter to the key pressed.
        /// </summary>
        private void txtHSTieuHoc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtHSCap2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtHSCap3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtTHCN_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtCaoDang_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtDaiHoc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }


        private void txtKhac_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtSoHSSVThamGiaNhomBHYTKhac_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtLuyKeHSSVThamGiaNhomBHYTKhac_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtSoHSSVThamGiaDotNay_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtLuyKeSoThamGia_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtSoHSSVThamGia_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        private void txtSoHSSVDienCanNgheo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = CheckNumber(e);
        }

        /// <summary>
        /// Recomputes the grand total from the seven category boxes. Example: 120 primary, 80 level
        /// two, 0 elsewhere gives 200 in mskTongSoHSSV. Since the total box has no handlers of its
        /// own, setting it does not start another recalculation.
        /// </summary>
        private void TinhTongSo()
        {
            try
            {
                var HSTieuHoc = GetValueMasked(mskHSTieuHoc);
                var HSCap2 = GetValueMasked(mskHSCap2);
                var HSCap3 = GetValueMasked(mskHSCap3);
                var DaiHoc = GetValueMasked(mskDaiHoc);
                var CaoDang = GetValueMasked(mskCaoDang);
                var THCN = GetValueMasked(mskTHCN);
                var Khac = GetValueMasked(mskKhac);

                var Sum = (HSTieuHoc + HSCap2 + HSCap3 + DaiHoc + CaoDang + THCN + Khac);
                mskTongSoHSSV.Value = Sum;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Reads a masked box as a non-negative int: a null value gives 0, '.' and ',' are removed
        /// before parsing, and a text that fails to parse or a negative number gives 0. Example:
        /// "1.250" becomes "1250", then 1250.
        /// </summary>
        private int GetValueMasked(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultUltraMaskedEdit)
        {
            int iValue = -1;
            if (ultUltraMaskedEdit.Value != null)
            {
                // TryParse always overwrites iValue, setting it to 0 on failure, so the starting
                // value of -1 never comes back.
                int.TryParse(ultUltraMaskedEdit.Value.ToString().Replace(".", "").Replace(",", ""), out iValue);
                if (iValue < 0) iValue = 0;
            }
            else
            {
                iValue = 0;
            }
            return iValue;
        }

        private void LoadEven()
        {
            // The seven category boxes recompute the total both on every value change and on
            // leaving the box.
            mskHSTieuHoc.ValueChanged += msk_ValueChanged;
            mskHSCap2.ValueChanged += msk_ValueChanged;
            mskHSCap3.ValueChanged += msk_ValueChanged;
            mskDaiHoc.ValueChanged += msk_ValueChanged;
            mskCaoDang.ValueChanged += msk_ValueChanged;
            mskTHCN.ValueChanged += msk_ValueChanged;
            mskKhac.ValueChanged += msk_ValueChanged;
            mskHSTieuHoc.Leave += msk_ValueChanged;
            mskHSCap2.Leave += msk_ValueChanged;
            mskHSCap3.Leave += msk_ValueChanged;
            mskDaiHoc.Leave += msk_ValueChanged;
            mskCaoDang.Leave += msk_ValueChanged;
            mskTHCN.Leave += msk_ValueChanged;
            mskKhac.Leave += msk_ValueChanged;

            // The participant-count box refreshes its amount only when focus leaves it, while the
            // other count box recalculates on every change.
            mskSoHSSVThamGia.Leave += mskSoHSSVThamGia_ValueChanged;
            mskSoHSSVDienCanNgheo.ValueChanged += mskSoHSSVDienCanNgheo_ValueChanged;

            // The four boxes in the two cumulative-versus-current pairs each rerun both pair
            // checks when focus leaves them.
            mskLuyKeHSSVThamGiaNhomBHYTKhac.Leave += mskLuyKeHSSVThamGiaNhomBHYTKhac_Leave;
            mskLuyKeSoThamGia.Leave += mskLuyKeSoThamGia_Leave;
            mskSoHSSVThamGiaNhomBHYTKhac.Leave += mskSoHSSVThamGiaNhomBHYTKhac_Leave;
            mskSoHSSVThamGiaDotNay.Leave += mskSoHSSVThamGiaDotNay_Leave;
        }

        private void msk_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TinhTongSo();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Wired to Leave despite its name. Fills the read-only amount box with the count times
        /// 289800 using int arithmetic; for example, 10 gives 2898000.
        /// </summary>
        private void mskSoHSSVThamGia_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int iValue = GetValueMasked(mskSoHSSVThamGia);
                mskSoTienHSSVThamGia.Value = iValue * 289800;
                // Resets the size and forces a redraw so the right-to-left amount box shows the
                // new value at once.
                mskSoTienHSSVThamGia.ResetAutoSize();
                mskSoTienHSSVThamGia.Refresh();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void mskSoHSSVDienCanNgheo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int iValue = GetValueMasked(mskSoHSSVDienCanNgheo);
                // Example: 5 in the count box gives 1039000 in the disabled amount box.
                mskSoTienHSSVDienCanNgheo.Value = iValue * 207800;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Passes when the cumulative count is at least this period's count. Example: 30 this
        /// period with 25 cumulative fails, shows the error icon and returns false; 30 and 30
        /// passes.
        /// </summary>
        private bool KiemTraLuyKeHssvThamGiaNhomBhytKhac()
        {
            int SoHssvThamGiaNhomBhytKhac = GetValueMasked(mskSoHSSVThamGiaNhomBHYTKhac);
            int LuyKeHssvThamGiaNhomBhytKhac = GetValueMasked(mskLuyKeHSSVThamGiaNhomBHYTKhac);
            if (LuyKeHssvThamGiaNhomBhytKhac < SoHssvThamGiaNhomBhytKhac)
            {
                // The ErrorProvider is created on demand, so a repeated failure reuses the same
                // instance.
                if (errorProviderLuyKeHSSVThamGiaNhomBHYTKhac == null)
                    errorProviderLuyKeHSSVThamGiaNhomBHYTKhac = new ErrorProvider();
                errorProviderLuyKeHSSVThamGiaNhomBHYTKhac.SetError(mskLuyKeHSSVThamGiaNhomBHYTKhac, "Lũy kế HSSV tham gia nhóm BHYT khác phải lớn hơn hoặc bằng số HSSV tham gia nhóm BHYT khác");
            }
            else
            {
                if (errorProviderLuyKeHSSVThamGiaNhomBHYTKhac != null)
                {
                    // Clearing the message removes the icon before the provider is disposed;
                    // nulling the field makes the next failure create a fresh one.
                    errorProviderLuyKeHSSVThamGiaNhomBHYTKhac.SetError(mskLuyKeHSSVThamGiaNhomBHYTKhac, "");
                    errorProviderLuyKeHSSVThamGiaNhomBHYTKhac.Dispose();
                    errorProviderLuyKeHSSVThamGiaNhomBHYTKhac = null;
                }
            }
            return LuyKeHssvThamGiaNhomBhytKhac >= SoHssvThamGiaNhomBhytKhac;
        }

        /// <summary>
        /// Same rule and error-provider lifecycle as the check above, applied to the cumulative
        /// count and this period's count.
        /// </summary>
        private bool KiemTraLuyKeSoThamGia()
        {
            int SoHssvThamGiaDotNay = GetValueMasked(mskSoHSSVThamGiaDotNay);
            int LuyKeSoThamGia = GetValueMasked(mskLuyKeSoThamGia);
            if (LuyKeSoThamGia < SoHssvThamGiaDotNay)
            {
                if (errorProviderLuyKeSoThamGia == null)
                    errorProviderLuyKeSoThamGia = new ErrorProvider();
                errorProviderLuyKeSoThamGia.SetError(mskLuyKeSoThamGia, "Lũy kế số HSSV tham gia BHYT phải lớn hơn hoặc bằng số HSSV tham gia BHYT");
            }
            else
            {
                if (errorProviderLuyKeSoThamGia != null)
                {
                    errorProviderLuyKeSoThamGia.SetError(mskLuyKeSoThamGia, "");
                    errorProviderLuyKeSoThamGia.Dispose();
                    errorProviderLuyKeSoThamGia = null;
                }
            }
            return LuyKeSoThamGia >= SoHssvThamGiaDotNay;
        }

        private void mskLuyKeHSSVThamGiaNhomBHYTKhac_Leave(object sender, EventArgs e)
        {
            try
            {
                // Because && short-circuits, when the first check fails the second is skipped, so
                // its error icon keeps whatever state it had before.
                ValidData = KiemTraLuyKeHssvThamGiaNhomBhytKhac() && KiemTraLuyKeSoThamGia();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void mskLuyKeSoThamGia_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same combined check runs from every member of both pairs, so editing either
                // box of either pair re-evaluates both rules.
                ValidData = KiemTraLuyKeHssvThamGiaNhomBhytKhac() && KiemTraLuyKeSoThamGia();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void mskSoHSSVThamGiaNhomBHYTKhac_Leave(object sender, EventArgs e)
        {
            try
            {
                // Triggered by leaving this period's count for the other insurance group, which is
                // the lower bound of the first rule.
                ValidData = KiemTraLuyKeHssvThamGiaNhomBhytKhac() && KiemTraLuyKeSoThamGia();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void mskSoHSSVThamGiaDotNay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Triggered by leaving this period's count, which is the lower bound of the second
                // rule; the second rule runs only if the first passes.
                ValidData = KiemTraLuyKeHssvThamGiaNhomBhytKhac() && KiemTraLuyKeSoThamGia();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
