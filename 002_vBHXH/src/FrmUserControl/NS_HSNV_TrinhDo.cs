/*
 * Shows, edits and saves one employee's qualification records in an Infragistics grid bound to a
 * DataTable. The constructor stores the employee id, builds the controls, resolves the service,
 * attaches the grid handlers and then calls LoadForm. LoadDetail fills the table from the service.
 * Editing a visible cell sets the row's "Chon" flag. SaveObj first deletes the ids in IdDelete,
 * then sends new rows and flagged existing rows to Update, and finally ResetAttr reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class NS_HSNV_TrinhDo : BaseGridNhanSu
    {
        private readonly Ins_hosonhansu_TrinhDoService _iNsHosonhansuTrinhDoService;
        /// <summary>
        /// Rebuilt at the start of every SaveObj and in ResetAttr, so it only ever holds the
        /// entities of the current save.
        /// </summary>
        private IList<ns_hosonhansu_TrinhDo> _addOrUpdateList = new List<ns_hosonhansu_TrinhDo>();
        /// <summary>
        /// Turns property lambdas into column names; GetTable, the layout handler and SaveObj must
        /// all resolve names through it so the columns match.
        /// </summary>
        private readonly PropertyDefault<ns_hosonhansu_TrinhDo> _mapName = new PropertyDefault<ns_hosonhansu_TrinhDo>();
        /// <summary>
        /// Used only for loading; SaveObj is given its employee id as a parameter.
        /// </summary>
        private readonly int _nhanvienId;
        private IContainer components = null;
        private Panel panel2;
        private UltraPanel ultraPanel1;
        private UltraButton btXoa;
        private UltraButton btThemMoi;
        private UltraPanel ultraPanel2;
        private UltraGrid ugDanhSach;

        public NS_HSNV_TrinhDo(int nvid)
        {
            _nhanvienId = nvid;
            InitializeComponent();
            _iNsHosonhansuTrinhDoService = IoC.Resolve<Ins_hosonhansu_TrinhDoService>();
            // These handlers can only be attached after InitializeComponent has created
            // ugDanhSach.
            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
            LoadForm();
        }

        /// <summary>
        /// Tạo bảng Datetable dùng để load dữ liệu vào Grid
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int32));
            dt.Columns.Add("STT", typeof(Int32));
            dt.Columns.Add(_mapName.NameProperty(p => p.TenBangCap), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.ChuyenNganh), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.NoiCap), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.NgayCap), typeof(DateTime));
            dt.Columns.Add(_mapName.NameProperty(p => p.XepLoai), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.LoaiHinhDaoTao), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.GhiChu), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(p => p.Index), typeof(Int32));
            // "Chon" exists only in the grid and marks a row as edited. Its false default means
            // loaded rows count as unchanged until a cell is edited.
            var column = dt.Columns.Add("Chon", typeof(Boolean));
            column.DefaultValue = false;
            return dt;
        }

        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
            try
            {
                IList<ns_hosonhansu_TrinhDo> listNhanvien = _iNsHosonhansuTrinhDoService.Get_ByIDNhanVien(_nhanvienId);
                // A null result leaves an empty table, which is still bound so the grid shows its
                // columns.
                if (listNhanvien != null)
                {
                    foreach (var item in listNhanvien)
                    {
                        DataRow row = dt.CreateRow(item);
                        dt.Rows.Add(row);
                    }
                }
                // Binding a new table replaces the old one, so any unsaved grid edits are lost on
                // reload.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override bool ValidateData()
        {
            return false;
        }

        public bool SaveObj(int idNhanVien)
        {
            try
            {
                _addOrUpdateList = new List<ns_hosonhansu_TrinhDo>();
                // IdDelete is inherited and is processed before the grid rows are read.
                if (IdDelete.Count > 0)
                {
                    _iNsHosonhansuTrinhDoService.Delete(IdDelete);
                }
                var rTable = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow dr in rTable.Rows)
                {
                    ns_hosonhansu_TrinhDo nhanvien = dr.CreateEntity(_mapName);
                    // Existing rows (ID > 0) are saved only when "Chon" is set, and rows with ID ≤
                    // 0 are always saved. For example, ID 12 with Chon false is skipped, ID 12
                    // with Chon true is updated, and ID 0 is sent to Update whatever Chon holds.
                    if ((dr[_mapName.NameProperty(p => p.ID)].CastInt() > 0) && dr["Chon"].CastBool())
                    {
                        nhanvien.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(nhanvien);
                    }
                    else if (!(dr[_mapName.NameProperty(p => p.ID)].CastInt() > 0))
                    {
                        nhanvien.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(nhanvien);
                    }
                }
                if (_addOrUpdateList.Count > 0) _iNsHosonhansuTrinhDoService.Update(_addOrUpdateList);
                // Reloads from the service so that newly inserted rows show up with the data the
                // service now holds.
                ResetAttr();
            }
            catch (Exception)
            {
                // Any failure, including one from Delete, returns false and skips ResetAttr, so
                // IdDelete and the grid keep their current state.
                return false;
            }
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                // AddNew may also raise AfterRowInsert; that handler writes the same defaults, so
                // applying them twice does no harm.
                UltraGridRow rowNew = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                SetValueRowInsert(rowNew);
                // The name cell is activated before edit mode starts, so the user types straight
                // into it.
                rowNew.Cells[_mapName.NameProperty(p => p.TenBangCap)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception exx)
            {
                FormatProcess.ShowException(exx);
                return false;
            }
            return true;
        }

        private void SetValueRowInsert(UltraGridRow row)
        {
            row.Cells[_mapName.NameProperty(p => p.Index)].Value = 0;
            row.Cells["STT"].Value = 0;
            // ID 0 is what makes SaveObj treat the row as new.
            row.Cells["ID"].Value = 0;
            row.Cells["Chon"].Value = false;
        }

        public void ResetAttr()
        {
            _addOrUpdateList = new List<ns_hosonhansu_TrinhDo>();
            // Cleared only after a successful save, so the same ids are not deleted again on the
            // next save.
            IdDelete = new List<int>();
            LoadDetail();
        }

        public override bool XoaDong()
        {
            // XoaDong always returns false, whether or not a row was removed.
            if (ugDanhSach.Rows.Count > 0)
            {
                DeleteRowGrid(ugDanhSach);
            }
            else MessageBox.Show("Không có dòng nào để Xóa");
            return false;
        }
        #region Event

        private void btnThem_Click(object sender, EventArgs e)
        {
            InsertRow();
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            XoaDong();
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // Hidden columns are also skipped by AfterCellUpdate, so setting ID or Index in
                // code never flags a row.
                band.Columns["ID"].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.Index)].Hidden = true;
                band.Columns["STT"].Header.Caption = "STT";
                band.Columns[_mapName.NameProperty(p => p.TenBangCap)].Header.Caption = "Tên bằng cấp";
                band.Columns[_mapName.NameProperty(p => p.ChuyenNganh)].Header.Caption = "Chuyên ngành";
                band.Columns[_mapName.NameProperty(p => p.NoiCap)].Header.Caption = "Nơi cấp";
                band.Columns[_mapName.NameProperty(p => p.NgayCap)].Header.Caption = "Ngày cấp";
                band.Columns[_mapName.NameProperty(p => p.XepLoai)].Header.Caption = "Xếp loại";
                band.Columns[_mapName.NameProperty(p => p.LoaiHinhDaoTao)].Header.Caption = "Loại hình đào tạo";
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].Header.Caption = "Ghi chú";
                // The training-type column offers a drop-down built from the ENS_HSNV_TrinhDo enum
                // instead of free text.
                band.Columns[_mapName.NameProperty(p => p.LoaiHinhDaoTao)].ValueList = CaseClass.GetValueListEnum<ENS_HSNV_TrinhDo>();
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                // STT cannot be edited, which keeps it out of the edit-tracking handler's path.
                band.Columns["STT"].CellActivation = Activation.Disabled;
                band.Columns["STT"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Columns["STT"].Width = 40;

                band.Columns[_mapName.NameProperty(p => p.TenBangCap)].Width = 150;
                band.Columns[_mapName.NameProperty(p => p.ChuyenNganh)].Width = 150;
                band.Columns[_mapName.NameProperty(p => p.NoiCap)].Width = 250;

                ugDanhSach.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
                ugDanhSach.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                ((UltraGrid)sender).FixGrid(true);
            }
            catch (Exception exx)
            {
                FormatProcess.ShowException(exx);
            }
        }

        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Skips STT and hidden columns; any other edit marks the row for saving. Setting
            // "Chon" here raises this handler again for the "Chon" cell, but by then it is already
            // true, so nothing changes. If a user clears "Chon" by hand, it is set back to true.
            if (e.Cell.Column.Key != "STT" && e.Cell != null && e.Cell.Row.Cells["Chon"] != null && !e.Cell.Column.Hidden)
            {
                if (!(Boolean)e.Cell.Row.Cells["Chon"].Value)
                {
                    e.Cell.Row.Cells["Chon"].Value = true;
                }
            }
        }

        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Rows added through the grid's own add-row support get the same defaults as rows
            // added through InsertRow.
            SetValueRowInsert(e.Row);
        }
        #endregion Event

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class still gets its own chance to clean up, whatever components holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the button bar is docked at the top and the grid fills the rest. Both
        /// buttons start disabled, and the grid's InitializeLayout handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btXoa = new Infragistics.Win.Misc.UltraButton();
            this.btThemMoi = new Infragistics.Win.Misc.UltraButton();
            this.panel2.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraPanel2);
            this.panel2.Controls.Add(this.ultraPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(414, 177);
            this.panel2.TabIndex = 35;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 41);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(414, 136);
            this.ultraPanel2.TabIndex = 38;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(414, 136);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btThemMoi);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(414, 41);
            this.ultraPanel1.TabIndex = 37;
            // 
            // btXoa
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btXoa.Appearance = appearance1;
            this.btXoa.Enabled = false;
            this.btXoa.Location = new System.Drawing.Point(183, 6);
            this.btXoa.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btXoa.Name = "btXoa";
            this.btXoa.Size = new System.Drawing.Size(169, 30);
            this.btXoa.TabIndex = 1;
            this.btXoa.Text = "Xóa";
            this.btXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btThemMoi
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Add1;
            this.btThemMoi.Appearance = appearance2;
            this.btThemMoi.Enabled = false;
            this.btThemMoi.Location = new System.Drawing.Point(3, 4);
            this.btThemMoi.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btThemMoi.Name = "btThemMoi";
            this.btThemMoi.Size = new System.Drawing.Size(174, 30);
            this.btThemMoi.TabIndex = 0;
            this.btThemMoi.Text = "Thêm mới";
            this.btThemMoi.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // NS_HSNV_TrinhDo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NS_HSNV_TrinhDo";
            this.Size = new System.Drawing.Size(414, 177);
            this.panel2.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
