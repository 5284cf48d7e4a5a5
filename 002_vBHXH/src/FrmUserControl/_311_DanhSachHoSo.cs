/*
 * Shows, fills and saves the checklist of documents attached to one declaration, identified by
 * IdRef. Load_FormDanhSach and LoadDataGridview bind the grid to the table built by GetAllHoSo.
 * That table comes from saved rows, or from a default document list when nothing has been saved
 * yet. The grid's InitializeLayout handler then hides helper columns and refills LstDanhMucHs from
 * the bound rows. CellChange raises CheckHoSo when checkboxes are toggled. Ghi_DanhSachHoSo writes
 * the delivery-slip header and every grid row back through the services, and Xoa_danhsachhoso
 * deletes both and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Drawing;
using sdenum;

namespace vBHXH.FrmUserControl
{
    public class _311_DanhSachHoSo : UserControl
    {
        #region Khởi tạo form

        /// <summary>
        /// Id of the delivery-slip header for this IdRef as a string, where "0" means no header
        /// exists yet; GetAllHoSo sets it, and Ghi_danhsachhoso reads it to choose between adding
        /// and updating.
        /// </summary>
        private string idPhieuGiaoNhan;
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        private IkykekhaiService _ikyKeKhai;
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Filled by the grid's InitializeLayout handler with the data-table name and checked state
        /// of each row whose col10 is not empty; cleared before each rebind so entries are not
        /// duplicated.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        #endregion

        #region Khởi tạo biến

        String _idRef;
        public String IdRef
        {
            get { return _idRef; }
            set { _idRef = value; }
        }

        String _thang;

        public String Thang
        {
            get { return _thang; }
            set { _thang = value; }
        }

        String _nam;

        public string Nam
        {
            get { return _nam; }
            set { _nam = value; }
        }

        private bool _validData;

        public bool ValidData
        {
            get { return _validData; }
            private set { _validData = value; }
        }

        private readonly Utils.ValidateHighlight _validateHighlight;

        #endregion

        #region Constructors

        public _311_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _ikyKeKhai = IoC.Resolve<IkykekhaiService>();
            _validateHighlight = new Utils.ValidateHighlight();
        }
        #endregion
        #region Load Thông tin
        private ErrorProvider _errorProviderDate = null;
        /// <summary>
        /// Does nothing while IdRef is empty; otherwise IdRef must parse as an int, or int.Parse
        /// throws to the caller.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (string.IsNullOrEmpty(_idRef))
                return;

            LoadDataGridview(int.Parse(_idRef));
        }
        public void LoadDataGridview(int idref)
        {
            try
            {
                // InitializeLayout runs on rebinding and appends to LstDanhMucHs, so the list is
                // emptied before the new DataSource is assigned.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Returns an empty nine-column table on any error, after showing the exception, so the
        /// grid still binds.
        /// </summary>
        public DataTable GetAllHoSo(int idref)
        {
            DataTable dtable = new DataTable();
            try
            {
                IList<hs_phieugiaonhan> lstphieugiao = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstphieugiao.Count > 0)
                {
                    foreach (hs_phieugiaonhan itphieu in lstphieugiao)
                    {
                        // When several headers exist, the id of the last one in the list is kept.
                        idPhieuGiaoNhan = itphieu.ID.ToString();
                        string[] arrLayout = itphieu.CT6 == null
                            ? DateTime.Now.ToString("dd/MM/yyyy").Split('/')
                            : itphieu.CT6.Split('/');
                        DateTime dtpHanchotke =
                            new DateTime(int.Parse(arrLayout[2]), int.Parse(arrLayout[1]), int.Parse(arrLayout[0]));
                    }
                }
                else
                {
                    idPhieuGiaoNhan = "0";
                }
                // Column order matters: other methods read cells by index, with 1 as STT, 2 as the
                // name, 3 as the checkbox, 4 as the quantity (col9) and 5 as col10.
                dtable.Columns.Add("ID", typeof(Int32));
                dtable.Columns.Add("STT", typeof(string));
                dtable.Columns.Add("Hồ sơ", typeof(string));
                dtable.Columns.Add("ch", typeof(Boolean));
                dtable.Columns.Add("col9", typeof(string));
                dtable.Columns.Add("col10", typeof(string));
                dtable.Columns.Add("col11", typeof(string));
                dtable.Columns.Add("col12", typeof(string));
                dtable.Columns.Add("col13", typeof(string));
                IList<danhsachhoso> ids = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (ids.Count > 0)
                {
                    foreach (danhsachhoso idh in ids)
                    {
                        // A stored quantity of 0 is shown as an empty cell, which Ghi_danhsachhoso
                        // turns back into 0 on save.
                        dtable.Rows.Add(idh.ID, idh.STT, idh.Ten, idh.TrangThaiChon, idh.SoLuong == 0 ? null : idh.SoLuong.ToString(), idh.BangDuLieu, idh.LoaiHienThi, idh.Ten2, idh.BoSung1);
                    }
                }
                else
                {
                    // With no saved rows, the default list merges the documents for the
                    // resource-keyed type with those for the Loai of the declaration period read
                    // from IdRef, then sorts them by ThuTu.
                    List<hoso> lstHoSos = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt311).ToList();
                    IList<hoso> hosos = _hosoSrv.layTatCaHoSo_TheoLoai(Base.CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(_idRef)).Loai.ToString());
                    if (hosos != null) lstHoSos.AddRange(hosos);
                    lstHoSos = lstHoSos.OrderBy(c => c.ThuTu).ToList();

                    // The "ffff" specifier adds ten-thousandths of a second, so the seed changes
                    // between calls. Each default row takes the next value in col13: a seed N
                    // gives N, N+1, N+2 for three rows.
                    long id_hoso = Convert.ToInt64(DateTime.Now.ToString("yyMMddffff"));
                    foreach (hoso hoso in lstHoSos)
                    {
                        // ID is left null, so on save its cell reads as an empty string and the
                        // row is added rather than updated.
                        dtable.Rows.Add(null, hoso.STT, hoso.Ten, hoso.TrangThaiChon, hoso.SoLuong, hoso.BangDuLieu, hoso.LoaiHienThi, hoso.Ten2, id_hoso++);
                    }            
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return dtable;
        }
        #endregion
        #region Xử lý dữ liệu
        public bool ValidateData()
        {
            return true;
        }

        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // Returns false when _idRef does not parse or when Ghi_danhsachhoso hits an error.
                // Errors inside Ghi_danhsachhoso are shown there and flagged through _ghiLoi.
                _ghiLoi = false;
                Ghi_danhsachhoso(int.Parse(_idRef));
                return !_ghiLoi;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
                return false;
            }

        }
        /// <summary>
        /// Set only by the catch in Ghi_danhsachhoso, because that method shows its own errors and
        /// returns nothing.
        /// </summary>
        private bool _ghiLoi;
        /// <summary>
        /// Needs a prior load, since idPhieuGiaoNhan is set by GetAllHoSo, and needs Thang and Nam
        /// as numeric strings. Any failure is shown and flagged through _ghiLoi.
        /// </summary>
        public void Ghi_danhsachhoso(int idref)
        {
            try
            {
                hs_phieugiaonhan itphieu = new hs_phieugiaonhan();
                danhsachhoso ids = new danhsachhoso();

                itphieu.IdRef = idref;
                itphieu.CT2 = MainResource.txtct;
                itphieu.CT4 = MainResource.txtTongCty;
                itphieu.CT7 = DangNhap.TaiKhoanId.ToString(); // nguoi tao phieu
                itphieu.Thang = int.Parse(Thang);
                itphieu.Nam = int.Parse(Nam);
                itphieu.Loai = _ikyKeKhai.Getbykey(ConvertProcess.ConvertToInt(this.IdRef)).Loai;

                // On the first save the header is added and its new id kept, so a second save in
                // the same session updates that header instead of adding another.
                if (idPhieuGiaoNhan.Equals("0"))
                {
                    ids.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(itphieu);
                    idPhieuGiaoNhan = ids.HoSoId.ToString();
                }
                else
                {
                    itphieu.ID = int.Parse(idPhieuGiaoNhan);
                    ids.HoSoId = itphieu.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(itphieu);
                    // After an update the header's signature is reset to an empty string and
                    // Update_Send is called, so both happen on every resave.
                    _hsPhieugiaonhanSrv.Update_Sign(itphieu.ID, "");
                    _hsPhieugiaonhanSrv.Update_Send(itphieu.ID);
                }
                UltraGridBand band = uG_DanhMucHS.DisplayLayout.Bands[0];
                // One danhsachhoso object is reused for every row and its fields are overwritten
                // on each pass; HoSoId keeps the header id set above.
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn column = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    // A null ID from the data table becomes an empty string here, which marks a
                    // row not yet stored.
                    string id_hoso = (row.Cells[column].Value).ToString();
                    ids.IdRef = idref;
                    ids.STT = (row.Cells[1].Value).ToString();
                    ids.Ten = (row.Cells[2].Value).ToString();
                    ids.TrangThaiChon = bool.Parse((row.Cells[3].Value).ToString());
                    // An empty quantity cell is stored as 0.
                    ids.SoLuong = !string.IsNullOrEmpty((row.Cells[4].Value).ToString()) ? int.Parse((row.Cells[4].Value).ToString()) : 0;
                    ids.BangDuLieu = (row.Cells["col10"].Value).ToString();
                    ids.LoaiHienThi = int.Parse((row.Cells["col11"].Value).ToString());
                    ids.LoaiVanBan = MainResource.txt311;
                    ids.Ten2 = (row.Cells["col12"].Value).ToString();
                    ids.BoSung1 = (row.Cells["col13"].Value).ToString();
                    if (id_hoso != "")
                    {
                        ids.ID = int.Parse(id_hoso);
                        _danhsachhosoSrv.Update_danhsachhoso(ids);
                        _danhsachhosoSrv.Update_Sign(ids.ID, "");
                        _danhsachhosoSrv.Update_Send(ids.ID);
                    }
                    else
                    {
                        // The id returned by Add is written back into the hidden ID cell so the
                        // next save updates this row.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(ids);
                    }
                }
            }
            catch (Exception ex)
            {
                _ghiLoi = true;
                FormatProcess.ShowException(ex);
            }

        }

        public void Xoa_danhsachhoso()
        {
            try
            {
                // Deletes the document rows and then the header for IdRef, and does nothing when
                // IdRef is empty.
                if (!string.IsNullOrEmpty(_idRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(_idRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(_idRef);
                    // Reloads through Invoke on the control's thread. With nothing stored,
                    // GetAllHoSo then sets idPhieuGiaoNhan to "0" and rebuilds the default list.
                    this.Invoke((Action)(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Xử lý sự kiện

        #region Grid
        [Serializable()]
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        /// <summary>
        /// Runs on each bind. It hides helper columns ID, col10, col11, col12 and col13, fixes
        /// column widths, and then styles each row from its data.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["col13"].Hidden = true;
                e.Layout.Bands[0].Columns["col12"].Hidden = true;
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // Nine digits keep the quantity below int.MaxValue (999,999,999 < 2,147,483,647),
                // so int.Parse on save cannot overflow.
                e.Layout.Bands[0].Columns[4].MaxLength = 9;
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                }
                var lo = e.Layout;
                var over = lo.Override;
                over.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                over.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("col9")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["col9"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("ch"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["ch"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["ch"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["ch"].MaxWidth = 100;
                }
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 240;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 30;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["col10"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["col11"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    // The quantity cell is shown only while the row's checkbox in column 3 is
                    // checked.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString());
                    if (!string.IsNullOrEmpty((uG_DanhMucHS.Rows[i].Cells[5].Value).ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo { TenHoSo = (uG_DanhMucHS.Rows[i].Cells[5].Value).ToString(), TrangThai = bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString()) });
                    }
                    // Rows with LoaiHienThi "0" act as section headings: they have no checkbox or
                    // quantity, cannot be edited, and are bold on a cyan background.
                    if (uG_DanhMucHS.Rows[i].Cells["col11"].Text == "0")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[i].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Acts only on edits to the checkbox column, index 3, and reads the new state from the
        /// cell text.
        /// </summary>
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Index != 3) return;
                bool ch = false;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    ch = bool.Parse(e.Cell.Text);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                {
                    ch = true;
                }
                // Rows 0 and 1 each raise CheckHoSo with their own fixed resource key.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 0))
                {
                    CheckHoSo(sender, ch, MainResource.txtd02ts);
                }
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 1))
                {
                    CheckHoSo(sender, ch, MainResource.txttk02ts);
                }
                // Attachment rows are recognised by a col10 that starts, case-insensitively, with
                // the attachment key.
                if ((e.Cell.Row.Cells["col10"].Value).ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    // Rows 2 and 3 exclude each other. Checking one clears the other and hides its
                    // quantity, and CheckHoSo is raised false for the other row before it is
                    // raised for this one.
                    if (e.Cell.Row.Index == 2 && bool.Parse(e.Cell.Text))
                    {
                        uG_DanhMucHS.Rows[3].Cells[3].Value = false;
                        uG_DanhMucHS.Rows[3].Cells[4].Hidden = true;
                        CheckHoSo(sender, false, MainResource.txths_attachfile, (uG_DanhMucHS.Rows[3].Cells["col12"].Value).ToString(), (uG_DanhMucHS.Rows[3].Cells["col13"].Value).ToString());
                        CheckHoSo(sender, ch, MainResource.txths_attachfile, (e.Cell.Row.Cells["col12"].Value).ToString(), (e.Cell.Row.Cells["col13"].Value).ToString());
                    }
                    else if (e.Cell.Row.Index == 3 && bool.Parse(e.Cell.Text))
                    {
                        uG_DanhMucHS.Rows[2].Cells[3].Value = false;
                        uG_DanhMucHS.Rows[2].Cells[4].Hidden = true;
                        CheckHoSo(sender, false, MainResource.txths_attachfile, (uG_DanhMucHS.Rows[2].Cells["col12"].Value).ToString(), (uG_DanhMucHS.Rows[2].Cells["col13"].Value).ToString());
                        CheckHoSo(sender, ch, MainResource.txths_attachfile, (e.Cell.Row.Cells["col12"].Value).ToString(), (e.Cell.Row.Cells["col13"].Value).ToString());
                    }
                    else CheckHoSo(sender, ch, MainResource.txths_attachfile, (e.Cell.Row.Cells["col12"].Value).ToString(), (e.Cell.Row.Cells["col13"].Value).ToString());
                }
                // Shows or hides the active row's quantity cell to match the checkbox, just as
                // InitializeLayout does at load.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !ch;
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
                // The quantity column accepts only digits and control keys such as Backspace, so
                // the cell holds either nothing or an unsigned integer.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!(char.IsDigit(e.KeyChar) ||
                          char.IsControl(e.KeyChar))) e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container holding the components, then the base control.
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
        /// Builds a heading panel docked at the top, holding the title labels and a hidden label,
        /// and a grid that fills the rest. It also attaches the grid's KeyPress, InitializeLayout
        /// and CellChange handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.lbl_ID_Phieugiaonhan = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ID_Phieugiaonhan
            // 
            this.lbl_ID_Phieugiaonhan.AutoSize = true;
            this.lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(590, 95);
            this.lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            this.lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            this.lbl_ID_Phieugiaonhan.TabIndex = 43;
            this.lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lbl_ID_Phieugiaonhan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(974, 130);
            this.panel2.TabIndex = 72;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance48.TextHAlignAsString = "Center";
            appearance48.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance48;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(325, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(324, 42);
            this.label2.TabIndex = 114;
            this.label2.Text = "Tên chủ đầu tư";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance98.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance98.TextHAlignAsString = "Center";
            appearance98.TextVAlignAsString = "Middle";
            this.label4.Appearance = appearance98;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(252, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(471, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "Kèm theo Công văn số: ...............của Công ty .....................";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance9;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "PHIẾU GIAO NHẬN HỒ SƠ";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 75;
            // 
            // uG_DanhMucHS
            // 
            appearance13.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance13;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            // 
            // _311_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_311_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lbl_ID_Phieugiaonhan;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;
        #endregion
    }
}
