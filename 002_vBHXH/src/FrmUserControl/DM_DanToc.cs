/*
 * Shows the ethnic-group list in an editable grid and queues each user change in memory until
 * saveObj writes it through the service. LoadDetail fills a DataTable whose hidden Index column
 * ties each edited grid row to at most one pending entity. AfterRowUpdate replaces that entity
 * whenever a row is committed, and DeleteRow queues stored IDs and drops pending entries. saveObj
 * checks the grid, sends the deletes before the updates, and then resetAttr empties both queues
 * and reloads, so the grid and the queues start fresh after each successful save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using qualaza;
namespace vBHXH.FrmUserControl
{
    public partial class DM_DanToc : BaseGridNhanSu
    {
		#region Properties, Attributes, Constructors
        /// <summary>
        /// Service resolved once in the constructor; it does all loading, fetching by ID, deleting
        /// and updating.
        /// </summary>
        private readonly Ins_dantocService _ns_dantocSrv;
        /// <summary>
        /// Counter that gives each committed row a fresh Index value, starting at 1. resetAttr sets
        /// it back to 0.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// IDs of stored rows the user deleted, sent to the service on save.
        /// </summary>
        private IList<int> deleteList = new List<int>();
        /// <summary>
        /// Pending new or changed entities, at most one per grid row, matched to their row through
        /// the Index cell.
        /// </summary>
        private IList<ns_dantoc> addOrUpdateList = new List<ns_dantoc>();
        public DM_DanToc()
        {
            InitializeComponent();
            _ns_dantocSrv = IoC.Resolve<Ins_dantocService>();
        }
        #endregion Properties, Attributes, Constructors
        
		#region Khởi Tạo DataTable
        /// <summary>
        /// Column layout shared by the load and the grid: ID is 0 for rows not yet stored, ColSTT
        /// is the shown row number, and Index is the pending-entry key, 0 when the row has no
        /// queued entry.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable tGridData = new DataTable();
            tGridData.Columns.Add("ID", typeof(int));
            tGridData.Columns.Add("ColSTT", typeof(int));
            tGridData.Columns.Add("Ten", typeof(string));
            tGridData.Columns.Add("Index", typeof(int));
            return tGridData;
        }
        #endregion Khởi Tạo DataTable
        
		#region LoadDetail
        /// <summary>
        /// Rebuilds the grid from a fresh service read. The new DataTable replaces the data source,
        /// so any unsaved edits in the grid are lost.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable tGridData = GetTable();
            try
            {
                int i = 0;
                IList<ns_dantoc> lstDantoc = _ns_dantocSrv.Get_All();
                if (lstDantoc != null && lstDantoc.Count > 0)
                {
                    foreach (ns_dantoc cbItem in lstDantoc)
                    {
                        DataRow rowData = tGridData.NewRow();
                        rowData["ID"] = cbItem.ID;
                        rowData["ColSTT"] = ++i;
                        rowData["Ten"] = cbItem.Ten;
                        rowData["Index"] = 0;
                        tGridData.Rows.Add(rowData);
                    }
                }
                else
                {
                    // With no stored records, one blank row (ID 0, number 1) is added so the user
                    // has a row to type into.
                    DataRow rowData = tGridData.NewRow();
                    rowData["ID"] = 0;
                    rowData["ColSTT"] = 1;
                    rowData["Ten"] = "";
                    rowData["Index"] = 0;
                    tGridData.Rows.Add(rowData);
                }
                // The handler is attached after the rows are filled, so loading fires no
                // validation; only later edits do.
                tGridData.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = tGridData;
            }
            catch (Exception exx)
            {
                FormatProcess.ShowException(exx);
            }
        }

        /// <summary>
        /// Marks the Ten cell with an error text when it is empty or only spaces, and clears the
        /// error with an empty text once a name is entered.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(string.Empty))
                {
                    e.Row.SetColumnError(e.Column, "Dân tộc phải nhập");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }
        #endregion LoadDetail
        
	 	#region saveObj
        /// <summary>
        /// Returns true when the queued changes were written or nothing failed, and false when the
        /// check fails or the service throws.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // ValidateData returning false is treated as "no errors"; only then are the queues
                // sent, deletes first and updates second.
                if(!ValidateData())
                {
                  if (deleteList.Count > 0)
                  {
                    _ns_dantocSrv.Delete(deleteList);
                  }
                  if (addOrUpdateList.Count > 0)
                  {
                    _ns_dantocSrv.Update(addOrUpdateList);
                  }
                  CaseClass.LstDantocs.Clear();
                  // Clears the queues and reloads, so new rows now show the IDs the store gave
                  // them.
                  resetAttr();
                }
                else
                {
                    MessageBox.Show("Nhập đầy đủ dữ liệu trước khi lưu");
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
		#endregion saveObj
        
		#region ValidateData
        public override bool ValidateData()
        {
            // The three InputType entries are passed to the grid check in place of per-column
            // rules; its result is used by saveObj as the "has errors" flag.
            List<InputType> l = new List<InputType>{InputType.Hide, InputType.Hide, InputType.Text};
            return ValidateHighlight.UltraGridError(ugDanhSach,l);
        }
		#endregion ValidateData

        #region DeleteRow
        /// <summary>
        /// Selected rows take priority over the active row. Each stored row's ID is queued for
        /// deletion before the grid row is removed, and the method returns true even after an
        /// exception.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                int index = 0;
                int id = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        string temp = row.Cells["ID"].Value.ToString();
                        // An empty ID cell leaves id at 0, so the row is not queued for deletion.
                        if (temp != null && !"".Equals(temp)) id = Convert.ToInt32(temp);
                        index = Convert.ToInt32(row.Cells["Index"].Text);
                        // A row that already exists in the database is queued for deletion by ID.
                        // Any pending entry of the row is dropped from the list using its Index.
                        if (id != 0) deleteList.Add(id);
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_dantoc current = addOrUpdateList[i];
                                if (current.Index == index)
                                {
                                    addOrUpdateList.Remove(current);
                                }
                            }
                        }
                    }
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    UltraGridRow row = ugDanhSach.ActiveRow;
                    string temp = row.Cells["ID"].Value.ToString();
                    if (temp != null && !"".Equals(temp)) id = Convert.ToInt32(temp);
                    if (id != 0) deleteList.Add(id);
                    {
                        index = Convert.ToInt32(row.Cells["Index"].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            ns_dantoc current = addOrUpdateList[i];
                            if (current.Index == index)
                            {
                                addOrUpdateList.Remove(current);
                            }
                        }
                    }
                    row.Delete();
                }
                else MessageBox.Show(MainResource.msgchondong);
                
                // If the last row was removed, a new blank row with ID 0 and number 1 is inserted,
                // matching the placeholder that LoadDetail creates.
                if (ugDanhSach.Rows.Count == 0)
                {
                    this.InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                // Moves focus to the last remaining row after any delete.
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        #endregion DeleteRow
        
		#region InserRow
        /// <summary>
        /// Appends a row numbered one past the current count, e.g. 5 rows give ColSTT 6, and opens
        /// its Ten cell for typing.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow addedRow;
                int indx = ugDanhSach.Rows.Count;
                addedRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                // Index 0 means the row has no queued entry yet; AfterRowUpdate assigns one when
                // the row is committed.
                addedRow.Cells["Index"].Value = 0;
                indx = indx + 1;
                addedRow.Cells["ColSTT"].Value = indx;
                addedRow.Cells["ID"].Value = 0;
                // focus vao dòng
                addedRow.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #endregion InserRow
        
		#region ugDanhSach
        /// <summary>
        /// Hides the two key columns, makes the row number read-only and tinted, and lets the last
        /// column fill the remaining width.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["ColSTT"].Header.Caption = MainResource.tittleSTT;
            band.Columns["Ten"].Header.Caption = "Dân tộc";
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["ColSTT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["ColSTT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["ColSTT"].Width = 40;
            band.Columns["Ten"].Width = 250;
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender);
        }
        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own delete confirmation, so DeleteRow removes rows without a
            // prompt.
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
                // Bad cell input raises no error event and does not keep the cell in edit mode.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion ugDanhSach
        
		#region Reset
        /// <summary>
        /// Brings the counter, both queues and the grid back to their state right after loading.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_dantoc>();
            deleteList = new List<int>();
            this.LoadDetail();
        }
        #endregion Reset

        #region After Update
        /// <summary>
        /// Replaces the row's pending entry on each commit. For example, the first commit of a row
        /// moves index to 1, sets its Index cell to 1, and queues an entity with Index 1; a second
        /// commit removes that entity, sets the cell to 2, and queues a new one with Index 2.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string ID = e.Row.Cells["ID"].Value.ToString();
            int ind = 0;
            index = index + 1;
            string str_temp = e.Row.Cells["Index"].Value.ToString();
            if (!"".Equals(str_temp) && str_temp != null)
                ind = Convert.ToInt32(e.Row.Cells["Index"].Text);
            // Queued entries always carry Index 1 or higher, so a row still at Index 0 matches
            // none of them here.
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                ns_dantoc current = addOrUpdateList[i];
                if (current.Index == ind)
                {
                    addOrUpdateList.Remove(current);
                }
            }
            ind = index;
            e.Row.Cells["Index"].Value = ind;
            // An empty ID is queued as 0, which marks a row not yet saved to the database; a saved
            // row is queued as stored, so its codes stay.
            if ("".Equals(ID) || ID == null) ID = "0";
            // A stored row is fetched again by ID, and the first result is taken, so fields the
            // grid does not show keep their stored values.
            ns_dantoc dt = ID == "0" ? new ns_dantoc() : _ns_dantocSrv.Get_ByID(Convert.ToInt32(ID))[0];
            dt.ID = Convert.ToInt32(ID);
            dt.Ten = e.Row.Cells["Ten"].Value.ToString();
            dt.Index = ind;
            addOrUpdateList.Add(dt);
        }
        #endregion After Update
    }
}
