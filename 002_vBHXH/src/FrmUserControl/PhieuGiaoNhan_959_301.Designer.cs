using System;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    partial class PhieuGiaoNhan_959_301
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel lblSoLuong;
        private Infragistics.Win.Misc.UltraLabel lblLoaiHS;
        private Infragistics.Win.Misc.UltraLabel lblToBia;
        private Infragistics.Win.Misc.UltraLabel lblCacToBiaSo;
        private Infragistics.Win.Misc.UltraLabel lblMau;
        private Infragistics.Win.Misc.UltraLabel lblDonDeNghi;
        /// <summary>
        /// The four count boxes are wired to the digit-only KeyPress handlers in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoai3;

        /// <summary>
        /// Releases designer-created components only when disposing is true, then lets the base
        /// class release the rest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoLuong = new Infragistics.Win.Misc.UltraLabel();
            this.lblLoaiHS = new Infragistics.Win.Misc.UltraLabel();
            this.lblToBia = new Infragistics.Win.Misc.UltraLabel();
            this.lblCacToBiaSo = new Infragistics.Win.Misc.UltraLabel();
            this.lblMau = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonDeNghi = new Infragistics.Win.Misc.UltraLabel();
            this.txtLoai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(847, 77);
            this.panel1.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(725, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(this.Font.FontFamily, 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(352, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // lblSoLuong
            // 
            this.lblSoLuong.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblSoLuong.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.lblSoLuong.Location = new System.Drawing.Point(742, 100);
            this.lblSoLuong.Name = "lblSoLuong";
            this.lblSoLuong.Size = new System.Drawing.Size(94, 24);
            this.lblSoLuong.TabIndex = 120;
            this.lblSoLuong.Text = "";
            // 
            // lblLoaiHS
            // 
            this.lblLoaiHS.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblLoaiHS.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.lblLoaiHS.Location = new System.Drawing.Point(316, 100);
            this.lblLoaiHS.Name = "lblLoaiHS";
            this.lblLoaiHS.Size = new System.Drawing.Size(115, 24);
            this.lblLoaiHS.TabIndex = 119;
            this.lblLoaiHS.Text = "";
            // 
            // lblToBia
            // 
            this.lblToBia.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblToBia.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblToBia.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblToBia.Location = new System.Drawing.Point(214, 146);
            this.lblToBia.Name = "lblToBia";
            this.lblToBia.Size = new System.Drawing.Size(474, 27);
            this.lblToBia.TabIndex = 118;
            this.lblToBia.Text = "";
            // 
            // lblCacToBiaSo
            // 
            this.lblCacToBiaSo.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCacToBiaSo.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblCacToBiaSo.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCacToBiaSo.Location = new System.Drawing.Point(214, 188);
            this.lblCacToBiaSo.Name = "lblCacToBiaSo";
            this.lblCacToBiaSo.Size = new System.Drawing.Size(474, 27);
            this.lblCacToBiaSo.TabIndex = 117;
            this.lblCacToBiaSo.Text = "";
            // 
            // lblMau
            // 
            this.lblMau.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMau.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblMau.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMau.Location = new System.Drawing.Point(214, 224);
            this.lblMau.Name = "lblMau";
            this.lblMau.Size = new System.Drawing.Size(474, 27);
            this.lblMau.TabIndex = 116;
            this.lblMau.Text = "";
            // 
            // lblDonDeNghi
            // 
            this.lblDonDeNghi.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblDonDeNghi.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblDonDeNghi.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonDeNghi.Location = new System.Drawing.Point(214, 266);
            this.lblDonDeNghi.Name = "lblDonDeNghi";
            this.lblDonDeNghi.Size = new System.Drawing.Size(474, 27);
            this.lblDonDeNghi.TabIndex = 115;
            this.lblDonDeNghi.Text = "";
            // 
            // txtLoai1
            // 
            this.txtLoai1.AutoSize = false;
            this.txtLoai1.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai1.Location = new System.Drawing.Point(740, 146);
            this.txtLoai1.MaxLength = 255;
            this.txtLoai1.Name = "txtLoai1";
            this.txtLoai1.Size = new System.Drawing.Size(96, 27);
            this.txtLoai1.TabIndex = 114;
            this.txtLoai1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai1_KeyPress);
            // 
            // txtLoai4
            // 
            this.txtLoai4.AutoSize = false;
            this.txtLoai4.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai4.Location = new System.Drawing.Point(740, 266);
            this.txtLoai4.MaxLength = 255;
            this.txtLoai4.Name = "txtLoai4";
            this.txtLoai4.Size = new System.Drawing.Size(96, 27);
            this.txtLoai4.TabIndex = 113;
            this.txtLoai4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai4_KeyPress);
            // 
            // txtLoai2
            // 
            this.txtLoai2.AutoSize = false;
            this.txtLoai2.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai2.Location = new System.Drawing.Point(740, 188);
            this.txtLoai2.MaxLength = 255;
            this.txtLoai2.Name = "txtLoai2";
            this.txtLoai2.Size = new System.Drawing.Size(96, 27);
            this.txtLoai2.TabIndex = 112;
            this.txtLoai2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai2_KeyPress);
            // 
            // txtLoai3
            // 
            this.txtLoai3.AutoSize = false;
            this.txtLoai3.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoai3.Location = new System.Drawing.Point(740, 224);
            this.txtLoai3.MaxLength = 255;
            this.txtLoai3.Name = "txtLoai3";
            this.txtLoai3.Size = new System.Drawing.Size(96, 27);
            this.txtLoai3.TabIndex = 111;
            this.txtLoai3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoai3_KeyPress);
            // 
            // PhieuGiaoNhan_959_301
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.Name = "PhieuGiaoNhan_959_301";
            this.Size = new System.Drawing.Size(847, 548);
            this.Load += new System.EventHandler(this.TB3950321_959_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoai3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
