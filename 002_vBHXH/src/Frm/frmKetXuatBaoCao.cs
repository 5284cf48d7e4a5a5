/*
 * Shows a list of report templates and lets the user tick which ones to produce. The constructor
 * resolves the template service and fills the grid for one selection mode. GetAll_baocao filters
 * the templates into a DataTable built by GetTable, and the grid groups its rows by TenCha. On OK,
 * or F2, the Loai values of the ticked rows are added to the public Loai list and the form closes.
 * The caller then reads that list.
 */
using System.Collections.Generic;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public partial class frmKetXuatBaoCao : vBHXH.Frm.FGiaoDienMau
    {
        #region Init Form
        public string IDRef { get; set; }

        /// <summary>
        /// The check argument, not the field of the same name, decides which templates are loaded.
        /// The field is only reset to 0.
        /// </summary>
        public frmKetXuatBaoCao(int check)
        {
            this.check = 0;
            this.components = null;

            try
            {
                this.InitializeComponent();
                // The service is resolved before LoadGridview_BaoCao runs, because that method
                // calls GetAll_baocao, which needs it.
                this._danhmuc_tempbaocaoSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idanhmuc_tempbaocaoService>();
                this.LoadGridview_BaoCao(check);
                base.BringToFront();
                base.Focus();
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        /// <summary>
        /// The column order matters. LoadGridview_BaoCao hides columns 0, 1 and 5 (LaCha, TenCha,
        /// Loai), turns column 3 (Chon) into the checkbox column, and locks cells 2 and 4 (STT,
        /// Ten) by index. Reordering these columns breaks that layout.
        /// </summary>
        public DataTable GetTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("LaCha", typeof(bool));
            table.Columns.Add("TenCha", typeof(string));
            table.Columns.Add("STT", typeof(string));
            table.Columns.Add("Chon", typeof(bool));
            table.Columns.Add("Ten", typeof(string));
            table.Columns.Add("Loai", typeof(int));

            return table;
        }

        public DataTable GetAll_baocao(int check)
        {
            // All templates are read and sorted by STT before filtering, so the rows keep that
            // order inside each TenCha group.
            IList<danhmuc_tempbaocao> source = (from c in this._danhmuc_tempbaocaoSrv.GetAll_danhmuc_tempbaocao()
                                                orderby c.STT
                                                select c).ToList<danhmuc_tempbaocao>();
            DataTable table = this.GetTable();
            // Mode 1 keeps templates whose Loai, written as decimal text, starts with neither "1"
            // nor "2". For example, Loai 3 is kept, but 15 and 27 are not. Any mode other than 1
            // or 2 returns an empty table.
            if (check == 1)
            {
                foreach (danhmuc_tempbaocao item in source)
                {
                    if (!item.Loai.ToString().StartsWith("1") && !item.Loai.ToString().StartsWith("2"))
                    {
                        // Chon always starts as false. This guarantees that the (bool) cast in
                        // btnChapNhan_Click finds a real boolean.
                        table.Rows.Add(new object[] { item.LaCha, item.TenCha, item.STT, false, item.Ten, item.Loai });
                    }
                }
                check = 0;
                return table;
            }
            if (check == 2)
            {
                foreach (danhmuc_tempbaocao item in source)
                {
                    // Mode 2 keeps only templates whose Loai text starts with "1", such as 1, 12
                    // or 150.
                    if (item.Loai.ToString().StartsWith("1"))
                    {
                        table.Rows.Add(new object[] { item.LaCha, item.TenCha, item.STT, false, item.Ten, item.Loai });
                    }
                }
            }


            return table;
        }

        public void LoadGridview_BaoCao(int ID_Ref)
        {
            try
            {
                // Setting DataSource raises InitializeLayout, which groups rows by TenCha. Because
                // of that grouping, the later loop asks for DataRow rows instead of walking the
                // top-level rows, which are group rows.
                uG_ChonToKhai.DataSource = this.GetAll_baocao(ID_Ref);
                uG_ChonToKhai.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_ChonToKhai.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_ChonToKhai.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns[1].Hidden = true;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns[5].Hidden = true;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns["STT"].Width = 30;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns["Chon"].Width = 30;
                UltraGridColumn column = uG_ChonToKhai.DisplayLayout.Bands[0].Columns[3];
                column.Header.Caption = "";
                column.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                column.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                // With Band synchronization, the header checkbox ticks or clears Chon on every row
                // of the band, across all groups.
                column.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.Band;
                var rows = uG_ChonToKhai.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                foreach (UltraGridRow row in rows)
                {
                    row.Cells[2].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    row.Cells[4].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        private void uG_ChonToKhai_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Grouping by TenCha, with false meaning ascending and true meaning group-by,
                // turns each distinct parent name into a collapsible group row. ExpandAll makes
                // every template visible at once.
                uG_ChonToKhai.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
                uG_ChonToKhai.DisplayLayout.GroupByBox.Hidden = true;
                uG_ChonToKhai.DisplayLayout.Bands[0].SortedColumns.Add("TenCha", false, true);
                uG_ChonToKhai.Rows.ExpandAll(true);
                UltraGridLayout layout = e.Layout;
                UltraGridOverride @override = layout.Override;
                @override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                @override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                uG_ChonToKhai.DisplayLayout.Bands[0].Columns["Chon"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        private void btnDong_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        private void btnChapNhan_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each row's pending cell edits are committed to the bound DataTable before Chon
                // is read, so a tick still in edit mode is counted. Group rows have no data of
                // their own, so their child rows are committed too. A failure here is only logged,
                // and reading still goes ahead.
                try
                {
                    var collsection = uG_ChonToKhai.Rows;
                    foreach (UltraGridRow row in collsection)
                    {
                        row.Update();
                        if (row is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)
                        {
                            UltraGridGroupByRow lastrow = row as UltraGridGroupByRow;
                            foreach (UltraGridRow child in lastrow.Rows)
                            {
                                child.Update();

                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    vBHXH.Utils.log2File.LogExceptionToFile(ex);
                }


                var rows = uG_ChonToKhai.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);

                foreach (UltraGridRow row in rows)
                {

                    // Every data row under every group is checked. For each ticked row, its Loai
                    // goes to the public list that the caller reads after the form closes.
                    if ((bool)row.Cells["Chon"].Value == true)
                    {
                        Loai.Add(int.Parse(row.Cells["Loai"].Value.ToString()));
                    }

                }
                // With nothing ticked, the form stays open and a message is shown. Otherwise it
                // closes with Loai filled.
                if (!(Loai.Count > 0))
                    System.Windows.Forms.MessageBox.Show("Chọn biểu cần in!");
                else
                    this.Close();
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        private void uG_ChonToKhai_InitializeGroupByRow(object sender, Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventArgs e)
        {
            try
            {
                // The group header shows just the TenCha value as its description.
                e.Row.Description = e.Row.Value.ToString();
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F2 calls the OK handler directly, while F12 clicks the cancel button. In both
                // cases the key is still passed to the base class, whose result is returned.
                switch (keyData)
                {
                    case Keys.F2:
                        this.btnChapNhan_Click(this.btnChapNhan, null);
                        break;
                    case Keys.F12:
                        this.btnDon.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception exception)
            {
                vBHXH.Utils.FormatProcess.ShowException(exception, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void uG_ChonToKhai_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // A click on any cell other than Chon toggles that row's tick, so the whole row acts
            // as the checkbox. UpdateData runs first so the Chon value read is the committed one,
            // not a stale one.
            if (!e.Cell.Column.Key.Equals("Chon"))
            {
                this.uG_ChonToKhai.UpdateData();
                bool chon = vBHXH.Utils.ConvertProcess.ToBool(e.Cell.Row.Cells["Chon"].Value);
                if (chon)
                {
                    e.Cell.Row.Cells["Chon"].Value = false;
                }
                else
                {
                    e.Cell.Row.Cells["Chon"].Value = true;
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough]
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() and not from a finalizer, and
            // only when it was created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
