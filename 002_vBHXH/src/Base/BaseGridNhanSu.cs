/*
 * Base Windows Forms control for editable staff grids: it drives loading and saving through
 * virtual hooks and gives shared helpers for inserting, deleting and activating rows on
 * Infragistics UltraGrid controls. LoadData resolves the staff-record service, calls LoadMaster,
 * resets the IdDelete list and then calls LoadDetail, while Save runs ValidateData and then
 * SaveMaster and SaveDetail. The row-deletion helpers queue the positive ids of removed rows in
 * IdDelete, and the public key handlers call a DeleteRow or InsertRow hook followed by Stt.
 * OpenChiTietNhanSu and XoaNhanSu read the employee id into a shared field and use the service, so
 * they rely on LoadData having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using qualaza;
using vBHXH.Frm;
using vBHXH.Utils;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Base
{
    /// <summary>
    /// Subclasses override the empty or constant-returning hooks (GetTable, LoadMaster, LoadDetail,
    /// SaveMaster, SaveDetail, Stt, DeleteRow, InsertRow) to supply real behaviour.
    /// </summary>
    public class BaseGridNhanSu : BaseNhanSu
    {
        public BaseGridNhanSu()
        {
            InitializeComponent();
            // Created here so the deletion helpers can append ids before any LoadData call;
            // LoadData replaces it later.
            IdDelete = new List<int>();
        }
        /// <summary>
        /// Used in OpenChiTietNhanSu to get the cell key for the PhongBanId property of
        /// ns_hosonhansu.
        /// </summary>
        public static readonly PropertyDefault<ns_hosonhansu> MapName = new PropertyDefault<ns_hosonhansu>();
        /// <summary>
        /// Holds the id last read from a grid's active row by OpenChiTietNhanSu or XoaNhanSu; it is
        /// not cleared between calls, so the value from an earlier call stays when no row is
        /// active.
        /// </summary>
        protected int _idNhanVien = 0;
        /// <summary>
        /// Assigned only in LoadData, so it is null until LoadData has run.
        /// </summary>
        protected Ins_hosonhansuService _INsHosonhansuService;
        /// <summary>
        /// Collects the positive ids of rows removed through the DeleteRowGrid overloads; LoadData
        /// resets it between LoadMaster and LoadDetail.
        /// </summary>
        protected List<int> IdDelete;
        private System.ComponentModel.IContainer components = null;
        public string MaPhongBan { get; set; }
        public List<string> DsMaPhongBan { get; set; }
        public string DsNhanVien { get; set; }

        public IDictionary<string, InputType> InputValidate { get; set; }

        protected void Add_Validate(string nameColumn, InputType typeValidate)
        {
            // The dictionary is created on first use; a column already registered keeps its first
            // type and later calls for it are ignored.
            if (InputValidate == null) InputValidate = new Dictionary<string, InputType>();
            if (!InputValidate.ContainsKey(nameColumn))
                InputValidate.Add(nameColumn, typeValidate);
        }

        public IDictionary<string, string> MapTableName { get; set; }

        public string CongTyId { get; set; }

        protected void Map_Column(string nameColumn, string nameProperty)
        {
            // Same lazy creation and first-wins rule as Add_Validate: mapping a column twice keeps
            // the first property name.
            if (MapTableName == null) MapTableName = new Dictionary<string, string>();
            if (!MapTableName.ContainsKey(nameColumn))
                MapTableName.Add(nameColumn, nameProperty);
        }

        public virtual DataTable GetTable()
        {
            // The default gives null; DeleteRowGrid with named columns binds an emptied grid to
            // this result.
            return null;
        }

        protected virtual void LoadMaster()
        {

        }

        protected virtual void LoadDetail()
        {

        }

        protected override void LoadData()
        {
            // Resolved before the hooks so LoadMaster and LoadDetail overrides can use the
            // service.
            _INsHosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
            LoadMaster();
            // Reset after LoadMaster and before LoadDetail, so ids queued for deletion before a
            // reload are dropped.
            this.IdDelete = new List<int>();
            LoadDetail();
        }

        protected virtual bool SaveMaster()
        {
            return true;
        }

        protected virtual bool SaveDetail()
        {
            return true;
        }

        protected override bool Save()
        {
            // A true result from ValidateData ends the save with false, so neither SaveMaster nor
            // SaveDetail runs.
            if (ValidateData()) return false;
            // The && short-circuits: SaveDetail runs only when SaveMaster returns true.
            return this.SaveMaster() && this.SaveDetail();
        }

        protected virtual void Stt()
        {

        }

        protected virtual bool DeleteRow()
        {
            return false;
        }
        protected virtual bool DeleteRow(string idLienKet)
        {
            return false;
        }
        protected virtual bool InsertRow()
        {
            return true;
        }
        protected virtual bool InsertRow(Dictionary<string, string> itemValue)
        {
            return true;
        }

        #region hàm dùng cho grid
        protected void ActivateCell(UltraGrid grid, int indexRow, int indexColumn)
        {
            // Guards only against an empty grid; indexRow and indexColumn must still be within
            // range.
            if (grid.Rows.Count > 0)
            {
                grid.Rows[indexRow].Cells[indexColumn].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        protected void ActivateCell(UltraGrid grid, int indexRow, string nameColumn)
        {
            // Unlike the index overload, there is no empty-grid check here.
            grid.Rows[indexRow].Cells[nameColumn].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }
        #endregion

        public virtual bool XoaDong()
        {
            // Stt runs after the hook whatever the hook returns.
            bool xoa = DeleteRow();
            Stt();
            return xoa;
        }
        public virtual bool XoaDong(string idLienKet)
        {
            bool xoa = DeleteRow(idLienKet);
            Stt();
            return xoa;
        }

        public bool Keys_F11()
        {
            return XoaDong();
        }
        public virtual bool KeyInsert()
        {
            bool insert = InsertRow();
            Stt();
            return insert;
        }

        public virtual bool KeyInsert(Dictionary<string, string> itemValue)
        {
            bool insert = InsertRow(itemValue);
            Stt();
            return insert;
        }

        public bool Keys_Insert()
        {
            return KeyInsert();
        }

        public bool Keys_Insert(Dictionary<string, string> itemValue)
        {
            return KeyInsert(itemValue);
        }

        public virtual void FocusElement()
        {
            this.Focus();
        }

        protected void DeleteRowGrid(UltraGrid grid)
        {
            DeleteRowGrid(grid, 0);
        }

        protected void DeleteRowGrid(UltraGrid grid, int indexColumnId)
        {
            int indexActive = 0;
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow it in grid.Selected.Rows)
                {
                    // A DBNull cell gives an empty string, which is treated as 0; text that is not
                    // an integer makes int.Parse throw.
                    string val = it.Cells[indexColumnId].Value.ToString();
                    int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);
                    // Zero ids are skipped, so only rows with a positive id are queued in
                    // IdDelete.
                    if (id > 0)
                        IdDelete.Add(id);
                }
                // The false argument turns off the grid's confirmation prompt.
                grid.DeleteSelectedRows(false);
            }
            else if (grid.ActiveRow != null)
            {
                string ac = grid.Rows[grid.ActiveRow.Index].Cells[indexColumnId].Value.ToString();
                int id = int.Parse(string.IsNullOrEmpty(ac) ? "0" : ac);
                // Only this branch sets indexActive; after deleting several selected rows it stays
                // 0.
                indexActive = grid.ActiveRow.Index;
                if (id > 0)
                    IdDelete.Add(id);
                grid.Rows[grid.ActiveRow.Index].Delete(false);
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }
            // An emptied grid gets one fresh row with cell 0 set to 0 and cell 1 set to 1, so it
            // always keeps at least one row.
            if (grid.Rows.Count <= 0)
            {
                InsertRowGrid(grid);
                grid.Rows[0].Cells[0].Value = 0;
                grid.Rows[0].Cells[1].Value = 1;
            }
            // Example: deleting the active row at index 3 activates row 2; deleting row 0
            // activates the row now at index 0.
            if (indexActive == 0)
            {
                grid.Rows[indexActive].Activate();
            }
            else
            {
                grid.Rows[indexActive - 1].Activate();
            }

            // The last row's cell 2 then takes the focus in edit mode, so the grid needs at least
            // three columns.
            grid.Rows[grid.Rows.Count - 1].Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }
        protected void DeleteRowGrid(UltraGrid grid, string nameColumnId, string nameCellActive)
        {
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow it in grid.Selected.Rows)
                {
                    string val = it.Cells[nameColumnId].Value.ToString();
                    int id = int.Parse(string.IsNullOrEmpty(val) ? "0" : val);
                    if (id > 0)
                        IdDelete.Add(id);
                }
                // Called without an argument, so the grid's default prompt setting applies.
                grid.DeleteSelectedRows();
            }
            else if (grid.ActiveCell != null)
            {
                int indexActive = grid.ActiveCell.Row.Index;
                string ac = grid.Rows[indexActive].Cells[nameColumnId].Value.ToString();
                int id = int.Parse(string.IsNullOrEmpty(ac) ? "0" : ac);
                if (id > 0)
                    IdDelete.Add(id);
                grid.Rows[indexActive].Delete();
                // Rows below the deleted one shift up: with five rows and index 2 deleted, the row
                // now at index 2 is the former index 3.
                if (grid.Rows.Count == 1)
                {
                    grid.Rows[0].Cells[nameCellActive].Activate();
                }
                else if (grid.Rows.Count > indexActive)
                {
                    grid.Rows[indexActive].Cells[nameCellActive].Activate();
                }
                // When a cell name is given this replaces the activation above and leaves the last
                // row's cell in edit mode.
                if (!string.IsNullOrEmpty(nameCellActive) && grid.Rows.Count > 0)
                {
                    grid.Rows[grid.Rows.Count - 1].Cells[nameCellActive].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }
            // An emptied grid is rebound to GetTable, which in the base class returns null.
            if (grid.Rows.Count <= 0)
            {
                var dt = GetTable();
                grid.DataSource = dt;
            }
        }
        protected void DeleteRowGrid(UltraGrid grid, string nameId)
        {
            bool isDelete = false;
            // Selection is cleared first so DeleteSelectedRows removes only the rows matched
            // below.
            grid.Selected.Rows.Clear();
            foreach (UltraGridRow row in grid.Rows)
            {
                // Every row whose id text equals nameId is selected; rows with id "0" never match
                // here.
                if (row.Cells["id"].Text == nameId && !row.Cells["id"].Text.Equals("0"))
                {
                    // The ids queued here come from the IdPhuCap column, not from id;
                    // Convert.ToInt32 throws on non-numeric text.
                    if (!string.IsNullOrEmpty(row.Cells["IdPhuCap"].Text))
                        IdDelete.Add(Convert.ToInt32(row.Cells["IdPhuCap"].Text));
                    row.Activate();
                    row.Selected = true;
                    isDelete = true;
                }
            }
            
            if (isDelete)
            {
                grid.DeleteSelectedRows();
            }
                

            // The row of the active cell, or else the active row, is also deleted when its id is
            // "0", so a new row left at id 0 goes even though nameId did not match it.
            var content = grid.ActiveCell != null ? grid.ActiveCell.Row : grid.ActiveRow;

            if (content != null && content.Cells["id"].Text.Equals("0"))
            {
                content.Delete();
            }
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid)
        {
            // An empty name adds the row without activating any of its cells.
            return InsertRowGrid(grid, "");
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid, string indexNameCellActive)
        {
            UltraGridRow new_others=null;
            if (grid.ActiveRow != null)
            {
                // The active row's index is kept so that row is activated again after AddNew.
                int index = grid.ActiveRow.Index;
                new_others = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[index].Activate();
            }
            else
            {
                new_others = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (!string.IsNullOrEmpty(indexNameCellActive))
            {
                new_others.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return new_others;
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid, int indexNameCellActive)
        {
            UltraGridRow new_others = null;
            if (grid.ActiveRow != null)
            {
                int index = grid.ActiveRow.Index;
                new_others = grid.DisplayLayout.Bands[0].AddNew();
                // The previously active row is also set as ActiveRow and selected, not just
                // activated.
                grid.ActiveRow = grid.Rows[index];
                grid.Rows[index].Activate();
                grid.Rows[index].Selected = true;
            }
            else
            {
                new_others = grid.DisplayLayout.Bands[0].AddNew();
            }
            // A negative index adds the row without activating a cell; otherwise the new row's
            // cell is activated and edit mode entered.
            if (indexNameCellActive >= 0)
            {
                new_others.Cells[indexNameCellActive].Activate();
                grid.ActiveCell=grid.Rows[new_others.Index].Cells[indexNameCellActive];
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return new_others;
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid, Dictionary<string, string> itemValue)
        {
            // Dictionary keys are used as column names, so each must name an existing column; the
            // new row is not activated.
            var new_others = grid.DisplayLayout.Bands[0].AddNew();
            foreach (var item in itemValue)
            {
                new_others.Cells[item.Key].Value = item.Value;
            }
            return new_others;
        }

        void grid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // When attached to a grid's BeforeRowsDeleted event, this suppresses the built-in
            // confirmation.
            e.DisplayPromptMsg = false;
        }

        protected void PerformAction(UltraGrid grid, int index)
        {
            // Needs at least one row; an empty grid would give index -1.
            grid.Rows[grid.Rows.Count - 1].Cells[index].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        protected void OpenChiTietNhanSu(UltraGrid ugDanhSach)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    // Without an active row or an id column, the id from an earlier call stays in
                    // use.
                    if (ugDanhSach.ActiveRow.Cells.Exists("id"))
                    {
                        _idNhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["id"].Value.ToString());
                    }
                }
                // The detail dialog opens only when CaseClass.LstPhongBan is non-null and
                // non-empty.
                var lstPhongBan = CaseClass.LstPhongBan;
                if (lstPhongBan != null)
                {
                    if (lstPhongBan.Count > 0)
                    {
                        // This reads the active row again, so a missing active row throws here and
                        // is reported by the catch.
                        var _PhongBanId = int.Parse(ugDanhSach.ActiveRow.Cells[MapName.NameProperty(x => x.PhongBanId)].Value.ToString());
                        var nhanVien = _INsHosonhansuService.Get_ByID(_idNhanVien).FirstOrDefault();
                        if (nhanVien != null)
                        {
                            var maNv = nhanVien.Ma;
                            // The dialog is modal; LoadDetail reloads the grid after it closes.
                            var frm = new QLNS_ChiTietHoSoNV(_idNhanVien, this.MaPhongBan, maNv);
                            frm.ShowDialog();
                            LoadDetail();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, including parse failures, is shown to the user instead of
                // propagating.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Kết xuất ra excel chung cho tất cả các báo cáo trong chương trình mới
        /// </summary>
        /// <param name="s"></param>
        /// <param name="ugDanhSach"></param>
        protected void KetXuatBaoCao(string s, UltraGrid ugDanhSach)
        {
            try
            {
                // The dialog starts on the desktop with the report name s plus .xls.
                SaveFileDialog dlgsaves = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Title = "Lưu tập tin excel",
                    FileName = s + ".xls",
                    Filter = "Excel Files(.XLS)|*.xls"
                };
                if (dlgsaves.ShowDialog() != DialogResult.Cancel)
                {
                    string strFilePath = dlgsaves.FileName;

                    UltraGridExcelExporter _ultraGridExcelExporter = new UltraGridExcelExporter();
                    // Exports the grid as laid out on screen to the chosen path.
                    _ultraGridExcelExporter.Export(ugDanhSach, strFilePath);
                    ZMessageNotify.Ok("Xuất file thành công!", AlertResource.Error_Title);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Xóa hồ sơ nhân sự được chọn trên grid
        /// </summary>
        /// <param name="ugDanhSach"></param>
        protected void XoaNhanSu(UltraGrid ugDanhSach)
        {
            if (ugDanhSach.ActiveRow != null)
            {
                // An empty or non-numeric id makes int.Parse throw to the caller.
                _idNhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["id"].Value.ToString());
            }
            // A zero id means nothing is deleted; otherwise the user must confirm, and the grid
            // reloads only when DeleteByID reports success.
            if (_idNhanVien != 0)
                if (DialogResult.Yes == ZMessageNotify.YesNoInQuestion("Bạn có muốn xóa hồ sơ nhân sự được chọn không?", MainResource.textCaption))
                    if (_INsHosonhansuService.DeleteByID(_idNhanVien))
                    {
                        LoadDetail();
                    }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
        {
            // The designer container is released only on an explicit dispose, then the base class
            // does its own cleanup.
            if ( disposing && ( components != null ) )
            {
                components.Dispose ( );
            }
            base.Dispose ( disposing );
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseGridNhanSu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseGridNhanSu";
            this.Size = new System.Drawing.Size(430, 342);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
