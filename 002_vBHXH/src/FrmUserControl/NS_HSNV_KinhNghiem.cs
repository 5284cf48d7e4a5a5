/*
 * A WinForms user control lists one employee's work-experience entries in an Infragistics grid,
 * which the user can edit, add to and delete from, and then saves. LoadDetail reads the employee's
 * entities from an IoC-resolved service into a DataTable built by GetTable, and binds that table
 * to the grid. Editing a visible cell sets the hidden "isBool" flag on its row. SaveObj first
 * sends the base class's queued delete ids. It then sends new rows and flagged existing rows as
 * one update batch, and reloads the grid through resetAttr.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Properties;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    public class NS_HSNV_KinhNghiem : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor; every read, delete and update goes
        /// through it.
        /// </summary>
        private readonly Ins_hosonhansu_KinhNghiemService _iNsHosonhansuKinhNghiemService;
        /// <summary>
        /// Rows collected by SaveObj for a single Update call; it is replaced with an empty list
        /// after each save, whether the save succeeds or fails.
        /// </summary>
        private IList<ns_hosonhansu_KinhNghiem> _addOrUpdateList;
        /// <summary>
        /// Supplies the entity property names that serve as DataTable column keys, so CreateRow and
        /// CreateEntity can map rows and entities by name.
        /// </summary>
        private readonly PropertyDefault<ns_hosonhansu_KinhNghiem> _mapName;
        private readonly int _nhanvienId;
        private IContainer components = null;
        private UltraPanel ultraPanel2;
        private UltraGrid ugDanhSach;
        private UltraButton btXoa;
        private UltraButton btThemMoi;
        private UltraPanel ultraPanel1;
        public NS_HSNV_KinhNghiem(int nvid)
        {
            // Both fields are created before InitializeComponent and LoadForm run, so any load
            // path that touches them finds them non-null.
            _addOrUpdateList = new List<ns_hosonhansu_KinhNghiem>();
            _mapName = new PropertyDefault<ns_hosonhansu_KinhNghiem>();
            InitializeComponent();
            _nhanvienId = nvid;
            _iNsHosonhansuKinhNghiemService = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_KinhNghiemService>();
            // Handlers are attached after InitializeComponent, so the grid exists. AfterRowInsert
            // makes rows the user adds get ID 0 too.
            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
            LoadForm();
        }

        /// <summary>
        /// Deletes only when the grid has rows, and always returns false.
        /// </summary>
        public override bool XoaDong()
        {
            if (ugDanhSach.Rows.Count > 0) DeleteRowGrid(ugDanhSach);
            return false;
        }

        #region Load DATA

        /// <summary>
        /// Column names other than "ID", "STT" and "isBool" come from entity property names.
        /// "isBool" defaults to false, so a row is unflagged until a cell edit sets it.
        /// </summary>
        public override DataTable GetTable()
        {
            var tb = new DataTable();
            tb.Columns.Add("ID", typeof(int));
            tb.Columns.Add("STT", typeof(int));
            tb.Columns.Add(_mapName.NameProperty(x => x.TenCongTy), typeof(string));
            tb.Columns.Add(_mapName.NameProperty(x => x.ChucVu), typeof(string));
            tb.Columns.Add(_mapName.NameProperty(x => x.TuThangNam), typeof(DateTime));
            tb.Columns.Add(_mapName.NameProperty(x => x.DenThangNam), typeof(DateTime));
            tb.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            tb.Columns.Add(_mapName.NameProperty(x => x.Index), typeof(int));
            var colblBl = tb.Columns.Add("isBool", typeof(bool));
            colblBl.DefaultValue = false;
            return tb;
        }

        /// <summary>
        /// Builds a fresh table on every call, which drops any unsaved edits. If the service
        /// throws, the exception is shown and the grid keeps its previous data source.
        /// </summary>
        protected override void LoadDetail()
        {
            var tb = GetTable();
            try
            {
                var listEntity = _iNsHosonhansuKinhNghiemService.Get_ByIDNhanVien(_nhanvienId);
                if (listEntity != null)
                {
                    foreach (var item in listEntity)
                    {
                        var rowItem = tb.CreateRow(item);
                        // Loaded rows start unflagged, so SaveObj skips existing rows the user has
                        // not edited.
                        rowItem["isBool"] = false;
                        tb.Rows.Add(rowItem);
                    }
                }

                ugDanhSach.DataSource = tb;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion
        /// <summary>
        /// Always returns false.
        /// </summary>
        public override bool ValidateData()
        {
            return false;
        }
        #region Save DATA
        /// <summary>
        /// Pending deletes are sent before inserts and updates. Each row is sorted by its ID and
        /// flag. For example, with rows ID 5 (edited), ID 7 (untouched) and ID 0 (new), only 5 and
        /// 0 are sent, both stamped with idNhanVien. On an exception the batch is cleared and false
        /// is returned. IdDelete is left as it is, so the same ids are sent again on the next save.
        /// </summary>
        public bool SaveObj(int idNhanVien)
        {
            try
            {
                if (IdDelete.Count > 0)
                {
                    _iNsHosonhansuKinhNghiemService.Delete(IdDelete);
                }

                var tb = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow item in tb.Rows)
                {
                    ns_hosonhansu_KinhNghiem entity = (ns_hosonhansu_KinhNghiem)item.CreateEntity<ns_hosonhansu_KinhNghiem>(_mapName);
                    // An existing row with ID greater than 0 is sent only when isBool shows it was
                    // edited.
                    if (ConvertProcess.CastInt(item[_mapName.NameProperty(x => x.ID)]) > 0 && ConvertProcess.CastBool(item["isBool"]))
                    {
                        entity.MaNhanVien = idNhanVien; // gán lại mã nhân viên
                        _addOrUpdateList.Add(entity);
                    }
                    else if (ConvertProcess.CastInt(item[_mapName.NameProperty(x => x.ID)]) <= 0)
                    {
                        // id = 0 => thêm mới
                        entity.MaNhanVien = idNhanVien; // gán lại mã nhân viên
                        _addOrUpdateList.Add(entity);
                    }
                }
                // A single Update call carries both new and changed entities. Telling them apart
                // is left to the service, which receives ID 0 for new rows.
                if (_addOrUpdateList.Count > 0) _iNsHosonhansuKinhNghiemService.Update(_addOrUpdateList);
                // Runs only after a save succeeds. It clears both queues and reloads, so new rows
                // show the IDs they were given.
                resetAttr(); // Reset lại trạng thái
            }
            catch (Exception ex)
            {
                _addOrUpdateList = new List<ns_hosonhansu_KinhNghiem>();
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// AddNew raises AfterRowInsert, which already sets the defaults. SetValueRowInsert is
        /// called again here, so the values hold no matter what that handler does. The company-name
        /// cell is then put into edit mode.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow deletedRow;
                deletedRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                SetValueRowInsert(deletedRow);
                deletedRow.Cells[_mapName.NameProperty(x => x.TenCongTy)].Activate();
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
        /// ID 0 is what makes SaveObj treat the row as an insert.
        /// </summary>
        private void SetValueRowInsert(UltraGridRow row)
        {
            row.Cells[_mapName.NameProperty(x => x.Index)].Value = 0;
            row.Cells["STT"].Value = 0;
            row.Cells["ID"].Value = 0;
        }
        /// <summary>
        /// Must run only after the database matches the grid, because it throws away the queued ids
        /// and reloads from the service.
        /// </summary>
        public void resetAttr()
        {
            _addOrUpdateList = new List<ns_hosonhansu_KinhNghiem>();
            IdDelete = new List<int>();
            LoadDetail();
        }
        #endregion

        #region Event
        /// <summary>
        /// Hides the key columns ID and Index. It shows STT, captioned "Sửa", as a narrow cell that
        /// cannot be edited. It also binds ChucVu to a value list and formats both date columns as
        /// dd/MM/yyyy.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Index)].Hidden = true;
                band.Columns["STT"].Header.Caption = "Sửa";
                band.Columns[_mapName.NameProperty(x => x.TenCongTy)].Header.Caption = "Tên công ty";
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].Header.Caption = "Chức vụ";
                band.Columns[_mapName.NameProperty(x => x.TuThangNam)].Header.Caption = "Từ tháng năm";
                band.Columns[_mapName.NameProperty(x => x.DenThangNam)].Header.Caption = "Đến tháng năm";
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].Header.Caption = "Ghi chú";
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].ValueList = CaseClass.VlstChucVuAlls();
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["STT"].CellActivation = Activation.Disabled;
                band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
                band.Columns["STT"].Width = 40;
                band.Columns[_mapName.NameProperty(x => x.TenCongTy)].Width = 250;
                band.Columns[_mapName.NameProperty(x => x.ChucVu)].Width = 150;
                ((UltraGrid) sender).DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
                band.Columns[_mapName.NameProperty(x => x.TuThangNam)].Format = "dd/MM/yyyy";
                band.Columns[_mapName.NameProperty(x => x.DenThangNam)].Format = "dd/MM/yyyy";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        #region Button Event

        private void btnThem_Click(object sender, EventArgs e)
        {
            // The new row is added to the current DataTable, so unsaved grid rows are kept.
            InsertRow();
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            // The grid is not reloaded after a delete. The ids queued for deletion are held
            // outside the grid.
            DeleteRowGrid(ugDanhSach);
        }
        #endregion

        #region AfterRowInsert, AfterCellUpdate for Focus "Sửa"
        /// <summary>
        /// AFter cell Update for Focus "Sửa"
        /// </summary>
        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Hidden columns and STT are excluded, so the defaults set on insert do not flag a
            // row. Setting isBool raises this event again; the check on the flag's current value
            // then fails, which stops the loop.
            if (e.Cell.Column.Key != "STT" &&
                 e.Cell != null
                 && e.Cell.Row.Cells["isBool"] != null
                 && !e.Cell.Column.Hidden
                 && !(bool)e.Cell.Row.Cells["isBool"].Value)
                e.Cell.Row.Cells["isBool"].Value = true;
        }

        /// <summary>
        /// AFter row Insert
        /// </summary>
        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            SetValueRowInsert(e.Row);
        }
        #endregion

        /// <summary>
        /// Releases the designer component container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a toolbar panel docked at the top with the Add and Delete buttons, and a
        /// fill-docked panel holding the grid. Both buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanel2 = new UltraPanel();
            this.ugDanhSach = new UltraGrid();
            this.btXoa = new UltraButton();
            this.btThemMoi = new UltraButton();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = DockStyle.Fill;
            this.ultraPanel2.Location = new Point(0, 41);
            this.ultraPanel2.Margin = new Padding(3, 4, 3, 4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(385, 331);
            this.ultraPanel2.TabIndex = 38;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Margin = new Padding(3, 4, 3, 4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(385, 331);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            // 
            // btXoa
            // 
            appearance1.Image = Resources.Error;
            this.btXoa.Appearance = appearance1;
            this.btXoa.Enabled = false;
            this.btXoa.Location = new Point(203, 4);
            this.btXoa.Margin = new Padding(3, 4, 3, 4);
            this.btXoa.Name = "btXoa";
            this.btXoa.Size = new Size(162, 30);
            this.btXoa.TabIndex = 1;
            this.btXoa.Text = "Xóa";
            this.btXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btThemMoi
            // 
            appearance2.Image = Resources.Add1;
            this.btThemMoi.Appearance = appearance2;
            this.btThemMoi.Enabled = false;
            this.btThemMoi.Location = new Point(3, 4);
            this.btThemMoi.Margin = new Padding(3, 4, 3, 4);
            this.btThemMoi.Name = "btThemMoi";
            this.btThemMoi.Size = new Size(173, 30);
            this.btThemMoi.TabIndex = 0;
            this.btThemMoi.Text = "Thêm mới";
            this.btThemMoi.Click += new EventHandler(this.btnThem_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btThemMoi);
            this.ultraPanel1.Dock = DockStyle.Top;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Margin = new Padding(3, 4, 3, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(385, 41);
            this.ultraPanel1.TabIndex = 37;
            // 
            // NS_HSNV_KinhNghiem
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "NS_HSNV_KinhNghiem";
            this.Size = new Size(385, 372);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
