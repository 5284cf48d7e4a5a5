namespace vBHXH.FrmUserControl
{
    partial class D03TS_DTK_HN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDoiTuong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLuongChung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTyLeNsHt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uG_D03TS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.upanelFile = new Infragistics.Win.Misc.UltraPanel();
            this.btnFile = new Infragistics.Win.Misc.UltraButton();
            this.txtFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ckbFile = new System.Windows.Forms.CheckBox();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuongChung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyLeNsHt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uG_D03TS)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.upanelFile.ClientArea.SuspendLayout();
            this.upanelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1021, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(146, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(830, 35);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(352, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(486, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "";
            // 
            // txtThang
            // 
            this.txtThang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(399, 55);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(64, 27);
            this.txtThang.TabIndex = 1;
            // 
            // txtNam
            // 
            this.txtNam.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(524, 55);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(64, 27);
            this.txtNam.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(11, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(152, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(364, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "";
            // 
            // txtDoiTuong
            // 
            this.txtDoiTuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDoiTuong.Location = new System.Drawing.Point(168, 84);
            this.txtDoiTuong.Name = "txtDoiTuong";
            this.txtDoiTuong.Size = new System.Drawing.Size(605, 27);
            this.txtDoiTuong.TabIndex = 3;
            // 
            // txtLuongChung
            // 
            this.txtLuongChung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLuongChung.Location = new System.Drawing.Point(168, 113);
            this.txtLuongChung.Name = "txtLuongChung";
            this.txtLuongChung.Size = new System.Drawing.Size(181, 27);
            this.txtLuongChung.TabIndex = 4;
            // 
            // txtTyLeNsHt
            // 
            this.txtTyLeNsHt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTyLeNsHt.Location = new System.Drawing.Point(482, 113);
            this.txtTyLeNsHt.Name = "txtTyLeNsHt";
            this.txtTyLeNsHt.Size = new System.Drawing.Size(291, 27);
            this.txtTyLeNsHt.TabIndex = 5;
            // 
            // uG_D03TS
            // 
            this.uG_D03TS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_D03TS.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_D03TS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_D03TS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_D03TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_D03TS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_D03TS.Location = new System.Drawing.Point(0, 85);
            this.uG_D03TS.Name = "uG_D03TS";
            this.uG_D03TS.Size = new System.Drawing.Size(1144, 423);
            this.uG_D03TS.TabIndex = 9;
            this.uG_D03TS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D03TS_InitializeLayout);
            this.uG_D03TS.AfterExitEditMode += new System.EventHandler(this.uG_D03TS_AfterExitEditMode);
            this.uG_D03TS.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D03TS_ClickCellButton);
            this.uG_D03TS.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D03TS_BeforeRowsDeleted);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTyLeNsHt);
            this.ultraPanel1.ClientArea.Controls.Add(this.label3);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtLuongChung);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDoiTuong);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtThang);
            this.ultraPanel1.ClientArea.Controls.Add(this.label7);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNam);
            this.ultraPanel1.ClientArea.Controls.Add(this.label6);
            this.ultraPanel1.ClientArea.Controls.Add(this.label5);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1144, 85);
            this.ultraPanel1.TabIndex = 34;
            this.ultraPanel1.PaintClient += new System.Windows.Forms.PaintEventHandler(this.ultraPanel1_PaintClient);
            // 
            // upanelFile
            // 
            // 
            // upanelFile.ClientArea
            // 
            this.upanelFile.ClientArea.Controls.Add(this.btnFile);
            this.upanelFile.ClientArea.Controls.Add(this.txtFile);
            this.upanelFile.Location = new System.Drawing.Point(202, 3);
            this.upanelFile.Name = "upanelFile";
            this.upanelFile.Size = new System.Drawing.Size(529, 31);
            this.upanelFile.TabIndex = 3;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(475, 4);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(43, 23);
            this.btnFile.TabIndex = 8;
            this.btnFile.Text = "";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(1, 7);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(460, 21);
            this.txtFile.TabIndex = 7;
            // 
            // ckbFile
            // 
            this.ckbFile.AutoSize = true;
            this.ckbFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbFile.Location = new System.Drawing.Point(14, 10);
            this.ckbFile.Name = "ckbFile";
            this.ckbFile.Size = new System.Drawing.Size(190, 23);
            this.ckbFile.TabIndex = 6;
            this.ckbFile.Text = "";
            this.ckbFile.UseVisualStyleBackColor = true;
            this.ckbFile.CheckedChanged += new System.EventHandler(this.ckbFile_CheckedChanged);
            // 
            // D03TS_DTK_HN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uG_D03TS);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "D03TS_DTK_HN";
            this.Size = new System.Drawing.Size(1144, 508);
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuongChung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyLeNsHt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uG_D03TS)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.upanelFile.ClientArea.ResumeLayout(false);
            this.upanelFile.ClientArea.PerformLayout();
            this.upanelFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDoiTuong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLuongChung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTyLeNsHt;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_D03TS;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFile;
        private System.Windows.Forms.CheckBox ckbFile;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private Infragistics.Win.Misc.UltraPanel upanelFile;
    }
}
