/*
 * Hosts an embedded M01HSB166_Detail editor above a bottom button bar and forwards loading,
 * validation, saving and deletion to it. A caller passes a grid to LoadDataFromGrid, and the form
 * keeps that grid so the refresh button can reload from it later. Saving or closing only hides the
 * form, so the same instance and its editor state remain available to the caller. GetSaveData then
 * reads the editor's SavedData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public class M01_HSB_166_Detail : Form
    {
        private Dictionary<string, FunctionControlHasGrid> UserControlList;
        public M01_HSB_166_Detail()
        {
            UserControlList = new Dictionary<string, FunctionControlHasGrid>();
            InitializeComponent();
        }

        /// <summary>
        /// Holds the grid given to LoadDataFromGrid; LoadData reuses it, so calling LoadData first
        /// passes null to the editor.
        /// </summary>
        Infragistics.Win.UltraWinGrid.UltraGrid ugDS;
        public void LoadDataFromGrid(Infragistics.Win.UltraWinGrid.UltraGrid ugData)
        {
            ugDS = ugData;
            m01HSB166_Detail.LoadDataFromGrid(ugDS);
        }

        public void LoadData()
        {
            m01HSB166_Detail.LoadDataFromGrid(ugDS);
        }

        public void SaveDetail()
        {
            m01HSB166_Detail.SaveData();
        }

        public bool ValidateData()
        {
            return m01HSB166_Detail.ValidateData();
        }
        private void BtnDong_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn có chắc muốn đóng kê khai này", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Saves only when validation passes; otherwise the form stays open for correction.
        /// </summary>
        private void BtnGhi_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                SaveDetail();
                this.Hide();
            }
        }

        /// <summary>
        /// Unlike the Ghi button, this saves and hides without calling ValidateData.
        /// </summary>
        private void UltraButton1_Click(object sender, EventArgs e)
        {
            SaveDetail();
            this.Hide();
        }

        private void UltraButton2_Click(object sender, EventArgs e)
        {
            // Reloads the editor from the stored grid only after the user answers Yes.
            if (ZMessageNotify.YesNoInQuestion("Bạn có chắc muốn làm mới lại dữ liệu", "Xác nhận") == DialogResult.Yes) LoadData();
        }

        private void BtnXoa_Click(object sender, EventArgs e)
        {
            if (ZMessageNotify.YesNoInQuestion("Bạn có chắc muốn xóa thông tin kê khai tham gia đang chọn này?\r\nLưu ý: Việc xóa sẽ không thể khôi phục lại được.", "Xác nhận") == DialogResult.Yes)
            {
                m01HSB166_Detail.DeleteData();
            }
        }

        /// <summary>
        /// F3 deletes, F5 runs the validated save, Escape triggers refresh rather than closing, and
        /// F12 closes. Only F12 returns true and stops further handling; the other keys still reach
        /// the base handler. An exception from a click handler is shown and the key is still passed
        /// on.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case (Keys.F3):
                        btnXoa.PerformClick();
                        break;

                    case (Keys.F5):
                        btnGhi.PerformClick();
                        break;

                    case (Keys.Escape):
                        ultraButton2.PerformClick();
                        break;

                    case (Keys.F12):
                        btnDong.PerformClick();
                        return true;
                    default:
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex, false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Returns the editor's SavedData as it stands, so callers should read it after a save.
        /// </summary>
        internal object[] GetSaveData()
        {
            return m01HSB166_Detail.SavedData;
        }

        private System.ComponentModel.IContainer components = null;
        private M01HSB166_Detail m01HSB166_Detail;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnXoa;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel is docked to the bottom and the editor to the top, both filling the
        /// form's width.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.m01HSB166_Detail = new M01HSB166_Detail();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m01HSB166_Detail
            // 
            this.m01HSB166_Detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.m01HSB166_Detail.Dot = 0;
            this.m01HSB166_Detail.FirstLoad = true;
            this.m01HSB166_Detail.IdRef = null;
            this.m01HSB166_Detail.InputValidate = null;
            this.m01HSB166_Detail.issaved = true;
            this.m01HSB166_Detail.Location = new System.Drawing.Point(0, 0);
            this.m01HSB166_Detail.MapTableName = null;
            this.m01HSB166_Detail.Nam = 0;
            this.m01HSB166_Detail.Name = "m01HSB166_Detail";
            this.m01HSB166_Detail.Size = new System.Drawing.Size(972, 553);
            this.m01HSB166_Detail.TabIndex = 0;
            this.m01HSB166_Detail.Thang = 0;
            this.m01HSB166_Detail.TrangThaiShowTK01 = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraButton2);
            this.panel2.Controls.Add(this.ultraButton1);
            this.panel2.Controls.Add(this.btnDong);
            this.panel2.Controls.Add(this.btnGhi);
            this.panel2.Controls.Add(this.btnXoa);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 548);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 66);
            this.panel2.TabIndex = 20;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.ultraButton2.Appearance = appearance1;
            this.ultraButton2.Location = new System.Drawing.Point(430, 21);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(125, 27);
            this.ultraButton2.TabIndex = 15;
            this.ultraButton2.Text = "Làm mới";
            this.ultraButton2.Click += new System.EventHandler(this.UltraButton2_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance2.Image = vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton1.Appearance = appearance2;
            this.ultraButton1.Location = new System.Drawing.Point(561, 21);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(125, 27);
            this.ultraButton1.TabIndex = 14;
            this.ultraButton1.Text = "Lưu";
            this.ultraButton1.Click += new System.EventHandler(this.UltraButton1_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance3.Image = vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance3;
            this.btnDong.Location = new System.Drawing.Point(823, 21);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(125, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.BtnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance4.Image = vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance4;
            this.btnGhi.Location = new System.Drawing.Point(692, 21);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(125, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi";
            this.btnGhi.Click += new System.EventHandler(this.BtnGhi_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance5.Image = vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance5;
            this.btnXoa.Location = new System.Drawing.Point(299, 21);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(125, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.BtnXoa_Click);
            // 
            // M01_HSB_166_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 614);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m01HSB166_Detail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "M01_HSB_166_Detail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
