/*
 * Keeps the import form's second grid (ugThanhVien) consistent and lets the user close it. When a
 * district or commune cell is activated, its dropdown is filled from the parent cell's code. When
 * a parent code is edited, the dependent cells are cleared so no stale choice remains. The layout
 * code builds both grids and the buttons, and hooks these handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        private void btncancel_Click(object sender, EventArgs e)
        {
            ugThanhVien.Visible = false;
            lbltv.Visible = false;
            btncancel.Visible = false;
            // Fill docking lets the first grid take the space freed by the hidden grid and label.
            ugDanhSach.Dock = DockStyle.Fill;
        }

        private void ugThanhVien_AfterCellActivate(object sender, EventArgs e)
        {
            string column = ugThanhVien.ActiveCell.Column.Key;
            switch (column)
            {
                case "MaHuyen":
                    {
                        string mahtamtru = ugThanhVien.ActiveCell.Row.Cells["MaTinh"].Value.ToString();

                        // With no province chosen, the dropdown falls back to the list field
                        // instead of querying the service.
                        if (mahtamtru == "")
                        {
                            ugThanhVien.ActiveCell.Row.Cells["MaHuyen"].ValueList = list;
                        }
                        else
                        {
                            // Only districts of the row's province are loaded, so the dropdown
                            // cannot offer a district from another province.
                            dmHuyen = IdmHuyenService.GetHuyenByTinh(mahtamtru);                           
                            ugThanhVien.ActiveCell.Row.Cells["MaHuyen"].ValueList = CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);
                        }
                        break;
                    }
                case "MaXa":
                    {
                        string mahtamtru = ugThanhVien.ActiveCell.Row.Cells["MaHuyen"].Value.ToString();

                        if (mahtamtru == "")
                        {
                            ugThanhVien.ActiveCell.Row.Cells["MaXa"].ValueList = list;
                        }
                        else
                        {
                            // Communes are narrowed the same way, using the row's district code.
                            dmXa = IdmXaService.GetXaByMaHuyen(mahtamtru);
                            ugThanhVien.ActiveCell.Row.Cells["MaXa"].ValueList = CaseClass.Vlstdm_xaAllbyHuyen(dmXa); 
                        }
                        break;
                    }
            }
        }

        private void ugThanhVien_CellChange(object sender, CellEventArgs e)
        {
            string column = e.Cell.Column.Key;
            switch (column)
            {
                // A new province invalidates both district and commune, because each is picked
                // from its parent; a new district clears only the commune.
                case "MaTinh":
                    e.Cell.Row.Cells["MaHuyen"].Value = "";
                    e.Cell.Row.Cells["MaXa"].Value = "";
                    break;
                case "MaHuyen":
                    e.Cell.Row.Cells["MaXa"].Value = "";
                    break;
                case "MaNNCC":
                    // The group code is reset whenever MaNNCC is edited, so the two never
                    // disagree.
                    e.Cell.Row.Cells["MaNhomNNCC"].Value = "";
                    break;
            }
        }

        private bool IsMaPhongBanHienTai(ns_phongban c)
        {
           // True only when the department's Ma equals the form's MaPhongBan.
           if(c.Ma==MaPhongBan){
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcel_NSHSNV));
            this.panel4 = new System.Windows.Forms.Panel();
            this.btncancel = new System.Windows.Forms.Button();
            this.lbltv = new Infragistics.Win.Misc.UltraLabel();
            this.ugThanhVien = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btSelectFile = new Infragistics.Win.Misc.UltraButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugThanhVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel.ClientArea
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(972, 559);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.btncancel);
            this.panel4.Controls.Add(this.lbltv);
            this.panel4.Controls.Add(this.ugThanhVien);
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(972, 538);
            this.panel4.TabIndex = 35;
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(821, 382);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(121, 23);
            this.btncancel.TabIndex = 40;
            this.btncancel.Text = "Đóng bảng bổ sung";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // lbltv
            // 
            this.lbltv.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.lbltv.Location = new System.Drawing.Point(0, 382);
            this.lbltv.Name = "lbltv";
            this.lbltv.Size = new System.Drawing.Size(587, 23);
            this.lbltv.TabIndex = 39;
            this.lbltv.Text = "Bảng bổ sung";
            // 
            // ugThanhVien
            // 
            this.ugThanhVien.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugThanhVien.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugThanhVien.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugThanhVien.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugThanhVien.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugThanhVien.Location = new System.Drawing.Point(0, 413);
            this.ugThanhVien.Name = "ugThanhVien";
            this.ugThanhVien.Size = new System.Drawing.Size(969, 122);
            this.ugThanhVien.TabIndex = 38;
            this.ugThanhVien.AfterCellActivate += new System.EventHandler(this.ugThanhVien_AfterCellActivate);
            this.ugThanhVien.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugThanhVien_InitializeLayout);
            this.ugThanhVien.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugThanhVien_CellChange);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 96);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(969, 280);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.AfterCellActivate += new System.EventHandler(this.ugDanhSach_AfterCellActivate);
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectFile);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(972, 96);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(292, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(465, 73);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Hướng dẫn: Tải về file khuôn mẫu, nhập liệu vào file và tải lên chương trình luôn" +
    " không thay đổi kiểu file";
            // 
            // btSelectFile
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance1;
            this.btSelectFile.Location = new System.Drawing.Point(111, 6);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(100, 29);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file";
            this.btSelectFile.Click += new System.EventHandler(this.btnChoosen_Click);
            // 
            // btSave
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btSave.Appearance = appearance2;
            this.btSave.Location = new System.Drawing.Point(5, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Lưu dữ liệu";
            this.btSave.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 540);
            this.panel2.TabIndex = 41;
            // 
            // FrmImportExcel_NSHSNV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 564);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportExcel_NSHSNV";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập dữ liệu nhân sự";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugThanhVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
