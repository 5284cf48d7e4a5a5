
/*
 * Shows and saves the checklist of documents that belong to one declaration, identified by IdRef.
 * Loading first looks up that declaration's delivery receipt and remembers its ID. It then fills
 * the grid from saved list rows, or, when there are none, from document templates of the type in
 * MainResource.txt501 plus the declaration's own type. The grid's layout handler styles the rows
 * and rebuilds LstDanhMucHs, and ticking a box raises CheckHoSo. Saving writes the receipt before
 * the rows, because each list row stores the receipt ID as HoSoId.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using sdenum;
    using qualaza;
    using System.Linq;
    using vBHXH.Base;
    using vBHXH.Frm;
    using vBHXH.Utils;

    /// <summary>
    /// A user control whose grid columns are addressed both by name and by position, so the column
    /// order built in GetAll_DanhSachThu must match the indexes used by the save, change and key
    /// handlers.
    /// </summary>
    public class _501_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Receives the new tick state and a table key; for attachment rows it also receives the
        /// row's Ten2 as filename and its BoSung1 as idLienKet.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// Raised from the cell-change handler whenever a row's CheckState box changes and the row
        /// has a data-table value.
        /// </summary>
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// One entry per grid row with a non-empty BangDuLieu, holding that value and its tick
        /// state, rebuilt by the layout handler after each binding.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        /// <summary>
        /// Declaration key kept as text; it is parsed to int when loading and saving, and passed as
        /// text to the delete calls.
        /// </summary>
        public string IdRef { get; set; }
        public int Dot { get; set; }
        /// <summary>
        /// Thang and Nam are parsed with Int32.Parse when the receipt is saved, so they must hold
        /// numbers by then.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }

        /// <summary>
        /// Text of the current receipt ID, or empty when there is none yet; an empty value makes
        /// the next save add a receipt instead of updating one.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        private readonly vBHXH.Utils.ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;

        public _501_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }



        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void Load_FormDanhSach()
        { 
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            // An empty IdRef means no declaration is selected, so the grid is left as it is.
            if (IdRef.Equals("")) return;
            // The load runs through Invoke so that the grid is rebound on the thread that owns it.
            uG_DanhMucHS.Invoke((MethodInvoker)(() => LoadDataGridview(int.Parse(IdRef))));
        }

        /// <summary>
        /// Load danh sách danh mục hồ sơ
        /// </summary>
        /// <param name="idref"></param>
        public void LoadDataGridview(int idref)
        {
            try
            {
                // The list is cleared before rebinding because the layout handler, raised by the
                // new data source, adds the entries again.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The table's column order here is the order the other handlers rely on: ID 0, STT 1, Name
        /// 2, CheckState 3, SoLuong 4, BangDuLieu 5, LoaiHienThi 6.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            DataTable dtb = new DataTable();
            try
            {
                //Load phiếu giao nhận
                IList<hs_phieugiaonhan> hs_phieugiaonhans = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                // When several receipts are returned, the loop keeps the last one; for receipts
                // with IDs 5 and then 9, the stored ID becomes "9".
                if (hs_phieugiaonhans.Count > 0)
                {
                    foreach (hs_phieugiaonhan hs in hs_phieugiaonhans)
                    {
                        _idPhieuGiaoNhan = hs.ID + "";
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }

                dtb.Columns.Add("ID", typeof(int));
                dtb.Columns.Add("STT", typeof(String));
                dtb.Columns.Add("Name", typeof(String));
                dtb.Columns.Add("CheckState", typeof(Boolean));
                dtb.Columns.Add("SoLuong", typeof(String));
                dtb.Columns.Add("BangDuLieu", typeof(String));
                dtb.Columns.Add("LoaiHienThi", typeof(string));
                dtb.Columns.Add("Ten2", typeof(string));
                dtb.Columns.Add("BoSung1", typeof(string));

                IList<danhsachhoso> hosonop = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (hosonop.Count > 0)
                {
                    foreach (danhsachhoso hs in hosonop)
                    {
                        // A saved count of 0 is shown as an empty cell, and the save turns an
                        // empty cell back into 0, so the value round-trips.
                        dtb.Rows.Add(hs.ID, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong == 0 ? "" : hs.SoLuong.ToString(), hs.BangDuLieu, hs.LoaiHienThi, hs.Ten2, hs.BoSung1);
                    }
                }
                else
                {
                    // No saved rows exist, so a fresh template is built: common documents first,
                    // then those of the declaration's own type, merged into one list sorted by
                    // ThuTu.
                    List<hoso> hsos = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt501).ToList();

                    var loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    IList<hoso> hosos = _hosoSrv.layTatCaHoSo_TheoLoai(loai.ToString());
                    if (hosos != null) hsos.AddRange(hosos);
                    hsos = hsos.OrderBy(c => c.ThuTu).ToList();

                    // For declaration type 10310 the document with ID 1692 is dropped from the
                    // template. The loop runs backwards so RemoveAt never shifts an element still
                    // to be checked.
                    if (loai == 10310)
                    {
                        for (int i = hsos.Count - 1; i >= 0; i--)
                        {
                            if (hsos[i].ID == 1692)
                            {
                                hsos.RemoveAt(i);
                            }
                        }

                    }

                    // Seed for attachment rows, a ten-digit number made from the two-digit year,
                    // month, day, hour and minute; it is incremented per row, so three attachment
                    // rows receive seed, seed+1 and seed+2.
                    long bosung1 = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmm"));
                    foreach (hoso hs in hsos)
                    {
                        if (hs.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // Template rows have no ID yet; the null cell reads back as an empty
                            // string at save time, which selects the add branch.
                            dtb.Rows.Add(null, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong, hs.BangDuLieu, hs.LoaiHienThi, hs.Ten2, bosung1++);
                        }
                        else dtb.Rows.Add(null, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong, hs.BangDuLieu, hs.LoaiHienThi, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // On a failure the partly filled table is still returned, so the grid may show fewer
            // columns or rows.
            return dtb;
        }

        public bool ValidateData()
        {
            bool check = true;
            
            return check;
        }


        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check = true;
                // ValidateData runs on the UI thread through Invoke, and its result is copied out
                // through the captured local.
                Invoke(new Action(()=> check = ValidateData()));
                if (!check)
                {
                    // When validation fails, the user can still choose Yes to save anyway;
                    // choosing No cancels the save.
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo,MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                // Exceptions from the save propagate to the catch below, which shows them and
                // reports false.
                Ghi_danhsachhoso(Int32.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                danhsachhoso _danhsachhoso = new danhsachhoso();
                hs_phieugiaonhan _hs_phieugiaonhan = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = Int32.Parse(Thang),
                    Nam = Int32.Parse(Nam),
                    Loai = Int32.Parse(MainResource.txt501),
                    CT4 = DateTime.Now.ToString(),
                    CT7 = DangNhap.TaiKhoanId.ToString(),
                    CT8 = "",
                    CT9 = "-1"
                };
                // When a receipt ID is known, the receipt is updated and its sign and send flags
                // are cleared, because its content has changed.
                _hs_phieugiaonhan.CT2 = "501";
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    _hs_phieugiaonhan.ID = Int32.Parse(_idPhieuGiaoNhan);
                    _danhsachhoso.HoSoId = _hs_phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(_hs_phieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(_hs_phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(_hs_phieugiaonhan.ID, false);
                }
                else
                {
                    // A new receipt's returned ID is kept, so a second save in the same session
                    // updates it instead of adding another.
                    _danhsachhoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(_hs_phieugiaonhan);
                    _idPhieuGiaoNhan = _danhsachhoso.HoSoId.ToString();
                }
                // One danhsachhoso object is reused for every row, so each field is assigned again
                // on each pass.
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    // Cells are read by position in the GetAll_DanhSachThu column order; an empty
                    // ID means the row has not been stored yet.
                    string id = row.Cells[0].Value.ToString();
                    _danhsachhoso.IdRef = idref;
                    _danhsachhoso.STT = row.Cells[1].Value.ToString();
                    _danhsachhoso.Ten = row.Cells[2].Value.ToString();
                    _danhsachhoso.TrangThaiChon = Boolean.Parse(row.Cells[3].Value.ToString());
                    // SoLuong accepts only digits and at most 9 characters, so the largest value,
                    // 999999999, still fits in an int.
                    _danhsachhoso.SoLuong = !string.IsNullOrEmpty(row.Cells[4].Value.ToString())?int.Parse(row.Cells[4].Value.ToString()):0;
                    _danhsachhoso.BangDuLieu = row.Cells[5].Value.ToString();
                    _danhsachhoso.LoaiVanBan = MainResource.txt103;
                    _danhsachhoso.LoaiHienThi = Int32.Parse(row.Cells[6].Value.ToString());
                    _danhsachhoso.Ten2 = row.Cells["Ten2"].Value.ToString();
                    _danhsachhoso.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        _danhsachhoso.ID = Int32.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(_danhsachhoso);
                        _danhsachhosoSrv.Update_Sign(_danhsachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(_danhsachhoso.ID, false);
                    }
                    else
                    {
                        // The new ID is written back into the grid, so the next save takes the
                        // update branch for this row.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(_danhsachhoso);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the list rows and the receipt for IdRef, then reloads; with nothing saved, the
        /// reload shows the template again and the receipt ID becomes empty.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void Thubhxh_DanhSach_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            // The comparer falls back to plain object equality for the boxed ints, so this only
            // checks that the changed cell is in column 3, CheckState.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // The cell's Text is parsed as the tick state this change produces.
                Boolean check = Boolean.Parse(e.Cell.Text);

                // For the row at index 4 only, ticking puts "1" in the count cell and unticking
                // empties it.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = (Boolean.Parse(e.Cell.Text) ? "1" : "");
                }
                // Rows whose data-table value is set and does not start with the attachment marker
                // report that lower-cased value as the table key.
                if ((e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()).StrNotNullOrEmpty() && !(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()).StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo?.Invoke(sender, check, (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()));
                }
                // Attachment rows report the marker itself together with the row's Ten2 and
                // BoSung1 values.
                if ((e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()).StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo?.Invoke(sender, check, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // The count cell of the active row is shown only while that row is ticked.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !check;
            }
        }


        /// <summary>
        /// Sự kiện khoi tao
        /// Hien thi thực tế grid view
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The first block works on the sender's layout; the later statements address
                // uG_DanhMucHS directly, which is the same grid because this handler is attached
                // only to it.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("CheckState"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["CheckState"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["CheckState"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["CheckState"].MaxWidth = 100;
                }

                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;
                var layout = e.Layout;
                var over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["STT"].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Name"].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["CheckState"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["SoLuong"].Width = 50;

                // Row 0 is indexed directly, so the grid needs at least one row here; otherwise
                // the exception is caught and shown.
                uG_DanhMucHS.Rows[0].Cells["Name"].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {

                    // Each row shows its count cell only while its CheckState is true, the same
                    // rule the cell-change handler applies when a box is toggled.
                    uG_DanhMucHS.Rows[i].Cells["SoLuong"].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells["CheckState"].Value.ToString());
                    if(!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells["CheckState"].Value.ToString()),
                        });
                    }
                    


                    // Rows with no LoaiHienThi act as group headings: they are locked, bold and
                    // cyan, with every cell from CheckState onward hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        for (int j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                if (uG_DanhMucHS.ActiveCell == null) return;
                // Only column 4, SoLuong, is filtered: keys other than digits or control keys such
                // as Backspace are swallowed, so the cell holds digits only.
                switch (uG_DanhMucHS.ActiveCell.Column.Index)
                {
                    case 4:
                        if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                            e.Handled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region INIT
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            this.label4.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(342, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(300, 22);
            this.label4.TabIndex = 38;
            this.label4.Text = "TỜ KHAI ĐỐI TƯỢNG THAM GIA BHXH, BHYT, BH TNLĐ - BNN";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance2;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(432, 40);
            this.label3.TabIndex = 36;
            this.label3.Text = "DANH MỤC HỒ SƠ DOANH NGHIỆP";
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
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance3;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = Color.Transparent;
            this.label2.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(327, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(324, 22);
            this.label2.TabIndex = 41;
            this.label2.Text = "Áp dụng đối với Doanh nghiệp vừa và nhỏ, sử dụng lao động thời vụ";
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
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Location = new Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhSachHS_103_CellChange);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _501_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_501_DanhSachHoSo";
            this.Size = new Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion INIT

    }
}
