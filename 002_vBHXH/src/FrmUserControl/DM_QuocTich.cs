/*
 * A user control that shows the country list from the danhmuc_quocgia service in an editable grid
 * and holds the user's edits until saveObj writes them. LoadDetail fills a fresh DataTable with
 * GetTable's columns and binds it to the grid. Each row commit in ugDanhSach_AfterRowUpdate queues
 * an entity tagged with a new counter value, which is also written into the row's hidden Index
 * cell. DeleteRow queues the IDs of stored rows and drops pending entities whose tag matches.
 * saveObj runs the deletes and then the adds and updates, after which resetAttr empties both
 * queues and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl
{
    public class DM_QuocTich : BaseGridNhanSu
    {
        readonly Idanhmuc_quocgiaService _danhmuc_quocgiaSrv;
        /// <summary>
        /// Last tag handed out by ugDanhSach_AfterRowUpdate, which increments it before use, so
        /// pending entities carry tags from 1 upward. Loaded and inserted rows carry Index 0, which
        /// matches no pending entity.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// IDs of stored rows removed from the grid since the last save or reload.
        /// </summary>
        IList<string> deleteList = new List<string>();
        /// <summary>
        /// Pending entities, one per edited row, each tagged with the Index value held in that
        /// row's hidden cell.
        /// </summary>
        IList<danhmuc_quocgia> addOrUpdateList = new List<danhmuc_quocgia>();
        /// <summary>
        /// Set by ColumnChanged: false after a blank name was entered, true after a non-blank one.
        /// </summary>
        bool flag = true;
        private System.ComponentModel.IContainer components = null;

        public DM_QuocTich()
        {
            InitializeComponent();
            // The resolved service is used for loading, saving and deleting.
            _danhmuc_quocgiaSrv = IoC.Resolve<Idanhmuc_quocgiaService>();
        }

        /// <summary>
        /// ID holds an empty string for a row that was never stored. STT is the 1-based display
        /// number, Ten is the name, and Index is the hidden tag that links a row to its pending
        /// entity.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("STT", typeof(int));
            table.Columns.Add("Ten", typeof(string));
            table.Columns.Add("Index", typeof(int));
            return table;
        }

        public void LoadDetail()
        {
            DataTable table = GetTable();
            try
            {
                int i = 0;
                IList<danhmuc_quocgia> lstQuocGia = _danhmuc_quocgiaSrv.layTatCaQuocGia();
                if (lstQuocGia != null && lstQuocGia.Count > 0)
                {
                    foreach (danhmuc_quocgia quocGia in lstQuocGia)
                    {
                        DataRow row = table.NewRow();
                        row["ID"] = quocGia.ID;
                        // Pre-increment numbers the rows from 1; the first country gets STT 1.
                        row["STT"] = ++i;
                        row["Ten"] = quocGia.Ten;
                        row["Index"] = 0;
                        table.Rows.Add(row);
                    }
                }
                else
                {
                    // With no stored countries, one blank row is added so the grid still has a row
                    // to type into.
                    DataRow row = table.NewRow();
                    row["ID"] = "";
                    row["STT"] = 1;
                    row["Ten"] = "";
                    row["Index"] = 0;
                    table.Rows.Add(row);
                }
                // Each call builds a new table, so the handler is attached once to each table that
                // gets bound.
                table.ColumnChanged += ColumnChanged;
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Returns false when validation fails or the service throws, and true once the queues are
        /// written and the grid has been reloaded.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // ValidateData returns true when the grid has errors, so saving happens on false,
                // or when nothing is queued to add or update (a delete alone leaves the blank row
                // the grid puts back unchecked).
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    // Deletes are sent before the adds and updates.
                    if (deleteList.Count > 0)
                    {
                        _danhmuc_quocgiaSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _danhmuc_quocgiaSrv.SaveOrUpdate(addOrUpdateList);
                    //xoa lstQuocGia cu trong CaseClass
                    CaseClass.LstQuocgias.Clear();
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Không được bỏ trống các trường tin bắt buộc nhập.");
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

        /// <summary>
        /// Removes every stored country through DeleteAll, not only the rows shown in the grid. On
        /// an exception the error is shown and false is returned.
        /// </summary>
        protected override bool Delete()
        {
            bool result = true;
            try
            {
               _danhmuc_quocgiaSrv.DeleteAll();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Each list position matches a column in table order: ID, STT, Ten. Only Ten is checked,
        /// as text, and the Index column has no entry.
        /// </summary>
        public override bool ValidateData()
        {
            List<InputType> inputType = new List<InputType>();
            inputType.Add(InputType.None);
            inputType.Add(InputType.None);
            inputType.Add(InputType.Text);
            return ValidateHighlight.UltraGridError(ugDanhSach, inputType);
        }

        /// <summary>
        /// A name that is empty or only whitespace gets a column error on its row. Setting the
        /// error to an empty string clears it again.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Bạn phải nhập tên quốc gia.");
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
        /// Selected rows take precedence over the active row. If the grid ends up empty, a blank
        /// row is added back. Focus then moves to the name cell of the last row in edit mode. The
        /// method returns true even after an error.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                int tIndex = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        // A stored row (non-empty ID) is queued for deletion by ID. Any pending
                        // entity of the row is dequeued too, matched by the hidden Index.
                        string lID = row.Cells["ID"].Value.ToString();
                        // A row that was never edited has Index 0, and no pending entity is tagged
                        // 0, so only that row's ID, if it has one, gets queued.
                        tIndex = Convert.ToInt32(row.Cells["Index"].Text);
                        if (lID != "" && lID != null) deleteList.Add(lID);
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                danhmuc_quocgia temp = addOrUpdateList[i];
                                if (temp.Index == tIndex)
                                {
                                    addOrUpdateList.Remove(temp);
                                }
                            }
                        }
                    }
                    // Passing false suppresses the grid's confirmation prompt;
                    // ugDanhSach_BeforeRowsDeleted turns the prompt off as well.
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    UltraGridRow row = ugDanhSach.ActiveRow;
                    string lID = ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells["ID"].Value.ToString();
                    tIndex = Convert.ToInt32(row.Cells["Index"].Text);
                    if (lID != "" && lID != null) deleteList.Add(lID);
                    {
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            danhmuc_quocgia temp = addOrUpdateList[i];
                            if (temp.Index == tIndex)
                            {
                                addOrUpdateList.Remove(temp);
                            }
                        }
                    }
                    row.Delete();
                }
                else
                {
                    // Reached when no row is selected and none is active.
                    MessageBox.Show(MainResource.msgchondong);
                }

                //Neu la grid truoc khi xoa co 1 row
                if (ugDanhSach.Rows.Count <= 0)
                {
                    //Insert Thêm 1 row 
                    InsertRowGrid(ugDanhSach);
                    // Cells 0 and 1 are ID and STT in table order. This gives the same blank row
                    // that LoadDetail creates for an empty list.
                    ugDanhSach.Rows[0].Cells[0].Value = "";
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                    ugDanhSach.Rows[0].Cells["Index"].Value = 0;
                }
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        /// <summary>
        /// STT is the row count before the add, plus one; with 3 rows, the new row gets STT 4. The
        /// empty ID marks the row as unsaved, and Index stays 0 until a commit tags it.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow row;
                int rows = ugDanhSach.Rows.Count;

                row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                rows += 1;
                row.Cells["STT"].Value = rows;
                row.Cells["ID"].Value = "";
                row.Cells["Ten"].Activate();
                row.Cells["Index"].Value = 0;
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// ID and Index are hidden bookkeeping columns. STT is disabled so the number cannot be
        /// edited.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["Index"].Hidden = true;
            band.Columns["STT"].Header.Caption = "STT";
            band.Columns["Ten"].Header.Caption = "Tên quốc gia";
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["STT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["STT"].Width = 40;
            band.Columns["Ten"].Width = 400;
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BaseClass.FixGrid((UltraGrid)sender, true, false);
        }

        /// <summary>
        /// Turns off the grid's own prompt for every row deletion.
        /// </summary>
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
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// An invalid cell value is dropped without the grid's error message, and the cell leaves
        /// edit mode.
        /// </summary>
        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }

        /// <summary>
        /// Discards both queues and resets the tag counter, then reloads from the service. Calling
        /// it before a save loses any pending edits.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<danhmuc_quocgia>();
            deleteList = new List<string>();
            LoadDetail();
        }

        /// <summary>
        /// Each commit replaces the row's earlier pending entity. For example, the first edit of a
        /// row gives index 1, cell Index 1 and an entity tagged 1. A second edit reads tIndex 1,
        /// removes that entity, and queues a new one tagged 2. The entity carries the row's ID,
        /// which is empty for new rows.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string lID = e.Row.Cells["ID"].Value.ToString();
            int tIndex = 0;
            index = index + 1;
            string lpIndex = e.Row.Cells["Index"].Value.ToString();
            // An empty Index cell is treated as tag 0.
            if (!"".Equals(lpIndex) && lpIndex != null)
            {
                tIndex = Convert.ToInt32(e.Row.Cells["Index"].Text);
            }
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                danhmuc_quocgia temp = addOrUpdateList[i];
                if (temp.Index == tIndex)
                {
                    addOrUpdateList.Remove(temp);
                }
            }
            // The fresh tag is written back so that later edits or deletes of this row find its
            // entity.
            e.Row.Cells["Index"].Value = index;
            danhmuc_quocgia quocGia = new danhmuc_quocgia();
            quocGia.ID = lID;
            quocGia.Ten = e.Row.Cells["Ten"].Value.ToString();
            quocGia.Index = index;
            addOrUpdateList.Add(quocGia);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated

        /// <summary>
        /// Lays out a title panel docked to the top and the grid filling the remaining space, and
        /// wires the grid event handlers used above.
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
            this.panel3.TabIndex = 121;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(800, 399);
            this.ugDanhSach.TabIndex = 30;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowUpdate);
            this.ugDanhSach.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ugDanhSach_BeforeRowUpdate);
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
            this.panel2.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(185, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(402, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "Danh sách quốc tịch";
            // 
            // DM_QuocTich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_QuocTich";
            this.Size = new System.Drawing.Size(800, 480);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// The country grid, bound to the table built by LoadDetail.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label3;

        #endregion
    }
}
