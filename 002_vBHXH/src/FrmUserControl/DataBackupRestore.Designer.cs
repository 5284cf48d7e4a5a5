namespace vBHXH.FrmUserControl
{
    partial class DataBackupRestore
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnRightUpd");
            this.fbdChoosePath = new System.Windows.Forms.FolderBrowserDialog();
            this.gbBackup = new Infragistics.Win.Misc.UltraGroupBox();
            this.ckOptionCloud = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblProcessBackup = new Infragistics.Win.Misc.UltraLabel();
            this.rdOptionCloud = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNameFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPathBackup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnBackupRestore = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackup)).BeginInit();
            this.gbBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckOptionCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdOptionCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathBackup)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBackup
            // 
            this.gbBackup.Controls.Add(this.ckOptionCloud);
            this.gbBackup.Controls.Add(this.ultraLabel2);
            this.gbBackup.Controls.Add(this.lblProcessBackup);
            this.gbBackup.Controls.Add(this.rdOptionCloud);
            this.gbBackup.Controls.Add(this.ultraLabel1);
            this.gbBackup.Controls.Add(this.txtNameFile);
            this.gbBackup.Controls.Add(this.txtPathBackup);
            this.gbBackup.Controls.Add(this.btnBackupRestore);
            this.gbBackup.Location = new System.Drawing.Point(3, 3);
            this.gbBackup.Name = "gbBackup";
            this.gbBackup.Size = new System.Drawing.Size(516, 150);
            this.gbBackup.TabIndex = 9;
            this.gbBackup.Text = "Thiết lập kết nối";
            // 
            // ckOptionCloud
            // 
            this.ckOptionCloud.Location = new System.Drawing.Point(288, 98);
            this.ckOptionCloud.Name = "ckOptionCloud";
            this.ckOptionCloud.Size = new System.Drawing.Size(135, 24);
            this.ckOptionCloud.TabIndex = 6;
            this.ckOptionCloud.Text = "Tăng cường bằng OneDrive";
            // 
            // ultraLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 58);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(126, 27);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Tên tập tin sao lưu(*)";
            // 
            // lblProcessBackup
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.lblProcessBackup.Appearance = appearance2;
            this.lblProcessBackup.Location = new System.Drawing.Point(10, 101);
            this.lblProcessBackup.Name = "lblProcessBackup";
            this.lblProcessBackup.Size = new System.Drawing.Size(127, 27);
            this.lblProcessBackup.TabIndex = 1;
            this.lblProcessBackup.Text = "Sao lưu dữ liệu";
            // 
            // rdOptionCloud
            // 
            this.rdOptionCloud.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.rdOptionCloud.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rdOptionCloud.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "OneDrive";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Tăng cường bằng OneDrive";
            this.rdOptionCloud.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rdOptionCloud.Location = new System.Drawing.Point(287, 93);
            this.rdOptionCloud.Name = "rdOptionCloud";
            this.rdOptionCloud.Size = new System.Drawing.Size(136, 35);
            this.rdOptionCloud.TabIndex = 5;
            this.rdOptionCloud.Text = "OneDrive";
            // 
            // ultraLabel1
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 27);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(126, 27);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Đường dẫn sao lưu(*)";
            // 
            // txtNameFile
            // 
            this.txtNameFile.Location = new System.Drawing.Point(143, 59);
            this.txtNameFile.Name = "txtNameFile";
            this.txtNameFile.Size = new System.Drawing.Size(338, 24);
            this.txtNameFile.TabIndex = 1;
            this.txtNameFile.AfterExitEditMode += new System.EventHandler(this.txtNameFile_AfterExitEditMode);
            // 
            // txtPathBackup
            // 
            editorButton1.Key = "btnRightUpd";
            editorButton1.Text = "...";
            this.txtPathBackup.ButtonsRight.Add(editorButton1);
            this.txtPathBackup.Location = new System.Drawing.Point(143, 28);
            this.txtPathBackup.Name = "txtPathBackup";
            this.txtPathBackup.ReadOnly = true;
            this.txtPathBackup.Size = new System.Drawing.Size(338, 24);
            this.txtPathBackup.TabIndex = 0;
            this.txtPathBackup.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPathBackup_EditorButtonClick);
            // 
            // btnBackupRestore
            // 
            this.btnBackupRestore.Location = new System.Drawing.Point(143, 89);
            this.btnBackupRestore.Name = "btnBackupRestore";
            this.btnBackupRestore.Size = new System.Drawing.Size(138, 42);
            this.btnBackupRestore.TabIndex = 2;
            this.btnBackupRestore.Click += new System.EventHandler(this.btnBackupRestore_Click);
            // 
            // DataBackupRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBackup);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DataBackupRestore";
            this.Size = new System.Drawing.Size(526, 158);
            this.Load += new System.EventHandler(this.DataBackupRestore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbBackup)).EndInit();
            this.gbBackup.ResumeLayout(false);
            this.gbBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckOptionCloud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdOptionCloud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathBackup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog fbdChoosePath;
        private Infragistics.Win.Misc.UltraGroupBox gbBackup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblProcessBackup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNameFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPathBackup;
        private Infragistics.Win.Misc.UltraButton btnBackupRestore;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdOptionCloud;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ckOptionCloud;
    }
}
