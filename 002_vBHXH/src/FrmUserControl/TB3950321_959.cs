/*
 * A WinForms user control that edits one record of four text values, keyed by the IdRef string of
 * the FunctionControl base, and stores it through a service resolved from IoC. LoadData fetches
 * the records for IdRef and copies the first one into four text editors. Save copies the editors
 * back into the same entity object and calls the service update. Delete removes by IdRef and then
 * clears the editors. Any exception in these steps is shown through FormatProcess instead of being
 * rethrown.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class TB3950321_959 : FunctionControl
    {
        private readonly Ihs_TB3950321_959Service _hs_TB3950321_959Srv;
        /// <summary>
        /// Starts as an empty entity so Save has an object to fill when LoadData found nothing;
        /// LoadData replaces it with the first match, so a later Save sends that loaded object
        /// back.
        /// </summary>
        hs_TB3950321_959 _hsTB3950321_959;
        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private UltraLabel lblSoLuong;
        private UltraLabel lblLoaiHS;
        private UltraLabel lblToBia;
        private UltraLabel lblCacToBiaSo;
        private UltraLabel lblMau;
        private UltraLabel lblDonDeNghi;
        private UltraTextEditor txtLoai1;
        private UltraTextEditor txtLoai4;
        private UltraTextEditor txtLoai2;
        private UltraTextEditor txtLoai3;
        public TB3950321_959()
        {
            InitializeComponent();
            _hs_TB3950321_959Srv = IoC.Resolve<Ihs_TB3950321_959Service>();
            _hsTB3950321_959 = new hs_TB3950321_959();
        }
        public override bool ValidateData()
        {
            // The dictionary stays empty, so no editor is registered here and the result is
            // whatever ValidateHighlight.TextBox returns for no controls.
            Dictionary<Control, InputType> control_with_typeID = new Dictionary<Control, InputType>();
          
            return ValidateHighlight.TextBox(control_with_typeID);
        }
        protected override void LoadData()
        {
            try
            {
                thongtincongty tt = DangNhap.ThongTinCongTy;
                // int.Parse throws when IdRef is not a number, which the catch below reports. When
                // several records match, only the first is shown; when none match, the editors and
                // the entity stay as they were.
                IList<hs_TB3950321_959> data = _hs_TB3950321_959Srv.GetAll_hs_TB3950321_959_ByIDRef(int.Parse(IdRef));
                if (data.Count > 0)
                {
                    _hsTB3950321_959 = data[0];
                    txtLoai1.Text = _hsTB3950321_959.Loai1;
                    txtLoai2.Text = _hsTB3950321_959.Loai2;
                    txtLoai3.Text = _hsTB3950321_959.Loai3;
                    txtLoai4.Text = _hsTB3950321_959.Loai4;
                }
            }


            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        protected override bool Save()
        {
            try
            {
                // IdRef is set on every save, so an entity that is still the constructor's empty
                // one gets tied to the current reference.
                _hsTB3950321_959.IdRef = int.Parse(IdRef);
                _hsTB3950321_959.Loai1 = txtLoai1.Text;
                _hsTB3950321_959.Loai2 = txtLoai2.Text;
                _hsTB3950321_959.Loai3 = txtLoai3.Text;
                _hsTB3950321_959.Loai4 = txtLoai4.Text;
                _hs_TB3950321_959Srv.Update_hs_TB3950321_959(_hsTB3950321_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            // True is returned only when the update completed without throwing.
            return true;
        }
        protected override bool Delete()
        {
            try
            {
                // The editors are cleared only when the delete call returns; if it throws, their
                // text is left as it was.
                _hs_TB3950321_959Srv.DeleteByIdRef(int.Parse(IdRef));
                txtLoai1.Text = "";
                txtLoai2.Text = "";
                txtLoai3.Text = "";
                txtLoai4.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void txtEmail_ValueChanged(object sender, EventArgs e)
        {

        }

        private void TB3950321_959_Load(object sender, EventArgs e)
        {

        }

        private void txtLoai2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtLoai1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtLoai3_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtLoai4_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label_email_Click(object sender, EventArgs e)
        {

        }

        private void label_sodienthoai_Click(object sender, EventArgs e)
        {

        }

        private void label_madonvi_Click(object sender, EventArgs e)
        {

        }

        private void label_tendonvi_Click(object sender, EventArgs e)
        {

        }

        private void txtLoai1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsControl lets Backspace and similar keys through. Setting Handled drops every
            // other non-digit, so '7' is kept and 'a' never reaches the editor.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtLoai1, applied to the second editor.
        /// </summary>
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

        protected override void Dispose(bool disposing)
        {
            // The base Dispose call below also runs when components is null, so child controls are
            // still handed to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each of the four editors takes at most 255 characters and has its own
        /// KeyPress digit filter attached. The BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// pairs let the settings take effect together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.panel1 = new Panel();
            this.label2 = new UltraLabel();
            this.label1 = new UltraLabel();
            this.lblSoLuong = new UltraLabel();
            this.lblLoaiHS = new UltraLabel();
            this.lblToBia = new UltraLabel();
            this.lblCacToBiaSo = new UltraLabel();
            this.lblMau = new UltraLabel();
            this.lblDonDeNghi = new UltraLabel();
            this.txtLoai1 = new UltraTextEditor();
            this.txtLoai4 = new UltraTextEditor();
            this.txtLoai2 = new UltraTextEditor();
            this.txtLoai3 = new UltraTextEditor();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.txtLoai1)).BeginInit();
            ((ISupportInitialize)(this.txtLoai4)).BeginInit();
            ((ISupportInitialize)(this.txtLoai2)).BeginInit();
            ((ISupportInitialize)(this.txtLoai3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(847, 77);
            this.panel1.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font(DefaultFont.FontFamily, 10F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(725, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font(DefaultFont.FontFamily, 16F, FontStyle.Bold);
            this.label1.Location = new Point(352, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(162, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // lblSoLuong
            // 
            this.lblSoLuong.Appearance = appearance1;
            this.lblSoLuong.BackColorInternal = Color.Transparent;
            this.lblSoLuong.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.lblSoLuong.Location = new Point(742, 100);
            this.lblSoLuong.Name = "lblSoLuong";
            this.lblSoLuong.Size = new Size(94, 24);
            this.lblSoLuong.TabIndex = 120;
            this.lblSoLuong.Text = "";
            // 
            // lblLoaiHS
            // 
            this.lblLoaiHS.Appearance = appearance2;
            this.lblLoaiHS.BackColorInternal = Color.Transparent;
            this.lblLoaiHS.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.lblLoaiHS.Location = new Point(316, 100);
            this.lblLoaiHS.Name = "lblLoaiHS";
            this.lblLoaiHS.Size = new Size(115, 24);
            this.lblLoaiHS.TabIndex = 119;
            this.lblLoaiHS.Text = "";
            // 
            // lblToBia
            // 
            this.lblToBia.Appearance = appearance3;
            this.lblToBia.BackColorInternal = Color.Transparent;
            this.lblToBia.BorderStyleInner = UIElementBorderStyle.Solid;
            this.lblToBia.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lblToBia.Location = new Point(214, 146);
            this.lblToBia.Name = "lblToBia";
            this.lblToBia.Size = new Size(474, 27);
            this.lblToBia.TabIndex = 118;
            this.lblToBia.Text = "";
            // 
            // lblCacToBiaSo
            // 
            this.lblCacToBiaSo.Appearance = appearance4;
            this.lblCacToBiaSo.BackColorInternal = Color.Transparent;
            this.lblCacToBiaSo.BorderStyleInner = UIElementBorderStyle.Solid;
            this.lblCacToBiaSo.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lblCacToBiaSo.Location = new Point(214, 188);
            this.lblCacToBiaSo.Name = "lblCacToBiaSo";
            this.lblCacToBiaSo.Size = new Size(474, 27);
            this.lblCacToBiaSo.TabIndex = 117;
            this.lblCacToBiaSo.Text = "";
            // 
            // lblMau
            // 
            this.lblMau.Appearance = appearance5;
            this.lblMau.BackColorInternal = Color.Transparent;
            this.lblMau.BorderStyleInner = UIElementBorderStyle.Solid;
            this.lblMau.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lblMau.Location = new Point(214, 224);
            this.lblMau.Name = "lblMau";
            this.lblMau.Size = new Size(474, 27);
            this.lblMau.TabIndex = 116;
            this.lblMau.Text = "";
            // 
            // lblDonDeNghi
            // 
            this.lblDonDeNghi.Appearance = appearance6;
            this.lblDonDeNghi.BackColorInternal = Color.Transparent;
            this.lblDonDeNghi.BorderStyleInner = UIElementBorderStyle.Solid;
            this.lblDonDeNghi.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.lblDonDeNghi.Location = new Point(214, 266);
            this.lblDonDeNghi.Name = "lblDonDeNghi";
            this.lblDonDeNghi.Size = new Size(474, 27);
            this.lblDonDeNghi.TabIndex = 115;
            this.lblDonDeNghi.Text = "";
            // 
            // txtLoai1
            // 
            this.txtLoai1.Appearance = appearance7;
            this.txtLoai1.AutoSize = false;
            this.txtLoai1.Font = new Font(DefaultFont.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai1.Location = new Point(740, 146);
            this.txtLoai1.MaxLength = 255;
            this.txtLoai1.Name = "txtLoai1";
            this.txtLoai1.Size = new Size(96, 27);
            this.txtLoai1.TabIndex = 114;
            this.txtLoai1.KeyPress += new KeyPressEventHandler(this.txtLoai1_KeyPress);
            // 
            // txtLoai4
            // 
            appearance8.ImageHAlign = HAlign.Center;
            this.txtLoai4.Appearance = appearance8;
            this.txtLoai4.AutoSize = false;
            this.txtLoai4.Font = new Font(DefaultFont.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai4.Location = new Point(740, 266);
            this.txtLoai4.MaxLength = 255;
            this.txtLoai4.Name = "txtLoai4";
            this.txtLoai4.Size = new Size(96, 27);
            this.txtLoai4.TabIndex = 113;
            this.txtLoai4.KeyPress += new KeyPressEventHandler(this.txtLoai4_KeyPress);
            // 
            // txtLoai2
            // 
            appearance9.ImageHAlign = HAlign.Center;
            this.txtLoai2.Appearance = appearance9;
            this.txtLoai2.AutoSize = false;
            this.txtLoai2.Font = new Font(DefaultFont.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai2.Location = new Point(740, 188);
            this.txtLoai2.MaxLength = 255;
            this.txtLoai2.Name = "txtLoai2";
            this.txtLoai2.Size = new Size(96, 27);
            this.txtLoai2.TabIndex = 112;
            this.txtLoai2.KeyPress += new KeyPressEventHandler(this.txtLoai2_KeyPress);
            // 
            // txtLoai3
            // 
            appearance10.ImageHAlign = HAlign.Center;
            this.txtLoai3.Appearance = appearance10;
            this.txtLoai3.AutoSize = false;
            this.txtLoai3.Font = new Font(DefaultFont.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai3.Location = new Point(740, 224);
            this.txtLoai3.MaxLength = 255;
            this.txtLoai3.Name = "txtLoai3";
            this.txtLoai3.Size = new Size(96, 27);
            this.txtLoai3.TabIndex = 111;
            this.txtLoai3.KeyPress += new KeyPressEventHandler(this.txtLoai3_KeyPress);
            // 
            // TB3950321_959
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblSoLuong);
            this.Controls.Add(this.lblLoaiHS);
            this.Controls.Add(this.lblToBia);
            this.Controls.Add(this.lblCacToBiaSo);
            this.Controls.Add(this.lblMau);
            this.Controls.Add(this.lblDonDeNghi);
            this.Controls.Add(this.txtLoai1);
            this.Controls.Add(this.txtLoai4);
            this.Controls.Add(this.txtLoai2);
            this.Controls.Add(this.txtLoai3);
            this.Controls.Add(this.panel1);
            this.Name = "TB3950321_959";
            this.Size = new Size(847, 548);
            this.Load += new EventHandler(this.TB3950321_959_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.txtLoai1)).EndInit();
            ((ISupportInitialize)(this.txtLoai4)).EndInit();
            ((ISupportInitialize)(this.txtLoai2)).EndInit();
            ((ISupportInitialize)(this.txtLoai3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
