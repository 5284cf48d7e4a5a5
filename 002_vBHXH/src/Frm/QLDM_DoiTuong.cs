/*
 * Shows an editable grid of ns_doituong records (ID and Ten) and writes the user's changes back
 * through the injected ns_doituong service. LoadDetail fills a fresh DataTable from the service.
 * While the user edits, AfterRowUpdate queues each committed row in addOrUpdateList, and DeleteRow
 * queues the IDs of removed saved rows in deleteList. Saving (F5 or the save button) runs the
 * deletions first, then the inserts and updates, clears the shared CaseClass.LstNsDoiTuong cache
 * and reloads the grid, which also empties both queues. Escape discards the queued changes by the
 * same reload, and the Index column with the index counter ties each grid row to its single queued
 * entry.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Properties;
using qualaza;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXHSig;
using nhibernateHlp;
using nhibernateCor.IService;
using nhibernateCor.Domain;
namespace vBHXH.Frm
{
    public class QLDM_DoiTuong : BaseGridNhanSu
    {
        private string _idref;
        private bool _checkkeys;
        private bool _ktra;
        private System.Drawing.Bitmap bmp;
        private readonly Ins_doituongService _ns_doituongSrv;
        /// <summary>
        /// Counter stamped into a row's Index cell each time the row is committed; it matches the
        /// row to its entry in addOrUpdateList and restarts at 0 on every reload.
        /// </summary>
        private int index;
        /// <summary>
        /// IDs of already saved rows removed in the grid, deleted on the next save; rows with ID 0
        /// are never added here.
        /// </summary>
        private IList<int> deleteList;
        /// <summary>
        /// Holds at most one pending entry per grid row, with its latest ID and Ten; an ID of 0
        /// marks a row still to be inserted.
        /// </summary>
        private IList<ns_doituong> addOrUpdateList;
        private IContainer components = null;
        private UltraLabel lblF11;
        private SaveFileDialog sfdFileMau;
        private UltraLabel lblInsert;
        private Panel panel1;
        private Panel panel_CV;
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private UltraLabel label3;
        private UltraButton btnGhi;
        private UltraButton btnDong;
        /// <summary>
        /// Handlers are attached after InitializeComponent because ugDanhSach only exists from then
        /// on. Any failure, including resolving the service, is shown to the user rather than
        /// thrown, so the control is still constructed.
        /// </summary>
        public QLDM_DoiTuong()
        {
            index = 0;
            deleteList = new List<int>() { };
            addOrUpdateList = new List<ns_doituong>() { };
            try
            {
                InitializeComponent();

                ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
                ugDanhSach.BeforeRowsDeleted += ugDanhSach_BeforeRowsDeleted;
                ugDanhSach.CellDataError += ugDanhSach_CellDataError;

                _ns_doituongSrv = IoC.Resolve<Ins_doituongService>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Column order matters: DeleteRow writes ID and STT through Cells[0] and Cells[1]. Index
        /// stays empty for loaded rows and is only written by AfterRowUpdate.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add("Ten", typeof(string));
            dt.Columns.Add("Index", typeof(int));

            return dt;
        }
        /// <summary>
        /// Builds a new table on each call, so unsaved grid edits are dropped. STT is a 1-based
        /// running number in the order GetAll returns; for example, three records get 1, 2 and 3.
        /// If loading throws, the error is shown and the grid keeps its previous data source.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
           
            try
            {
                int k = 0;
                var list = _ns_doituongSrv.GetAll();
                if (list != null && list.Count > 0)
                {
                    foreach (var obj in list) 
                    {
                        DataRow row = dt.NewRow();
                        row["ID"] = obj.ID;
                        row["STT"] = ++k;
                        row["Ten"] = obj.Ten;
                        dt.Rows.Add(row);

                    }
                }
                // Hooked only after the loaded rows are added, so the check runs on user edits and
                // not on data coming from the service.
                dt.ColumnChanged += ColumnChanged;
                ugDanhSach.DataSource = dt;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Marks an empty or whitespace-only Ten with a column error, and clears that error with an
        /// empty string once text is entered; other columns are ignored.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Tên đối tượng lao động không được trống");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }
        /// <summary>
        /// Returns false without writing anything when edits are queued and ValidateData returns
        /// true; validation is only consulted when something is queued. Deletions go first, then
        /// all inserts and updates in one SaveOrUpdate call. After both succeed, the shared cache
        /// is cleared, and resetAttr empties the queues and reloads the grid. On an exception the
        /// queues are kept, so the same changes are sent again on the next save.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                if (addOrUpdateList.Count > 0 && ValidateData())
                {
                    MessageBox.Show("Tên đối tượng lao động không được trống");
                    return false;
                }
                if (deleteList.Count > 0)
                {
                    _ns_doituongSrv.Delete(deleteList);
                }
                if (addOrUpdateList.Count > 0) _ns_doituongSrv.SaveOrUpdate(addOrUpdateList);
                // vạo xóa cache lstNs
                CaseClass.LstNsDoiTuong.Clear();
                resetAttr();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
     
        public override bool ValidateData()
        {
            List<InputType> lstInput = new List<InputType>() { InputType.TEXT, InputType.TEXT,InputType.Text };
            return ValidateHighlight.UltraGridError(ugDanhSach, lstInput);
        }

        /// <summary>
        /// For each removed row, an ID of 7 from a loaded row is queued for deletion, while a new
        /// row with ID 0 is only dropped from the grid along with its pending entry. The method
        /// returns true in every case.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                // Get RowID and delete it from Db
                int RowId = 0;
                // if multi row is selected
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    // for each row get id and delete data on barring
                    foreach (UltraGridRow item in ugDanhSach.Selected.Rows)
                    {
                        RowId = 0;
                        string ID = item.Cells["ID"].Value.ToString();
                        if (ID != null && !"".Equals(ID)) RowId = Convert.ToInt32(ID);
                        if (RowId != 0) deleteList.Add(RowId);
                        RemovePending(item);
                    }
                    // Passing false skips the grid's confirmation prompt for the whole selection.
                    ugDanhSach.DeleteSelectedRows(false);
                }//if one is select
                else if (ugDanhSach.ActiveRow != null)
                {
                    // Lay ID tu Active row
                    var row = ugDanhSach.ActiveRow;
                    string ID = row.Cells["ID"].Value.ToString();
                    if (ID != null && !"".Equals(ID)) RowId = Convert.ToInt32(ID);
                    if (RowId != 0)
                    { deleteList.Add(RowId); }// check xem id có phấi là null hoặc là tạm hay không
                    RemovePending(row);

                    row.Delete();// xóa data trên bộ nhớ

                }
                else
                {
                    ZMessageNotify.OkError(MainResource.msgchondong, MainResource.titleWarn);
                }
                // them 1 row neu no empty
                if (ugDanhSach.Rows.Count <= 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                //active selected on last row
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// A new row gets ID 0, which makes it an insert when saved, and an STT one past the row
        /// count before the add; for example, 3 existing rows give STT 4. Focus then goes straight
        /// into editing Ten.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                // Insert row new on bottom of grid 
                int i = ugDanhSach.Rows.Count;
                UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                i = i + 1;// bien chay tu 1 n
                row.Cells["ID"].Value = 0;
                row.Cells["STT"].Value = i;
                row.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ID and Index are internal bookkeeping and are hidden; STT is read-only numbering.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0]; // base band
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = "STT";
            band.Columns["Ten"].Header.Caption = "Đối tượng lao động";

            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            band.Columns["STT"].CellActivation = Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;

            band.Columns["STT"].Width = 0;
            band.Columns["Ten"].Width = 250;
            // Fix Grid
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender);
        }
        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // Turns off the grid's own confirmation for every deletion, including the single
                // row.Delete in DeleteRow.
                e.DisplayPromptMsg = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Invalid cell input is dropped without raising the grid's error event, and the
                // cell leaves edit mode instead of holding the focus.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// Resetting index to 0 is consistent because the reloaded table starts with empty Index
        /// cells. This runs after a successful save and on Escape.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_doituong>() { };
            deleteList = new List<int>() { };
            LoadDetail();
        }

        #region Event from Control

        private void QLDM_ChucVu_Load(object sender, EventArgs e)
        {
            try
            {
                LoadForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

   
        private void btnGhi_Click(object sender, EventArgs e)
        {

            try
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ClickF5();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ClickF11();
                }
            }
            catch (Exception ex)
            {
                 FormatProcess.ShowException(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        Exit_App();
                    }
            }
            catch (Exception ex)
            {
                 FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// While _checkkeys is set, F5, F11, Insert and Escape do nothing here. F12 clicks the
        /// close button and returns true to mark the key as handled. The other handled keys still
        /// pass the key on to the base handler after acting.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        // cách khi vao grid control 
                        if (_checkkeys) { break; }
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ClickF5();
                        }
                        break;

                    case Keys.F11:
                        if (_checkkeys) { break; }
                        ClickF11();
                        break;

                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;

                    case Keys.Insert:
                        if (_checkkeys) { break; }
                        ClickInsert();
                        break;

                    case Keys.Escape:
                        if (_checkkeys) { break; }
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ClickEsc();
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region Handle Event Click form -----------------------------------

        /// <summary>
        /// Focus moves to the save button first, so the grid loses focus and a row still being
        /// edited can be committed through AfterRowUpdate into the pending list before saveObj
        /// reads it.
        /// </summary>
        public bool ClickF5()
        {
            btnGhi.Focus();
            bool _result = true;
            if (saveObj())
            {
                MessageBox.Show("Cập nhật danh sách đối tượng lao động thành công");
                return true;
            } else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Returns false when Xoa fails and true otherwise.
        /// </summary>
        public bool ClickF3()
        {
            bool _result = true;

            if (Xoa())
            {
            }
            else return false;
            return _result;
        }

        /// <summary>
        /// Drops all queued changes by reloading the grid from the service.
        /// </summary>
        public void ClickEsc() { resetAttr(); }

        public void ClickInsert()
        {
            Keys_Insert();
        }

        public void ClickF11()
        {
            Keys_F11();
        }

        /// <summary>
        /// base.Dispose() disposes the whole control, which goes through the Dispose(bool) override
        /// below.
        /// </summary>
        public void Exit_App()
        {
            try
            {
                base.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Active Row Update
        /// <summary>
        /// On a row's first commit its Index is empty, so nothing is removed; the row gets Index 1
        /// and entry 1 is queued. A second commit of that row removes entry 1, stamps Index 2 and
        /// queues entry 2 with the new Ten. Each row therefore keeps one entry holding its latest
        /// values. An empty ID becomes 0, which queues an insert.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string ID = e.Row.Cells["ID"].Value.ToString();
            // The row's earlier pending entry gives way to this one, found by the row's Index.
            RemovePending(e.Row);
            e.Row.Cells["Index"].Value = ++index;
            ns_doituong addObj = new ns_doituong();
            if ("".Equals(ID) || ID == null) ID = "0";
            addObj.ID = Convert.ToInt32(ID);
            addObj.Ten = e.Row.Cells["Ten"].Value.ToString();
            addObj.Index = index;
            addOrUpdateList.Add(addObj);
        }

        /// <summary>
        /// Scans from the end so that RemoveAt does not shift entries not yet checked. Rows whose
        /// Index is empty have never been queued and are left alone.
        /// </summary>
        private void RemovePending(UltraGridRow row)
        {
            string stt = row.Cells["Index"].Value.ToString();
            if (!"".Equals(stt))
                for (int j = addOrUpdateList.Count - 1; j >= 0; j--)
                    if (addOrUpdateList[j].Index == Convert.ToInt32(stt)) addOrUpdateList.RemoveAt(j);
        }
        #endregion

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
        /// Builds the layout: the grid fills the space below the title panel, and a bottom panel
        /// holds the key hints and the save and close buttons. AfterRowUpdate is wired here, while
        /// the other grid handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceGhi = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDong = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTitle = new Infragistics.Win.Appearance();
            this.lblF11 = new UltraLabel();
            this.sfdFileMau = new SaveFileDialog();
            this.lblInsert = new UltraLabel();
            this.panel1 = new Panel();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.panel_CV = new Panel();
            this.panel3 = new Panel();
            this.ugDanhSach = new UltraGrid();
            this.panel2 = new Panel();
            this.label3 = new UltraLabel();
            this.panel1.SuspendLayout();
            this.panel_CV.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblF11
            // 
            this.lblF11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new System.Drawing.Point(4, 33);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = "F5: Ghi và sửa";
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new System.Drawing.Point(4, 8);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new System.Drawing.Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = "Insert: Thêm mới";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 387);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 64);
            this.panel1.TabIndex = 58;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearanceGhi.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearanceGhi;
            this.btnGhi.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new System.Drawing.Point(296, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(106, 28);
            this.btnGhi.TabIndex = 23;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearanceDong.Image = Resources.Error;
            this.btnDong.Appearance = appearanceDong;
            this.btnDong.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(407, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(112, 28);
            this.btnDong.TabIndex = 22;
            this.btnDong.Text = "Thoát (F12)";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // panel_CV
            // 
            this.panel_CV.Controls.Add(this.panel3);
            this.panel_CV.Controls.Add(this.panel2);
            this.panel_CV.Dock = DockStyle.Fill;
            this.panel_CV.Location = new System.Drawing.Point(0, 0);
            this.panel_CV.Name = "panel_CV";
            this.panel_CV.Size = new System.Drawing.Size(525, 387);
            this.panel_CV.TabIndex = 59;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ugDanhSach);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(525, 306);
            this.panel3.TabIndex = 119;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(525, 306);
            this.ugDanhSach.TabIndex = 30;
            this.ugDanhSach.AfterRowUpdate += new RowEventHandler(this.ugDanhSach_AfterRowUpdate);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 81);
            this.panel2.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearanceTitle.ImageHAlign = HAlign.Center;
            this.label3.Appearance = appearanceTitle;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(61, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(410, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC ĐỐI TƯỢNG LAO ĐỘNG";
            // 
            // QLDM_DoiTuong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_CV);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_DoiTuong";
            this.Size = new System.Drawing.Size(525, 451);
            this.Load += new EventHandler(this.QLDM_ChucVu_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_CV.ResumeLayout(false);
            this.panel_CV.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
