/*
 * Edits one employee's list of benefit and support entries of a given Type in an Infragistics grid
 * bound to a DataTable. LoadDetail fills the table from the service, filtered by MaNhanVien and
 * Type. Users then add, remove or edit rows through buttons or function keys. SaveDetail splits
 * the rows into updates and inserts by ID, applies the base class's pending deletions (IdDelete),
 * then reloads. MaNhanVien and Type must be set before loading, because they filter the query and
 * are stamped onto every new row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using qualaza;
namespace vBHXH.Frm
{
    public class QLNS_HSNV_HoTroLD_Chitiet : FrmControl
    {
        /// <summary>
        /// Employee key, used both as the query filter and as the MaHoSo value written into new
        /// rows.
        /// </summary>
        public int MaNhanVien { set; get; }
        public string Type { set; get; }
        private IContainer components = null;
        private Panel panel2;
        private UltraButton btnNhapLai;
        private UltraButton btnXoa;
        private UltraButton btnChapNhan;
        private UltraLabel lblThemDong;
        private UltraLabel lblXoa;
        private UltraButton btnDong;
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private UltraLabel label1;
        #region Overrides
        /// <summary>
        /// Resolved once in the constructor and shared by the load, save and delete paths.
        /// </summary>
        private readonly Ins_hosonhansu_HoTroLDService  _ns_hosonhansu_HoTroLDSrv;
        public QLNS_HSNV_HoTroLD_Chitiet()
        {
            InitializeComponent();
            _ns_hosonhansu_HoTroLDSrv = IoC.Resolve<Ins_hosonhansu_HoTroLDService>();
        }       
        /// <summary>
        /// Defines the grid's row shape; ID defaults to 0, so any row lacking a stored ID counts as
        /// new when SaveDetail sorts it.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            var colId = table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.ID, typeof (int));
            colId.DefaultValue = 0;
            colId = table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.STT, typeof(int));
            colId.Caption = @"ID Code";
            table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.TenHoTro, typeof(String)).Caption =
                @"Phúc Lợi, Hỗ Trợ";
            table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.NgayHT, typeof (DateTime)).Caption =
                @"Ngày Hỗ Trợ/Phúc Lợi";
            table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.SoTienDaChi, typeof(double)).Caption =
                "Số Tiền (IDR)";
            table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.Type, typeof (string));
            table.Columns.Add(ns_hosonhansu_HoTroLD.Properties.MaHoSo, typeof (int));
            return table;
        }
        protected override void LoadDetail()
        {
            // The table is rebuilt on every call, so reloading discards unsaved grid edits; if the
            // service throws, DataSource keeps its previous table.
            var table = GetTable();
            try
            {
                var data = _ns_hosonhansu_HoTroLDSrv.Get_ByIDNhanVien(MaNhanVien, Type);
                if (data != null && data.Count > 0)
                {
                    foreach (var item in data)
                    {
                        table.Rows.Add(DataTableProcess.CreateRow(table, item, ns_hosonhansu_HoTroLD.Properties.STT));
                    }
                }
                // When the query returns nothing, one blank row is added, carrying ID 0, this Type
                // and this employee, so the grid is never empty.
                if (table.Rows.Count <= 0)
                {
                    var dr = table.NewRow();
                    dr[ns_hosonhansu_HoTroLD.Properties.ID] = 0;
                    dr[ns_hosonhansu_HoTroLD.Properties.Type] = Type;
                    dr[ns_hosonhansu_HoTroLD.Properties.MaHoSo] = MaNhanVien;
                    table.Rows.Add(dr);
                }
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        protected override bool SaveDetail()
        {
            try
            {
                var lstInsert = new List<ns_hosonhansu_HoTroLD>();
                var lstUpdate = new List<ns_hosonhansu_HoTroLD>();
                // Reads the rows straight from the bound DataTable, so cell edits must already be
                // committed to it.
                var dt = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow dr in dt.Rows)
                {
                    var className = new PropertyDefault<ns_hosonhansu_HoTroLD>();
                    // Each entity is built with the form's Type as a default property, so saved
                    // rows keep the Type the form was opened with.
                    className.Add(i => i.Type, Type);
                    var sp = DataTableProcess.CreateEntity<ns_hosonhansu_HoTroLD>(dr,className, ns_hosonhansu_HoTroLD.Properties.STT);
                    // For example, a row with ID 12 is updated while a row with ID 0 is inserted;
                    // this includes the blank row LoadDetail adds when nothing was stored.
                    if (sp.ID > 0) lstUpdate.Add(sp);
                    else lstInsert.Add(sp);
                }
                _ns_hosonhansu_HoTroLDSrv.Update(lstUpdate);
                _ns_hosonhansu_HoTroLDSrv.Add(lstInsert);
                // Deletions queued by DeleteRowGrid in IdDelete run after the updates and inserts,
                // and LoadData then refreshes the grid from the store.
                this._ns_hosonhansu_HoTroLDSrv.Delete(this.IdDelete);
                LoadData();
            }
            catch (Exception ex)
            {FormatProcess.ShowException(ex);}                  
            // Returns true even when an exception was shown.
            return true;
        }
        protected override bool Delete()
        {
            var kq = true;
            try
            {
                // Removes every entry for this employee and Type, not just the selected rows; only
                // this method reports failure by returning false.
                _ns_hosonhansu_HoTroLDSrv.DeleteAll(MaNhanVien, Type);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                kq = false;
            }
            return kq;
        }
        protected override bool DeleteRow()
        {
            try
            {
                // Row removal goes through the base helper, which handles the grid and, judging by
                // SaveDetail, records stored IDs in IdDelete.
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {FormatProcess.ShowException(ex);}                
            return true;
        }
        protected override bool InsertRow()
        {
            var dr = InsertRowGrid(ugDanhSach, ns_hosonhansu_HoTroLD.Properties.TenHoTro);
            // Hidden cells are set by hand so the new row saves under the right ID, Type and owner
            // even though the user cannot see them.
            dr.Cells[ns_hosonhansu_HoTroLD.Properties.ID].Value = 0;
            dr.Cells[ns_hosonhansu_HoTroLD.Properties.Type].Value = Type;
            dr.Cells[ns_hosonhansu_HoTroLD.Properties.MaHoSo].Value = MaNhanVien;
            // Renumbers the visible sequence after the insert.
            CapNhatStt(ugDanhSach);
            return true;
        }
        protected override bool ValidateData()
        {
            // The rule list is empty, so the check depends only on what UltraGridError does with
            // no rules.
            var listInputType = new List<InputType>();
            return ValidateHighlight.UltraGridError(ugDanhSach, listInputType);
        }
        protected override void Stt()
        {
            CapNhatStt(ugDanhSach, ns_hosonhansu_HoTroLD.Properties.STT);
        }
        protected void Exit_App()
        {
            // Closed, not disposed, inside its own ShowDialog (under Mono a disposed one leaves its
            // owner disabled); the form is not reused after F12 or the close button.
            Close();
        }
        #endregion       
        #region Events
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hides the key and ownership columns, pins STT as a read-only fixed column, and shows
            // the amount with no decimals, so 1500000.75 displays as 1,500,001 in an en-US
            // culture.
            var band = e.Layout.Bands[0];
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.ID].Hidden = true;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.MaHoSo].Hidden = true;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.Type].Hidden = true;
            e.Layout.UseFixedHeaders = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.STT].Header.Fixed = true;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.STT].CellActivation = Activation.NoEdit;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.TenHoTro].Width = 400;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.SoTienDaChi].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            band.Columns[ns_hosonhansu_HoTroLD.Properties.SoTienDaChi].Format = "N0";
        }
        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Suppresses the grid's own error event for a bad cell value and leaves edit mode
                // instead of trapping the user in the cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Maps keys to the same actions as the buttons: F3 deletes all, F5 saves, F11
                // deletes a row, F12 closes, Insert adds a row and Escape reloads.
                switch (keyData)
                {
                    case Keys.F3:
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            Delete();
                            // Reloads whether or not Delete succeeded.
                            LoadData();
                        }
                        break;
                    case Keys.F5:
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Moves focus out of the grid before SaveDetail reads the DataTable,
                            // so a cell still being edited gives up focus first.
                            btnChapNhan.Focus();
                            SaveDetail();
                        }
                        break;
                    case Keys.F11:
                        DeleteRow();
                        break;
                    case Keys.F12:
                        Exit_App();
                        break;
                    case Keys.Insert:
                        InsertRow();
                        break;
                    case Keys.Escape:
                        LoadDetail();
                        break;
                }
                // Every key, handled or not, is still passed to the base, both here and after an
                // exception.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            // The button is hidden in InitializeComponent, so in practice this reload is reached
            // through Escape.
            LoadDetail();
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {

            // Needs a Yes before deleting every entry for this employee and Type, then refreshes
            // from the store.
            if (DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                Delete();
                LoadData();
            }
        }

        private void btnChapNhan_Click(object sender, EventArgs e)
        {
            // Same confirm, focus and save sequence as F5.
            if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                btnChapNhan.Focus();
                SaveDetail();
            }
        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            Exit_App();
        }      
        #endregion
        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; controls are released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Puts the grid, filling the space below a centred title, above a bottom bar of
        /// right-anchored buttons and left-anchored key hint labels, inside the base form's fill
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            panel2 = new Panel();
            btnNhapLai = new UltraButton();
            btnXoa = new UltraButton();
            btnChapNhan = new UltraButton();
            lblThemDong = new UltraLabel();
            lblXoa = new UltraLabel();
            btnDong = new UltraButton();
            panel3 = new Panel();
            ugDanhSach = new UltraGrid();
            label1 = new UltraLabel();
            FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            FrmControlMau_Fill_Panel.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)ugDanhSach).BeginInit();
            SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel.ClientArea
            // 
            FrmControlMau_Fill_Panel.ClientArea.Controls.Add(panel3);
            FrmControlMau_Fill_Panel.ClientArea.Controls.Add(panel2);
            // 
            // FrmControlMau_Fill_Panel
            // 
            FrmControlMau_Fill_Panel.Size = new Size(782, 551);
            // 
            // panel2
            // 
            panel2.Controls.Add(btnNhapLai);
            panel2.Controls.Add(btnXoa);
            panel2.Controls.Add(btnChapNhan);
            panel2.Controls.Add(lblThemDong);
            panel2.Controls.Add(lblXoa);
            panel2.Controls.Add(btnDong);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 503);
            panel2.Name = "panel2";
            panel2.Size = new Size(782, 48);
            panel2.TabIndex = 37;
            // 
            // btnNhapLai
            // 
            btnNhapLai.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnNhapLai.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNhapLai.Location = new Point(336, 6);
            btnNhapLai.Name = "btnNhapLai";
            btnNhapLai.Size = new Size(104, 32);
            btnNhapLai.TabIndex = 0;
            btnNhapLai.Text = "Nhập lại";
            btnNhapLai.Visible = false;
            btnNhapLai.Click += btnNhapLai_Click;
            // 
            // btnXoa
            // 
            btnXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnXoa.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnXoa.Location = new Point(446, 6);
            btnXoa.Name = "btnXoa";
            btnXoa.Size = new Size(104, 32);
            btnXoa.TabIndex = 0;
            btnXoa.Text = "Xóa";
            btnXoa.Click += btnXoa_Click;
            // 
            // btnChapNhan
            // 
            btnChapNhan.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnChapNhan.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnChapNhan.Location = new Point(556, 6);
            btnChapNhan.Name = "btnChapNhan";
            btnChapNhan.Size = new Size(104, 32);
            btnChapNhan.TabIndex = 0;
            btnChapNhan.Text = "Chấp nhận";
            btnChapNhan.Click += btnChapNhan_Click;
            // 
            // lblThemDong
            // 
            lblThemDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblThemDong.AutoSize = true;
            lblThemDong.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblThemDong.Location = new Point(11, 2);
            lblThemDong.Name = "lblThemDong";
            lblThemDong.Size = new Size(110, 19);
            lblThemDong.TabIndex = 0;
            lblThemDong.Text = "Thêm dòng";
            // 
            // lblXoa
            // 
            lblXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblXoa.AutoSize = true;
            lblXoa.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblXoa.Location = new Point(11, 17);
            lblXoa.Name = "lblXoa";
            lblXoa.Size = new Size(54, 19);
            lblXoa.TabIndex = 0;
            lblXoa.Text = "Xóa";
            // 
            // btnDong
            // 
            btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDong.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDong.Location = new Point(666, 6);
            btnDong.Name = "btnDong";
            btnDong.Size = new Size(104, 32);
            btnDong.TabIndex = 0;
            btnDong.Text = "Đóng";
            btnDong.Click += btnDong_Click;
            // 
            // panel3
            // 
            panel3.AutoScroll = true;
            panel3.Controls.Add(ugDanhSach);
            panel3.Controls.Add(label1);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(782, 503);
            panel3.TabIndex = 39;
            // 
            // ugDanhSach
            // 
            ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ugDanhSach.Dock = DockStyle.Fill;
            ugDanhSach.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ugDanhSach.Location = new Point(0, 32);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new Size(782, 471);
            ugDanhSach.TabIndex = 31;
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.CellDataError += ugDanhSach_CellDataError;
            ugDanhSach.KeyDown += ugDanhSach_KeyDown;
            // 
            // label1
            // 
            appearance1.TextHAlignAsString = "Center";
            label1.Appearance = appearance1;
            label1.AutoSize = true;
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(782, 32);
            label1.TabIndex = 30;
            label1.Text = "Phúc Lợi, Hỗ Trợ";
            // 
            // QLNS_HSNV_HoTroLD_Chitiet
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(782, 551);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QLNS_HSNV_HoTroLD_Chitiet";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Phúc Lợi, Hỗ Trợ";
            FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            FrmControlMau_Fill_Panel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)ugDanhSach).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
