/*
 * Defines the import grid form's layout and keeps its address cells consistent.
 * InitializeComponent builds the docked panels, a top bar with the save and choose-file buttons
 * and a note label, and the ugDanhSach grid. It also hooks the buttons' Click events and the
 * grid's AfterCellActivate and CellListSelect events to their handlers. When a province or
 * district is picked from a dropdown, CellListSelect blanks the cells that depend on it. The
 * predicates at the end filter district and ward records against the province and district cells
 * of the grid's active row, so they only work while a cell is active.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Picking a parent value in a dropdown clears the child address cells in the same row, so
        /// a district or ward from the previously chosen province cannot remain paired with the new
        /// one.
        /// </summary>
        private void ugDanhSach_CellListSelect_1(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The column key picks the case, so the literal labels below must match the keys that
            // map.NameProperty yields for the same properties.
            string strColum = e.Cell.Column.Key;
            // We create Infragistics.Win.ValueList
            Infragistics.Win.ValueList vlItem = new Infragistics.Win.ValueList();
            #region Xử lý riêng cho mỗi tỉnh thành/quận huyện/ xã/
            switch (strColum)
            {
                case "KhaiSinhTinhThanh":
                    {
                        // An empty string, not null, is written, so a later ToString on this cell
                        // in the predicates below returns "" instead of throwing.
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.KhaiSinhQuanHuyen)].Value = "";
                        break;
                    }
                // A new household province invalidates both the district and the ward, so both are
                // cleared; a new district clears only the ward.
                case "HoKhauTinhThanh":
                    {
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauQuanHuyen)].Value = "";
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauPhuongXa)].Value = "";
                        break;
                    }
                case "DiaChiTinhThanh":
                    {
                        // The current address follows the household rule: a new province blanks
                        // both its district and its ward.
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.DiaChiQuanHuyen)].Value = "";
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.DiaChiPhuongXa)].Value = "";
                        break;
                    }
                case "HoKhauQuanHuyen":
                    {
                        // A district change keeps the province and blanks only the ward.
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauPhuongXa)].Value = "";
                        break;
                    }
                case "DiaChiQuanHuyen":
                    {
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.DiaChiPhuongXa)].Value = "";
                        break;
                    }
                // Changing the initial treatment place clears the treatment facility cell that
                // depends on it.
                case "TinhThanhNoiKCB":
                    {
                        this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.NoiKhamChuaBenh)].Value = "";
                        break;
                    }
                // Columns without dependent cells leave the row unchanged.
                default: break;
            }
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not from the finalizer;
            // the base form is disposed either way.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportSMS_New_NSHSNV));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btSelectFile = new Infragistics.Win.Misc.UltraButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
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
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1297, 688);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1297, 688);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.5F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 118);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1297, 570);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.AfterCellActivate += new System.EventHandler(this.ugDanhSach_AfterCellActivate);
            this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellListSelect_1);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectFile);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1297, 118);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel1.Location = new System.Drawing.Point(389, 14);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(620, 90);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "- Lưu ý khi import file excel, bạn phải cung cấp đầy đủ thông tin của Người sử dụ" +
    "ng lao động, có cùng mã số thuế với đơn vị bạn. Các thông tin của NSDLĐ sẽ được" +
    " lưu với hệ thống\r\n- Đối với import thông tin tham gia khi có thông tin về mã số" +
    " sổ, file import cũng phải kèm theo thông tin về mã số sổ được cấp.";
            // 
            // btSelectFile
            // 
            appearance11.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance11;
            this.btSelectFile.Location = new System.Drawing.Point(148, 7);
            this.btSelectFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(133, 36);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file";
            this.btSelectFile.Click += new System.EventHandler(this.btnChoosen_Click);
            // 
            // btSave
            // 
            appearance13.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btSave.Appearance = appearance13;
            this.btSave.Location = new System.Drawing.Point(7, 7);
            this.btSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(133, 36);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Lưu";
            this.btSave.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1297, 688);
            this.panel2.TabIndex = 41;
            // 
            // FrmImportSMS_New_NSHSNV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1299, 694);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmImportSMS_New_NSHSNV";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kết xuất dữ liệu từ File Excel";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The three IsHuyenOfActiveRow*Tinh predicates compare a district's province code with the province
        /// cell in the active row, so ActiveCell must be non-null and the cell value non-null or
        /// ToString throws.
        /// </summary>
        private bool IsHuyenOfActiveRowKhaiSinhTinh(nhibernateCor.Domain.dm_huyen c)
        {
            // The cell's stored Value is compared as a string, so its form must match ma_tinh
            // exactly: a ma_tinh of "01" matches a Value of "01" but not an integer 1, whose
            // ToString is "1".
            return c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.KhaiSinhTinhThanh)].Value.ToString();
        }

        private bool IsHuyenOfActiveRowHoKhauTinh(nhibernateCor.Domain.dm_huyen c)
        {
            // Same test against the household province cell.
            return c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauTinhThanh)].Value.ToString();
        }

        private bool IsHuyenOfActiveRowDiaChiTinh(nhibernateCor.Domain.dm_huyen c)
        {
            // Same test against the current address province cell.
            return c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.DiaChiTinhThanh)].Value.ToString();
        }

        private bool IsXaOfActiveRowHoKhauHuyen(nhibernateCor.Domain.dm_xa c)
        {
            // Matches a ward only when both its province code equals the row's household province
            // and its district code matches the row's household district after passing through
            // CaseClass.GetValue; the province alone is not enough to narrow the list.
            return c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauTinhThanh)].Value.ToString() && c.ma_huyen == vBHXH.Base.CaseClass.GetValue(ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(l => l.HoKhauQuanHuyen)].Value.ToString());
        }
    }
}
