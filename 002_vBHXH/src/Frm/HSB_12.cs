namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateDa;
    using nhibernateHlp;
    using vBHXH.Base;
    using static vBHXH.Frm.DangNhap;
    using vBHXH.Utils;

    /// <summary>
    /// Hồ sơ B 12-HSB: its header (HSB_12_ms, one per period) and its people (HSB_12_dt, ID_HSB12 = the period).
    /// </summary>
    public class HSB_12 : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's own columns.</summary>
        private static class QueryConstant
        {
            public const string Ma = "STT";
            public const string ID = "Check";
        }
        #region Khai báo & khởi tạo

        private readonly IHSB_12_msService _ihsb_12_msSvr;
        private readonly IHSB_12_dtService _ihsb_12_dtSvr;

        /// <summary>
        /// DS nhan su
        /// </summary>
        private List<ns_hosonhansu> _nhansu;

        private readonly Ins_hosonhansuService _nsHosonhansuSrv;

        private DataTable _tableNhanSu = new DataTable();

        private PropertyDefault<HSB_12_dt> mapName = new PropertyDefault<HSB_12_dt>();

        /// <summary>
        /// Đợt
        /// </summary>
        public string Dot { get; set; }

        /// <summary>
        /// Tháng
        /// </summary>
        public string Thang { get; set; }

        /// <summary>
        /// Năm
        /// </summary>
        public string Nam { get; set; }

        public HSB_12(bool isSupportHSNS = false)
        {
            InitializeComponent();
            _ihsb_12_msSvr = IoC.Resolve<IHSB_12_msService>();
            _ihsb_12_dtSvr = IoC.Resolve<IHSB_12_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            uG_HSB.InitializeLayout += Ug_HSB_InitializeLayout;
            uG_HSB.DataSource = GetTable();
        }

        #endregion

        /// <summary>
        /// After an edit the row is marked changed (the next F5 updates it), and a name picked from the staff list
        /// (its code) fills the row from the staff record.
        /// </summary>
        private void Ug_HSB_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_HSB.ActiveCell == null)
                    return;
                var ma = uG_HSB.ActiveCell.Value;
                if (uG_HSB.ActiveCell.Column.Key == "HoTen" && ma != null && !string.IsNullOrEmpty(ma.ToString()))
                {
                    ns_hosonhansu ns = _nhansu?.FirstOrDefault(bv => bv.Ma == ma.ToString());
                    if (ns != null)
                    {
                        uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Fill_Data(ns, MapTableName);
                    }
                }

                if (uG_HSB.ActiveCell != null && uG_HSB.ActiveCell.Column.Key != QueryConstant.Ma &&
                    !string.IsNullOrEmpty(uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value.ToString())
                    && !(bool)uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value)
                {
                    uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value = true;
                }
            }
            catch (Exception)
            {
            }
        }

        #region Get table

        /// <summary>
        /// The columns in the order LoadDetail fills them: ID, STT, the form's fields, the change flag last.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));

            DataColumn col = table.Columns.Add(QueryConstant.Ma, typeof(string));
            col.Caption = QueryConstant.Ma;

            col = table.Columns.Add(mapName.NameProperty(d => d.HoTen), typeof(string));
            col.Caption = "Họ và tên";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.HovaTen);

            col = table.Columns.Add(mapName.NameProperty(d => d.NgaySinh), typeof(DateTime));
            col.Caption = "Ngày sinh";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.NgaySinh);

            col = table.Columns.Add(mapName.NameProperty(d => d.SoDinhDanh), typeof(string));
            col.Caption = "Số định danh";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.MaSoBHXH);

            col = table.Columns.Add(mapName.NameProperty(d => d.ChucVu), typeof(string));
            col.Caption = "Chức vụ";

            col = table.Columns.Add(mapName.NameProperty(d => d.TuNgay), typeof(DateTime));
            col.Caption = "Từ ngày";

            col = table.Columns.Add(mapName.NameProperty(d => d.DiaChi), typeof(string));
            col.Caption = "Địa chỉ";

            col = table.Columns.Add(mapName.NameProperty(d => d.MaBV), typeof(string));
            col.Caption = "Mã bệnh viện";

            col = table.Columns.Add(mapName.NameProperty(d => d.PhuongThuc), typeof(string));
            col.Caption = "Phương thức";

            col = table.Columns.Add(mapName.NameProperty(d => d.TroCap1Lan), typeof(bool));
            col.Caption = "Trợ cấp 1 lần";

            col = table.Columns.Add(mapName.NameProperty(d => d.ChucDanhLienQuan), typeof(string));
            col.Caption = "Chức danh liên quan";

            col = table.Columns.Add(QueryConstant.ID, typeof(bool));
            col.DefaultValue = false;

            return table;
        }

        #endregion

        #region Hàm bắt lỗi khi lưu dữ liệu chi

        /// <summary>
        /// True (the screen refuses F5) when no row has a name, or when a row has something typed but no name.
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dt = (DataTable)uG_HSB.DataSource;
            bool loi = false;
            try
            {
                uG_HSB.UpdateData();
                if (dt.AsEnumerable().Any(row => ConvertProcess.IsNotNullOrEmpty(row[mapName.Name(d => d.HoTen)])))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (!BatLoiDongCotSai(row))
                            loi = true;
                    }
                }
                else
                {
                    return true;
                }
                return loi;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// False, with the name marked, for a row with a field filled (or 1-time benefit ticked) but no name; a blank
        /// row (F2's) passes and is not stored.
        /// </summary>
        public override bool BatLoiDongCotSai(DataRow row)
        {
            row.ClearErrors();
            string hoTen = mapName.Name(d => d.HoTen);
            bool coDuLieu = row.Table.Columns.Cast<DataColumn>()
                .Where(c => c.ColumnName != "ID" && c.ColumnName != QueryConstant.Ma && c.ColumnName != QueryConstant.ID && c.ColumnName != hoTen)
                .Any(c => c.DataType == typeof(bool) ? true.Equals(row[c]) : ConvertProcess.IsNotNullOrEmpty(row[c]));
            if (coDuLieu && !ConvertProcess.IsNotNullOrEmpty(row[hoTen]))
            {
                row.SetColumnError(hoTen, "Không được để trống");
                row.RowError = AlertResource.Waring_RowHasError;
                return false;
            }
            return true;
        }
        #endregion

        #region Change Data

        protected override void LoadData()
        {
            txtDot.Text = Dot;
            txtThang.Text = Thang;
            txtNam.Text = Nam;
            // The header, then the rows (IdDelete emptied between them).
            base.LoadData();
        }

        /// <summary>
        /// The stored header of the period, or the unit's name and empty boxes when it has none.
        /// </summary>
        protected override void LoadMaster()
        {
            try
            {
                HSB_12_ms hsb_12_ms = _ihsb_12_msSvr.GetAll_Hsb12_ByIdRef(int.Parse(IdRef));
                if (hsb_12_ms != null)
                {
                    txtTenDonVi.Text = hsb_12_ms.TenDonVi;
                    txtXetDeNghi.Text = hsb_12_ms.XetDeNghi;
                    txtChucDanh.Text = hsb_12_ms.ChucDanh;
                    txtQuyetDinh.Text = hsb_12_ms.QuyetDinh;
                }
                else
                {
                    txtTenDonVi.Text = ThongTinCongTy.TenCongTy;
                    txtXetDeNghi.Text = "";
                    txtChucDanh.Text = "";
                    txtQuyetDinh.Text = "";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void LoadDetail()
        {
            try
            {
                int index = 1;
                var dtSrc = GetTable();
                foreach (HSB_12_dt emp in _ihsb_12_dtSvr.GetAll_Hsb12_ByIdRef(int.Parse(IdRef)))
                {
                    // Dates are stored as dd/MM/yyyy text; the date cells take them parsed as such, whatever the culture.
                    dtSrc.Rows.Add(emp.ID
                        , index
                        , emp.HoTen
                        , string.IsNullOrEmpty(emp.NgaySinh) ? (object)DBNull.Value : emp.NgaySinh.ConvertStringToDateTimeNghiHuu()
                        , emp.SoDinhDanh
                        , emp.ChucVu
                        , string.IsNullOrEmpty(emp.TuNgay) ? (object)DBNull.Value : emp.TuNgay.ConvertStringToDateTimeNghiHuu()
                        , emp.DiaChi
                        , emp.MaBV
                        , emp.PhuongThuc
                        , emp.TroCap1Lan
                        , emp.ChucDanhLienQuan
                        , false);
                    index++;
                }

                // The staff list before the data source: setting it raises InitializeLayout, which lists them in HoTen.
                var lstns = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (lstns != null)
                {
                    _nhansu = lstns.ToList();
                }

                uG_HSB.DataSource = dtSrc;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The header of the period: its stored record updated, or a new one.
        /// </summary>
        protected override bool SaveMaster()
        {
            HSB_12_ms hsb_12_ms = _ihsb_12_msSvr.GetAll_Hsb12_ByIdRef(int.Parse(IdRef)) ?? new HSB_12_ms();
            hsb_12_ms.IdRef = int.Parse(IdRef);
            hsb_12_ms.TenDonVi = string.IsNullOrEmpty(txtTenDonVi.Text) ? "" : txtTenDonVi.Text;
            hsb_12_ms.XetDeNghi = string.IsNullOrEmpty(txtXetDeNghi.Text) ? "" : txtXetDeNghi.Text.Trim();
            hsb_12_ms.ChucDanh = string.IsNullOrEmpty(txtChucDanh.Text) ? "" : txtChucDanh.Text.Trim();
            hsb_12_ms.QuyetDinh = string.IsNullOrEmpty(txtQuyetDinh.Text) ? "" : txtQuyetDinh.Text.Trim();
            hsb_12_ms.Dot = Dot;
            hsb_12_ms.Thang = Thang;
            hsb_12_ms.Nam = Nam;
            return _ihsb_12_msSvr.AddOrUpdate(hsb_12_ms);
        }

        /// <summary>
        /// New named rows are added, changed stored ones updated, and the rows F11 took out deleted.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<HSB_12_dt> lstAdd = new List<HSB_12_dt>();

                foreach (UltraGridRow row in uG_HSB.Rows)
                {
                    PropertyDefault<HSB_12_dt> mapName = new PropertyDefault<HSB_12_dt>();
                    mapName.Add(d => d.ID_HSB12, IdRef);

                    var rv = row.ListObject as DataRowView;
                    DataRow row1 = rv?.Row;
                    HSB_12_dt hsb_12_dt = row1.CreateEntity<HSB_12_dt>(mapName, null, QueryConstant.ID);

                    if (string.IsNullOrEmpty(hsb_12_dt.HoTen) || string.IsNullOrEmpty(hsb_12_dt.HoTen.Trim()))
                        continue;
                    hsb_12_dt.HoTen = hsb_12_dt.HoTen.Trim().Length > 150
                        ? hsb_12_dt.HoTen.Trim().Substring(0, 150)
                        : hsb_12_dt.HoTen.Trim();

                    if (hsb_12_dt.ID <= 0 || (bool)row1[QueryConstant.ID])
                        lstAdd.Add(hsb_12_dt);
                }

                _ihsb_12_dtSvr.SaveDetail(lstAdd, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// F3: the period's header and all its rows.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                _ihsb_12_dtSvr.DeleteAll(int.Parse(IdRef));
                _ihsb_12_msSvr.DeleteAll(int.Parse(IdRef));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override bool DeleteRow()
        {
            try
            {
                if (uG_HSB.ActiveCell != null)
                {
                    // A stored row's ID is deleted at the next F5; a new row only leaves the grid.
                    string value = uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                    int idDelete = int.Parse(string.IsNullOrEmpty(value) ? "0" : value);
                    if (idDelete > 0)
                        IdDelete.Add(idDelete);
                    uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Delete(false);
                }
                else if (uG_HSB.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> lstDeletedRow = new List<UltraGridRow>();
                    foreach (UltraGridRow roww in uG_HSB.Selected.Rows)
                    {
                        string value = roww.Cells["ID"].Value.ToString();
                        int idDelete = int.Parse(string.IsNullOrEmpty(value) ? "0" : value);
                        if (idDelete > 0)
                            IdDelete.Add(idDelete);
                        lstDeletedRow.Add(roww);
                    }
                    uG_HSB.Selected.Rows.Clear();
                    uG_HSB.Selected.Rows.AddRange(lstDeletedRow.ToArray());
                    uG_HSB.DeleteSelectedRows(false);
                }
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
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// A row below the active one, its name cell in edit; nothing with no row active.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if (uG_HSB.ActiveRow != null)
            {
                int currentIndex = uG_HSB.ActiveRow.Index;
                UltraGridRow row = uG_HSB.Rows[currentIndex];

                _tableNhanSu = (DataTable)uG_HSB.DataSource;
                DataRow rowAdd = _tableNhanSu.NewRow();
                rowAdd[QueryConstant.Ma] = row.Cells[QueryConstant.Ma].Value;
                _tableNhanSu.Rows.InsertAt(rowAdd, currentIndex + 1);
                uG_HSB.DataSource = _tableNhanSu;
                Stt();
                uG_HSB.ActiveCell = uG_HSB.Rows[currentIndex + 1].Cells["HoTen"];
                uG_HSB.Rows[currentIndex + 1].Cells["HoTen"].Activate();
                uG_HSB.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region Khởi tạo

        private void Ug_HSB_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns[QueryConstant.ID].Hidden = true;
                band.Columns["HoTen"].MaxLength = 150;
                band.Columns["SoDinhDanh"].MaxLength = 50;
                band.Columns["DiaChi"].Width = 300;
                band.Columns["ChucDanhLienQuan"].Width = 200;
                band.Columns["TroCap1Lan"].DefaultCellValue = false;

                // PhuongThuc takes only its list's values (PT_NhanLuongHuu_Hsb12), stored as their number.
                band.Columns["PhuongThuc"].GetValueListPhuongthucHsb_12(false);

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                // Load danh muc combobox nhan su
                band.Columns["HoTen"].GetValueListNhanSu(_nhansu, false);

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtQuyetDinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChucDanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtXetDeNghi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_HSB = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuyetDinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChucDanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXetDeNghi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtQuyetDinh);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtChucDanh);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtXetDeNghi);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtTenDonVi);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtDot);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 232);
            this.panel1.TabIndex = 22;
            // 
            // txtQuyetDinh
            // 
            this.txtQuyetDinh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuyetDinh.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuyetDinh.Location = new System.Drawing.Point(160, 196);
            this.txtQuyetDinh.Name = "txtQuyetDinh";
            this.txtQuyetDinh.Size = new System.Drawing.Size(680, 26);
            this.txtQuyetDinh.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 19);
            this.label8.TabIndex = 53;
            this.label8.Text = "Quyết định:";
            // 
            // txtChucDanh
            // 
            this.txtChucDanh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChucDanh.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChucDanh.Location = new System.Drawing.Point(160, 166);
            this.txtChucDanh.Name = "txtChucDanh";
            this.txtChucDanh.Size = new System.Drawing.Size(680, 26);
            this.txtChucDanh.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 19);
            this.label7.TabIndex = 51;
            this.label7.Text = "Chức danh:";
            // 
            // txtXetDeNghi
            // 
            this.txtXetDeNghi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXetDeNghi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtXetDeNghi.Location = new System.Drawing.Point(160, 136);
            this.txtXetDeNghi.Name = "txtXetDeNghi";
            this.txtXetDeNghi.Size = new System.Drawing.Size(680, 26);
            this.txtXetDeNghi.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(20, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 19);
            this.label6.TabIndex = 49;
            this.label6.Text = "Xét đề nghị của:";
            // 
            // txtTenDonVi
            // 
            this.txtTenDonVi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenDonVi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenDonVi.Location = new System.Drawing.Point(160, 106);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.ReadOnly = true;
            this.txtTenDonVi.Size = new System.Drawing.Size(680, 26);
            this.txtTenDonVi.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(20, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 19);
            this.label5.TabIndex = 47;
            this.label5.Text = "Tên đơn vị:";
            // 
            // txtDot
            // 
            this.txtDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDot.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDot.Location = new System.Drawing.Point(302, 67);
            this.txtDot.Name = "txtDot";
            this.txtDot.ReadOnly = true;
            this.txtDot.Size = new System.Drawing.Size(50, 26);
            this.txtDot.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(264, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 19);
            this.label4.TabIndex = 44;
            this.label4.Text = "Đợt:";
            // 
            // txtNam
            // 
            this.txtNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtNam.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(513, 67);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(53, 26);
            this.txtNam.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(468, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 19);
            this.label3.TabIndex = 42;
            this.label3.Text = "Năm:";
            // 
            // txtThang
            // 
            this.txtThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThang.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(412, 67);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(50, 26);
            this.txtThang.TabIndex = 41;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(358, 71);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 19);
            this.ultraLabel2.TabIndex = 40;
            this.ultraLabel2.Text = "Tháng:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(264, 36);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(305, 24);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Hồ sơ B 12-HSB";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(342, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "HỒ SƠ B 12";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(718, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu: 12-HSB";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_HSB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 232);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 276);
            this.panel2.TabIndex = 23;
            // 
            // uG_HSB
            // 
            this.uG_HSB.AllowDrop = true;
            this.uG_HSB.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_HSB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_HSB.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_HSB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_HSB.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_HSB.Location = new System.Drawing.Point(0, 0);
            this.uG_HSB.Name = "uG_HSB";
            this.uG_HSB.Size = new System.Drawing.Size(864, 276);
            this.uG_HSB.TabIndex = 22;
            this.uG_HSB.AfterExitEditMode += new System.EventHandler(this.Ug_HSB_AfterExitEditMode);
            // 
            // HSB_12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HSB_12";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuyetDinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChucDanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXetDeNghi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private Panel panel2;
        private UltraGrid uG_HSB;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTenDonVi;
        private UltraLabel label5;
        private UltraTextEditor txtXetDeNghi;
        private UltraLabel label6;
        private UltraTextEditor txtChucDanh;
        private UltraLabel label7;
        private UltraTextEditor txtQuyetDinh;
        private UltraLabel label8;
    }
}
