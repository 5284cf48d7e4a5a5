/*
 * Shows the reward and discipline records of the employees in the departments held in DsMaPhongBan
 * in a read-only grid, and lets the user edit, delete or export them. LoadDetail asks the employee
 * service for the employees, then the record service for each employee's records, and fills a
 * table built by GetTable. Binding that table fires ugDanhSach_InitializeLayout, which sets
 * captions, hides the key columns and enables the buttons. Double-click and Sửa read the hidden
 * record id and employee id from the active row and open QLNS_HSNV_KTKL_Chitiet, while Xóa deletes
 * by record id. All three reload through LoadDetail afterwards, the double-click only when the
 * dialog returns OK.
 */
namespace vBHXH.FrmUserControl
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using qualaza;
    using sdenum;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Base;
    using vBHXH.Frm;
    using vBHXH.Properties;
    using vBHXH.Utils;

    /// <summary>
    /// Overrides GetTable, LoadDetail and ValidateData of BaseGridNhanSu and uses the base members
    /// _INsHosonhansuService, DsMaPhongBan and _idNhanVien.
    /// </summary>
    public class NS_QLDS_KTKL : BaseGridNhanSu
    {
        private readonly Ins_hosonhansu_KTKLService _nsHosonhansuKtklSrv;
        /// <summary>
        /// Collects the records of every listed employee; it is cleared at the start of each
        /// LoadDetail so reloads do not duplicate rows.
        /// </summary>
        private readonly List<ns_hosonhansu_KTKL> _danhsachKtkl = new List<ns_hosonhansu_KTKL>();
        private List<ns_hosonhansu> _danhsach = new List<ns_hosonhansu>();
        /// <summary>
        /// Id of the record taken from the active row; it is passed to the detail dialog and used
        /// as the key for deletion.
        /// </summary>
        public int IDChiTiet;
        private IContainer components = null;
        private UltraButton btnSua;
        private UltraButton btnXoa;
        private UltraButton btnXuatExcel;
        /// <summary>
        /// Turns property expressions into column names, so GetTable, LoadDetail and the layout
        /// handler all refer to the same column for a given property.
        /// </summary>
        private PropertyDefault<ns_hosonhansu_KTKL> _mapName = new PropertyDefault<ns_hosonhansu_KTKL>();
        private UltraGrid ugDanhSach;
        private UltraPanel ultraPanel1;

        public NS_QLDS_KTKL()
        {
            try
            {
                this.InitializeComponent();
                // If either Resolve call throws, the error is shown and the later service fields
                // stay null, so later loads fail inside their own catch blocks.
                this._INsHosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
                this._nsHosonhansuKtklSrv = IoC.Resolve<Ins_hosonhansu_KTKLService>();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        /// <summary>
        /// Column names other than IDChiTiet and STT come from _mapName, so a renamed property
        /// renames its column everywhere at once. NgayQuyetDinh is typed DateTime here even though
        /// the entity holds it as a string, and SoTien is double.
        /// </summary>
        public override DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("IDChiTiet", typeof(int));
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add(this._mapName.NameProperty(t => t.HoTen), typeof(string));
            dt.Columns.Add(this._mapName.NameProperty(t => t.SoQuyetDinh), typeof(string));
            dt.Columns.Add(this._mapName.NameProperty(t => t.NgayQuyetDinh), typeof(DateTime));
            dt.Columns.Add(this._mapName.NameProperty(t => t.Loai), typeof(string));
            dt.Columns.Add(this._mapName.NameProperty(t => t.ChiTiet), typeof(string));
            dt.Columns.Add(this._mapName.NameProperty(t => t.SoTien), typeof(double));
            dt.Columns.Add(this._mapName.NameProperty(t => t.HinhThuc), typeof(string));
            dt.Columns.Add(this._mapName.NameProperty(t => t.MaNhanVien), typeof(string));
            return dt;
        }

        /// <summary>
        /// Runs one Get_ByLoaiKTKL query per employee, so the number of service calls grows with
        /// the department size.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable dt = this.GetTable();
            try
            {
                int stt = 0;
                this._danhsachKtkl.Clear();
                // Employees of the departments in DsMaPhongBan; a null or empty result leaves
                // _danhsachKtkl empty and the grid is bound with no rows.
                _danhsach = _INsHosonhansuService.GetList(DsMaPhongBan);                
                if (_danhsach != null && _danhsach.Count > 0)
                {
                    foreach (var ins in _danhsach)
                    {
                        List<ns_hosonhansu_KTKL> ktklSrv =
                            this._nsHosonhansuKtklSrv.Get_ByLoaiKTKL(ins.ID);
                        // A null result for an employee is skipped rather than added.
                        if (ktklSrv != null) _danhsachKtkl.AddRange(ktklSrv);
                    }
                }
                if (this._danhsachKtkl != null)
                {
                    foreach (var pl in _danhsachKtkl)
                    {
                        var row = dt.NewRow();
                        row["IDChiTiet"] = pl.ID;
                        // STT numbers rows 1, 2, 3… in the order of the employee list and then
                        // each employee's records, e.g. two records of the first employee and one
                        // of the second give 1, 2, 3.
                        row["STT"] = ++stt;
                        row[this._mapName.NameProperty(t => t.HoTen)] = pl.HoTen;
                        row[this._mapName.NameProperty(t => t.SoQuyetDinh)] = pl.SoQuyetDinh;
                        // An empty date string leaves the cell as DBNull; otherwise the string is
                        // converted by ConvertCultureVN to fit the DateTime column.
                        if (!string.IsNullOrEmpty(pl.NgayQuyetDinh))
                        {
                            row[this._mapName.NameProperty(t => t.NgayQuyetDinh)] = pl.NgayQuyetDinh.ConvertCultureVN();
                        }
                        row[this._mapName.NameProperty(t => t.ChiTiet)] = pl.ChiTiet;
                        // Only a Loai equal to the Khenthuong name is shown as a reward; every
                        // other value, including null, is shown as discipline.
                        if (pl.Loai == LoaiKhenElbevoKiLuat.Khenthuong.ToString())
                        {
                            row[this._mapName.NameProperty(t => t.Loai)] = "Khen thưởng";
                        }
                        else
                        {
                            row[this._mapName.NameProperty(t => t.Loai)] = "Kỉ luật";
                        }
                        row[this._mapName.NameProperty(t => t.SoTien)] = pl.SoTien;
                        row[this._mapName.NameProperty(t => t.HinhThuc)] = pl.HinhThuc;
                        // MaNhanVien is kept in the row, although the layout hides it, because the
                        // edit handlers parse it into _idNhanVien.
                        row[this._mapName.NameProperty(t => t.MaNhanVien)] = pl.MaNhanVien;
                        dt.Rows.Add(row);
                    }
                }
                else
                {
                    DataRow row = dt.NewRow();
                    row["IDChiTiet"] = 0;
                    row["STT"] = 1;
                    dt.Rows.Add(row);
                }
                // Setting DataSource triggers ugDanhSach_InitializeLayout, which depends on every
                // column created by GetTable.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        public override bool ValidateData()
        {
            List<InputType> vInputType = new List<InputType>();
            // Passes an empty list of input rules to UltraGridError along with the grid.
            return ValidateHighlight.UltraGridError(ugDanhSach, vInputType);
        }

        #region GridEvent

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // The id columns are hidden but stay in the rows so the handlers can read them
                // from the active row.
                band.Columns["IDChiTiet"].Hidden = true;
                band.Columns[this._mapName.NameProperty(t => t.MaNhanVien)].Hidden = true;
                band.Columns["STT"].Header.Caption = "STT";
                band.Columns[this._mapName.NameProperty(t => t.HoTen)].Header.Caption = "Họ và tên";
                band.Columns[this._mapName.NameProperty(t => t.SoQuyetDinh)].Header.Caption = "Số quyết định";
                band.Columns[this._mapName.NameProperty(t => t.NgayQuyetDinh)].Header.Caption = "Ngày quyết định";
                band.Columns[this._mapName.NameProperty(t => t.Loai)].Header.Caption = "Loại";
                band.Columns[this._mapName.NameProperty(t => t.ChiTiet)].Header.Caption = "Hình thức kỷ luật/khen thưởng";
                band.Columns[this._mapName.NameProperty(t => t.SoTien)].Header.Caption = "Số tiền khen thưởng";
                band.Columns[this._mapName.NameProperty(t => t.HinhThuc)].Header.Caption = "Hình thức khen thưởng";
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[this._mapName.NameProperty(t => t.SoTien)].Width = 200;
                band.Columns[this._mapName.NameProperty(t => t.SoTien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
                band.Columns[this._mapName.NameProperty(t => t.SoTien)].Format = "n0";
                band.Columns[this._mapName.NameProperty(t => t.SoQuyetDinh)].Width = 150;
                band.Columns[this._mapName.NameProperty(t => t.NgayQuyetDinh)].Width = 150;
                // Fixing the STT and HoTen headers keeps the row number and name visible while the
                // other columns scroll sideways.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns["STT"].Header.Fixed = true;
                band.Columns[this._mapName.NameProperty(t => t.HoTen)].Header.Fixed = true;

                // All cells are made read-only; changes go through the QLNS_HSNV_KTKL_Chitiet
                // dialog instead.
                foreach (UltraGridColumn c in band.Columns)
                {
                    c.CellActivation = Activation.NoEdit;
                }
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                // With no rows there is nothing to select, so Sửa, Xóa and Excel export are
                // disabled.
                btnXoa.Enabled = btnSua.Enabled = btnXuatExcel.Enabled =
                ((UltraGrid)sender).Rows.Count > 0;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // With no active row, _idNhanVien and IDChiTiet keep whatever they held from the
                // previous selection.
                if (ugDanhSach.ActiveRow != null)
                {
                    if (_danhsach != null)
                    {
                            // An empty cell gives an empty string, so Parse throws and the catch
                            // block shows the error.
                            _idNhanVien = Int32.Parse(ugDanhSach.ActiveRow.Cells[this._mapName.NameProperty(t => t.MaNhanVien)].Value.ToString());
                        IDChiTiet =
                            Int32.Parse(
                                ugDanhSach.ActiveRow.Cells["IDChiTiet"].
                                    Value.ToString());
                    }
                }
                // Zero means no employee is known, so the dialog is not opened.
                if (_idNhanVien == 0) MessageBox.Show("Vui lòng chọn nhân viên");
                else
                {
                    using (var f = new QLNS_HSNV_KTKL_Chitiet(_idNhanVien, IDChiTiet))
                    {
                    DialogResult dResult = f.ShowDialog();
                    if (dResult == DialogResult.OK)
                    {
                        // Only an OK result reloads; a cancelled dialog leaves the grid as it was.
                        LoadDetail();
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Same selection logic as the double-click handler, but the grid is reloaded whatever the
        /// dialog returns.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    if (_danhsach != null)
                    {
                        _idNhanVien = Int32.Parse(ugDanhSach.ActiveRow.Cells[this._mapName.NameProperty(t => t.MaNhanVien)].Value.ToString());
                        IDChiTiet =
                            Int32.Parse(
                                ugDanhSach.ActiveRow.Cells["IDChiTiet"].
                                    Value.ToString());
                    }
                }
                if (_idNhanVien == 0) MessageBox.Show("Vui lòng chọn nhân viên");
                else
                {
                    using (var f = new QLNS_HSNV_KTKL_Chitiet(_idNhanVien, IDChiTiet))
                    {
                        f.ShowDialog();
                    }
                    this.LoadDetail();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                IDChiTiet = 0;
                if (ugDanhSach.ActiveRow != null)
                    if (ugDanhSach.ActiveRow.Cells["IDChiTiet"].Value != null && (!(ugDanhSach.ActiveRow.Cells["IDChiTiet"].Value is DBNull)))
                        IDChiTiet = int.Parse(ugDanhSach.ActiveRow.Cells["IDChiTiet"].Value.ToString());
                // IDChiTiet stays 0 when there is no active row or the cell is
                // empty. 0 means no record has been chosen, so nothing is deleted.
                if (IDChiTiet != 0)
                    if (DialogResult.Yes == MessageBox.Show("Bạn có chắc chắn muốn xóa khỏi hệ thống không?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Delete receives a one-item id list; the grid is then reloaded from the
                        // services so the removed row disappears.
                        var drRs = _nsHosonhansuKtklSrv.Delete(new List<int>() { IDChiTiet });
                        LoadDetail();
                    }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var sfd = new SaveFileDialog();
                sfd.InitialDirectory = @"c:\";
                sfd.Title = "Chọn thư mục lưu file excel";
                sfd.FileName = "QTLC";
                sfd.Filter = "Excel Files (*.xls)|*.xlsx";
                // Any result other than Cancel exports the grid to the chosen path and reports
                // success; export errors go to the catch block.
                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = sfd.FileName;
                    var excelExport = new UltraGridExcelExporter();
                    excelExport.Export(ugDanhSach, fileName);
                    MessageBox.Show("Kết xuất file excel thành công");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, a bottom panel and its three right-anchored buttons, and wires the grid
        /// and button events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new UltraGrid();
            this.ultraPanel1 = new UltraPanel();
            this.btnXuatExcel = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnSua = new UltraButton();
            ((ISupportInitialize)this.ugDanhSach).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            base.SuspendLayout();
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(600, 422);
            this.ugDanhSach.TabIndex = 0x22;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.DoubleClickRow += ugDanhSach_DoubleClickRow;
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnSua);
            this.ultraPanel1.Dock = DockStyle.Bottom;
            this.ultraPanel1.Location = new Point(0, 0x1a6);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(600, 40);
            this.ultraPanel1.TabIndex = 0x24;
            this.btnXuatExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance.Image = Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance;
            this.btnXuatExcel.Location = new Point(0x1dd, 6);
            this.btnXuatExcel.Margin = new Padding(3, 6, 3, 6);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new Size(120, 0x1d);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất file Excel";
            this.btnXuatExcel.Click += new EventHandler(this.btnXuatExcel_Click);
            this.btnXoa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance2.Image = Resources.Error;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new Point(0x15d, 6);
            this.btnXoa.Margin = new Padding(3, 6, 3, 6);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(120, 0x1d);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            this.btnSua.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance3.Image = Resources.Add1;
            this.btnSua.Appearance = appearance3;
            this.btnSua.Location = new Point(0xdd, 6);
            this.btnSua.Margin = new Padding(3, 6, 3, 6);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(120, 0x1d);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ugDanhSach);
            base.Controls.Add(this.ultraPanel1);
            this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "NS_QLDS_KTKL";
            base.Size = new Size(600, 0x1ce);
            ((ISupportInitialize)this.ugDanhSach).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

    }
}
