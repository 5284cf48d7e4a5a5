/*
 * Edits a one-level list of named entries in a grid and holds every change in memory until saveObj
 * sends it through the injected service. LoadDetail reads all records into a DataTable and binds
 * it, and ColumnChanged flags blank names. AfterRowUpdate queues each committed row in
 * addOrUpdateList, tagging it with a running number stored in the row's hidden Index cell.
 * DeleteRow moves saved IDs into deleteList and drops matching queued entries. saveObj sends
 * deletes, then updates, clears the shared CaseClass.LstTrinhdos list, and resetAttr empties both
 * queues and reloads the grid.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using qualaza;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;




namespace vBHXH.FrmUserControl
{
    public class DM_TrinhDo : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor; all reads and writes go through it.
        /// </summary>
        private readonly Ins_trinhdoService _ns_trinhdoSrv;
        /// <summary>
        /// Running counter for AfterRowUpdate: each commit increments it and writes it into both
        /// the row's Index cell and the queued object, so an unsaved row (ID 0) can be matched to
        /// its queued entry. resetAttr sets it back to 0.
        /// </summary>
        int index = 0;

        /// <summary>
        /// IDs of stored records removed from the grid, passed in one Delete call by saveObj.
        /// </summary>
        IList<int> deleteList = new List<int>();
        /// <summary>
        /// Objects built from committed rows, where ID 0 marks a new record; saveObj passes the
        /// whole list to Update.
        /// </summary>
        IList<ns_trinhdo> addOrUpdateList = new List<ns_trinhdo>();

        private IContainer components = null;
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private UltraLabel label3;

        #region KHỞI TẠO
        public DM_TrinhDo()
        {
            InitializeComponent();
            _ns_trinhdoSrv = IoC.Resolve<Ins_trinhdoService>();
        }

        #endregion
        #region Sự kiện

        /// <summary>
        /// DeleteRow writes Cells[0] and Cells[1] by position, so ID and STT must stay the first
        /// two columns.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("STT", typeof(int));
            table.Columns.Add("Ten", typeof(string));
            table.Columns.Add("Index", typeof(int));
            return table;

        }

        protected override void LoadDetail()
        {
            var table = GetTable();
            try
            {
                // STT is only display numbering in the order the service returns, e.g. three
                // records get 1, 2, 3; it is not stored.
                int stt = 0;

                var obj = _ns_trinhdoSrv.Get_All();

                if (obj != null && obj.Count > 0)
                {
                    foreach (var item in obj)
                    {
                        DataRow dr = table.NewRow();

                        dr["ID"] = item.ID;
                        dr["STT"] = ++stt;
                        dr["Ten"] = item.Ten;
                        // Index 0 means the row has no entry in addOrUpdateList yet.
                        dr["Index"] = 0;

                        table.Rows.Add(dr);
                    }
                }
                else
                {
                    // With no records, one blank row (ID 0, STT 1, Ten left null) is bound so
                    // there is always a line to type into.
                    DataRow dr = table.NewRow();
                    dr["ID"] = 0;
                    dr["STT"] = 1;
                    dr["Index"] = 0;
                    table.Rows.Add(dr);
                }
                // The handler is attached after the rows are filled, so loaded names are not
                // checked; only later edits of Ten raise it.
                table.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = table;

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }

        }
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // A name of only spaces counts as empty; setting an empty error string clears the flag
            // on that cell.
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Trình độ không được trống");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }

        /// <summary>
        /// Saves when ValidateData returns false, that is, when the grid reports no flagged cell, or
        /// when nothing is queued to add or update (a delete alone leaves the blank row the grid
        /// puts back unchecked). Deletions are sent before adds and updates. Returns false on a
        /// validation failure or an exception, leaving both pending lists untouched.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                if (addOrUpdateList.Count == 0 || ValidateData() == false)
                {
                    if (deleteList.Count > 0)
                    {
                        _ns_trinhdoSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0) _ns_trinhdoSrv.Update(addOrUpdateList);

                    // Reached only when the service calls did not throw, so the shared list is
                    // left as is after a failed save.
                    CaseClass.LstTrinhdos.Clear();
                    // Reloading from the service gives newly inserted rows their stored IDs and
                    // resets every Index cell to 0.
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Cần nhập trình độ");
                    return false;
                }

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                return false;
            }
            return true;
        }
        public override bool ValidateData()
        {
            // Three input types are passed for the grid check done by
            // ValidateHighlight.UltraGridError.
            var inputTypes = new List<InputType> {InputType.Num, InputType.Num, InputType.Text};

            return ValidateHighlight.UltraGridError(ugDanhSach, inputTypes);
        }

        protected override bool DeleteRow()
        {
            try
            {
                int sttDel = 0, idDel = 0;
                // Selected rows take precedence; the active row is used only when nothing is
                // selected.
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow item in ugDanhSach.Selected.Rows)
                    {
                        var idObj = item.Cells["ID"].Value.ToString();
                        if (idObj != null && !"".Equals(idObj)) idDel = Convert.ToInt32(idObj);
                        sttDel = Convert.ToInt32(item.Cells["Index"].Text);
                        // A stored record is queued for deletion and any pending update for the
                        // same ID is dropped, so saveObj does not update a record it also deletes.
                        if (idDel != 0)
                        {
                            deleteList.Add(idDel);
                            foreach (var ns in addOrUpdateList.Where(x => x.ID == idDel).ToList()) addOrUpdateList.Remove(ns);
                        }
                        else
                        {
                            // An unsaved row is matched to its queued entry by the Index value
                            // written in AfterRowUpdate; queued entries always carry an index of 1
                            // or more, so a row still at 0 matches none.
                            for (int j = 0; j < addOrUpdateList.Count; j++)
                            {
                                var ns = addOrUpdateList[j];
                                if (ns.Index == sttDel)
                                {
                                    addOrUpdateList.Remove(ns);
                                }
                            }
                        }
                    }
                    // Passing false skips the grid's confirmation; BeforeRowsDeleted also turns
                    // off its prompt.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    var selobj = ugDanhSach.ActiveRow;
                    string id = selobj.Cells["ID"].Value.ToString();
                    if (id != null && !"".Equals(id)) idDel = Convert.ToInt32(id);


                    if (idDel != 0)
                    {
                        deleteList.Add(idDel);
                        foreach (var ns in addOrUpdateList.Where(x => x.ID == idDel).ToList()) addOrUpdateList.Remove(ns);
                    }
                    else
                    {
                        sttDel = Convert.ToInt32(selobj.Cells["Index"].Text);
                        for (int j = 0; j < addOrUpdateList.Count; j++)
                        {
                            var ns = addOrUpdateList[j];
                            if (ns.Index == sttDel)
                            {
                                addOrUpdateList.Remove(ns);
                            }
                        }
                    }
                    selobj.Delete();
                }
                else
                {
                    MessageBox.Show(MainResource.msgchondong);
                }
                // If every row is gone, a blank row with ID 0 and STT 1 is added so the grid still
                // has an editable line.
                if (ugDanhSach.Rows.Count <= 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
            // Returns true even when an exception was shown.
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {

                UltraGridRow row;
                // The new row's STT is the current row count plus one, e.g. 4 rows give STT 5; ID
                // 0 and Index 0 mark it as new and not yet queued.
                int stt = ugDanhSach.Rows.Count;
                row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                row.Cells["Index"].Value = 0;
                stt += 1;
                row.Cells["STT"].Value = stt;
                row.Cells["ID"].Value = 0;
                row.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.ExitEditMode);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                return false;
            }
            return true;
        }
        /// <summary>
        /// ID and Index are bookkeeping columns and are hidden; STT is disabled so users cannot
        /// edit the numbering.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = MainResource.stt;
            band.Columns["Ten"].Header.Caption = MainResource.ten;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Columns["STT"].CellActivation = Activation.Disabled;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;

            band.Columns["STT"].Width = 40;
            band.Columns["Ten"].Width = 250;

            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender, true, false);

        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own confirmation prompt for every row deletion.
            e.DisplayPromptMsg = false;

        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // The grid raises no error event for bad cell input and leaves edit mode instead
                // of keeping the user in the cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// Called by saveObj after a successful save; LoadDetail rebinds with every Index cell at
        /// 0, matching the counter.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_trinhdo>();
            deleteList = new List<int>();
            LoadDetail();
        }

        /// <summary>
        /// Runs when an edited row is committed. It removes any queued entry carrying the row's old
        /// Index, then queues a fresh object under a new index. Example: a loaded row (Index 0)
        /// edited once gets index 1 and one queued entry; editing it again removes the entry with
        /// Index 1 and queues one with Index 2, so each row keeps a single pending entry.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string id = e.Row.Cells["ID"].Value.ToString();
            int sttOjb = 0;
            index++;
            string stt = e.Row.Cells["Index"].Value.ToString();
            if (!"".Equals(stt) && stt != null)
                sttOjb = Convert.ToInt32(e.Row.Cells["Index"].Text);
            for (int j = 0; j < addOrUpdateList.Count; j++)
            {
                var ns = addOrUpdateList[j];
                if (ns.Index == sttOjb)
                {
                    addOrUpdateList.Remove(ns);
                }
            }
            e.Row.Cells["Index"].Value = index;
            var obj = new ns_trinhdo();
            // An empty ID cell is treated as 0, which marks the object as a new record.
            if ("".Equals(id) || id == null) id = "0";
            obj.ID = Convert.ToInt32(id);

            obj.Ten = e.Row.Cells["Ten"].Value.ToString();
            obj.Index = index;

            addOrUpdateList.Add(obj);

        }
        #endregion

        /// <summary>
        /// Disposes the designer container, if one exists, before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with a top panel holding the title label and a grid filling the rest,
        /// and wires the grid's event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel3 = new Panel();
            this.ugDanhSach = new UltraGrid();
            this.panel2 = new Panel();
            this.label3 = new UltraLabel();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ugDanhSach);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(800, 399);
            this.panel3.TabIndex = 119;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(800, 399);
            this.ugDanhSach.TabIndex = 30;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterRowUpdate += new RowEventHandler(this.ugDanhSach_AfterRowUpdate);
            this.ugDanhSach.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.ugDanhSach_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
            this.ugDanhSach.KeyDown += new KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(800, 81);
            this.panel2.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance1.ImageHAlign = HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font(FontFamily.GenericSansSerif, 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(194, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(389, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC TRÌNH ĐỘ";
            // 
            // DM_TrinhDo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_TrinhDo";
            this.Size = new Size(800, 480);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}
