/*
 * Shows and saves the checklist of documents for one declaration, identified by IdRef, in an
 * editable grid. Load_FormDanhSach fills the grid from saved rows. When none are saved, it builds
 * a template from the document catalog instead. Ghi_DanhSachHoSo writes a delivery receipt and
 * then each grid row back through the services. The receipt ID kept in _idPhieuGiaoNhan is shared
 * by loading and saving, so a second save updates rather than inserts. Ticking a row raises
 * CheckHoSo so the host form can react.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _103d_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Signature of CheckHoSo: the new tick state, a lower-cased table name or the attach-file
        /// marker, and, for attachment rows, the Ten2 file name and BoSung1 link key.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Table name and tick state of each grid row that has a BangDuLieu value, rebuilt whenever
        /// the grid layout is initialised.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// ID of the delivery receipt found for IdRef, or empty when none exists yet; it decides
        /// between update and insert in Ghi_danhsachhoso.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;

        private System.ComponentModel.IContainer components = null;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;

        /// <summary>
        /// Services come from the IoC container, so it must be configured before this control is
        /// constructed.
        /// </summary>
        public _103d_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }

        /// <summary>
        /// Sets Enabled on the whole control, which disables the header panel as well as the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        /// <summary>
        /// Clears earlier validation highlights, then reloads on the grid's UI thread. An empty
        /// IdRef leaves the current grid untouched.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            if (IdRef.Equals("")) return;
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding because setting DataSource raises InitializeLayout,
                // which refills this list from the new rows.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Columns are added in a fixed order, and the grid handlers address them by position: 1
        /// STT, 2 Ten, 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu. Errors are shown to the user, and
        /// a partly filled or empty table is returned.
        /// </summary>
        public System.Data.DataTable GetAll_DanhSachThu(int idref)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                IList<hs_phieugiaonhan> listphieu = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (listphieu.Count > 0)
                {
                    // With several receipts for the same IdRef, the ID of the last one in the list
                    // is kept.
                    foreach (hs_phieugiaonhan p in listphieu)
                    {
                        _idPhieuGiaoNhan = p.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));
                IList<danhsachhoso> listdanhsach = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (listdanhsach.Count > 0)
                {
                    foreach (var hd in listdanhsach)
                    {
                        // A stored quantity of 0 becomes an empty cell. Saving turns an empty cell
                        // back into 0.
                        dt.Rows.Add(hd.ID, hd.STT, hd.Ten, hd.TrangThaiChon, hd.SoLuong == 0 ? "" : hd.SoLuong + "", hd.BangDuLieu, hd.LoaiHienThi, hd.Ten2, hd.BoSung1);
                    }
                }
                else
                {
                    // No saved list exists, so a template is built from the catalog entries of
                    // type "ts", ordered by ThuTu. Its ID cells stay empty, which makes the save
                    // insert these rows.
                    var LstHoSo = _hosoSrv.layTatCaHoSo_TheoLoai("ts").ToList();
                    int maUng = CaseClass.IkykekhaiService.Getbykey(IdRef.ConvertToInt()).Loai;
                    LstHoSo = LstHoSo.OrderBy(c => c.ThuTu).ToList();
                    // For a declaration whose Loai is 10310, the catalog entry with ID 1692 is
                    // dropped from the template.
                    if (maUng == 10310)
                    {
                        for (int i = 0; i < LstHoSo.Count; i++)
                        {
                            if (LstHoSo[i].ID == 1692)
                            {
                                LstHoSo.RemoveAt(i);
                                continue;
                            }
                        }
                    }
                    // Current local time as a yyyyMMddHHmmss number. Each attachment row takes the
                    // next value: the first gets N, the second N+1. This gives every attachment
                    // row a distinct BoSung1 key.
                    long txhue = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (var hs in LstHoSo)
                    {
                        if (hs.BangDuLieu == MainResource.txths_attachfile)
                        {
                            dt.Rows.Add(null, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong, hs.BangDuLieu, hs.LoaiHienThi, hs.Ten2, txhue++);
                        }
                        else
                            dt.Rows.Add(null, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong, hs.BangDuLieu, hs.LoaiHienThi, null, null);
                    }

                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return dt;
        }

        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Validation runs through Invoke so this can be called from a worker thread. If validation
        /// fails, the user may still choose to save. Exceptions from the save are shown here, and
        /// false is returned.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check = true;
                Invoke(new Action(() => check = ValidateData()));
                if (!check)
                {

                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                Ghi_danhsachhoso(int.Parse(IdRef));

                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                danhsachhoso a = new danhsachhoso();
                // Thang, Nam and MainResource.txt103 must hold integer text, or int.Parse throws
                // before anything is written. CT7 records the logged-in account.
                hs_phieugiaonhan pn = new hs_phieugiaonhan() { IdRef = idref, Thang = int.Parse(Thang), Nam = int.Parse(Nam), Loai = int.Parse(MainResource.txt103), CT4 = "1", CT7 = DangNhap.TaiKhoanId.ToString(), CT8 = "", CT9 = "" };
                pn.CT2 = "";
                // An existing receipt is updated, and its sign and send flags are reset, because
                // the list has changed. A new receipt's ID is remembered, so the next save takes
                // the update path.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    pn.ID = int.Parse(_idPhieuGiaoNhan);
                    a.HoSoId = pn.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(pn);
                    _hsPhieugiaonhanSrv.Update_Sign(pn.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(pn.ID, false);
                }
                else
                {
                    a.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(pn);
                    _idPhieuGiaoNhan = a.HoSoId.ToString();
                }
                // One danhsachhoso instance is reused for every row, and each field is overwritten
                // from the current row's cells. Empty ID cells come from the template, and the ID
                // returned by the insert is written back into the grid.
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    string id = row.Cells["ID"].Value.ToString();
                    a.IdRef = idref;
                    a.STT = row.Cells["STT"].Value.ToString();
                    a.Ten = row.Cells["Ten"].Value.ToString();
                    // The tick cell's text must parse as a bool ("True" or "False").
                    a.TrangThaiChon = bool.Parse(row.Cells["TrangThaiChon"].Value.ToString());
                    a.SoLuong = !string.IsNullOrEmpty(row.Cells["SoLuong"].Value.ToString()) ? int.Parse(row.Cells["SoLuong"].Value.ToString()) : 0;
                    a.BangDuLieu = row.Cells["BangDuLieu"].Value.ToString();
                    a.LoaiVanBan = "ts";
                    a.LoaiHienThi = string.IsNullOrEmpty(row.Cells["LoaiHienThi"].Value.ToString()) ? 0 : int.Parse(row.Cells["LoaiHienThi"].Value.ToString());
                    a.Ten2 = row.Cells["Ten2"].Value.ToString();
                    a.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        a.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(a);
                        // An edited row loses any earlier signature and sent state, the same as
                        // the receipt.
                        _danhsachhosoSrv.Update_Sign(a.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(a.ID, false);
                    }
                    else
                    {
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(a);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the saved list and receipt for IdRef, then reloads. With nothing saved, the
        /// reload resets the receipt ID to empty and rebuilds the template.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void Thubhxh_DanhSach_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Handles edits in the tick column (index 3). Attachment rows, whose BangDuLieu starts
        /// with the attach-file marker, report that marker, the file name and the link key. Other
        /// non-empty tables report their lower-cased name. The quantity cell of the active row is
        /// shown only while it is ticked.
        /// </summary>
        private void uG_DanhSachHS_103d_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                var result = bool.Parse(e.Cell.Text);
                // This compares the row index, not the column index, so only the fifth row gets
                // its quantity set to "1" when ticked and cleared when unticked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = (bool.Parse(e.Cell.Text) == true) ? "1" : "";
                }
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StrNotNullOrEmpty() && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, result, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                }
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, result, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !result;
            }
        }

        /// <summary>
        /// Runs each time the grid is bound. It styles the columns and then goes through the rows
        /// to set per-row visibility and refill LstDanhMucHs.
        /// </summary>
        private void uG_DanhSachHS_103d_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The SoLuong column stays visible. Each row's quantity cell is then shown
                // or hidden further down, according to its tick.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                UltraGridBand band = e.Layout.Bands[0];
                // set background for STT columns.
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // Nine characters keep the quantity below int.MaxValue: 999999999 parses, and a
                // tenth digit could overflow int.Parse when saving.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;

                UltraGridLayout layout = e.Layout;
                UltraGridOverride over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);

                this.uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                this.uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                // This needs at least one row, so it is skipped for an empty grid.
                if (this.uG_DanhMucHS.Rows.Count > 0) this.uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                // Cell 3 must hold bool text. A row with an empty LoaiHienThi is a group heading:
                // read-only, bold and cyan, with its tick, quantity and later cells hidden.
                for (int i = 0; i < this.uG_DanhMucHS.Rows.Count; i++)
                {
                    this.uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(this.uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(this.uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo() { TenHoSo = this.uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(), TrangThai = bool.Parse(this.uG_DanhMucHS.Rows[i].Cells[3].Value.ToString()) });
                    }
                    if (this.uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        this.uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        this.uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        for (int j = 3; j < this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            this.uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Together with MaxLength on column 4, this keeps typed quantities to plain digits, so
        /// int.Parse in Ghi_danhsachhoso can read them. Backspace and other control keys still
        /// pass.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    //Chỉ cho phép nhập số
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Disposes the designer container along with the child controls through the base class.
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
        /// Builds the layout: a top panel with three labels that start empty, and the grid filling
        /// the rest. It also wires the grid's InitializeLayout, CellChange and KeyPress handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel1 = new Panel();
            this.label2 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(333, 62);
            this.label4.Name = "label4";
            this.label4.Size = new Size(310, 22);
            this.label4.TabIndex = 38;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(432, 40);
            this.label3.TabIndex = 36;
            this.label3.Text = "";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(974, 130);
            this.panel1.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(324, 102);
            this.label2.Name = "label2";
            this.label2.Size = new Size(320, 22);
            this.label2.TabIndex = 41;
            this.label2.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(974, 411);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = SystemColors.Control;
            appearance3.BorderColor = SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Location = new Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhSachHS_103d_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhSachHS_103d_CellChange);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _103d_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_103d_DanhSachHoSo";
            this.Size = new Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
