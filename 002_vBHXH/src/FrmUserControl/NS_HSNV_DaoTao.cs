/*
 * Shows, edits and saves the training records of one employee in a grid. The constructor stores
 * the employee id, builds the controls, resolves the training-record service and hooks the grid
 * events. LoadDetail reads the employee's records into a DataTable shaped by GetTable and binds it
 * to the grid. Edits set a per-row IsAdd flag, new rows carry ID 0, and removed rows collect in
 * the inherited IdDelete list. SaveObj deletes the collected IDs and sends new and flagged rows to
 * the service in one Update call. ResetAttr then clears the pending state and reloads the grid
 * from the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class NS_HSNV_DaoTao : BaseGridNhanSu
    {
        /// <summary>
        /// Ins_HosonhansuDaotaoService: thực thi các phương thức trong interface
        /// </summary>
        private readonly nhibernateCor.IService.Ins_hosonhansu_DaoTaoService _iNsHosonhansuDaoTaoService;

        /// <summary>
        /// Danh sách HS nhân viên đào tạo 
        /// </summary>
        private IList<ns_hosonhansu_DaoTao> _addOrUpdateList = new List<ns_hosonhansu_DaoTao>();

        /// <summary>
        /// Iproperty NS_HosonhansuDaotao
        /// </summary>
        private readonly PropertyDefault<ns_hosonhansu_DaoTao> _mapName = new PropertyDefault<ns_hosonhansu_DaoTao>();

        /// <summary>
        /// Mã nhân viên
        /// </summary>
        readonly int _nhanvienId;

        /// <summary>
        /// Instance NS_HSNV_DaoTao
        /// </summary>
        /// <param name="nvid"></param>
        public NS_HSNV_DaoTao(int nvid)
        {
            
            // The id is stored before InitializeComponent and LoadForm run, so anything they
            // trigger that reads it sees the right employee.
            _nhanvienId = nvid;
            InitializeComponent();
            // The service is resolved before LoadForm is called at the end of the constructor, so
            // any load started from there can already use it.
            _iNsHosonhansuDaoTaoService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_DaoTaoService>();
            //Event grid
            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            // AfterRowInsert puts the same defaults on rows added directly through the grid that
            // InsertRow puts on rows added with the button.
            ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
            LoadForm();
        }
        /// <summary>
        /// Đối tượng override xóa dòng
        /// </summary>
        /// <returns></returns>
        public override bool XoaDong()
        {
            // Nothing is deleted when the grid is empty, and the result is false whether or not a
            // row was removed.
            if (ugDanhSach.Rows.Count > 0) DeleteRowGrid(ugDanhSach);
            return false;
        }
        /// <summary>
        /// Phương thức override lấy DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTable()
        {
            var table = new DataTable();

            #region DataColumns
            // Each column is named after an entity property through _mapName, so the layout code
            // and SaveObj find columns by the same names; renaming a property renames its column
            // everywhere.
            table.Columns.Add(_mapName.NameProperty(x => x.MaNhanVien), typeof(int));
            table.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            table.Columns.Add(_mapName.NameProperty(x => x.TenKhoaDaoTao), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.LoaiHinh), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.ChuyenNganh), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.NuocNgoai), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.NoiDaoTao), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.NgayBatDau), typeof(DateTime));
            table.Columns.Add(_mapName.NameProperty(x => x.ThoiGianHoc), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.NgayCap), typeof(DateTime));
            table.Columns.Add(_mapName.NameProperty(x => x.NoiCap), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.XepLoai), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.Index), typeof(int));
            // IsAdd is not an entity property; it marks loaded rows whose visible cells changed.
            // With a default of false, a row created without setting it counts as unchanged.
            var dtbool = table.Columns.Add("IsAdd", typeof(bool));
            dtbool.DefaultValue = false;
            #endregion

            return table;
        }
        /// <summary>
        ///Lấy dữ liệu đổ vào control
        /// </summary>
        protected override void LoadDetail()
        {
            // A fresh table replaces the bound one on each call, so reloading discards any unsaved
            // grid edits.
            DataTable table = GetTable();
            try
            {
                IList<ns_hosonhansu_DaoTao> lstCollection = _iNsHosonhansuDaoTaoService.Get_ByIDNhanVien(_nhanvienId);
                // A null list binds an empty table.
                if (lstCollection != null)
                {
                    foreach (var item in lstCollection)
                    {
                        DataRow dr = DataTableProcess.CreateRow(table, item);
                        // Loaded rows start unchanged. The lowercase key still reaches the IsAdd
                        // column because DataTable column lookup ignores letter case when there is
                        // no exact match.
                        dr["isAdd"] = false;
                        table.Rows.Add(dr);
                    }
                }
                // The grid is rebound only if reading succeeds; on an exception it keeps its
                // previous data source and the error is shown.
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");
            } 
        }
        /// <summary>
        /// Đối tượng validate dữ liệu
        /// </summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            // Always returns false.
            return false;
        }
        /// <summary>
        /// Phương thức lưu objList
        /// </summary>
        /// <param name="idNhanVien"></param>
        /// <returns></returns>
        public bool SaveObj(int idNhanVien)
        {
            try
            {
                // The list is rebuilt on each save so rows gathered by an earlier failed call are
                // not sent again.
                _addOrUpdateList = new List<ns_hosonhansu_DaoTao>();
                // Deletes run before inserts and updates. IdDelete is filled by DeleteRowGrid in
                // the base class and is cleared once the service has deleted those records.
                if (IdDelete.Count > 0)
                {
                   _iNsHosonhansuDaoTaoService.Delete(IdDelete);
                   IdDelete = new List<int>();
                }

                // The bound table holds rows added in the grid as well as the IsAdd flags set by
                // AfterCellUpdate.
                var table = (DataTable) ugDanhSach.DataSource;
                foreach (DataRow row in table.Rows)
                {
                    var dao = DataTableProcess.CreateEntity(row, _mapName);
                    // Rows are picked by ID and IsAdd. ID 7 with IsAdd true is an edited existing
                    // record and is taken. ID 7 with IsAdd false is unchanged and skipped. ID 0,
                    // set by SetValueRowInsert, is a new record and is taken whatever IsAdd holds.
                    // Both kinds get the given employee id before going to the service.
                    if (ConvertProcess.CastInt(row[_mapName.NameProperty(p => p.ID)]) > 0 && ConvertProcess.CastBool(row["isAdd"]))
                    {
                        dao.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(dao);
                    }
                    else if (ConvertProcess.CastInt(row[_mapName.NameProperty(p => p.ID)]) <= 0)
                    {
                        dao.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(dao);
                    }
                }

                // Inserts and updates share this one Update call with the whole list; nothing is
                // sent when no row qualifies.
                if (_addOrUpdateList.Count > 0) _iNsHosonhansuDaoTaoService.Update(_addOrUpdateList);
                // ResetAttr reloads from the service, so saved rows come back with their stored
                // IDs and IsAdd set to false.
                ResetAttr();
            }
            catch (Exception)
            {
                // On failure ResetAttr is skipped, so unsaved rows stay in the grid, and IdDelete
                // keeps its IDs if the delete call itself threw.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Xét giá trị default cho DataRow
        /// </summary>
        /// <param name="row"></param>
        private void SetValueRowInsert(UltraGridRow row)
        {
            // ID 0 is what SaveObj uses to recognise a new row. Index and MaNhanVien are hidden
            // columns, so users cannot fill them in.
            row.Cells[_mapName.NameProperty(p => p.Index)].Value = 0;
            row.Cells[_mapName.NameProperty(p => p.ID)].Value = 0;
            row.Cells[_mapName.NameProperty(p => p.MaNhanVien)].Value = 0;
            row.Cells["isAdd"].Value = false;
        }
        /// <summary>
        /// Phương thức chèn dòng mới
        /// </summary>
        /// <returns></returns>
        protected override bool InsertRow()
        {
            try
            {
                // Rows are added to the first band, the only one a flat DataTable produces. The
                // cursor is then placed in the course-name cell in edit mode, so typing starts
                // there.
                var band = ugDanhSach.DisplayLayout.Bands[0];
                UltraGridRow row = band.AddNew();
                // The defaults are also set directly on the row here, not left only to the
                // AfterRowInsert handler.
                SetValueRowInsert(row);
                row.Cells[_mapName.NameProperty(p => p.TenKhoaDaoTao)].Activate();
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
        /// Reset thuộc tính
        /// </summary>
        public void ResetAttr()
        {
            // Clears pending inserts and deletes before reloading; calling this without saving
            // drops every unsaved change in the grid.
            _addOrUpdateList = new List<ns_hosonhansu_DaoTao>();
            IdDelete = new List<int>();
            LoadDetail();
        }
        /// <summary>
        /// Override hàm InitializeLayout của grid để custom layout, trường dữ liệu...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                #region Layout
                var band = e.Layout.Bands[0];
                //Ẩn cột
                band.Columns[_mapName.NameProperty(p => p.MaNhanVien)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Index)].Hidden = true;
                //Tên cột
                band.Columns[_mapName.NameProperty(p => p.ID)].Header.Caption = "Chọn xóa";
                band.Columns[_mapName.NameProperty(p => p.TenKhoaDaoTao)].Header.Caption = "Tên khóa đào tạo";
                band.Columns[_mapName.NameProperty(p => p.LoaiHinh)].Header.Caption = "Loại hình";
                band.Columns[_mapName.NameProperty(p => p.ChuyenNganh)].Header.Caption = "Chuyen ngành";
                band.Columns[_mapName.NameProperty(p => p.NuocNgoai)].Header.Caption = "Nước ngoài";
                band.Columns[_mapName.NameProperty(p => p.NoiDaoTao)].Header.Caption = "Nơi đào tạo";
                band.Columns[_mapName.NameProperty(p => p.NgayBatDau)].Header.Caption = "Ngày bắt đầu";
                band.Columns[_mapName.NameProperty(p => p.ThoiGianHoc)].Header.Caption = "Thời gian học";
                band.Columns[_mapName.NameProperty(p => p.NgayCap)].Header.Caption = "Ngày cấp";
                band.Columns[_mapName.NameProperty(p => p.NoiCap)].Header.Caption = "Nơi cấp";
                band.Columns[_mapName.NameProperty(p => p.XepLoai)].Header.Caption = "Xếp loại";
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].Header.Caption = "Ghi chú";

                //Valulist
                band.Columns[_mapName.NameProperty(p => p.LoaiHinh)].ValueList = CaseClass.GetValueListEnum<ENS_HSNV_TrinhDo>();
                band.Columns[_mapName.NameProperty(p => p.NuocNgoai)].ValueList = CaseClass.GetValueListEnum<ENS_HSNV_DaoTao_NoiDaoTao>();
                //Format
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                band.Columns[_mapName.NameProperty(p => p.ID)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(p => p.ID)].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Columns[_mapName.NameProperty(p => p.ID)].Width = 40;
                band.Columns[_mapName.NameProperty(p => p.TenKhoaDaoTao)].Width = 150;
                band.Columns[_mapName.NameProperty(p => p.LoaiHinh)].Width = 150;
                band.Columns[_mapName.NameProperty(p => p.ChuyenNganh)].Width = 200;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].Width = 200;
                #endregion
                // The ID, course-name and training-type headers are fixed, so they stay visible
                // when scrolling sideways; the header button lets users pin other columns.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[_mapName.NameProperty(p => p.ID)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.TenKhoaDaoTao)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.LoaiHinh)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.TenKhoaDaoTao)].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                // AutoFree row sizing together with multi-line cells lets rows grow to fit long
                // text.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            } 
        }
        /// <summary>
        /// sự kiện cellupdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Edits to the ID column or to hidden columns leave the row unmarked. Any other edit
            // sets IsAdd once, so SaveObj sends the row as an update.
            if (e.Cell.Column.Key != _mapName.NameProperty(x => x.ID))
            {
                if (e.Cell != null && e.Cell.Row.Cells["IsAdd"] != null && !e.Cell.Column.Hidden &&
                    !ConvertProcess.CastBool(e.Cell.Row.Cells["IsAdd"].Value))
                {
                    e.Cell.Row.Cells["IsAdd"].Value = true;
                }
            }
        }
        /// <summary>
        /// sự kiện inserrow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            SetValueRowInsert(e.Row);
        }
        /// <summary>
        /// sự kiện click nút thêm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThem_Click(object sender, EventArgs e)
        {
            // The new row stays in the grid until SaveObj stores it.
            InsertRow();
        }
        /// <summary>
        /// sự kiện click nút xóa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            // IdDelete holds the removed IDs until SaveObj runs.
            DeleteRowGrid(ugDanhSach);
        }
        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            this.btXoa = new Infragistics.Win.Misc.UltraButton();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btThemMoi = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btXoa
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btXoa.Appearance = appearance1;
            this.btXoa.Enabled = false;
            this.btXoa.Location = new System.Drawing.Point(203, 4);
            this.btXoa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btXoa.Name = "btXoa";
            this.btXoa.Size = new System.Drawing.Size(171, 30);
            this.btXoa.TabIndex = 1;
            this.btXoa.Text = "Xóa dòng chọn";
            this.btXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ugDanhSach.Name = "ucDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(574, 409);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btThemMoi);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(574, 41);
            this.ultraPanel1.TabIndex = 37;
            // 
            // btThemMoi
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Add1;
            this.btThemMoi.Appearance = appearance2;
            this.btThemMoi.Enabled = false;
            this.btThemMoi.Location = new System.Drawing.Point(3, 4);
            this.btThemMoi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btThemMoi.Name = "btnThem";
            this.btThemMoi.Size = new System.Drawing.Size(175, 30);
            this.btThemMoi.TabIndex = 0;
            this.btThemMoi.Text = "Thêm dòng mới";
            this.btThemMoi.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 41);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(574, 409);
            this.ultraPanel2.TabIndex = 38;
            // 
            // NS_HSNV_DaoTao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NS_HSNV_DaoTao";
            this.Size = new System.Drawing.Size(574, 450);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Holds designer-created components; Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btXoa;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btThemMoi;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    }
}
