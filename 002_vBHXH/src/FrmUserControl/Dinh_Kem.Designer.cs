namespace vBHXH.FrmUserControl
{
    partial class Dinh_Kem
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
            this.uG_DinhKem = new Infragistics.Win.UltraWinGrid.UltraGrid();
                this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
                        ((System.ComponentModel.ISupportInitialize)(this.uG_DinhKem)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uG_DinhKem
            // 
            this.uG_DinhKem.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_DinhKem.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DinhKem.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.uG_DinhKem.Name = "uG_DinhKem";
            this.uG_DinhKem.Size = new System.Drawing.Size(864, 437);
            this.uG_DinhKem.TabIndex = 0;
            this.uG_DinhKem.AfterCellActivate += new System.EventHandler(this.uG_DinhKem_AfterCellActivate);
            this.uG_DinhKem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DinhKem_InitializeLayout);
            this.uG_DinhKem.AfterExitEditMode += new System.EventHandler(this.uG_DinhKem_AfterExitEditMode);
            this.uG_DinhKem.AfterRowsDeleted += new System.EventHandler(this.uG_DinhKem_AfterRowsDeleted);
            this.uG_DinhKem.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.uG_DinhKem_AfterRowInsert);
            this.uG_DinhKem.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DinhKem_CellChange);
            this.uG_DinhKem.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DinhKem_ClickCellButton);
            this.uG_DinhKem.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_DinhKem_BeforeRowsDeleted);
            this.uG_DinhKem.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.uG_DinhKem_ClickCell);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(368, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "Đính kèm";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 71);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.uG_DinhKem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 71);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 437);
            this.panel2.TabIndex = 3;
            // 
            // Dinh_Kem
            // 
                        this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Dinh_Kem";
            this.Size = new System.Drawing.Size(864, 508);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DinhKem)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DinhKem;
                private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.Panel panel1;
        #endregion
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
    }
}
