using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    partial class BV01_636
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbtieude3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbtieude2 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude3);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude2);
            this.ultraPanel1.ClientArea.Controls.Add(this.label14);
            this.ultraPanel1.ClientArea.Controls.Add(this.label15);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1000, 105);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lbtieude3
            // 
            appearance1.TextHAlignAsString = ResMessages.CanGiua;
            appearance1.TextVAlignAsString = ResMessages.CanGiuaDoc;
            this.lbtieude3.Appearance = appearance1;
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font(ResMessages.FontMacDinh, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude3.Location = new System.Drawing.Point(0, 85);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(1000, 20);
            this.lbtieude3.TabIndex = 76;
            // 
            // lbtieude2
            // 
            appearance2.TextHAlignAsString = ResMessages.CanGiua;
            this.lbtieude2.Appearance = appearance2;
            this.lbtieude2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude2.Font = new System.Drawing.Font(ResMessages.FontMacDinh, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbtieude2.Location = new System.Drawing.Point(0, 40);
            this.lbtieude2.Name = "lbtieude2";
            this.lbtieude2.Size = new System.Drawing.Size(1000, 45);
            this.lbtieude2.TabIndex = 75;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextHAlignAsString = ResMessages.CanGiua;
            appearance3.TextVAlignAsString = ResMessages.CanGiuaDoc;
            this.label14.Appearance = appearance3;
            this.label14.Font = new System.Drawing.Font(ResMessages.FontMacDinh, 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(837, 4);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label14.Size = new System.Drawing.Size(161, 19);
            this.label14.TabIndex = 72;
            this.label14.Text = ResMessages.MauSoBV01_636;
            // 
            // label15
            // 
            appearance4.TextHAlignAsString = ResMessages.CanGiua;
            appearance4.TextVAlignAsString = ResMessages.CanGiuaDoc;
            this.label15.Appearance = appearance4;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Font = new System.Drawing.Font(ResMessages.FontMacDinh, 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(1000, 40);
            this.label15.TabIndex = 73;
            this.label15.Text = ResMessages.TieuDeBV01_636;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 105);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1000, 495);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font(ResMessages.FontMacDinh, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 495);
            this.ugDanhSach.TabIndex = 50;
            // 
            // BV01_636
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "BV01_636";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lbtieude2;
        private Infragistics.Win.Misc.UltraLabel lbtieude3;
    }
}
