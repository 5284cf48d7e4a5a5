/*
 * Shows every title from the title service in an editable grid and holds the user's edits in
 * memory until saveObj writes them. LoadDetail fills a DataTable whose hidden ID column holds the
 * database key and whose hidden ROW_INDEX links a grid row to its pending entry, while INDEX is
 * only the displayed sequence number. Each committed row edit (AfterRowUpdate) replaces that row's
 * entry in addOrUpdateList, and DeleteRow moves saved IDs into deleteList and drops matching
 * pending entries. saveObj sends deletes then updates to the service, clears the cached title list
 * and calls resetAttr, which empties both lists and reloads the grid.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using qualaza;
using System.Data;


namespace vBHXH.FrmUserControl
{
    public class DM_ChucDanh : BaseGridNhanSu
    {
        private readonly Ins_chucdanhService _ns_chucdanhSrv;
        public DM_ChucDanh()
        {
            InitializeComponent();
            // The service is resolved after InitializeComponent, so no grid event may reach it
            // before the constructor ends.
            _ns_chucdanhSrv = nhibernateHlp.IoC.Resolve<Ins_chucdanhService>();
        }

        /// <summary>
        /// Column order matters: DeleteRow fills a fresh blank row by cell position, with position
        /// 0 taken as ID and position 1 as INDEX.
        /// </summary>
        public override DataTable GetTable()
        {
            // Tạo bảng để chứa dữ liệu nguồn                      
            DataTable dt = new DataTable();
            //// tạo các cột cho bảng
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("INDEX", typeof(int));
            dt.Columns.Add("TEN", typeof(string));
            dt.Columns.Add("ROW_INDEX", typeof(int));
            return dt;
        }
        /// <summary>
        /// Every loaded row gets ROW_INDEX 0, which matches no pending entry because AfterRowUpdate
        /// numbers entries from 1. With three titles, INDEX runs 1, 2, 3.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
            try
            {
                int i = 0;
                // Lấy toàn bộ các chức danh
                // Duyệt từng dòng, gán dữ liệu vào data table               
                var test = _ns_chucdanhSrv.Get_All();
                // A null or empty result still gives the grid one blank row with ID 0, so there is
                // always a row to type into.
                if (test != null && test.Count > 0)
                {
                    foreach (var team in test)
                    {
                        DataRow dr1 = dt.NewRow();
                        // Gán giá trị vào dòng mới                  
                        dr1["ID"] = team.ID;
                        dr1["INDEX"] = ++i;
                        dr1["TEN"] = team.Ten;
                        dr1["ROW_INDEX"] = 0;
                        dt.Rows.Add(dr1);
                    }
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    // Gán giá trị vào dòng mới                   
                    dr["ID"] = 0;
                    dr["INDEX"] = 1;
                    dr["ROW_INDEX"] = 0;
                    dt.Rows.Add(dr);
                }
                //đăng ký sự kiện chỉnh sửa 1 cell trong grid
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
            // Only the TEN column is checked; a blank or whitespace-only name marks the cell, and
            // any other text clears the mark with an empty message.
            if (e.Column.ColumnName == "TEN")
            {
                if (e.Row["TEN"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Vui lòng nhập tên");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }
        /// <summary>
        /// Saves when ValidateData returns false, which here means no highlighted errors, or when
        /// nothing is queued to add or update (a delete alone leaves the blank row the grid puts
        /// back unchecked). Deletes by ID run before inserts and updates. The cached title list is
        /// then cleared so the next read reloads it. resetAttr empties the pending lists and reloads the grid, so
        /// saved rows come back with their real IDs.
        /// </summary>
        public bool saveObj()
        {
            try
            {
                // Both lists are sent only through this branch; on the other path nothing is
                // written and the lists stay as they are for another try.
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    if (deleteList.Count > 0)
                    {
                        // Deletes go first, so a removed ID is not sent again in the same save.
                        _ns_chucdanhSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _ns_chucdanhSrv.Update(addOrUpdateList);
                    // xóa cache
                    CaseClass.LstNsChucdanh.Clear();
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Bạn chưa nhập đầy đủ dữ liệu!");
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
        /// <summary>
        /// The grid and a list of three input types are handed to ValidateHighlight.UltraGridError,
        /// and its result is returned unchanged.
        /// </summary>
        public override bool ValidateData()
        {
            var hightlightErrors = new List<InputType> { InputType.TEXT, InputType.TEXT, InputType.Text };
            return ValidateHighlight.UltraGridError(ugDanhSach, hightlightErrors);
        }
        protected override bool DeleteRow()
        {

            try
            {
                // Both counters are declared once, outside the row loop.
                int index_index = 0;
                int customer_id = 0;
                //Nếu không chọn bất kỳ 1 dòng nào thì thông báo
                if (ugDanhSach.Selected.Rows.Count > 0)
                {

                    // Duyệt tất cả các dòng đã chọn
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {

                        // Lấy về ID
                        string Id = (row.Cells["ID"].Value).ToString();
                        // A nonzero ID means the row exists in the database and is queued for
                        // deletion; a row with ID 0 was never saved, so only its pending entry is
                        // dropped.
                        if (!"".Equals(Id) && Id != null)
                            customer_id = Convert.ToInt32(Id);
                        index_index = Convert.ToInt32(row.Cells["ROW_INDEX"].Text);
                        // The braced block below is not governed by this if; it runs for every
                        // selected row.
                        if (customer_id != 0)
                            deleteList.Add(customer_id);
                        {
                            for (int k = 0; k < addOrUpdateList.Count; k++)
                            {
                                var ns = addOrUpdateList[k];
                                // Matching is by ROW_INDEX, the number AfterRowUpdate last stamped
                                // on the row; an unedited row has 0 and matches nothing.
                                if (ns.Index == index_index)
                                {
                                    addOrUpdateList.Remove(ns);
                                }
                            }
                        }
                    }

                    // Xóa các dòng, không hiển thị popup hỏi
                    ugDanhSach.DeleteSelectedRows(false);

                }
                else
                {
                    // With no selection, the active row is handled the same way; with neither, the
                    // user is only told to choose a row.
                    if (ugDanhSach.ActiveRow != null)
                    {
                        UltraGridRow row = ugDanhSach.ActiveRow;
                        // Lấy về ID
                        string Id = (row.Cells["ID"].Value).ToString();
                        if (!"".Equals(Id) && Id != null)
                            customer_id = Convert.ToInt32(Id);
                        if (customer_id != 0)
                            deleteList.Add(customer_id);
                        {
                            index_index = Convert.ToInt32(row.Cells["ROW_INDEX"].Text);
                            for (int k = 0; k < addOrUpdateList.Count; k++)
                            {
                                var ns = addOrUpdateList[k];
                                if (ns.Index == index_index)
                                {
                                    addOrUpdateList.Remove(ns);
                                }
                            }
                        }
                        row.Delete();
                    }
                    else
                    {
                        MessageBox.Show(MainResource.msgchondong);
                    }
                }

                // Ko còn dòng nào thì bổ sung 1 dòng trống
                if (ugDanhSach.Rows.Count <= 0)
                {
                    // When the last row is gone, a blank row is added and given ID 0 and INDEX 1
                    // by cell position, the same shape LoadDetail uses for an empty list.
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }

                // Đưa con trỏ xuống dòng cuối cùng
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow new_row;
                // The new row's number is the count before adding plus one: with three rows it
                // gets INDEX 4.
                int total_row = ugDanhSach.Rows.Count;

                // Đồng thời nếu nhập thêm mới 1 dòng thì tăng số tổng số lượng dòng lên
                new_row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                // ROW_INDEX 0 and ID 0 mark an unsaved row with no pending entry yet;
                // AfterRowUpdate assigns the real link when the row is committed.
                new_row.Cells["ROW_INDEX"].Value = 0;
                total_row++;
                new_row.Cells["INDEX"].Value = total_row;
                new_row.Cells["ID"].Value = 0;
                // Con trỏ nhảy xuống grid
                new_row.Cells["TEN"].Activate();

                // Nhảy con trỏ ngay xuống dòng ok
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #region Grid

        /// <summary>
        ///  Khởi tạo Grid
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // ẩn các cột ID
            UltraGridBand band = e.Layout.Bands[0];
            // ID and ROW_INDEX are bookkeeping for saving and pending-entry matching and stay
            // hidden; INDEX is read-only because it is only a display number.
            band.Columns["ID"].Hidden = true;
            band.Columns["ROW_INDEX"].Hidden = true;
            band.Columns["INDEX"].Header.Caption = "Stt";
            band.Columns["TEN"].Header.Caption = "Tên đối tượng";
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["INDEX"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["INDEX"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
            // Tính toán lại cột Stt cho vừa khớp
            band.Columns["INDEX"].Width = 40;
            // Tính toán lại cột Tên ĐT cho vừa khớp
            band.Columns["TEN"].Width = 250;
            // Autofit cacs cột cho vừa khít
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            // Cho phép lăn chuột ngang + thêm thanh cuộn nếu cần thiết
            BaseClass.FixGrid(((UltraGrid)sender), true, false);
        }
        /// <summary>
        /// Xóa bản ghi
        /// </summary> 
        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Không hiển thị popup của Ultragrid
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Sự kiện KeyDown của Grid
        /// </summary> 
        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }

        //Khi người dùng nhâp form sai, xóa tất cả giá trị nhập trên form nhưng vẫn giữ form
        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // The grid's own error event is turned off and the cell leaves edit mode instead
                // of holding the user there.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Running counter for pending entries; it only grows until resetAttr sets it back to 0, so
        /// every entry gets a unique Index.
        /// </summary>
        int index = 0;

        /// <summary>
        /// Pending inserts and updates, at most one per grid row, tied to that row through its
        /// ROW_INDEX.
        /// </summary>
        private IList<ns_chucdanh> addOrUpdateList = new List<ns_chucdanh>();
        /// <summary>
        /// Database IDs of deleted rows that saveObj will remove.
        /// </summary>
        private IList<int> deleteList = new List<int>();
        /// <summary>
        /// Called after a successful save; LoadDetail rebuilds the table, so every row starts again
        /// with ROW_INDEX 0.
        /// </summary>
        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_chucdanh>();
            deleteList = new List<int>();
            LoadDetail();
        }
        /// <summary>
        /// Runs when a row edit is committed. First edit of a loaded row: ROW_INDEX 0 matches
        /// nothing, index becomes 1, the row is stamped 1 and entry 1 is added. Editing it again
        /// removes entry 1, stamps 2 and adds entry 2, so only the latest values stay queued.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string customer_id = (e.Row.Cells["ID"].Value).ToString();
            int row_index = 0;
            index++;
            string row_indexStr = (e.Row.Cells["ROW_INDEX"].Value).ToString();
            if (!"".Equals(row_indexStr) && row_indexStr != null)
                row_index = Convert.ToInt32(e.Row.Cells["ROW_INDEX"].Text);
            for (int j = 0; j < addOrUpdateList.Count; j++)
            {
                var ns = addOrUpdateList[j];
                if (ns.Index == row_index)
                {
                    addOrUpdateList.Remove(ns);
                }
            }
            e.Row.Cells["ROW_INDEX"].Value = index;
            ns_chucdanh ins_gioitinh;
            ins_gioitinh = new ns_chucdanh();
            // A blank ID is treated as 0, the same marker new rows carry.
            if ("".Equals(customer_id) || customer_id == null)
                customer_id = "0";
            ins_gioitinh.ID = Convert.ToInt32(customer_id);
            ins_gioitinh.Ten = (e.Row.Cells["TEN"].Value).ToString();
            ins_gioitinh.Index = index;
            addOrUpdateList.Add(ins_gioitinh);
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Disposes the designer's component container before the base class cleanup.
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
        /// Builds the header label, the grid panel and the grid, and connects the grid events;
        /// AfterRowUpdate is what fills the pending list.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(173, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(418, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC CHỨC DANH";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ugDanhSach);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 318);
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
            this.ugDanhSach.Size = new System.Drawing.Size(800, 318);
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
            this.panel2.TabIndex = 120;
            // 
            // DM_ChucDanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_ChucDanh";
            this.Size = new System.Drawing.Size(800, 399);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
