/*
 * Shows the salary-step list in an editable grid and holds changes until saveObj writes them
 * through the service. LoadDetail builds a table from the service's records and binds it to the
 * grid. AfterRowUpdate turns each committed row into a pending ns_bac tagged with a counter value.
 * DeleteRow moves stored IDs into deleteList and drops any matching pending entries. saveObj
 * validates, sends deletes and then updates, and calls resetAttr to clear both queues and reload;
 * the hidden INDEX cell links a grid row to its pending entry, and 0 means the row has none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using vBHXH.Main;

namespace vBHXH.FrmUserControl
{
    public partial class DM_Bac : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved once from the IoC container in the constructor; every read and write goes
        /// through it.
        /// </summary>
        private readonly Ins_bacService _ns_bacSrv;
        /// <summary>
        /// Counter shared by row edits: AfterRowUpdate raises it before using it, so queued entries
        /// get 1, 2, 3 and never 0; resetAttr sets it back to 0.
        /// </summary>
        int index;
        /// <summary>
        /// IDs of stored rows removed from the grid, passed to the service's Delete on save.
        /// </summary>
        IList<int> deleteList;
        /// <summary>
        /// Pending rows to write, at most one per edited row, matched to grid rows by Index for new
        /// rows or by ID for stored rows.
        /// </summary>
        IList<ns_bac> addOrUpdateList;
        
        public DM_Bac()
        {
            index = 0;
            deleteList = new List<int>();
            addOrUpdateList = new List<ns_bac>();
            InitializeComponent();

            _ns_bacSrv = IoC.Resolve<Ins_bacService>();
        }

        public override DataTable GetTable()
        {
            // Columns are added in the order ID, STT, Ten, INDEX; DeleteRow relies on this order
            // when it fills cells 0 and 1 of a fresh blank row.
            DataTable dt = new DataTable();
            
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add(ucCauhinhThongbao.COLUMN_STT, typeof(int));
            dt.Columns.Add("Ten", typeof(string));
            dt.Columns.Add(Resource.INDEX, typeof(int));

            return dt;
        }

        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
            try
            {
                // STT is a display number running 1..n in load order, not stored data.
                int stt = 0;
                IList<ns_bac> _ins_bac = _ns_bacSrv.Get_All();
                if (_ins_bac != null && _ins_bac.Count > 0)
                {
                    foreach (ns_bac ke in _ins_bac)
                    {
                        DataRow dr = dt.NewRow();

                        dr["ID"] = ke.ID;
                        dr[ucCauhinhThongbao.COLUMN_STT] = ++stt;
                        dr["Ten"] = ke.Ten;
                        // Loaded rows start with INDEX 0, meaning nothing is queued for them yet.
                        dr[Resource.INDEX] = 0;

                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // With no records, one blank row (ID 0, STT 1, Ten left empty) is shown so the
                    // user has a row to type into.
                    DataRow dr = dt.NewRow();

                    dr["ID"] = 0;
                    dr[ucCauhinhThongbao.COLUMN_STT] = 1;
                    dr[Resource.INDEX] = 0;

                    dt.Rows.Add(dr);
                }

                // The handler is attached to each new table before binding, so Ten is checked on
                // every later edit of the bound table.
                dt.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                // Only Ten is checked: a blank or whitespace-only name puts an error on the cell,
                // and any other value clears it with empty error text.
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, MainResource.msgchuanhaptennoidung);
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }

        public bool saveObj()
        {
            try
            {   
                // ValidateData returns true when errors are present, so the save proceeds when
                // it is false, or when nothing is queued to add or update (a delete alone leaves
                // the blank row the grid puts back unchecked).
                if (addOrUpdateList.Count == 0 || !ValidateData()) {

                    // Deletes are sent before updates; if either throws, both queues are left as
                    // they were and the method returns false.
                    if (deleteList.Count > 0)
                    {
                        _ns_bacSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count >0)
                        _ns_bacSrv.Update(addOrUpdateList);
                    // Clears the queues and reloads, so the grid shows the service's current data.
                    resetAttr();
                }
                else { 
                    MessageBox.Show("Vui lòng kiểm tra lại dữ liệu!");
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }

        public override bool ValidateData()
        {
            var ListInputtype = new List<InputType>
             { 
                 InputType.ID, 
                 InputType.Index, 
                 InputType.Text,
            };
            return ValidateHighlight.UltraGridError(ugDanhSach, ListInputtype);
        }

        protected override bool DeleteRow()
        {
            try
            {
                int index = 0;
                int nsID = 0; 
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach(UltraGridRow uRow in ugDanhSach.Selected.Rows){
                        string _nsID = (uRow.Cells["ID"].Value).ToString();
                        if (_nsID != null && !"".Equals(_nsID))
                            nsID = Convert.ToInt32(_nsID);
                        index = Convert.ToInt32(uRow.Cells[Resource.INDEX].Text);

                        // A row with a non-zero ID is stored, so its ID is queued for deletion and
                        // any pending entry with that ID is dropped so the save does not write it
                        // back. A new row (ID 0) only drops the pending entry whose Index equals
                        // its INDEX cell; a row that was never edited has INDEX 0, which matches
                        // no entry.
                        if (nsID != 0)
                        {
                            deleteList.Add(nsID);
                            foreach (ns_bac p in addOrUpdateList.Where(x => x.ID == nsID).ToList())
                                addOrUpdateList.Remove(p);
                        }
                        else
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_bac a = addOrUpdateList[i];
                                if (a.Index == index)
                                {
                                    addOrUpdateList.Remove(a);
                                }
                            }
                        }
                    }

                    // Passing false skips the grid's confirmation prompt.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    // With no selection, the active row is handled the same way, reading INDEX
                    // only when the row is new.
                    UltraGridRow activeRowTemp = ugDanhSach.ActiveRow;
                    string _nsID = (activeRowTemp.Cells["ID"].Value).ToString();
                    if (_nsID != null && !"".Equals(_nsID))
                        nsID = Convert.ToInt32(_nsID);

                    if (nsID != 0)
                    {
                        deleteList.Add(nsID);
                        foreach (ns_bac p in addOrUpdateList.Where(x => x.ID == nsID).ToList())
                            addOrUpdateList.Remove(p);
                    }
                    else
                    {
                        index = Convert.ToInt32(activeRowTemp.Cells[Resource.INDEX].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            ns_bac a = addOrUpdateList[i];
                            if (a.Index == index)
                            {
                                addOrUpdateList.Remove(a);
                            }
                        }
                    }
                    activeRowTemp.Delete();
                }
                else
                {
                    // Shown when there is neither a selected row nor an active row.
                    MessageBox.Show(MainResource.msgchondong);
                }
                // If the grid is now empty, a blank row with ID 0 (cell 0) and STT 1 (cell 1) is
                // added, matching what LoadDetail shows for an empty list.
                if (ugDanhSach.Rows.Count <= 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                // The last row becomes active; true is returned even after an exception was shown.
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow r;
                // The new row's STT is the previous row count plus one; for example, 3 rows give
                // STT 4.
                int count = ugDanhSach.Rows.Count;
                
                r = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                // INDEX 0 and ID 0 mark a new row with nothing queued; it is queued only once
                // AfterRowUpdate fires.
                r.Cells[Resource.INDEX].Value = 0;
                count++;
                r.Cells[ucCauhinhThongbao.COLUMN_STT].Value = count;
                r.Cells["ID"].Value = 0;
                // Focus goes to Ten in edit mode so typing starts at the name.
                r.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand dsBand = e.Layout.Bands[0];

            // ID and INDEX are bookkeeping and stay hidden; STT is read-only and tinted because it
            // is only a display counter.
            dsBand.Columns["ID"].Hidden = true;
            dsBand.Columns[Resource.INDEX].Hidden = true;
            dsBand.Columns[ucCauhinhThongbao.COLUMN_STT].Header.Caption = Resource.HEADER_STT;
            dsBand.Columns["Ten"].Header.Caption = "Ngạch, Bậc lương";

            dsBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            dsBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            dsBand.Columns[ucCauhinhThongbao.COLUMN_STT].CellActivation = Activation.NoEdit;
            dsBand.Columns[ucCauhinhThongbao.COLUMN_STT].CellAppearance.BackColor = Color.LightCyan;

            dsBand.Columns[ucCauhinhThongbao.COLUMN_STT].Width = 40;
            dsBand.Columns["Ten"].Width = 250;

            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender, true, false);
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own delete confirmation for every delete.
            e.DisplayPromptMsg = false;
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Bad cell input raises no error event, and the cell leaves edit mode instead of
                // keeping focus.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        public void resetAttr()
        {
            // Drops all unsaved edits and deletions and reloads from the service; saveObj calls
            // this after writing.
            index = 0;
            addOrUpdateList = new List<ns_bac>();
            deleteList = new List<int>();
            LoadDetail();
        }

        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Runs when a row edit is committed: the row's old INDEX names its earlier pending
            // entry, which is removed, then the counter is raised, written to the row and used as
            // the new entry's Index. Example: the first edit of a row sets INDEX from 0 to 1 and
            // queues entry 1; a second edit of the same row raises the counter to 2, removes entry
            // 1, sets INDEX to 2 and queues entry 2, so each row keeps at most one pending entry.
            string _nsID = (e.Row.Cells["ID"].Value).ToString();

            int _index = 0;
            index = index + 1;
            string _Index = (e.Row.Cells[Resource.INDEX].Value).ToString();
            if (!"".Equals(_Index) && _Index != null)
                _index = Convert.ToInt32(e.Row.Cells[Resource.INDEX].Text);
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                ns_bac a = addOrUpdateList[i];
                if (a.Index == _index)
                {
                    addOrUpdateList.Remove(a);
                }
            }

            e.Row.Cells[Resource.INDEX].Value = index;

            ns_bac ns = new ns_bac();
            // An empty ID is treated as 0, meaning a row not yet stored.
            if ("".Equals(_nsID) || _nsID == null)
                _nsID = "0";
            ns.ID = Convert.ToInt32(_nsID);
            ns.Ten = (e.Row.Cells["Ten"].Value).ToString();
            ns.Index = index;

            addOrUpdateList.Add(ns);
        }
    }
}
