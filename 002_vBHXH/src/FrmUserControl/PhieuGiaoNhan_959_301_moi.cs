/*
 * Edits one delivery-slip record keyed by IdRef. LoadData fills four numeric count boxes, an
 * address box and two checkboxes from the record, Save copies them back and upserts it, and Delete
 * removes it and clears the form. The record field is shared by all three: LoadData swaps in the
 * stored record when one exists, so Save updates it, and otherwise Save sends the fresh instance
 * created in the constructor. Key and text handlers keep the count boxes to digits and the address
 * to 250 characters.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;
using System.Collections;
using nhibernateHlp;
using nhibernateCor;
using vBHXH.Frm;
using qualaza;
using vBHXH.Properties;
using HtmlAgilityPack;
using nhibernateCor.IService;
using System.Text.RegularExpressions;

namespace vBHXH.FrmUserControl
{
    public partial class PhieuGiaoNhan_959_301_moi : FunctionControl
    {
        private readonly Ihs_TB3950321_959Service _hs_TB3950321_959Srv;
        private hs_TB3950321_959 _hsTB3950321_959;
        private readonly Ihs_PhieuGiaoNhan_959_moiService _hs_phieuGiaoNhan_959_moiSrv;
        /// <summary>
        /// Replaced by LoadData with the first stored record for IdRef; it stays the constructor's
        /// new instance when none exists.
        /// </summary>
        private hs_PhieuGiaoNhan_959_moi _hsPhieuGiaoNhan_959_moi;

        public PhieuGiaoNhan_959_301_moi()
        {
            InitializeComponent();
            _hs_TB3950321_959Srv = IoC.Resolve<Ihs_TB3950321_959Service>();
            _hsTB3950321_959 = new hs_TB3950321_959();
            _hs_phieuGiaoNhan_959_moiSrv = IoC.Resolve<Ihs_PhieuGiaoNhan_959_moiService>();
            _hsPhieuGiaoNhan_959_moi = new hs_PhieuGiaoNhan_959_moi();
        }

        public override bool ValidateData()
        {
            var checkFields = new Dictionary<Control, InputType>();
            return ValidateHighlight.TextBox(checkFields);
        }

        protected override void LoadData()
        {
            try
            {

                thongtincongty ttdv = DangNhap.ThongTinCongTy;
                // int.Parse throws on a non-numeric IdRef, and the catch below reports it instead
                // of filling the form.
                IList<hs_PhieuGiaoNhan_959_moi> lsttb3950321 = _hs_phieuGiaoNhan_959_moiSrv.GetAll_hs_PhieuGiaoNhan_959_moi_ByIDRef(int.Parse(IdRef));
                if (lsttb3950321.Count > 0)
                {
                    _hsPhieuGiaoNhan_959_moi = lsttb3950321[0];
                    txtLoai1.Text = _hsPhieuGiaoNhan_959_moi.Loai1;
                    txtLoai2.Text = _hsPhieuGiaoNhan_959_moi.Loai2;
                    txtLoai3.Text = _hsPhieuGiaoNhan_959_moi.Loai3;
                    txtLoai4.Text = _hsPhieuGiaoNhan_959_moi.Loai4;
                    txtDiaChi.Text = _hsPhieuGiaoNhan_959_moi.DiaChi;
                    // The stored flags are nullable, so a null flag shows as unchecked rather than
                    // failing the cast.
                    if (_hsPhieuGiaoNhan_959_moi.MauSoBHXHCu != null)
                    {
                        cbSoBHXHCu.Checked = (bool)_hsPhieuGiaoNhan_959_moi.MauSoBHXHCu;
                    }
                    else
                    {
                        cbSoBHXHCu.Checked = false;
                    }
                    if (_hsPhieuGiaoNhan_959_moi.MauSoBHXHMoi != null)
                    {
                        cbSoBHXHMoi.Checked = (bool)_hsPhieuGiaoNhan_959_moi.MauSoBHXHMoi;
                    }
                    else
                    {
                        cbSoBHXHMoi.Checked = false;
                    }
                }
                else
                {

                    // With no stored record, the address defaults to the logged-in company's
                    // address and every other field is blanked.
                    txtDiaChi.Text = DangNhap.ThongTinCongTy.DiaChi;
                    txtLoai1.Text = "";
                    txtLoai2.Text = "";
                    txtLoai3.Text = "";
                    txtLoai4.Text = "";
                    cbSoBHXHCu.Checked = false;
                    cbSoBHXHMoi.Checked = false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override bool Save()
        {
            try
            {
                // IdRef is written on every save so a fresh instance is linked to the current
                // parent record before the upsert.
                _hsPhieuGiaoNhan_959_moi.IdRef = int.Parse(IdRef);
                _hsPhieuGiaoNhan_959_moi.Loai1 = txtLoai1.Text;
                _hsPhieuGiaoNhan_959_moi.Loai2 = txtLoai2.Text;
                _hsPhieuGiaoNhan_959_moi.Loai3 = txtLoai3.Text;
                _hsPhieuGiaoNhan_959_moi.Loai4 = txtLoai4.Text;
                // Only the address is trimmed; the four counts are saved exactly as typed.
                _hsPhieuGiaoNhan_959_moi.DiaChi = txtDiaChi.Text.Trim();
                _hsPhieuGiaoNhan_959_moi.MauSoBHXHCu = cbSoBHXHCu.Checked;
                _hsPhieuGiaoNhan_959_moi.MauSoBHXHMoi = cbSoBHXHMoi.Checked;
                _hs_phieuGiaoNhan_959_moiSrv.Add_or_Update_959(_hsPhieuGiaoNhan_959_moi);

            }
            catch (Exception ex)
            {
                ex.ShowException();
                // Returns false after showing the error so the caller can treat the save as
                // failed.
                return false;
            }
            return true;
        }

        protected override bool Delete()
        {
            try
            {
                // The stored rows are deleted by IdRef first; the controls are cleared only if
                // that call does not throw.
                _hs_phieuGiaoNhan_959_moiSrv.DeleteByIdRef(int.Parse(IdRef));
                txtLoai1.Text = string.Empty;
                txtLoai2.Text = string.Empty;
                txtLoai3.Text = string.Empty;
                txtLoai4.Text = string.Empty;
                txtDiaChi.Text = string.Empty;
                cbSoBHXHCu.Checked = false;
                cbSoBHXHMoi.Checked = false;

            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;

        }

        private void txtLoai1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every character that is neither a digit nor a control character, so Backspace
            // and similar keys still work; text that arrives without a typed character is checked
            // by txtLoai1_TextChanged.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtLoai2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtLoai3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtLoai4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void lblDonDeNghi_Click(object sender, EventArgs e)
        {

        }

        private void cbSoBHXHCu_Click(object sender, EventArgs e)
        {

        }
        
        private void txtDiaChi_TextChanged(object sender, EventArgs e)
        {
            // Setting Text below raises this handler again, but the length is then exactly 250, so
            // it does not loop.
            if (txtDiaChi.Text.Length > 250)
            {
                ZMessageNotify.OkError("Độ dài ký tự không được lớn hơn 250 ký tư", "Thông báo");
                // Remove(250) keeps the first 250 characters, so a 260-character paste keeps
                // characters 0 to 249.
                txtDiaChi.Text = txtDiaChi.Text.Remove(250);
            }
        }

        private void cbSoBHXHMoi_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns true only for a non-empty string made wholly of ASCII digits, for example "0123"
        /// passes and "12a" fails.
        /// </summary>
        bool CheckNumber(string number)
        {
            if(number.Length == 0 || number == string.Empty)
            {
                return false;
            }
            // The pattern matches any character outside 0-9, so a single match means the text is
            // not a number; Char.IsDigit in the key handlers also accepts non-ASCII digits, which
            // this check rejects.
            Regex rgx = new Regex("[^0-9]");
            return !rgx.IsMatch(number);
        }

        private void txtLoai1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer wires this handler to all four count editors, so the editor to
                // check is taken from sender.
                UltraTextEditor txt1 = (UltraTextEditor)sender;
                // Empty text is skipped, which also stops the clearing assignment below from
                // raising a second error.
                if (txt1.Text.Length > 0 && !CheckNumber(txt1.Text))
                {
                    ZMessageNotify.OkError("Nhập số đăng ký không đúng", "Thông báo");
                    // The whole field is cleared rather than just the bad characters, so "12a"
                    // becomes empty, not "12".
                    txt1.Text = string.Empty;
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
