/*
 * Edits a list of ns_ngoaingu records (ID and Ten) in an Infragistics grid and writes changes back
 * through an Ins_ngoainguService resolved from the IoC container. LoadDetail builds a four-column
 * DataTable from Get_All and binds it to the grid. Committed grid edits become queued objects in
 * addOrUpdateList through ugDanhSach_AfterRowUpdate, and DeleteRow queues stored IDs in deleteList
 * while dropping matching queued edits. saveObj sends the deletions and then the updates, and
 * resetAttr clears both queues, resets the counter and reloads. A hidden fourth column holds a
 * counter value that links each grid row to its queued object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using System.Collections;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using nhibernateCor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using vBHXH.Utils;
using vBHXH.Service;

using Castle.Windsor;
using vBHXH.Base;
using qualaza;

namespace vBHXH.FrmUserControl
{
    public class DM_NgoaiNgu : BaseGridNhanSu
    {
        private readonly Ins_ngoainguService _ns_ngoainguSrv;
        /// <summary>
        /// Running counter raised on every row commit; its value goes into the row's hidden
        /// tracking cell and into the queued object's Index, so a later edit or delete of that row
        /// can find its entry.
        /// </summary>
        int index;
        /// <summary>
        /// Database IDs of rows removed from the grid; only non-zero IDs are added, so rows that
        /// were never stored are not sent to Delete.
        /// </summary>
        IList<int> deleteList;
        /// <summary>
        /// Objects waiting for Update. Each carries an Index taken from the counter, so no two
        /// entries share one.
        /// </summary>
        IList<ns_ngoaingu> addOrUpdateList;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label3;
        /// <summary>
        /// Starts with empty queues and a zero counter; the grid stays unbound until LoadDetail
        /// runs.
        /// </summary>
        public DM_NgoaiNgu()
        {
            index = 0;
            deleteList = new List<int>();
            addOrUpdateList = new List<ns_ngoaingu>();
            InitializeComponent();
            _ns_ngoainguSrv = IoC.Resolve<Ins_ngoainguService>();
        }
        public override DataTable GetTable()
        {
            // Column order matters: DeleteRow writes Cells[0] and Cells[1] by position, so the
            // first column must stay the record ID and the second the display number. The third
            // holds the editable text and the fourth the tracking value.
            DataTable dt = new DataTable();
            dt.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670), typeof(int));
            dt.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250), typeof(int));
            dt.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076), typeof(string));
            dt.Columns.Add(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846), typeof(int));
            return dt;
        }
        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
            try
            {
                int i_0=0;
                // Records are numbered 1, 2, 3… in the order Get_All returns them; the tracking
                // column starts at 0, meaning no queued edit yet.
                IList<ns_ngoaingu> list = _ns_ngoainguSrv.Get_All();
                if (list != null && list.Count > 0)
                {
                    foreach (var d in list)
                    {
                        var row = dt.NewRow();
                        row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] = d.ID;
                        row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)] = ++i_0;
                        row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)] = d.Ten;
                        row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)] = 0;
                        dt.Rows.Add(row);
                    }
                }
                else
                {
                    // A null or empty result still shows one blank row with ID 0 and number 1 so
                    // there is a row to type into; ID 0 marks it as not yet stored.
                    var rowNew = dt.NewRow();
                    rowNew[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)] = 0;
                    rowNew[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)] = 1;
                    rowNew[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)] = "";
                    rowNew[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)] = 0;

                    dt.Rows.Add(rowNew);
                }
                // Attached after the rows are filled, so the handler only sees later changes to
                // this table.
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
            // A text cell whose trimmed value is empty gets a column error, so "   " is flagged;
            // any other value clears the error with an empty message.
            if (e.Column.ColumnName == tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076))
            {
                if (e.Row[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1144234));
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }
        /// <summary>
        /// Returns true after the writes succeed; returns false after showing a message when the
        /// grid check fails, or when the service throws.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // Saving goes ahead when ValidateData returns false, or when nothing is queued to
                // add or update (a delete alone leaves the blank row the grid puts back
                // unchecked); a true result from the grid check means at least one row failed
                // and nothing is written.
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    // Deletes go before updates. The queues are only cleared by resetAttr once
                    // both calls succeed, so after an exception they are kept for another attempt.
                    if(deleteList.Count>0)
                    {
                        _ns_ngoainguSrv.Delete(deleteList);
                    }
                    if(addOrUpdateList.Count>0)
                        _ns_ngoainguSrv.Update(addOrUpdateList);
                    // Reloading shows the stored state and restarts numbering and tracking values.
                    resetAttr();
                }
                else
                {
                    MessageBox.Show(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142910));
                    return false;
                }
                    
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #region Functions

        public override bool ValidateData()
        {
            // The rule list and the grid go to the shared grid check; as used in saveObj, a true
            // result blocks saving.
            List<InputType> lstInput = new List<InputType> { InputType.NotEmpty, InputType.NotEmpty, InputType.Text };

            return ValidateHighlight.UltraGridError(ugDanhSach, lstInput);
        }
        protected override bool DeleteRow()
        {
            try
            {

                // Uses the selected rows when there are any, otherwise the active row; with
                // neither, a message asks for a row.
                int indexId=0;
                int idDB=0 ;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (var row in ugDanhSach.Selected.Rows)
                    {
                            string giatri = row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value.ToString();
                            // An empty ID cell is not parsed.
                            if(giatri!=null && !"".Equals(giatri))
                                idDB = Convert.ToInt32(giatri);
                            indexId = Convert.ToInt32(row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Text);
                            // A row with a database ID is queued for deletion. Any pending add or
                            // update of the row is dropped.
                            if (idDB != 0)
                                deleteList.Add(idDB);
                            {
                                for (int i = 0; i < addOrUpdateList.Count; i++)
                                {
                                    var item = addOrUpdateList[i];
                                    if(item.Index==indexId)
                                    {
                                        addOrUpdateList.Remove(item);
                                    }
                                }
                            }
                    }
                    // Rows are removed only after their IDs are collected; the false argument and
                    // the BeforeRowsDeleted handler both keep the grid from asking for
                    // confirmation.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else
                    if (ugDanhSach.ActiveRow != null)
                    {
                        UltraGridRow row = ugDanhSach.ActiveRow;
                        string giatri = row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value.ToString();
                        if (giatri != null && !"".Equals(giatri))
                            idDB = Convert.ToInt32(giatri);
                        if (idDB != 0)
                        {
                            deleteList.Add(idDB);
                        }
                        {
                            // The tracking value finds the row's queued object, so a deleted row
                            // is not written back later by Update.
                            indexId = Convert.ToInt32(row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Text);
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                var item = addOrUpdateList[i];
                                if (item.Index == indexId)
                                {
                                    addOrUpdateList.Remove(item);
                                }
                            }
                        }

                        row.Delete();
                        
                    }
                    else
                    {
                        MessageBox.Show(MainResource.msgchondong);
                    }
                // Deleting the last row puts back a blank row with ID 0 and number 1, set by
                // column position, matching the empty state of LoadDetail.
                if (ugDanhSach.Rows.Count <= 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }

                // The last row becomes active, so a following DeleteRow with no selection acts on
                // it.
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // Returns true even when an exception was shown.
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow row;
                // The new number is the row count before adding plus one; with three rows the new
                // row gets 4.
                int index = ugDanhSach.Rows.Count;
                row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                // Tracking value and ID start at 0, so ugDanhSach_AfterRowUpdate treats the row as
                // new and queues it with ID 0.
                row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Value = 0;
                index++;
                row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Value = index;
                row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value = 0;
                // Focus moves to the text cell in edit mode so typing can start at once.
                row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #endregion

        #region UltraGrid

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            UltraGridBand band = e.Layout.Bands[0];
            // The ID and tracking columns are hidden because only code reads and writes them.
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Hidden = true;
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Hidden = true;
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Header.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142982);
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)].Header.Caption = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1144278);
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            // The number column is read-only because LoadDetail, InsertRow and DeleteRow assign
            // it.
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].CellActivation = Activation.NoEdit;
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].CellAppearance.BackColor = Color.LightCyan;
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250)].Width = 40;
            band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)].Width = 250;
            (sender as UltraGrid).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid(sender as UltraGrid);
        }
        public void resetAttr()
        {
            // Both queues and the counter are cleared before reloading, so old entries cannot
            // match tracking values in the new table, where every row starts at 0.
            index = 0;
            addOrUpdateList = new List<ns_ngoaingu>();
            deleteList = new List<int>();
            LoadDetail();
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own confirmation prompt before rows are deleted.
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
                // Bad cell input raises no error event, and the cell leaves edit mode.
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
            // Runs when a row's changes are committed and turns the row into a queued object.
            string value = e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value.ToString();
            int indexs = 0;
            // The counter rises before use, so each commit gets a new value of 1 or more and 0
            // stays free for rows with no entry.
            index++;
            string idIndex = e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Value.ToString();
            if (!"".Equals(idIndex) && idIndex!=null)
                indexs = Convert.ToInt32(e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Text);

            // The row's earlier object, found by its old tracking value, is dropped, so repeated
            // edits send only the latest text; a row edited twice gets Index 1 and then 2, and
            // only the Index 2 object stays.
            for (int i = 0; i < addOrUpdateList.Count; i++) 
            {
                var item = addOrUpdateList[i];
                if(item.Index==indexs)
                {
                    addOrUpdateList.Remove(item);
                }
            }
            e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1142846)].Value = index;
            ns_ngoaingu obj = new ns_ngoaingu();
            // A blank ID is replaced by a fixed fallback string before the integer conversion.
            if ("".Equals(value) || value == null)                
                value = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852);
            obj.ID = Convert.ToInt32(value);
            obj.Ten = e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968076)].Value.ToString();
            obj.Index = index;
            addOrUpdateList.Add(obj);
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal; the base class then disposes
            // its own parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a title panel docked at the top and the grid filling the space below, and
        /// attaches the grid event handlers used above.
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
            this.panel3.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969346);
            this.panel3.Size = new System.Drawing.Size(800, 399);
            this.panel3.TabIndex = 119;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968956);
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
            this.panel2.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968980);
            this.panel2.Size = new System.Drawing.Size(800, 81);
            this.panel2.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(190, 43);
            this.label3.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969266);
            this.label3.Size = new System.Drawing.Size(412, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1144318);
            // 
            // DM_NgoaiNgu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1144374);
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
