/*
 * Edits ns_bophan records in an UltraGrid bound to a DataTable and sends the changes to
 * Ins_bophanService in one batch. LoadDetail fills the table from GetAll_BP. Each finished row
 * edit (AfterRowUpdate) writes a rising counter into the row's hidden Index cell and queues a new
 * entity under that stamp, replacing the row's earlier entry. Deletes queue stored IDs and drop
 * pending entries by stamp. saveObj sends the deletes, then the adds and updates, then resetAttr
 * clears the counter and both queues and reloads, so stamps only mean something until the next
 * save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using nhibernateHlp;
using qualaza;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class DM_BoPhan : vBHXH.Base.BaseGridNhanSu
    {
        /// <summary>
        /// Resolved once in the constructor and used for loading, deleting and saving.
        /// </summary>
        private readonly Ins_bophanService _ns_bophanSrv;
        /// <summary>
        /// Last stamp handed out by AfterRowUpdate; reset to 0 by resetAttr. Loaded and inserted
        /// rows carry 0, so a stamp of 1 or more marks a row with a queued entity.
        /// </summary>
        private int index;
        /// <summary>
        /// IList Delete
        /// </summary>
        IList<int> deleteList = new List<int>();
        /// <summary>
        /// IList Add hoặc Update
        /// </summary>
        IList<ns_bophan> addOrUpdateList = new List<ns_bophan>();
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public DM_BoPhan()
        {
            index = 0;
            InitializeComponent();
            // The service is resolved after InitializeComponent, so it is not yet set while the
            // designer wires up grid events.
            this._ns_bophanSrv = IoC.Resolve<Ins_bophanService>();
        }
        /// <summary>
        /// Define table columns
        /// </summary>
        public override DataTable GetTable()
        {
            // Column order matters: ValidateData lists input types by position (ID, STT, Ten), and
            // DeleteRow writes Cells[0] and Cells[1] by index.
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("STT", typeof(int));
            table.Columns.Add("Ten", typeof(string));
            table.Columns.Add("Index", typeof(int));
            return table;
        }
        /// <summary>
        /// Load data
        /// </summary>
        protected override void LoadDetail()
        {
            #region Load danh sách
            DataTable table = GetTable();
            try
            {
                int RowNumber = 0;
                // Rows are numbered 1, 2, 3… in service order; STT is display only and is not sent
                // back.
                IList<ns_bophan> ldonvi = _ns_bophanSrv.GetAll_BP();
                if (ldonvi != null && ldonvi.Count > 0)
                {
                    foreach (ns_bophan item in ldonvi)
                    {
                        DataRow dr = table.NewRow();
                        dr["ID"] = item.ID;
                        dr["STT"] = ++RowNumber;
                        dr["Ten"] = item.Ten;
                        dr["Index"] = 0;
                        table.Rows.Add(dr);
                    }
                }
                else
                {
                    // With no records the grid still gets one blank row with ID 0, so the user has
                    // a row to type into.
                    DataRow drr = table.NewRow();
                    drr["ID"] = 0;
                    drr["STT"] = 1;
                    drr["Ten"] = "";
                    drr["Index"] = 0;
                    table.Rows.Add(drr);
                }

                // A new table is built on each load, so the handler is attached once per table and
                // does not pile up.
                table.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = table;
                if (ugDanhSach.Rows.Count > 0)
                {
                    // Selecting the first row gives DeleteRow a selection to act on.
                    ugDanhSach.ActiveRow = ugDanhSach.Rows[0];
                    ugDanhSach.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            #endregion
        }
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                // A blank or whitespace-only name marks the cell with an error; any other value
                // clears it with an empty string.
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Nhập Tên bộ phận");
                }
                else e.Row.SetColumnError(e.Column, "");
            }
        }
        /// <summary>
        /// Save data
        /// </summary>
        public bool saveObj()
        {
            try
            {

                // Saving happens when nothing is queued to add or update (a delete alone leaves the
                // blank row the grid puts back unchecked) or when ValidateData returns false. A
                // true result shows the warning and sends nothing to the service.
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    // Deletes go first, then adds and updates. Both lists are then dropped by
                    // resetAttr, even if only one was sent.
                    if (deleteList.Count > 0)
                    {
                        _ns_bophanSrv.Delete(deleteList);
                    }

                    if (addOrUpdateList.Count > 0)
                        _ns_bophanSrv.SaveOrUpdate(addOrUpdateList);
                    //load lại kích hoạt Grid
                    resetAttr();

                }
                else
                {
                    MessageBox.Show("Dữ liệu bạn nhập chưa hợp lệ! Kiểm tra lại.");
                    return false;
                }

            }
            catch (Exception ex)
            {
                // On an exception the queues are kept, so a later save resends them.
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// check exception
        /// </summary>
        public override bool ValidateData()
        {
            // One entry per grid column by position: 0 = ID, 1 = STT, 2 = Ten. Index has no entry.
            var lsType = new List<InputType>()
                                 {
                                     InputType.Share, //0
                                     InputType.Share, //1
                                     InputType.Text, //2                                 

                                 };
            return ValidateHighlight.UltraGridError(ugDanhSach, lsType);

        }
        protected override bool DeleteRow()
        {
            try
            {
                // This local shadows the stamp counter field; it holds the row's stamp only.
                int index = 0;

                int id = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        // A row with a stored ID (not 0) is queued for deletion. A new row (ID 0)
                        // only loses its pending add entry.
                        string tg = row.Cells["ID"].Value.ToString();
                        if (tg != null && !"".Equals(tg)) id = Convert.ToInt32(tg);
                        index = Convert.ToInt32(row.Cells["Index"].Text);
                        if (id != 0)
                        {
                            deleteList.Add(id);
                            // A saved row may also have a pending update under its stamp; that
                            // update is dropped so it is not saved after the delete.
                            RemovePending(index);
                        }
                        else
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_bophan st = addOrUpdateList[i];
                                if (st.Index == index)
                                {
                                    addOrUpdateList.Remove(st);
                                }
                            }
                        }
                    }
                    // Passing false skips the confirmation prompt; ugDanhSach_BeforeRowsDeleted
                    // also turns it off.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else
                    if (ugDanhSach.ActiveRow != null)
                    {
                        UltraGridRow row = ugDanhSach.ActiveRow;
                        string tg = row.Cells["ID"].Value.ToString();
                        if (tg != null && !"".Equals(tg)) id = Convert.ToInt32(tg);
                        if (id != 0)
                        {
                            deleteList.Add(id);
                            RemovePending(Convert.ToInt32(row.Cells["Index"].Text));
                        }
                        else
                        {
                            index = Convert.ToInt32(row.Cells["Index"].Text);
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_bophan st = addOrUpdateList[i];
                                if (st.Index == index)
                                {
                                    addOrUpdateList.Remove(st);
                                }
                            }
                        }
                        row.Delete();
                    }
                    else
                    {
                        // Neither a selection nor an active row: only a message is shown, and
                        // nothing is queued.
                        MessageBox.Show(MainResource.msgchondong);
                    }
                if (ugDanhSach.Rows.Count <= 0)
                {
                    // The grid is never left empty. A blank row is added again, with ID 0 and STT
                    // 1 set by position.
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                    

                }
                // The last row is made active so the next delete or edit has a target.
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // Returns true even after an exception, so callers cannot tell a failed delete from a
            // successful one.
            return true;
        }
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow singleRow;
                // STT continues the count, for example 3 rows give the new row STT 4. Nothing
                // renumbers rows after a delete.
                int RowNumber = ugDanhSach.Rows.Count;
                singleRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                // Index 0 and ID 0 mark the row as new and unqueued until its first edit is
                // committed.
                singleRow.Cells["Index"].Value = 0;
                RowNumber++;
                singleRow.Cells["STT"].Value = RowNumber;
                singleRow.Cells["ID"].Value = 0;
                singleRow.Cells["Ten"].Activate();
                // The cursor lands in Ten, ready for typing, since ID and STT cannot be edited
                // there.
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
            // ID and Index are kept only for the bookkeeping in this class; the user sees STT and
            // Ten.
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = MainResource.stt;
            band.Columns["Ten"].Header.Caption = "Tên bộ phận";
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["STT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
            band.Columns["STT"].Width = 40;
            band.Columns["Ten"].Width = 250;
            ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender, false, false);
        }
        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            //Ẩn hiện thông báo khi xóa
            e.DisplayPromptMsg = false;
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
        /// <summary>
        /// reload grid, resset lại biến list
        /// </summary>
        public void resetAttr()
        {
            // The counter and both queues are cleared before the reload, so the fresh rows (all
            // Index 0) match no old entry.
            index = 0;
            addOrUpdateList = new List<ns_bophan>();
            deleteList = new List<int>();
            LoadDetail();
        }
        private void RemovePending(int stamp)
        {
            // Walks backward so RemoveAt does not shift items that have not been checked yet.
            for (int i = addOrUpdateList.Count - 1; i >= 0; i--)
                if (addOrUpdateList[i].Index == stamp) addOrUpdateList.RemoveAt(i);
        }
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string id = e.Row.Cells["ID"].Value.ToString();
            int Index = 0;
            // The counter goes up before any checks, so each commit gets a new stamp even when
            // re-editing the same row.
            index++;

            string idindex = e.Row.Cells["Index"].Value.ToString();
            if (!"".Equals(idindex) && idindex != null) Index = Convert.ToInt32(e.Row.Cells["Index"].Text);

            // Drops the entry queued under this row's previous stamp. For example, a row stamped 1
            // edited again gets stamp 2, its entry 1 is removed and entry 2 is added. On a first
            // edit the stamp is 0 and nothing matches.
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                ns_bophan st = addOrUpdateList[i];
                if (st.Index == Index)
                {
                    addOrUpdateList.Remove(st);
                }
            }
            e.Row.Cells["Index"].Value = index;
            ns_bophan ns = new ns_bophan();
            // An empty ID becomes -1; a new row from InsertRow keeps ID 0; a loaded row keeps its
            // stored ID.
            if ("".Equals(id) || id == null) id = "-1";
            ns.ID = Convert.ToInt32(id);
            ns.Ten = e.Row.Cells["Ten"].Value.ToString();
            ns.Index = index;
            addOrUpdateList.Add(ns);
        }
    }
}
