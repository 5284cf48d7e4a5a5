/*
 * A fixed-size dialog that shows a person's name and code, a category description, a legal
 * reference and an amount passed in by the caller. The constructor builds the controls, fills the
 * labels from its four arguments and maps the category code to its two texts. The amount goes
 * through ConvertProcess.ChuanHoaChuoiDangSo with "." before display. The OK button disposes the
 * form.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace vBHXH.FrmUserControl.QD_595_9999
{
    public class BraverixTinhD03 : Form
    {
        /// <summary>
        /// Each argument is turned into text with ToString, so a null argument throws
        /// NullReferenceException before the form is shown.
        /// </summary>
        public BraverixTinhD03(object name, object maso, object doituong, object ketqua)
        {
            components = null;
            InitializeComponent();
            lblhoten.Text = name.ToString();
            lblmaso.Text = maso.ToString();
            lblketqua.Text = vBHXH.Utils.ConvertProcess.ChuanHoaChuoiDangSo(ketqua.ToString(), ".");
            string text = doituong.ToString();
            // Only the codes 51, 53, 89 and 22 set the category and reference labels. Any other
            // code leaves both labels without text set here.
            if (text == "51")
            {
                // Code 51 shows a category but leaves the reference label empty.
                lblcongthuc.Text = "";
                lbldoituong.Text = "Cha me, vợ (chồng), con dưới 18 tuổi chết";
            }
            else if (text == "53")
            {
                lblcongthuc.Text = "Điều 19, Điều 20 Luật BHXH 2014";
                lbldoituong.Text = "Tử tuất";
            }
            else if (text == "89")
            {
                lblcongthuc.Text = "Điều 31, khoản 2 Điều 54 Luật BHXH 2014";
                lbldoituong.Text = "THGT khi tham gia BHXH bắt buộc";
            }
            else if (text == "22")
            {
                lblcongthuc.Text = "Điều 17 Luật BHXH 2014";
                lbldoituong.Text = "Người nước ngoài";
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disposing closes the form and releases its controls, so callers must not use the
            // instance afterwards.
            Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BraverixTinhD03));
            btnOK = new UltraButton();
            lblhoten = new UltraLabel();
            lblmaso = new UltraLabel();
            lbldoituong = new UltraLabel();
            lblcongthuc = new UltraLabel();
            lblketqua = new UltraLabel();
            ultraLabel2 = new UltraLabel();
            ultraLabel3 = new UltraLabel();
            ultraLabel4 = new UltraLabel();
            ultraLabel5 = new UltraLabel();
            ultraLabel6 = new UltraLabel();
            SuspendLayout();
            btnOK.Location = new System.Drawing.Point(465, 162);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(90, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "Chấp nhận";
            btnOK.Click += new EventHandler(btnOK_Click);
            appearance.FontData.BoldAsString = "True";
            lblhoten.HotTrackAppearance = appearance;
            lblhoten.Location = new System.Drawing.Point(124, 34);
            lblhoten.Name = "lblhoten";
            lblhoten.Size = new System.Drawing.Size(204, 23);
            lblhoten.TabIndex = 2;
            appearance2.FontData.BoldAsString = "True";
            lblmaso.HotTrackAppearance = appearance2;
            lblmaso.Location = new System.Drawing.Point(417, 34);
            lblmaso.Name = "lblmaso";
            lblmaso.Size = new System.Drawing.Size(138, 23);
            lblmaso.TabIndex = 3;
            appearance3.FontData.BoldAsString = "True";
            lbldoituong.HotTrackAppearance = appearance3;
            lbldoituong.Location = new System.Drawing.Point(124, 63);
            lbldoituong.Name = "lbldoituong";
            lbldoituong.Size = new System.Drawing.Size(431, 23);
            lbldoituong.TabIndex = 4;
            appearance4.FontData.BoldAsString = "True";
            lblcongthuc.HotTrackAppearance = appearance4;
            lblcongthuc.Location = new System.Drawing.Point(124, 103);
            lblcongthuc.Name = "lblcongthuc";
            lblcongthuc.Size = new System.Drawing.Size(431, 32);
            lblcongthuc.TabIndex = 5;
            appearance5.FontData.BoldAsString = "True";
            lblketqua.HotTrackAppearance = appearance5;
            lblketqua.Location = new System.Drawing.Point(124, 141);
            lblketqua.Name = "lblketqua";
            lblketqua.Size = new System.Drawing.Size(287, 23);
            lblketqua.TabIndex = 6;
            appearance6.FontData.BoldAsString = "True";
            ultraLabel2.HotTrackAppearance = appearance6;
            ultraLabel2.Location = new System.Drawing.Point(31, 34);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(88, 23);
            ultraLabel2.TabIndex = 7;
            ultraLabel2.Text = "Họ và tên:";
            appearance7.FontData.BoldAsString = "True";
            ultraLabel3.HotTrackAppearance = appearance7;
            ultraLabel3.Location = new System.Drawing.Point(31, 63);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(88, 23);
            ultraLabel3.TabIndex = 8;
            ultraLabel3.Text = "Đối tượng:";
            appearance8.FontData.BoldAsString = "True";
            ultraLabel4.HotTrackAppearance = appearance8;
            ultraLabel4.Location = new System.Drawing.Point(334, 34);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(77, 23);
            ultraLabel4.TabIndex = 9;
            ultraLabel4.Text = "Mã số:";
            appearance9.FontData.BoldAsString = "True";
            ultraLabel5.HotTrackAppearance = appearance9;
            ultraLabel5.Location = new System.Drawing.Point(31, 103);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(88, 23);
            ultraLabel5.TabIndex = 8;
            ultraLabel5.Text = "Công thức:";
            appearance10.FontData.BoldAsString = "True";
            ultraLabel6.HotTrackAppearance = appearance10;
            ultraLabel6.Location = new System.Drawing.Point(31, 141);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(88, 23);
            ultraLabel6.TabIndex = 8;
            ultraLabel6.Text = "Số tiền:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(569, 197);
            base.Controls.Add(ultraLabel4);
            base.Controls.Add(ultraLabel6);
            base.Controls.Add(ultraLabel5);
            base.Controls.Add(ultraLabel3);
            base.Controls.Add(ultraLabel2);
            base.Controls.Add(lblketqua);
            base.Controls.Add(lblcongthuc);
            base.Controls.Add(lbldoituong);
            base.Controls.Add(lblmaso);
            base.Controls.Add(lblhoten);
            base.Controls.Add(btnOK);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BraverixTinhD03";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "Thông Tin Thu Nhập";
            ResumeLayout(false);
        }
        private IContainer components;
        private UltraButton btnOK;
        private UltraLabel lblhoten;
        private UltraLabel lblmaso;
        private UltraLabel lbldoituong;
        private UltraLabel lblcongthuc;
        private UltraLabel lblketqua;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
    }
}
