/*
 * Edits a list of ns_tongiao records (ID and Ten) in an UltraGrid and writes the changes back
 * through Ins_tongiaoService. LoadDetail builds a DataTable from GetTable, fills it from Get_All
 * and binds it to the grid. Edits and deletes are not written at once: AfterRowUpdate queues
 * edited rows in addOrUpdateList, and DeleteRow queues IDs in deleteList and drops any queued edit
 * for the same row. saveObj then sends the deletes and the updates, and resetAttr empties both
 * queues and reloads the grid. The counter index and the hidden Index column link each grid row to
 * its queued entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using qualaza;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Grid editor for ns_tongiao rows, built on BaseGridNhanSu, whose Insert, Delete, Validate and
    /// Load hooks it overrides.
    /// </summary>
    public class DM_TonGiao : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved once in the constructor and used for every read, delete and update.
        /// </summary>
        Ins_tongiaoService _ns_tongiaoSrv;
        /// <summary>
        /// Rises by one on each AfterRowUpdate and is written to the row's Index cell and the
        /// queued object, so queued entries always have Index 1 or more.
        /// </summary>
        int index = 0;
        /// <summary>
        /// IDs of stored rows marked for deletion; sent before any updates in saveObj.
        /// </summary>
        IList<int> deleteList = new List<int>();
        /// <summary>
        /// Queued edits, where ID 0 marks a row not yet stored; each entry is found again through
        /// its Index value.
        /// </summary>
        IList<ns_tongiao> addOrUpdateList = new List<ns_tongiao>();

        private IContainer components = null;
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private UltraLabel label3;

        public DM_TonGiao()
        {
            InitializeComponent();
            _ns_tongiaoSrv = nhibernateHlp.IoC.Resolve<Ins_tongiaoService>();        
        }

        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("STT", typeof(int));
            DataColumn TenTonGiao = dt.Columns.Add("Ten", typeof(string));
            // Ten is the only column given input validation; ColumnChanged separately marks a
            // blank Ten.
            DataTableProcess.AddValidate(TenTonGiao, Add_Validate, InputType.Text);
            // Hidden column holding the queue key from the index counter; 0 means the row has no
            // queued edit.
            dt.Columns.Add("Index", typeof(int));
            return dt;
        }

        protected override void LoadDetail()
        {
            DataTable dt = this.GetTable();
            try
            {
                int count = 0;
                IList<ns_tongiao> listTongiao = _ns_tongiaoSrv.Get_All();
                if (listTongiao != null && listTongiao.Count > 0)
                {
                    foreach (ns_tongiao TonGiao in listTongiao)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ID"] = TonGiao.ID;
                        dr["STT"] = ++count;
                        dr["Ten"] = TonGiao.Ten;
                        // Loaded rows start with Index 0, which matches no queued entry until the
                        // row is edited.
                        dr["Index"] = 0;
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // With no records, one blank row (ID 0, STT 1) is shown so the grid can still
                    // be edited.
                    DataRow dr = dt.NewRow();
                    dr["ID"] = 0;
                    dr["STT"] = 1;
                    dr["Ten"] = "";
                    dr["Index"] = 0;
                    dt.Rows.Add(dr);
                }
                // The handler is attached to each new table, so every reload hooks up exactly one
                // handler.
                dt.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                // Whitespace counts as empty: a Ten of "  " trims to "" and gets the error.
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, MainResource.msgKhongDuocBoTrongvsBST);
                }
                else
                {
                    // Setting an empty string clears the earlier error on this cell.
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }

        /// <summary>
        /// Writes when nothing is queued to add or update (a delete alone leaves the blank row the
        /// grid puts back unchecked) or when ValidateData returns false. Deletes go before adds
        /// and updates. Afterwards the shared CaseClass list is cleared so it is read again, and
        /// the queues and grid are reset.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // Deletes are sent first, so a row that was queued and then deleted has already
                // been removed from addOrUpdateList by DeleteRow.
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    if (deleteList.Count > 0)
                    {
                        _ns_tongiaoSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _ns_tongiaoSrv.Update(addOrUpdateList);
                    CaseClass.LstNsTongiaos.Clear();
                    this.resetAttr();
                }
                else
                {
                    MessageBox.Show(MainResource.msgTruongBatBuocNhap);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On an exception resetAttr is skipped, so both queues and the grid keep their
                // unsaved state.
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        public override bool ValidateData()
        {
            // The three types follow the order of the first three columns in GetTable: ID, STT,
            // Ten.
            List<InputType> lstypeI = new List<InputType>() { InputType.Num, InputType.Num, InputType.Text };
            return ValidateHighlight.UltraGridError(ugDanhSach, lstypeI);
        }
        protected override bool DeleteRow()
        {
            try
            {
                int index = 0;
                int id = 0;
                // Selected rows take priority; the active row is used only when nothing is
                // selected.
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow uRow in ugDanhSach.Selected.Rows)
                    {
                        string _id = uRow.Cells["ID"].Value.ToString();
                        if (_id != null && !"".Equals(_id))
                            id = Convert.ToInt32(_id);
                        index = Convert.ToInt32(uRow.Cells["Index"].Text);
                        if (id != 0)
                        {
                            deleteList.Add(id);
                            // Iterates backwards so that RemoveAt does not shift entries that have
                            // not been checked yet.
                            for (int i = addOrUpdateList.Count - 1; i >= 0; i--)
                            {
                                if (addOrUpdateList[i].ID == id)
                                    addOrUpdateList.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // A row with ID 0 has never been stored, so only its queued edit is
                            // dropped, matched by Index; a row never committed still has Index 0
                            // and matches nothing.
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_tongiao tongiao = addOrUpdateList[i];
                                if (tongiao.Index == index)
                                {
                                    addOrUpdateList.Remove(tongiao);
                                }
                            }
                        }
                    }
                    // Passing false deletes without a confirmation prompt, and BeforeRowsDeleted
                    // also turns off the grid's prompt.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    UltraGridRow row = ugDanhSach.ActiveRow;
                    string _id = row.Cells["ID"].Value.ToString();
                    if (_id != null && !"".Equals(_id))
                        id = Convert.ToInt32(_id);
                    if (id != 0)
                    {
                        deleteList.Add(id);
                        for (int i = addOrUpdateList.Count - 1; i >= 0; i--)
                        {
                            if (addOrUpdateList[i].ID == id)
                                addOrUpdateList.RemoveAt(i);
                        }
                    }
                    else
                    {
                        index = Convert.ToInt32(row.Cells["Index"].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            ns_tongiao tongiao = addOrUpdateList[i];
                            if (tongiao.Index == index)
                            {
                                addOrUpdateList.Remove(tongiao);
                            }
                        }
                    }
                    row.Delete();
                }
                else
                {
                    MessageBox.Show(MainResource.msgchondong);
                }
                // Keeps at least one row, as LoadDetail does; cells 0 and 1 are ID and STT by
                // their column order in GetTable.
                if (ugDanhSach.Rows.Count <= 0)
                {
                    this.InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // Returns true even after an exception, because the catch only shows it.
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow rowBegin;
                int count = ugDanhSach.Rows.Count;
                // count is read before AddNew, so with 3 rows the new row gets STT 4.
                rowBegin = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                rowBegin.Cells["Index"].Value = 0;
                count++;
                rowBegin.Cells["STT"].Value = count;
                rowBegin.Cells["ID"].Value = 0;
                // Puts the cursor in Ten and opens the editor, so the user can type the name at
                // once.
                rowBegin.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            // ID and Index are hidden because they are internal keys; STT below is read-only and
            // only numbers the rows.
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = "STT";
            band.Columns["Ten"].Header.Caption = "Tôn giáo";
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            band.Columns["STT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["STT"].Width = 40;
            band.Columns["Ten"].Width = 250;
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender, true, false);
        }

        /// <summary>
        /// Called after a save: resets the counter and both queues, then rebuilds the grid from the
        /// service.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_tongiao>();
            deleteList = new List<int>();
            LoadDetail();
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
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
                // Turns off the grid's own error event for a bad cell value and leaves edit mode
                // instead of keeping the user in it.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // For a new row ss_id is "0" or empty, and both give ID 0 below.
            string ss_id = e.Row.Cells["ID"].Value.ToString();

            int id = 0;
            index++;
            string _stt = e.Row.Cells["Index"].Value.ToString();
            // Here id holds the row's previous Index, not its database ID; it is used to find the
            // row's earlier queued entry.
            if (!"".Equals(_stt) && _stt != null)
                id = Convert.ToInt32(e.Row.Cells["Index"].Text);
            // xoa truoc khi them vao list
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                ns_tongiao tongiao = addOrUpdateList[i];
                if (tongiao.Index == id)
                {
                    addOrUpdateList.Remove(tongiao);
                }
            }
            // Example: a loaded row edited twice goes from Index 0 to 1, and then from 1 to 2 with
            // entry 1 removed, so only one entry is queued per row.
            e.Row.Cells["Index"].Value = index;

            ns_tongiao obj = new ns_tongiao();
            if ("".Equals(ss_id) || ss_id == null) ss_id = "0";
            obj.ID = Convert.ToInt32(ss_id);
            obj.Ten = e.Row.Cells["Ten"].Value.ToString();

            obj.Index = index;
            addOrUpdateList.Add(obj);
        }

        protected override void Dispose(bool disposing)
        {
            // components is set only to null in this class, so the base Dispose does the rest of
            // the cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel holds the title label, the grid fills the rest, and the
        /// grid event handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ugDanhSach);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 399);
            this.panel3.TabIndex = 119;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(800, 399);
            this.ugDanhSach.TabIndex = 30;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowUpdate);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugDanhSach_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
            this.ugDanhSach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 81);
            this.panel2.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(199, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(389, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC TÔN GIÁO";
            // 
            // DM_TonGiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_TonGiao";
            this.Size = new System.Drawing.Size(800, 480);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
