/*
 * Lists workplace-accident records for the employees of the selected departments in a grid whose
 * cells can only be activated, not edited. LoadDetail makes one row per employee, filled from that
 * employee's accident records, or with just the name when there are none. Selecting a row copies
 * its hidden IdNhanVien and ID cells into MaNhanVien and IDChiTiet, which the detail forms and the
 * delete then use. Each dialog is followed by LoadDetail so the grid shows the saved state. Search
 * only filters the grid's HovaTen column and never reloads data.
 */
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using qualaza;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_TaiNanLD : vBHXH.Base.BaseGridNhanSu
    {
        readonly Ins_hosonhansu_TaiNanLDService _ns_hosonhansu_TaiNanLDSrv;
        readonly Ins_loaitainanlaodongService _ns_loaitainanlaodongSrv;
        readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private List<ns_hosonhansu_TaiNanLD> danhsach = new List<ns_hosonhansu_TaiNanLD>();
        /// <summary>
        /// Filled by LoadDetail; when it is empty, double-clicking keeps the previous selection
        /// instead of reading the row's cells.
        /// </summary>
        private List<ns_hosonhansu> _danhsachhs = new List<ns_hosonhansu>();
        private List<ns_loaitainanlaodong> dsLoaiTNLD = new List<ns_loaitainanlaodong>();
        private PropertyDefault<ns_loaitainanlaodong> _mapName = new PropertyDefault<ns_loaitainanlaodong>();
        /// <summary>
        /// Attached as the value list of the LoaiChanElbevo column when the grid lays out.
        /// </summary>
        private readonly UltraCombo _ucLoaiChanElbevo = new UltraCombo();
        /// <summary>
        /// The selected employee id and the selected accident record id, passed to the detail
        /// forms. A value of 0 means no selection, and both are reset to 0 after a delete.
        /// </summary>
        public int MaNhanVien { get; set; }
        public string TenNV { get; set; }
        public int IDChiTiet = 0;
        public NS_QLDS_TaiNanLD()
        {
            // Creates the grid and buttons and wires their handlers before the services are
            // resolved.
            InitializeComponent();
            _ns_hosonhansu_TaiNanLDSrv = IoC.Resolve<Ins_hosonhansu_TaiNanLDService>();
            _ns_loaitainanlaodongSrv = IoC.Resolve<Ins_loaitainanlaodongService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
        }

        /// <summary>
        /// Column order here is the grid's column order. ID and IdNhanVien are hidden in
        /// ugDanhSach_InitializeLayout but are read back with int.Parse when a row is selected.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            DataColumn column = new DataColumn();

            // The accident record id, or 0 for an employee without records; editing and deleting
            // key on this value.
            column = table.Columns.Add("ID", typeof(int));
            column = table.Columns.Add("NumberOrder", typeof(int));
            column.Caption = "STT";
            column = table.Columns.Add("HovaTen", typeof(string));
            column.Caption = "Họ và tên";
            DataTableProcess.Map_Property<string>(column, Map_Column, (obj) => obj.Ten);
            column = table.Columns.Add("LoaiChanElbevo", typeof(string));
            column.Caption = "Loại chấn thương";
            DataTableProcess.Map_Property_LoaiTNLD<string>(column, Map_Column, (obj) => obj.Ten);
            column = table.Columns.Add("NoiKCB", typeof(string));
            column.Caption = "Nơi khám chữa bệnh";
            DataTableProcess.Map_Property<string>(column, Map_Column, (obj) => obj.NoiKhamChuaBenh);
            column = table.Columns.Add("NgayNhapVien", typeof(DateTime));
            column.Caption = "Ngày nhập viện";
            column = table.Columns.Add("NgayRaVien", typeof(DateTime));
            column.Caption = "Ngày ra viện";
            column = table.Columns.Add("GhiChu", typeof(string));
            column.Caption = "Ghi chú";
            // Shown as a button column; only rows that have a record get the text "Sửa".
            column = table.Columns.Add("Action", typeof(string));
            column.Caption = "Thao tác";
            column = table.Columns.Add("IdNhanVien", typeof(string));
            return table;
        }

        protected override void LoadDetail()
        {
            DataTable table = GetTable();
            try
            {
                int stt = 0;
                // With no departments chosen, the employee list from the previous load is used
                // again; on the first load that is the empty initial list.
                if (DsMaPhongBan != null)
                {
                    _danhsachhs = _ns_hosonhansuSrv.Get_ByTNLD(DsMaPhongBan);
                }

                var tenxa = _ns_hosonhansuSrv.GetAll();
                List<ns_loaitainanlaodong> dsLoaiTNLD = _ns_loaitainanlaodongSrv.GetAll();
                // Null only when Get_ByTNLD returned null; a single placeholder row is then shown
                // instead.
                if (_danhsachhs != null)
                {
                    foreach (var hs in _danhsachhs)
                    {
                        var row = table.NewRow();
                        row["ID"] = 0;
                        // The running number counts employees, not accident records.
                        row["NumberOrder"] = ++stt;
                        // Accident records of this one employee, looked up by its id.
                        var listtn = _ns_hosonhansu_TaiNanLDSrv.Get_ByID(hs.ID);
                        if (listtn != null && listtn.Count > 0)
                        {
                            // Every pass writes into the single row made for this employee, so
                            // with several records the row shows the values of the last one
                            // returned.
                            foreach (var tn in listtn)
                            {
                                var tns = listtn.FirstOrDefault(t => t.IDNhanVien == hs.ID);
                                row["ID"] = tn.ID;
                                row["HovaTen"] = hs.HovaTen;
                                // SingleOrDefault throws if two accident types share a code; the
                                // catch below shows the error and the grid keeps its previous
                                // data. A code with no match leaves the type cell empty.
                                var ltn = dsLoaiTNLD.SingleOrDefault(t => t.Ma == tn.LoaiChanElbevo);
                                row["LoaiChanElbevo"] = ltn == null ? "" : ltn.Ten;
                                row["NoiKCB"] = tn.NoiKCB;
                                // Dates are stored as strings and converted with
                                // ConvertCultureVNFix; an empty string leaves the cell DBNull.
                                if (!string.IsNullOrEmpty(tn.NgayNhapVien)) row["NgayNhapVien"] = ConvertProcess.ConvertCultureVNFix(tn.NgayNhapVien);
                                if (!string.IsNullOrEmpty(tn.NgayRaVien)) row["NgayRaVien"] = ConvertProcess.ConvertCultureVNFix(tn.NgayRaVien);
                                row["GhiChu"] = tn.GhiChu;
                                row["Action"] = "Sửa";
                                row["IdNhanVien"] = hs.ID;
                            }
                        }
                        else
                        {
                            // Without records the name comes from Ten rather than HovaTen, ID
                            // stays 0 and no action text is set.
                            row["HovaTen"] = hs.Ten;
                            row["IdNhanVien"] = hs.ID;
                        }
                        table.Rows.Add(row);
                    }
                }
                else
                {
                    // The placeholder has no IdNhanVien, so the double-click guard on _danhsachhs
                    // keeps it from being parsed.
                    DataRow row = table.NewRow();
                    row["ID"] = 0;
                    row["NumberOrder"] = 1;
                    row["Action"] = "Sửa";
                    table.Rows.Add(row);
                }
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override bool ValidateData()
        {
            List<InputType> lstInputType = new List<InputType>();
            // Checks the grid with an empty input-type list and returns the result of
            // UltraGridError as it is.
            return ValidateHighlight.UltraGridError(ugDanhSach, lstInputType);
        }

        /// <summary>
        /// Hides the two id columns, sets widths and the button style of Action, and attaches the
        /// accident-type value list.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band0 = e.Layout.Bands[0];
                band0.Columns["ID"].Hidden = true;
                band0.Columns["IdNhanVien"].Hidden = true;
                band0.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band0.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band0.Columns["NumberOrder"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band0.Columns["NumberOrder"].Width = 40;
                band0.Columns["HovaTen"].Width = 150;
                band0.Columns["LoaiChanElbevo"].Width = 350;
                band0.Columns["LoaiChanElbevo"].ValueList = _ucLoaiChanElbevo;
                band0.Columns["NoiKCB"].Width = 250;
                band0.Columns["GhiChu"].Width = 250;
                band0.Columns["GhiChu"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band0.Columns["Action"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                band0.Columns["Action"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // Every column, hidden ones included, is set to activate-only, so changes can only
                // be made through the detail forms.
                for(int i = 0; i < band0.Columns.Count; i++)
                {
                    band0.Columns[i].CellActivation = Activation.ActivateOnly;
                }
                BaseClass.FixGrid((UltraGrid)sender, false, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Double-clicking opens the detail form for the active row in edit mode, with Themmoi 1
        /// and the record id. With no active row, the previous MaNhanVien, IDChiTiet and TenNV are
        /// passed on unchanged.
        /// </summary>
        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    if (_danhsachhs != null && _danhsachhs.Count > 0)
                    {
                        // For an employee without records the ID cell holds 0, so the form
                        // receives IDChiTiet 0 together with a valid employee id.
                        MaNhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["IdNhanVien"].Value.ToString());
                        IDChiTiet = int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                        TenNV = ugDanhSach.ActiveRow.Cells["HovaTen"].Value.ToString();
                    }
                }
                // A double-click that lands on the Action column is skipped here, because that
                // cell's button has its own handler.
                if(ugDanhSach.ActiveCell == null || ugDanhSach.ActiveCell.Column.Key != "Action")
                {
                    QLNS_HSNV_TaiNanLD_Chitiet frm = new QLNS_HSNV_TaiNanLD_Chitiet();
                    frm.Themmoi = 1;
                    frm.ID_ChiTiet = this.IDChiTiet;
                    frm.MaNhanVien = this.MaNhanVien;
                    frm.Ten_NV = this.TenNV;
                    frm.LoadComboBox();
                    frm.LoadForm();
                    frm.ShowDialog();
                    frm.Dispose();
                    // Reloads after the dialog closes so any change made in the form shows in the
                    // grid.
                    LoadDetail();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The Action button opens a different detail form for the whole employee, with Type "Tn",
        /// rather than the single-record form.
        /// </summary>
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            if (ugDanhSach.ActiveRow != null)
            {
                if (danhsach != null)
                {
                    MaNhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["IdNhanVien"].Value.ToString());
                    IDChiTiet = int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                }
            }
            // MaNhanVien stays 0 until some row has been selected, and in that case only the "Chọn
            // nhân viên!" message appears.
            if (danhsach == null || MaNhanVien == 0) MessageBox.Show("Chọn nhân viên!");
            else
            {
                QLNS_HSNV_HoTroLD_Chitiet frm = new QLNS_HSNV_HoTroLD_Chitiet();
                frm.MaNhanVien = this.MaNhanVien;
                frm.Type = "Tn";
                frm.LoadForm();
                frm.ShowDialog();
                LoadDetail();
            }
        }

        /// <summary>
        /// Opens the detail form with Themmoi 0 and no ID_ChiTiet, unlike the edit paths, which
        /// pass 1 and the record id.
        /// </summary>
        private void btnThem_Click(object sender, EventArgs e)
        {
            try
            {
                QLNS_HSNV_TaiNanLD_Chitiet frm = new QLNS_HSNV_TaiNanLD_Chitiet();
                frm.Themmoi = 0;
                frm.MaNhanVien = this.MaNhanVien;
                frm.LoadComboBox();
                frm.LoadForm();
                frm.ShowDialog();
                frm.Dispose();
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Same selection steps as a double-click but without the name. An employee id of 0 stops
        /// with a message instead of opening the form.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    if (danhsach != null)
                    {
                        MaNhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["IdNhanVien"].Value.ToString());
                        IDChiTiet = int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                    }
                }
                if (MaNhanVien == 0) MessageBox.Show("Chọn nhân viên!");
                else
                {
                    QLNS_HSNV_TaiNanLD_Chitiet frm = new QLNS_HSNV_TaiNanLD_Chitiet();
                    frm.Themmoi = 1;
                    frm.ID_ChiTiet = IDChiTiet;
                    frm.MaNhanVien = MaNhanVien;
                    frm.LoadComboBox();
                    frm.LoadForm();
                    frm.ShowDialog();
                    frm.Dispose();
                    LoadDetail();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The ID cell is parsed only when it holds a value. An employee row without a record has
        /// ID 0, so nothing is asked or deleted and no message is shown.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                    if (ugDanhSach.ActiveRow.Cells["ID"].Value != null && !(ugDanhSach.ActiveRow.Cells["ID"].Value is DBNull))
                        IDChiTiet = int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                // With no active row, the last IDChiTiet is used. After a successful delete both
                // ids are cleared so a later action cannot point at the removed record.
                if (IDChiTiet != 0)
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Bạn có muốn xóa?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        if (_ns_hosonhansu_TaiNanLDSrv.Delete(IDChiTiet))
                        {
                            IDChiTiet = 0;
                            MaNhanVien = 0;
                            LoadDetail();
                        }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                LoadThongTin(1);
            }
            catch (Exception Ex)
            {
                FormatProcess.ShowException(Ex);
            }
        }

        /// <summary>
        /// A value of 1 comes from the search button and requires non-empty text. Any other value
        /// comes from typing and filters right away, even when the box has just been cleared.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                if (result == 1)
                {
                    if (txtTimKiem.Text.Trim() != "")
                    {
                        LocTT();
                    }
                    else
                    {
                        ZMessageNotify.Ok("Vui lòng nhập nội dung tìm kiếm", "");
                    }
                }
                else
                {
                    LocTT();
                }
            }
            catch (Exception Ex)
            {
                FormatProcess.ShowException(Ex);
            }
        }

        /// <summary>
        /// Clears every column filter before adding the name condition, so repeated searches
        /// replace the filter instead of adding up. Only the trimmed text in HovaTen is matched,
        /// and the bound table is not touched.
        /// </summary>
        private void LocTT()
        {
            UltraGridBand band0 = ugDanhSach.DisplayLayout.Bands[0];
            band0.ColumnFilters.ClearAllFilters();                                                          
            band0.ColumnFilters["HovaTen"].FilterConditions.Add(FilterComparisionOperator.Contains, txtTimKiem.Text.Trim());
        }

        /// <summary>
        /// Any dialog result other than Cancel goes ahead and writes the grid to the chosen path
        /// with UltraGridExcelExporter, whichever of the two extensions was picked.
        /// </summary>
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = "C:";
                dialog.Title = "Select Excel File";
                dialog.FileName = "Untitled";
                dialog.Filter = "Excel Files (*.xls)|*.xls|Excel Files (*.xlsx)|*.xlsx";
                if (dialog.ShowDialog() != DialogResult.Cancel)
                {
                    string filepath = dialog.FileName;
                    Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter excelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                    excelExporter.Export(this.ugDanhSach, filepath);
                    MessageBox.Show("Xuất excel thành công");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Typing goes through LoadThongTin with 0, which skips the empty-text notice.
        /// </summary>
        private void txtTimKiem_TextChanged(object sender, EventArgs e)
        {
            LoadThongTin(0);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is added before the bottom and top panels, so docking gives
        /// both panels their edges and the Fill grid takes the middle. The grid and button events
        /// are wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 46);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(933, 376);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_ClickCellButton);
            this.ugDanhSach.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDanhSach_DoubleClickRow);
            this.ugDanhSach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnSua);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 422);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(933, 40);
            this.ultraPanel1.TabIndex = 40;
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance1;
            this.btnXuatExcel.Location = new System.Drawing.Point(810, 7);
            this.btnXuatExcel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(120, 29);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(682, 7);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(120, 29);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Notepad;
            this.btnSua.Appearance = appearance3;
            this.btnSua.Location = new System.Drawing.Point(554, 7);
            this.btnSua.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(120, 29);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(933, 46);
            this.ultraPanel2.TabIndex = 39;
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Location = new System.Drawing.Point(106, 8);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Nhập họ tên";
            this.txtTimKiem.Size = new System.Drawing.Size(271, 25);
            this.txtTimKiem.TabIndex = 5;
            this.txtTimKiem.TextChanged += new System.EventHandler(this.txtTimKiem_TextChanged);
            // 
            // ultraButton3
            // 
            appearance4.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.ultraButton3.Appearance = appearance4;
            this.ultraButton3.Location = new System.Drawing.Point(383, 8);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(111, 25);
            this.ultraButton3.TabIndex = 2;
            this.ultraButton3.Text = "Tìm kiếm";
            this.ultraButton3.Click += new System.EventHandler(this.btnTimKiem_Click);
            // 
            // ultraLabel2
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(110, 31);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Tìm kiếm:";
            // 
            // NS_QLDS_TaiNanLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NS_QLDS_TaiNanLD";
            this.Size = new System.Drawing.Size(933, 462);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnXuatExcel;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnSua;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    }
}
