/*
 * Shows the contract category list in an editable grid and holds edits in memory until they are
 * saved. LoadDetail fills a DataTable shaped by GetTable from the resolved service and binds it,
 * locking rows that already carry a Ma. Each committed row edit becomes an ns_hopdong in
 * addOrUpdateList, tied to its grid row through a running Index counter. DeleteRow refuses rows
 * that hold a saved ID and drops the pending entries of unsaved rows. saveObj sends deletions and
 * then additions or updates to the service, and resetAttr clears the pending lists and reloads the
 * grid.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Utils;
using Infragistics.Win;
using nhibernateCor.IService;
using vBHXH.Base;
using qualaza;

namespace vBHXH.FrmUserControl
{
    public partial class DM_HopDong : BaseGridNhanSu
    {
        // Services
        private readonly Ins_hopdongService _ns_hopdongSrv;
        // Attributes
        int index = 0;
        /// <summary>
        /// IDs of records to delete on the next save; saveObj sends them before addOrUpdateList.
        /// </summary>
        IList<int> deleteList = new List<int>();
        /// <summary>
        /// One pending ns_hopdong per edited row, matched to the row by its Index value;
        /// AfterRowUpdate replaces the old entry when the same row is edited again.
        /// </summary>
        IList<ns_hopdong> addOrUpdateList = new List<ns_hopdong>();
        /// <summary>
        /// Holds the result of the most recent Ten or ThoiGian check in ColumnChanged, so a later
        /// valid cell sets it back to true even if an earlier cell failed.
        /// </summary>
        bool flag = true;

        public DM_HopDong()
        {
            InitializeComponent();
            // The service is resolved after InitializeComponent, so it is only used once the grid
            // exists.
            _ns_hopdongSrv = IoC.Resolve<Ins_hopdongService>();
        }
        /// <summary>
        /// Column order matters: DeleteRow writes Cells[0] and Cells[1] as ID and STT, and
        /// ValidateData lists its input types in this same order.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            //thêm các cột cho table
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("STT", typeof(int));
            // Index links a grid row to its pending entry in addOrUpdateList; loaded rows start at
            // 0, which no pending entry uses because AfterRowUpdate numbers entries from 1.
            table.Columns.Add("Index", typeof(int));
            table.Columns.Add("Ma", typeof(string));
            table.Columns.Add("Ten", typeof(string));
            // Stored as text so the blank marker "-1" can share the column with month counts.
            table.Columns.Add("ThoiGian", typeof(string));
            table.Columns.Add("TiLe", typeof(double));
            table.Columns.Add("TinhBaoHiem", typeof(bool));
            return table;
        }
        /// <summary>
        /// hàm thực hiện  hiển thị chi tiết
        /// </summary>
        public void LoadDetail()
        {
            DataTable table = GetTable();
            try
            {
                int count = 0;
                // STT is renumbered 1, 2, 3 in the order the service returns the records, not
                // taken from the stored data.
                IList<ns_hopdong> lstHoso = _ns_hopdongSrv.Get_All();
                if (lstHoso != null && lstHoso.Count > 0)
                {
                    foreach (ns_hopdong ds in lstHoso)
                    {
                        DataRow row = table.NewRow();
                        row["ID"] = ds.ID;
                        row["Index"] = 0;
                        row["STT"] = ++count;
                        row["Ma"] = ds.Ma;
                        row["Ten"] = ds.Ten;
                        // An empty duration is shown as "-1", the same marker AfterRowUpdate
                        // writes back for a blank cell, and validateThoigian accepts it.
                        row["ThoiGian"] = ds.ThoiGian == "" ? "-1" : ds.ThoiGian;
                        // A TiLe that Double.Parse cannot read throws, which jumps to the catch,
                        // so the new table is never bound and the grid keeps its earlier data.
                        row["TiLe"] = string.IsNullOrEmpty(ds.TiLe) ? 0.00 : Double.Parse(ds.TiLe);
                        // A blank or null flag becomes "False", which the bool column converts, so
                        // unset records show as not covered.
                        row["TinhBaoHiem"] = ds.TinhBaoHiem == "" || ds.TinhBaoHiem == null ? "False" : ds.TinhBaoHiem;
                        table.Rows.Add(row);
                    }
                }
                else
                {
                    // With no records, one blank row with ID 0 is added so the user has a row to
                    // type into.
                    DataRow row = table.NewRow();
                    row["ID"] = 0;
                    row["Index"] = 0;
                    row["STT"] = 1;
                    row["ThoiGian"] = "";
                    row["TinhBaoHiem"] = false;
                    table.Rows.Add(row);

                }
                // The handler is attached only after loading, so filling the rows does not run the
                // Ten and ThoiGian checks.
                table.ColumnChanged += new DataColumnChangeEventHandler(ColumnChanged);
                ugDanhSach.DataSource = table;
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Rows whose Ma passes the filled check are made read-only and tinted. Rows
                    // from InsertRow have Ma "", so they stay editable.
                    if (ConvertProcess.IsNotNullOrEmptyOrNotDBNull(row.Cells["Ma"].Value))
                    {
                        row.Activation = Activation.NoEdit;
                        row.Appearance.BackColor = Color.SkyBlue;
                    }
                }

            }
            catch (Exception exc)
            {
                FormatProcess.ShowException(exc);
            }
        }

        /// <summary>
        /// Runs on each committed cell change in the bound table, marking the row with a column
        /// error that the grid can display.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Bạn phải nhập nội dung hợp đồng.");
                    flag = false;
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                    flag = true;
                }
            }
            if (e.Column.ColumnName == "ThoiGian")
            {
                if (!validateThoigian(e.Row["ThoiGian"].ToString()))
                {
                    e.Row.SetColumnError(e.Column, "Bạn phải thời gian không được nhập là 0.");
                    flag = false;
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                    flag = true;
                }
            }
        }

        /// <summary>
        /// Example traces: "0" parses to 0 and gives false; "6" gives true; "" fails to parse and
        /// the catch gives true; "abc" fails to parse, is neither blank nor "-1", and gives false.
        /// </summary>
        private bool validateThoigian(string value)
        {
            bool check = true;
            try
            {
                int chkValue = int.Parse(value);
                if (chkValue == 0)
                    check = false;
                else check = true;
            }
            catch (Exception e)
            {
                if (value.ToLower().Trim().Equals(""))
                {
                    check = true;
                }
                else if (!value.ToLower().Trim().Equals("-1"))
                {
                    check = false;
                }
            }
            return check;
        }
        /// <summary>
        /// One input type per column, in table order (ID, STT, Index, Ma, then Ten, which must not
        /// be empty); the check is done by ValidateHighlight.UltraGridError.
        /// </summary>
        public override bool ValidateData()
        {
            IList<InputType> listInputTypes = new List<InputType>()
            {
                InputType.CUSTOM_STRING,
                InputType.CUSTOM_STRING,
                InputType.CUSTOM_STRING,
                InputType.CUSTOM_STRING,
                InputType.Text,
            };
            return ValidateHighlight.UltraGridError(ugDanhSach, listInputTypes);
        }
        /// <summary>
        /// hàm thực hiện việc save hành động của controll
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // Saving happens only when ValidateData returns false. A true result shows the
                // fill-in message and keeps the pending lists.
                if (!ValidateData())
                {
                    if (deleteList.Count > 0)
                    {
                        // Deletions are sent before additions and updates.
                        _ns_hopdongSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _ns_hopdongSrv.SaveOrUpdate(addOrUpdateList);
                    // resetAttr reloads from the service, so saved rows come back with their IDs
                    // and the pending lists start empty. If either service call throws, this is
                    // skipped and both lists are kept.
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Bạn hãy nhập đủ thông tin các cột.");
                    return false;
                }

            }
            catch (Exception exc)
            {
                FormatProcess.ShowException(exc);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Hàm thực hiện việc xóa dòng
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                // chkId stays 0 for a row whose ID is blank, so that row is handled as unsaved.
                int chkIndex = 0;
                int chkId = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow dr in ugDanhSach.Selected.Rows)
                    {
                        // A selected row with an ID other than "0" stops the whole call with a
                        // warning before any grid row is deleted.
                        if (ConvertProcess.IsNotNullOrEmpty(dr.Cells["ID"].Value) && !"0".Equals(dr.Cells["ID"].Value.ToString()))
                        {
                            ZMessageNotify.OkWarning("Hợp đồng đã được lưu, không thể xóa.", "Thông báo");
                            return false;
                        }
                        string check = dr.Cells["ID"].Value.ToString();
                        if (check != null && !"".Equals(check))
                            chkId = Convert.ToInt32(check);
                        chkIndex = Convert.ToInt32(dr.Cells["Index"].Text);
                        if (chkId != 0)
                            deleteList.Add(chkId);
                        else
                        {
                            // Unsaved rows have no database record, so only their pending entry is
                            // dropped. A row that was never edited has Index 0 and matches no
                            // entry.
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                ns_hopdong item = addOrUpdateList[i];
                                if (item.Index == chkIndex)
                                {
                                    addOrUpdateList.Remove(item);
                                }
                            }
                        }
                    }
                    // The prompt is turned off here, and BeforeRowsDeleted also turns off the
                    // grid's own confirmation.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    UltraGridRow dr = ugDanhSach.ActiveRow;
                    // Same rule as for a selection: a row with a saved ID is refused.
                    if (ConvertProcess.IsNotNullOrEmpty(dr.Cells["ID"].Value) && !"0".Equals(dr.Cells["ID"].Value.ToString()))
                    {
                        ZMessageNotify.OkWarning("Hợp đồng đã được lưu, không thể xóa.", "Thông báo");
                        return false;
                    }
                    string check = dr.Cells["ID"].Value.ToString();
                    if (check != null && !"".Equals(check))
                        chkId = Convert.ToInt32(check);
                    if (chkId != 0)
                    {
                        deleteList.Add(chkId);
                    }
                    else
                    {
                        chkIndex = Convert.ToInt32(dr.Cells["Index"].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            ns_hopdong item = addOrUpdateList[i];
                            if (item.Index == chkIndex)
                            {
                                addOrUpdateList.Remove(item);
                            }

                        }
                    }
                    dr.Delete();
                }
                else
                    MessageBox.Show(MainResource.msgchondong);
                // When the last row is removed, a blank row is added with ID 0 in Cells[0] and STT
                // 1 in Cells[1], so the grid is never left empty.
                if (ugDanhSach.Rows.Count == 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// hàm thực hiện cgen them 1 dòng mới
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow nRow;
                // STT takes the row count after AddNew, so a grid holding 3 rows gives the new row
                // STT 4.
                int i = ugDanhSach.Rows.Count;
                nRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                i = ugDanhSach.Rows.Count;
                nRow.Cells["STT"].Value = i;
                nRow.Cells["ID"].Value = 0;
                // ID 0 and Index 0 mark the row as new and not yet in addOrUpdateList;
                // AfterRowUpdate gives it a real Index when it is committed.
                nRow.Cells["Index"].Value = 0;
                nRow.Cells["TinhBaoHiem"].Value = false;
                nRow.Cells["Ten"].Activate();
                nRow.Cells["Ten"].Value = "";
                nRow.Cells["Ma"].Value = "";
                // The cell activated above is on the new row; the grid action then moves the
                // active cell up one row.
                ugDanhSach.PerformAction(UltraGridAction.AboveCell);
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
            // ID, Ma and Index stay in the data for the code's use but are hidden from the user;
            // Ma still decides which rows LoadDetail locks.
            band.Columns["ID"].Hidden = true;
            band.Columns["Ma"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = "TT";
            band.Columns["Ma"].Header.Caption = "Mã hợp đồng";
            band.Columns["Ten"].Header.Caption = "Nội dung hợp đồng";
            band.Columns["ThoiGian"].Header.Caption = "Thời hạn(tháng)";
            band.Columns["TiLe"].Header.Caption = "Tỷ lệ thu nhập thưởng";
            band.Columns["TinhBaoHiem"].Header.Caption = "Thuộc diện hưởng BHXH";
            FormatProcess.FormatPhanTram(band.Columns["TiLe"], true);

            band.Columns["Ma"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["ThoiGian"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["TiLe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["TinhBaoHiem"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;

            band.Columns["STT"].Width = 40;
            band.Columns["Ma"].Width = 100;
            band.Columns["Ten"].Width = 350;
            band.Columns["ThoiGian"].Width = 150;
            band.Columns["TiLe"].Width = 150;

            BaseClass.FixGrid((UltraGrid)sender, true, false);
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's built-in delete confirmation is turned off; DeleteRow shows its own
            // warnings instead.
            e.DisplayPromptMsg = false;
            flag = true;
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
                // Input the cell cannot convert, such as text in the numeric TiLe column, raises
                // no error dialog, and the cell leaves edit mode instead of holding focus.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }
        public void resetAttr()
        {
            // Restarting the counter is consistent with the reload, which sets every row's Index
            // back to 0.
            index = 0;
            addOrUpdateList = new List<ns_hopdong>();
            deleteList = new List<int>();
            LoadDetail();
        }
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Example: the first commit of a new row finds Index 0, removes nothing, raises index
            // to 1 and adds an entry with Index 1. A second commit of that row finds Index 1,
            // removes that entry and adds one with Index 2.
            string gIdOld = e.Row.Cells["ID"].Value.ToString();
            int chkIndex = 0;
            index++;
            string check = e.Row.Cells["Index"].Value.ToString();
            if (!"".Equals(check) && check != null)
                chkIndex = Convert.ToInt32(e.Row.Cells["Index"].Text);
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                ns_hopdong item = addOrUpdateList[i];
                if (item.Index == chkIndex)
                {
                    addOrUpdateList.Remove(item);
                }
            }
            // The row is given the new index so its next edit or a delete can find this entry.
            e.Row.Cells["Index"].Value = index;
            ns_hopdong _domain = new ns_hopdong();
            // A blank ID is treated as 0, so the service sees the entry as a new record.
            if ("".Equals(gIdOld) || gIdOld == null)
                gIdOld = "0";
            _domain.ID = Convert.ToInt32(gIdOld);
            _domain.Ten = e.Row.Cells["Ten"].Value.ToString();
            _domain.Ma = e.Row.Cells["Ma"].Value.ToString();
            // A blank duration is written as "-1", the same mapping LoadDetail uses when reading.
            _domain.ThoiGian = e.Row.Cells["ThoiGian"].Value.ToString().Trim() == "" ? "-1" : e.Row.Cells["ThoiGian"].Value.ToString().Trim();
            // TiLe and TinhBaoHiem are stored as their cell text, for example "0.5" and "True",
            // matching the string fields that LoadDetail parses.
            _domain.TiLe = e.Row.Cells["TiLe"].Value.ToString();
            _domain.TinhBaoHiem = e.Row.Cells["TinhBaoHiem"].Value.ToString();
            _domain.Index = index;
            addOrUpdateList.Add(_domain);
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

    }
}
