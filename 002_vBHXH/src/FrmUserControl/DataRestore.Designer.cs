namespace vBHXH.FrmUserControl
{
    partial class DataRestore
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
            this.dataBackupRestore1 = new DataBackupRestore();
            this.cloudStatus1 = new vBHXH.FrmUserControl.CloudStatus();
            this.SuspendLayout();
            // 
            // dataBackupRestore1
            // 
            this.dataBackupRestore1.Backup = false;
            this.dataBackupRestore1.Cloud = false;
            this.dataBackupRestore1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBackupRestore1.Location = new System.Drawing.Point(3, 3);
            this.dataBackupRestore1.Name = "dataBackupRestore1";
            this.dataBackupRestore1.Size = new System.Drawing.Size(529, 126);
            this.dataBackupRestore1.TabIndex = 0;
            this.dataBackupRestore1.TextButton = "Nhập dữ liệu";
            this.dataBackupRestore1.CheckLoginCloud += new vBHXH.LoginCloud(this.dataBackupRestore1_CheckLoginCloud);
            // 
            // cloudStatus1
            // 
            this.cloudStatus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cloudStatus1.Location = new System.Drawing.Point(3, 124);
            this.cloudStatus1.Name = "cloudStatus1";
            this.cloudStatus1.Size = new System.Drawing.Size(240, 57);
            this.cloudStatus1.TabIndex = 10;
            // 
            // DataRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataBackupRestore1);
            this.Controls.Add(this.cloudStatus1);
            this.Name = "DataRestore";
            this.Size = new System.Drawing.Size(587, 230);
            this.ResumeLayout(false);

        }

        #endregion

        private DataBackupRestore dataBackupRestore1;
        private CloudStatus cloudStatus1;
    }
}
