/*
 * Shows the marital-status catalog in an editable grid and saves the user's edits back through the
 * catalog service as one batch. LoadDetail fills a DataTable from the service. The table has a
 * hidden ID column and a hidden Index column next to the row number and the name. While the user
 * edits, AfterRowUpdate and DeleteRow keep two pending lists: changed objects keyed by a
 * per-session Index counter, and IDs of stored rows to remove. saveObj sends the deletes, then the
 * updates, and resetAttr then clears both lists and reloads the grid from storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using qualaza;

namespace vBHXH.FrmUserControl
{
    public class DM_TinhTrangHonNhan : BaseGridNhanSu
    {
        /// <summary>
        /// Catalog service resolved from IoC in the constructor; used for Get_All when loading and
        /// for Delete and Update when saving.
        /// </summary>
        private readonly Idanhmuc_tinhtrangHNService _tinhTrangHonNhanSrv;
        /// <summary>
        /// Session edit counter. It only grows until resetAttr sets it back to 0, so every pending
        /// object gets an Index of 1 or more. Loaded and newly inserted rows carry Index 0 and
        /// match no pending object.
        /// </summary>
        int index;
        /// <summary>
        /// IDs of stored rows the user deleted, sent to the service on save.
        /// </summary>
        IList<int> deleteList;
        /// <summary>
        /// Pending objects for edited rows, linked to their grid row by Index; an object with ID 0
        /// stands for a row that was never stored.
        /// </summary>
        IList<danhmuc_tinhtrangHN> addOrUpdateList;

        private IContainer components = null;
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private UltraLabel label3;

        public DM_TinhTrangHonNhan()
        {
            index = 0;
            deleteList = new List<int>();
            addOrUpdateList = new List<danhmuc_tinhtrangHN>();
            InitializeComponent();
            _tinhTrangHonNhanSrv = IoC.Resolve<Idanhmuc_tinhtrangHNService>();
        }

        /// <summary>
        /// Builds the schema the grid binds to. ID defaults to 0, so a row added without an ID
        /// still reads as unsaved. Index holds the edit counter value that links a row to its
        /// pending object.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable tables = new DataTable();
            DataColumn dc = tables.Columns.Add("ID", typeof(int));
            dc.DefaultValue = 0;
            dc = tables.Columns.Add("STT", typeof(int));
            dc.Caption = "STT";
            dc = tables.Columns.Add("TINHTRANG", typeof(string));
            dc.Caption = "Tình trạng hôn nhân";
            tables.Columns.Add("Index", typeof(int));
            return tables;
        }

        /// <summary>
        /// Rebuilds the grid from the service on each call, discarding whatever the grid held;
        /// errors are shown rather than thrown.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable tables = GetTable();
            try
            {
                int stt = 0;
                IList<danhmuc_tinhtrangHN> tinhTrangHn = _tinhTrangHonNhanSrv.Get_All();
                if (tinhTrangHn != null && tinhTrangHn.Count > 0)
                {
                    foreach (danhmuc_tinhtrangHN item in tinhTrangHn)
                    {
                        DataRow row = tables.NewRow();
                        row["ID"] = item.ID;
                        row["STT"] = ++stt;
                        row["TINHTRANG"] = item.Ten;
                        row["Index"] = 0;
                        tables.Rows.Add(row);
                    }
                }
                else
                {
                    // With no stored entries, one blank row (ID 0, STT 1) is still shown so the
                    // user has a row to type into.
                    DataRow rowTmp = tables.NewRow();
                    rowTmp["ID"] = 0;
                    rowTmp["STT"] = 1;
                    rowTmp["TINHTRANG"] = "";
                    rowTmp["Index"] = 0;
                    tables.Rows.Add(rowTmp);
                }
                // Attached only after the rows are filled, so the loaded values are not checked.
                // Each call binds a new table, so the handler sits on that table only.
                tables.ColumnChanged += this.ColumnChanged;
                this.ugDanhSach.DataSource = tables;
                // Activates and selects the first row, so DeleteRow has a target without a click.
                if (ugDanhSach.Rows.Count > 0)
                {
                    ugDanhSach.ActiveRow = ugDanhSach.Rows[0];
                    ugDanhSach.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Marks an empty or whitespace-only name as a cell error, and clears the mark with an
        /// empty message once a name is entered; other columns are ignored.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "TINHTRANG")
            {
                if(e.Row["TINHTRANG"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Không được để trống");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }

        /// <summary>
        /// Persists the pending lists. Returns false when the message is shown or the service
        /// throws, otherwise true. On a throw both lists stay as they were, since resetAttr is not
        /// reached.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // Saving proceeds when nothing is queued to add or update (a delete alone leaves the
                // blank row the grid puts back unchecked) or when ValidateData returns false; any
                // other result shows the message and returns false without touching the pending lists.
                if (addOrUpdateList.Count == 0 || ValidateData() == false)
                {
                    if (deleteList.Count > 0)
                    {
                        _tinhTrangHonNhanSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _tinhTrangHonNhanSrv.Update(addOrUpdateList);
                    // Empties the shared CaseClass.LstDanhmucTinhtrangHns list after writing, then
                    // resetAttr reloads the grid from storage with fresh pending lists.
                    CaseClass.LstDanhmucTinhtrangHns.Clear();
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Bạn phải sửa lại dữ liệu cho hợp lệ trước khi lưu");
                    return false;
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return false;
            }
            return true;
        }

        public override bool ValidateData()
        {
            // Three rules listed in the order of the table's first three columns, ID, STT and
            // TINHTRANG. The result of ValidateHighlight.UltraGridError for the grid is returned
            // as is.
            List<InputType> _lstrule = new List<InputType>() {InputType.NotNone, InputType.NotNone, InputType.NotEmpty};
            return ValidateHighlight.UltraGridError(ugDanhSach, _lstrule);
        }
        /*
         * @des Xóa dòng
         */

        protected override bool DeleteRow()
        {
            // Removes the selected rows, or else the active row. A row with a nonzero ID is queued
            // for deletion; a row with ID 0 was never stored and is only dropped from the grid. In
            // both cases its pending object is dropped by matching Index. Always returns true,
            // even after an error was shown.
            try
            {
                int index = 0;
                int id = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow rowTmp in ugDanhSach.Selected.Rows)
                    {
                        string strTmp = (rowTmp.Cells["ID"].Value).ToString();
                        if (strTmp != null && !"".Equals(strTmp)) id = Convert.ToInt32(strTmp);

                        // Index is read from the cell text; an unedited row gives 0, which no
                        // pending object carries.
                        index = Convert.ToInt32(rowTmp.Cells["Index"].Text);

                        // Rows that exist in the database are queued by ID. Any pending add or
                        // update of the row is removed too, found by the hidden Index.
                        if (id != 0) deleteList.Add(id);
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                danhmuc_tinhtrangHN item = addOrUpdateList[i];
                                if (item.Index == index)
                                {
                                    addOrUpdateList.Remove(item);
                                }
                            }
                        }
                    }
                    //End remove undo data.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    UltraGridRow currentRow = ugDanhSach.ActiveRow;
                    string strTmp = (currentRow.Cells["ID"].Value).ToString();
                    if (strTmp != null && !"".Equals(strTmp)) id = Convert.ToInt32(strTmp);
                    if (id != 0)
                    {
                        deleteList.Add(id);
                    }
                    {
                        index = Convert.ToInt32(currentRow.Cells["Index"].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            danhmuc_tinhtrangHN item = addOrUpdateList[i];
                            if (item.Index == index)
                            {
                                addOrUpdateList.Remove(item);
                            }
                        }
                    }
                    currentRow.Delete();
                }
                else
                {
                    MessageBox.Show(global::vBHXH.MainResource.msgchondong);
                }
                // If the grid is now empty, a blank row is added and its first two cells, ID and
                // STT in the table's column order, get 0 and 1, so there is always a row to edit.
                if (!(ugDanhSach.Rows.Count > 0))
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                // The last row is activated afterwards, including a blank one just added.
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }
        /*
         * @des Thêm mới dòng
         */

        protected override bool InsertRow()
        {
            // Appends a blank row. ID 0 marks it as unsaved and Index 0 as not yet tracked; it
            // joins addOrUpdateList only once AfterRowUpdate fires for it. STT is the row count
            // plus one, so with 3 rows the new row shows 4. Focus moves to the name cell.
            try
            {
                UltraGridRow rowTmp;
                int nextNumber = ugDanhSach.Rows.Count;

                rowTmp = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                rowTmp.Cells["Index"].Value = 0;
                nextNumber++;
                rowTmp.Cells["STT"].Value = nextNumber;
                rowTmp.Cells["ID"].Value = 0;
                rowTmp.Cells["TINHTRANG"].Activate();
                //ensure the new row is visible
                ugDanhSach.PerformAction(UltraGridAction.LastRowFirstColumn);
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
            // Sets the column display: ID and Index stay hidden because they only carry state, STT
            // is read-only and tinted, and the last column stretches to fill the width.
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true; //an index song song voi cai an id
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            band.Columns["STT"].CellActivation = Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["STT"].Width = 40;

            band.Columns["TINHTRANG"].Width = 250;

            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            //--de goi ham set header
            BaseClass.FixGrid((UltraGrid)sender, true, false);
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's confirmation prompt, so row removal in DeleteRow happens
            // without asking.
            e.DisplayPromptMsg = false;
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Swallows the grid's own data error for a cell and leaves edit mode instead of
                // holding the user in the cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        //Function use from outsite for reset data in object

        public void resetAttr()
        {
            // The counter and both lists start over before LoadDetail reloads the grid, so nothing
            // pending survives the reload.
            index = 0;
            addOrUpdateList = new List<danhmuc_tinhtrangHN>();
            deleteList = new List<int>();
            LoadDetail();
        }

        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Records a committed row edit. The counter goes up, any pending object carrying the
            // row's previous Index is removed, and the row is stamped with the new value and gets
            // a fresh object. Example: a loaded row edited once gets Index 1 and one object.
            // Edited again, that object is removed and one with Index 2 is added, so the row keeps
            // a single pending entry.
            string id = (e.Row.Cells["ID"].Value).ToString();
            int currentIndex = 0;

            index++;
            string strTmp = (e.Row.Cells["Index"].Value).ToString();

            if (!"".Equals(strTmp) && strTmp != null)
                currentIndex = Convert.ToInt32(e.Row.Cells["Index"].Text);

            //Remove same row update
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                danhmuc_tinhtrangHN item = addOrUpdateList[i];
                if (item.Index == currentIndex)
                {
                    addOrUpdateList.Remove(item);
                }
            }
            e.Row.Cells["Index"].Value = index;

            //End Remove same row update
            danhmuc_tinhtrangHN obj = new danhmuc_tinhtrangHN();

            // An empty ID becomes 0, so the object is treated as a new entry.
            if ("".Equals(id) || id == null) id = "0";
            obj.ID = Convert.ToInt32(id);
            obj.Ten = (e.Row.Cells["TINHTRANG"].Value).ToString();
            obj.Index = index;
            addOrUpdateList.Add(obj);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, then the base control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a title label docked at the top and the grid filling the rest. The
        /// grid's layout, row update, delete, cell error and key events are wired to the handlers
        /// above.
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
            this.panel3.Location = new Point(0, 53);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(797, 344);
            this.panel3.TabIndex = 121;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(797, 344);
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
            this.panel2.Size = new Size(797, 53);
            this.panel2.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(122, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(567, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC TÌNH TRẠNG HÔN NHÂN";
            // 
            // DM_TinhTrangHonNhan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_TinhTrangHonNhan";
            this.Size = new Size(797, 397);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
