using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.Base
{
    /// <summary>
    /// Form thêm ,sửa, xóa
    /// xóa tạm
    /// </summary>    
    public class FrmControl : CustomBaseForm
    {
        /// <summary>
        /// Đúng là True,Sai là False
        /// </summary>
        public bool ValidData { get; private set; }// Đúng là True,Sai là False

        /// <summary>
        /// IdRef is settable from outside the form.
        /// </summary>
        public string IdRef { get; set; }

        protected readonly ValidateHighlight ValidateHighlight;

        /// <summary>
        /// This list holds the IDs of stored rows removed from a grid since the last load. Rows
        /// whose ID is empty or 0 are new rows and are never added to it.
        /// </summary>
        protected System.Collections.Generic.List<int> IdDelete;

        /// <summary>
        /// Khởi tạo Form
        /// </summary>
        public FrmControl()
        {
            IdDelete = new List<int>();
            InitializeComponent();
            ValidateHighlight = new ValidateHighlight();
        }        

        /// <summary>
        /// Lấy dữ liệu cho từng form
        /// </summary>
        /// <returns> Trả về bảng</returns>
        public virtual DataTable GetTable()
        {
            return null;
        }

        /// <summary>
        /// Load dữ liệu lúc đầu.
        /// </summary>
        protected virtual void LoadData()
        {
            // The list of removed IDs starts empty again on every load, so IDs collected before a
            // reload are dropped rather than carried into the next save.
            IdDelete = new List<int>();
            LoadDetail();
            Stt();
        }

        /// <summary>
        /// Load chi tiết mỗi khi chọn dòng.
        /// </summary>
        protected virtual void LoadDetail() { }

        /// <summary>
        /// Lưu chi tiết
        /// </summary>
        /// <returns> Trả về True nếu lưu thành công, ngược lại Flase </returns>
        protected virtual bool SaveDetail()
        {
            return true;
        }

        /// <summary>
        /// <para>Lưu dữ liệu.</para> 
        /// <para>Khi lưu thành công TRUE</para> 
        /// <para>Khi lưu không thành công FALSE</para> 
        /// </summary>
        /// <returns></returns>
        protected virtual bool Save()
        {
            return true;
        }

        /// <summary>
        /// Xóa dữ liệu. <para>KHi xóa thành công TRUe;</para> <para>Khi xóa không thành công</para> FALSE.
        /// </summary>
        /// <returns> Trả về True nếu xóa thành công</returns>
        protected virtual bool Delete()
        {
            return true;
        }

        /// <summary>
        /// Kiểm tra dữ liệu hợp lệ.
        /// </summary>
        /// <returns> Trả về True nếu dữ liệu sai; Trả về False nếu dữ liệu hợp lệ;</returns>
        protected virtual bool ValidateData()
        {
            return false;
        }
        /// <summary>
        /// Load form, load dữ liệu.
        /// </summary>
        public virtual void LoadForm()
        {
            // Error highlights from the last validation are cleared before the data is reloaded,
            // so none stay on controls that get new values.
            if (ValidateHighlight != null) ValidateHighlight.ClearHighlightLstControl();
            LoadData();
        }

        /// <summary>
        /// Lưu lại toàn bộ dữ liệu
        /// </summary>
        /// <returns> Trả về True nếu lưu thành công, trả về False nếu lưu không thành công</returns>
        public virtual bool Ghi()
        {
            bool check = true;
            // ValidateData runs on the form's UI thread through Invoke, so Ghi can be called from
            // a worker thread; the captured flag carries the result back.
            this.Invoke(new Action(()=> { check = ValidateData(); }));
            // ValidateData returns true when the data is invalid, not when it is valid, so true
            // here means stop and show the error.
            if (check == true)
            {
                // ValidData is the inverse of what ValidateData returned, so callers can read it
                // after Ghi to tell a rejected input from a failed save.
                ValidData = false;
                ZMessageNotify.OkStop(MainResource.msDulieusaikhonghople,
                                      MainResource.Error);
                return false;
            }
            ValidData = true;
            // Save runs on the calling thread, not through Invoke, so an override that touches
            // controls must marshal its own calls when Ghi is called from a worker thread.
            bool b = Save();
            // The form is reloaded only after a successful save, so unsaved edits and pending
            // deletes are kept when Save returned false.
            if (b) this.Invoke(new Action(() => { LoadForm(); }));
            return b;
        }


        /// <summary>
        /// Lưu lại toàn bộ dữ liệu
        /// </summary>
        /// <returns> Trả về True nếu lưu thành công, trả về False nếu lưu không thành công</returns>
        public virtual bool GhiDKNgung()
        {
            bool check = true;
            this.Invoke(new Action(() => { check = ValidateData(); }));
            if (check == true)
            {
                ValidData = false;
                ZMessageNotify.OkStop(MainResource.msDulieusaikhonghople,
                                      MainResource.Error);
                return false;

            }
            ValidData = true;
            bool b;
            // This is an assignment, not a comparison: b takes Save's result, and the form closes
            // only when the save succeeded.
            if (b = Save())
            {
                this.Hide();
                this.Dispose();
                this.Close();
            }
            return b;
        }

        /// <summary>
        /// Nút ghi trên phím tắt
        /// </summary>
        /// <returns>True or False</returns>
        public virtual bool Keys_Ghi()
        {
            return Ghi();
        }

        /// <summary>
        /// Xóa hồ sơ.
        /// </summary>
        /// <returns> Trả về True nếu xóa thành công; Trả về False nếu xóa không thành công.</returns>
        public virtual bool Xoa()
        {
            bool b = Delete();                        
            // LoadForm always runs after Delete, even when the delete failed, and through Invoke
            // so that Xoa may be called off the UI thread.
            this.Invoke(new Action(LoadForm));
            return b;
        }

        /// <summary>
        /// Nút xóa trên phím tắt
        /// </summary>
        /// <returns>True or False</returns>
        public virtual bool Keys_Xoa()
        {
            return Xoa();
        }

        /// <summary>
        /// Xóa toàn bộ dữ liệu tạm (lưu sẽ mất toàn bộ dữ liệu)
        /// </summary>
        /// <returns>True or False</returns>
        public virtual bool Keys_Clear()
        {
            // The clear shortcut does the same thing as the delete shortcut, through Xoa.
            return Xoa();
        }

        /// <summary>
        /// Tạo Ultra combo
        /// </summary>
        /// <param name="dataSource">Nguồn dữ liệu</param>
        /// <param name="columnValue">Tên cột lưu giá trị</param>
        /// <param name="columnDisplay">Tên cột hiển thị</param>
        /// <returns>Trả về Ultra Combo</returns>
        protected UltraCombo CreateUltraCombo(object dataSource, string columnValue, string columnDisplay)
        {
            var uc = new UltraCombo { BindingContext = BindingContext, DataSource = dataSource, DisplayMember = columnDisplay, ValueMember = columnValue };
            foreach (var column in uc.Rows.Band.Columns)
            {
                column.Hidden = true;
            }
            uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            uc.Rows.Band.Columns[columnDisplay].Hidden = false;
            uc.Rows.Band.Columns[columnDisplay].Width = 150;
            uc.Rows.Band.ColHeadersVisible = false;
            return uc;
        }

        /// <summary>
        /// Tạo Ultra combo
        /// </summary>
        /// <param name="uc">Ultra combo</param>
        /// <param name="datasource">Nguồn dữ liệu</param>
        /// <param name="display">Cột hiển thị</param>
        /// <param name="value">Cột lưu giá trị</param>
        protected void CreateUltraCombo(Infragistics.Win.UltraWinGrid.UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
                foreach (var column in uc.Rows.Band.Columns)
                {
                    column.Hidden = true;
                }
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Tạo Ultra combo
        /// </summary>
        /// <param name="uc">Ultra combo</param>
        /// <param name="datasource">Nguồn dữ liệu</param>
        /// <param name="display">Cột hiển thị</param>
        /// <param name="value">Cột lưu giá trị</param>
        protected void CreateUltraCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Show Control sử dụng cho Panel.
        /// </summary>
        /// <param name="panel">Panel chứa</param>
        /// <param name="obj">Control</param>
        public void showControl(Panel panel,Control obj)
        {
            panel.Controls.Clear();
            obj.Dock =DockStyle.Fill;
            panel.Controls.Add(obj);
            obj.Focus();
        }

        /// <summary>
        /// Hiển thị control lên UltraPanel
        /// </summary>
        /// <param name="panel">Panel chứa control.</param>
        /// <param name="obj">Control cần hiển thị.</param>
        public void showControl(Infragistics.Win.Misc.UltraPanel panel, Control obj)
        {
            panel.ClientArea.Controls.Clear();
            obj.Dock = DockStyle.Fill;
            panel.ClientArea.Controls.Add(obj);
            obj.Focus();
        }


        #region Xử lý sự kiện trên gird
        /// <summary>
        /// Cập nhật lại stt của bảng.
        /// </summary>
        protected virtual void Stt()
        {

        }

        /// <summary>
        /// Xóa chi tiết dể nhằm gọi sự kiện khác nhau ở các nơi khác nhau.
        /// </summary>
        /// <returns>Trả về True nếu xóa thành công; Trả về False nếu xóa không thành công</returns>
        protected virtual bool DeleteRow()
        {
            return false;
        }

        /// <summary>
        /// Xóa đồng 
        /// </summary>
        /// <returns></returns>
        public virtual bool XoaDong()
        {
            bool b = DeleteRow();
            Stt();            
            return b;

        }

        /// <summary>
        /// Xóa đồng bằng phím tắt 
        /// </summary>
        /// <returns></returns>
        public bool Keys_F11()
        {
            return XoaDong();
        }

        /// <summary>
        /// Insert row
        /// </summary>
        /// <returns>True or False</returns>
        protected virtual bool InsertRow()
        {
            return true;
        }

        /// <summary>
        /// Active cell
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexRow"></param>
        /// <param name="indexColumn"></param>
        protected void ActivateCell(Infragistics.Win.UltraWinGrid.UltraGrid grid, int indexRow, int indexColumn)
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows[indexRow].Cells[indexColumn].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Active cell
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexRow"></param>
        /// <param name="nameColumn"></param>
        protected void ActivateCell(Infragistics.Win.UltraWinGrid.UltraGrid grid, int indexRow, string nameColumn)
        {
            grid.Rows[indexRow].Cells[nameColumn].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Thêm dòng mới
        /// </summary>
        /// <returns> Trả về True nếu thêm thành công, trả về False nếu thêm không thành công</returns>
        public virtual bool KeyInsert()
        {
            bool b = InsertRow();
            Stt();
            return b;
        }

        /// <summary>
        /// Thêm dòng mới
        /// </summary>
        /// <returns> Trả về True nếu thêm thành công, trả về False nếu thêm không thành công</returns>
        public bool Keys_Insert()
        {
            return KeyInsert();
        }

        /// <summary>
        /// Focus control.
        /// </summary>
        public virtual void FocusElement()
        {
        }

        /// <summary>
        /// Xóa Row grid
        /// </summary>
        /// <param name="grid"></param>
        protected void DeleteRowGrid(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            DeleteRowGrid(grid, 0);
        }

        /// <summary>
        /// Xóa Row grid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexColumnId"></param>
        protected void DeleteRowGrid(UltraGrid grid, int indexColumnId)
        {
            int i = 0;
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Selected.Rows)
                {
                    string id = row.Cells[indexColumnId].Value.ToString();
                    // An empty ID cell counts as 0, meaning a row not yet stored. A value that is
                    // not an integer makes int.Parse throw, and a null cell value throws at
                    // ToString.
                    int idDelete = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (idDelete > 0) IdDelete.Add(idDelete);
                }
                // The argument false deletes the rows without the grid's confirm prompt. The IDs
                // were collected first, because the cells can no longer be read once the rows are
                // gone.
                grid.DeleteSelectedRows(false);
            }
            else if (grid.ActiveRow != null)
            {
                string id = grid.Rows[grid.ActiveRow.Index].Cells[indexColumnId].Value.ToString();
                int idDelete = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                // The index is kept before the delete, so the row above the removed one can be
                // activated afterwards. A multi-row delete leaves i at 0, so focus goes to the
                // first row.
                i = grid.ActiveRow.Index;
                if (idDelete > 0) IdDelete.Add(idDelete);
                grid.Rows[grid.ActiveRow.Index].Delete(false);
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }
            // The grid is never left empty. A blank row is added with column 0 (the ID) set to 0
            // and column 1 set to 1. The column 1 value assumes column 1 holds the row number.
            if (grid.Rows.Count <= 0)
            {
                InsertRowGrid(grid);
                grid.Rows[0].Cells[0].Value = 0;
                grid.Rows[0].Cells[1].Value = 1;
            }
            // Focus moves to the row above the one removed. For example, deleting row 3 activates
            // row 2, and deleting row 0 activates the new first row.
            if (i == 0)
            {
                grid.Rows[i].Activate();
            }
            else
            {
                grid.Rows[i - 1].Activate();
            }
            // Editing resumes at column 2, so the grid must have at least three columns.
            grid.ActiveRow.Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Xóa Row grid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nameColumnId"></param>
        /// <param name="nameCellActive"></param>
        protected void DeleteRowGrid(UltraGrid grid, string nameColumnId, string nameCellActive)
        {
            if (grid.Selected.Rows.Count > 0)
            {
                List<int> ids = new List<int>();
                int countBefore = grid.Rows.Count;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Selected.Rows)
                {
                    string id = row.Cells[nameColumnId].Value.ToString();
                    int idDelete = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (idDelete > 0) ids.Add(idDelete);
                }
                // This overload calls DeleteSelectedRows with no argument, so the grid's own
                // confirm prompt may appear. The IDs are added to IdDelete only when rows were
                // actually removed.
                grid.DeleteSelectedRows();
                if (grid.Rows.Count < countBefore) IdDelete.AddRange(ids);
            }
            else if (grid.ActiveCell != null)
            {
                int i = grid.ActiveCell.Row.Index;
                string id = grid.Rows[i].Cells[nameColumnId].Value.ToString();
                int idDelete = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                int countBefore = grid.Rows.Count;
                grid.Rows[grid.ActiveCell.Row.Index].Delete();
                if (idDelete > 0 && grid.Rows.Count < countBefore) IdDelete.Add(idDelete);
                // After the delete, focus goes to the row that moved into the removed row's place.
                // When the last row was removed and several rows remain, no cell is activated.
                if (grid.Rows.Count == 1)
                {
                    grid.Rows[0].Cells[nameCellActive].Activate();
                }
                else if (grid.Rows.Count > i)
                {
                    grid.Rows[i].Cells[nameCellActive].Activate();
                }
                if (!string.IsNullOrEmpty(nameCellActive))
                {
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }
            // When the grid is empty, it is rebound to a fresh table from GetTable. The base
            // GetTable returns null, so subclasses must override it for this step to give a blank
            // table.
            if (grid.Rows.Count <= 0)
            {
                DataTable datasource = GetTable();
                grid.DataSource = datasource;
            }
        }

        /// <summary>
        /// Cập nhật lại số thứ tự
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected bool CapNhatStt(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            return CapNhatStt(grid, 1);
        }

        /// <summary>
        /// Cập nhật lại số thứ tự
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexColumnId"></param>
        /// <returns></returns>
        protected bool CapNhatStt(UltraGrid grid, int indexColumnId)
        {
            // This assumes the grid is bound directly to a DataTable; any other data source makes
            // the cast throw.
            var tb = (DataTable)grid.DataSource;
            int count = tb.Rows.Count;
            if (count > 0)
            {
                int j = 0;
                foreach (DataRow item in tb.Rows)
                {
                    // Numbering follows DataTable order, not the grid's sort order, and starts at
                    // 1. For example, three rows get 1, 2 and 3. Rows already marked deleted are
                    // also in tb.Rows, so they are skipped.
                    if (item.RowState == DataRowState.Deleted) continue;
                    item[indexColumnId] = ++j;
                }
                // The grid is rebound to the same table so it shows the new numbers.
                grid.DataSource = tb;
            }
            return true;
        }

        /// <summary>
        /// Cập nhật lại số thứ tự
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nameColumnId"></param>
        /// <returns></returns>
        protected bool CapNhatStt(UltraGrid grid, string nameColumnId)
        {
            var tb = (DataTable)grid.DataSource;
            int count = tb.Rows.Count;
            if (count > 0)
            {
                int j = 0;
                foreach (DataRow item in tb.Rows)
                {
                    if (item.RowState == DataRowState.Deleted) continue;
                    item[nameColumnId] = ++j;
                }
                grid.DataSource = tb;
            }
            return true;
        }

        /// <summary>
        /// Insert mới 
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid)
        {
            return InsertRowGrid(grid, "");
        }

        /// <summary>
        /// Insert mới row
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexNameCellActive"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, string indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                int index = grid.ActiveRow.Index;
                // AddNew makes the new row active, so the row that was active before is activated
                // again. That means a second insert is placed relative to the same row.
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (!string.IsNullOrEmpty(indexNameCellActive))
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }

        /// <summary>
        /// Inset mới row
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="indexNameCellActive"></param>
        /// <returns></returns>
        protected UltraGridRow InsertRowGrid(UltraGrid grid, int indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                int index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
                grid.Rows[index].Selected = true;
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            // A negative index adds the row without moving focus into it.
            if (indexNameCellActive >= 0)
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }

        /// <summary>
        /// Nhập dữ liệu từ Execl
        /// </summary>
        /// <param name="data">Dữ liệu</param>
        /// <param name="addNew">True:Thêm mới,False: Nhập vào grid hiện tại</param>
        /// <returns>True:Thành công,False:Lỗi</returns>
        public virtual bool NapDuLIeu(DataTable data, bool addNew)
        {
            return true;
        }


        /// <summary>
        /// Hàm hỗ trợ người dùng nhập dữ liệu từ excel
        /// </summary>
        /// <param name="data">Dataset.Datatable[0]:Grid chính, Datatable[1]:Grid chi tiết</param>
        /// <param name="addNew">Thêm mới</param>
        /// <returns>True:Thành công,False:Lỗi</returns>
        public virtual bool NapDuLIeu(DataSet data, bool addNew)
        {
            return true;
        }
        
        /// <summary>
        /// Nhập dữ liệu từ Execl
        /// </summary>
        /// <param name="data">Dữ liệu</param>
        /// <param name="addNew">True:Thêm mới,False: Nhập vào grid hiện tại</param>
        /// <returns>True:Thành công,False:Lỗi</returns>
        public bool Nap_dulieu_TuExcel(DataSet data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }

        /// <summary>
        /// Nhập dữ liệu từ Execl
        /// </summary>
        /// <param name="data">Dữ liệu</param>
        /// <param name="addNew">True:Thêm mới,False: Nhập vào grid hiện tại</param>
        /// <returns>True:Thành công,False:Lỗi</returns>
        public bool Nap_dulieu_TuExcel(DataTable data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }

        /// <summary>
        /// Nạp dữ liệu vào grid.
        /// </summary>
        /// <param name="data">Dữ liệu nạp vào grid</param>
        /// <param name="addNew">True:Thêm mới, False: Nạp vào cũ</param>
        /// <param name="grid">Grid</param>
        /// <param name="nameColumnId">Tên của cột ID</param>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, string nameColumnId)
        {
            if (data != null)
            {
                // A single row whose column 2 is empty is treated as the blank placeholder row and
                // is removed before the import, so it is not kept next to the imported data.
                if (grid.Rows.Count == 1)
                {
                    if (string.IsNullOrEmpty(grid.Rows[0].Cells[2].Value.ToString()))
                    {
                        grid.Rows[0].Delete();
                    }
                }
                DataTable dataTable;
                if (addNew)
                {
                    // Replace mode starts from a fresh table, and every stored ID in the grid is
                    // queued for deletion. For example, grid IDs 5, 0 and 7 add 5 and 7 to
                    // IdDelete.
                    dataTable = GetTable();
                    if (grid.Rows.Count > 0)
                    {
                        foreach (var gridRow in grid.Rows)
                        {
                            if (string.IsNullOrEmpty(gridRow.Cells[nameColumnId].Value.ToString()))
                            {
                                continue;
                            }
                            if (gridRow.Cells[nameColumnId].Value.ToString().Equals("0"))
                            {
                                continue;
                            }
                            IdDelete.Add(int.Parse(gridRow.Cells[nameColumnId].Value.ToString()));
                        }
                    }
                }
                else dataTable = (DataTable)grid.DataSource;
                // Merge matches rows by primary key when the table has one, so an imported row
                // with an existing key updates that row instead of being added.
                dataTable.Merge(data);
                grid.DataSource = dataTable;
                Stt();
            }
        }

        /// <summary>
        /// Nạp dữ liệu vào grid
        /// </summary>
        /// <param name="data">Dữ Liệu</param>
        /// <param name="addNew">Bằng True thì giữ dữ liệu cũ, Bằng False sẻ ghi đè dữ liệu mới vào dữ liệu cũ</param>
        /// <param name="grid">Lưới</param>
        /// <param name="indexColumnId">Cột ID (chỉ số cột)</param>
        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, int indexColumnId)
        {
           DataTable dataTable;
            if (addNew)
            {
                dataTable = GetTable();
                if (grid.Rows.Count > 0)
                {
                    foreach (var gridRow in grid.Rows)
                    {
                        // A null cell value throws at ToString rather than giving an empty string.
                        // Cells holding 0 or an empty string mean unsaved rows
                        // and are skipped.
                        if (gridRow.Cells[indexColumnId].Value.ToString() == "0"
                            || string.IsNullOrEmpty(gridRow.Cells[indexColumnId].Value.ToString()))
                        {
                            continue;
                        }
                        IdDelete.Add(int.Parse(gridRow.Cells[indexColumnId].Value.ToString()));
                    }
                }
            }
            else
            {
                dataTable = (DataTable)grid.DataSource;

                // kiểm tra nếu chỉ có 1 row và không có dữ liệu thì clear dòng dữ liệu trống, để merge dữ liệu import
                if (dataTable.Rows.Count == 1)
                {
                    bool isExistsData = false;
                    // Columns 0 and 1 are skipped. They are taken to hold the ID and the row
                    // number, which a blank row may still fill, so only columns from index 2
                    // onward show whether the row has real data.
                    for (int i = 2; i < dataTable.Columns.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dataTable.Rows[0][i].ToString()))
                        {
                            isExistsData = true;
                            break;
                        }
                    }
                    if (!isExistsData)//nếu ko có dữ liệu
                    {
                        dataTable = GetTable();//xóa đi dòng dữ liệu trống ban đầu
                    }
                }
            }
            dataTable.Merge(data);
            grid.DataSource = dataTable;
            Stt();
        }

        /// <summary>
        /// Hàm cho phép active 1 Cell trong lưới và cho nhập liệu 
        /// </summary>
        /// <param name="Grid">Lưới</param>
        /// <param name="index">Chỉ số cột</param>
        protected void PerformAction(UltraGrid Grid, int index)
        {
            // The cell in the last row is activated, so the grid must have at least one row or the
            // index is -1 and the access throws.
            Grid.Rows[Grid.Rows.Count - 1].Cells[index].Activate();
            Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Hàm cho phép chọn lưới bằng phím mũi tên
        /// </summary>
        /// <param name="grid">Lưới</param>
        /// <param name="e"></param>
        protected void Grid_KeyDown(UltraGrid grid, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.AboveCell, false, false);
                    // Marking the key handled stops the grid's own arrow handling, so each press
                    // moves exactly one cell and reopens the editor.
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Down:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Right:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.NextCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Left:
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    grid.PerformAction(UltraGridAction.PrevCell, false, false);
                    e.Handled = true;
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
            }
        }
        #endregion

        #region Loading
        private Thread _loadingThread;
        private FrmLoading _loading;
        /// <summary>
        /// Luồng của _loading
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void ShowThreadLoading(object sender)
        {
            try
            {
                // The loading dialog runs its own ShowDialog message loop on this background
                // thread, so it keeps painting while the UI thread is busy. A background thread
                // does not keep the process alive.
                _loadingThread = new Thread(ThreadLoading) { IsBackground = true };
                // The thread was created one line above, so its state here is Background|Unstarted
                // and the second test is what lets Start run; the first test covers a thread that
                // has already aborted or stopped.
                if (!(_loadingThread.ThreadState != (ThreadState.Background | ThreadState.Aborted) && _loadingThread.ThreadState != (ThreadState.Background | ThreadState.Stopped))
                    || _loadingThread.ThreadState == (ThreadState.Background | ThreadState.Unstarted))
                {
                    _loadingThread.Start();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }
        /// <summary>
        /// Hàm _loading
        /// </summary>
        protected virtual void ThreadLoading()
        {
            try
            {
                ShowLoading();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Ngừng loading
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void CloseThreadLoading(object sender)
        {
            try
            {
                KillLoading();
                // Abort is used only when the dialog thread outlives KillLoading. Turning off
                // IsBackground first changes only the thread's flag, not its state at the moment
                // of the abort.
                if (_loadingThread.IsAlive)
                {
                    _loadingThread.IsBackground = false;
                    _loadingThread.Interrupt();
                    _loadingThread.Abort();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Hiện _loading
        /// </summary>
        protected virtual void ShowLoading()
        {
            _loading = new FrmLoading();
            _loading.Cancel += _loading_Cancel;
            _loading.ShowDialog();
        }

        /// <summary>
        /// Sự kiện huy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void _loading_Cancel(object sender, EventArgs e)
        {
            KillThread(_loadingThread);
            KillLoading();
        }

        /// <summary>
        /// Cập nhật _loading
        /// </summary>
        /// <param name="strInfo"></param>
        protected virtual void UpdateLoading(string strInfo)
        {
            // Only a call from another thread reaches the dialog. When InvokeRequired is false,
            // including when the dialog has no handle yet, the update is skipped.
            if (_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(()=>{ _loading.Update(strInfo); }));
            }
        }

        /// <summary>
        /// Dừng loading
        /// </summary>
        protected virtual void KillLoading()
        {
            // The dialog is closed on its own thread, so this works only when called from another
            // thread. If the dialog has not been created yet, _loading stays null and the dialog
            // shown later is not closed here.
            if (_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() =>
                {
                    _loading.Close();
                    _loading.Dispose();
                    _loading = null;
                }));
            }
        }

        /// <summary>
        /// Kill luồng
        /// </summary>
        /// <param name="thread"></param>
        protected virtual void KillThread(Thread thread)
        {
            // The | makes both sides of this test be evaluated, and && binds before it. So a
            // Running thread passes even when thread is null, and the state check then throws.
            if (thread != null && thread.ThreadState == ThreadState.Background | thread.ThreadState == ThreadState.Running)
            {
                try
                {
                    thread.Abort();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Khai báo bắt buộc 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed here before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FrmControlMau_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.FrmControlMau_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmControlMau_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrmControlMau_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FrmControlMau_Fill_Panel.Name = "FrmControlMau_Fill_Panel";
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(369, 209);
            this.FrmControlMau_Fill_Panel.TabIndex = 0;
            // 
            // FrmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 209);
            this.Controls.Add(this.FrmControlMau_Fill_Panel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmControl";
            this.Text = "FrmControl";
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components = null;
        public Infragistics.Win.Misc.UltraPanel FrmControlMau_Fill_Panel;
    }
}
