/*
 * Shows a checklist grid of documents for the record keyed by IdRef, lets the user tick rows and
 * type quantities, and saves the list together with a handover slip. The caller sets IdRef, Thang
 * and Nam, then calls Load_FormDanhSach, which runs LoadDataGridview on the grid's UI thread.
 * GetAll_DanhSachThu builds the table from saved rows, or from catalog defaults when none are
 * saved, and records the existing slip's ID in _idPhieuGiaoNhan. Binding fires InitializeLayout,
 * which formats the grid and refills LstDanhMucHs, while CellChange reports ticks through
 * CheckHoSo. Ghi_DanhSachHoSo relies on _idPhieuGiaoNhan, set by an earlier load, to choose
 * between updating the slip and adding a new one.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _959_HoSoChotBHXH_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Services are resolved once in the constructor and kept for the control's lifetime.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// For ordinary rows, i carries the row's lower-cased BangDuLieu. For attachment rows, i is
        /// the attachment key, and filename and idLienKet carry the row's Ten2 and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet ="");
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Holds one entry per grid row that has a BangDuLieu, with its tick state taken when the
        /// grid is laid out. LoadDataGridview clears it before rebinding so entries are not
        /// duplicated.
        /// </summary>
        public System.Collections.Generic.List<TrangThaiHoSo> LstDanhMucHs = new System.Collections.Generic.List<TrangThaiHoSo>();
        /// <summary>
        /// Parsed with int.Parse when loading and saving, so it must hold digits unless it equals
        /// DEFAULT_VALUE, in which case loading is skipped.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// Holds the ID of an existing handover slip for IdRef. An empty value makes the next save
        /// add a new slip, after which the new ID is stored here.
        /// </summary>
        private string _idPhieuGiaoNhan ="";
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate=null;
        /// <summary>
        /// Flips between 0 and 1 on each tick change of the DOT_BAT_KY row, so the notice is shown
        /// on every other change, starting with the first.
        /// </summary>
        private int tichchon=0;
        private System.ComponentModel.IContainer components = null;
        private UltraLabel label4;
        private UltraLabel label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// InitializeComponent runs first so the grid exists before any handler or service call can
        /// touch it.
        /// </summary>
        public _959_HoSoChotBHXH_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }

        /// <summary>
        /// Sets Enabled on the whole control, so the header labels are disabled along with the
        /// grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }
        /// <summary>
        /// IdRef must be set before this call. Invoke marshals the load onto the grid's thread, so
        /// a worker thread may call this method.
        /// </summary>
        public void Load_FormDanhSach()
        {
            _validateHighlight?.ClearHighlightLstControl();
            if(IdRef.Equals(sdconstant.DmTuKhoa.KeyStatus.DEFAULT_VALUE))return;
            uG_DanhMucHS.Invoke( new System.Windows.Forms.MethodInvoker(()=>LoadDataGridview(int.Parse(IdRef))));
        }
        /// <summary>
        /// Setting DataSource raises the grid's InitializeLayout, which rebuilds LstDanhMucHs from
        /// the new rows. If an error occurs, it is shown to the user and the grid keeps its
        /// previous source.
        /// </summary>
        public void LoadDataGridview(int idref)
        {
            try
            {
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Returns a nine-column table whose column order matters, because saving and the event
        /// handlers read cells by index. On error the message is shown and the table is returned as
        /// filled so far.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var table = new DataTable();
            try
            {
                var lst_phieugiao = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                // When several slips exist, the loop leaves the ID of the last one in the list.
                if (lst_phieugiao.Count > 0)
                {
                    foreach (var phieugiao in lst_phieugiao)
                    {
                        _idPhieuGiaoNhan = phieugiao.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }
                table.Columns.Add("ID", typeof(int));
                table.Columns.Add("STT", typeof(string));
                table.Columns.Add("Ten", typeof(string));
                table.Columns.Add("TrangThaiChon", typeof(bool));
                table.Columns.Add("SoLuong", typeof(string));
                table.Columns.Add("BangDuLieu", typeof(string));
                table.Columns.Add("LoaiHienThi", typeof(string));
                table.Columns.Add("Ten2", typeof(string));
                table.Columns.Add("BoSung1", typeof(string));
                // Saved rows take precedence over catalog defaults.
                var dteDanhSach = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (dteDanhSach.Count > 0)
                {
                    foreach (var itm in dteDanhSach)
                    {

                        // A stored SoLuong of 3 is shown as "3", while 0 is shown as
                        // DEFAULT_VALUE.
                        table.Rows.Add(itm.ID, itm.STT, itm.Ten,
                            itm.TrangThaiChon,
                            itm.SoLuong == 0 ? sdconstant.DmTuKhoa.KeyStatus.DEFAULT_VALUE : itm.SoLuong.ToString(),
                            itm.BangDuLieu, itm.LoaiHienThi, itm.Ten2, itm.BoSung1);
                    }
                }
                else
                {
                    // With nothing saved, defaults come from the catalog of type txt9592 plus the
                    // catalog matching the record's Loai, looked up by IdRef, and are then sorted
                    // by ThuTu.
                    var dmhoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt9592).ToList();
                    int loai_thu = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    System.Collections.Generic.IList<hoso> list_tailen = _hosoSrv.layTatCaHoSo_TheoLoai(loai_thu.ToString());
                    if (list_tailen != null) dmhoso.AddRange(list_tailen);

                    dmhoso = dmhoso.OrderBy(c => c.ThuTu).ToList();
                    // The list is walked backwards so that RemoveAt does not shift an unvisited
                    // element into the current index.
                    if (loai_thu == 10310)
                    {
                        for (int i = dmhoso.Count - 1; i >= 0; i--)
                        {
                            if (dmhoso[i].ID == 1692)
                            {
                                dmhoso.RemoveAt(i);
                            }
                        }
                    }
                    // Produces a 14-digit number from the current time. The first attachment row
                    // gets this value in BoSung1 and each later one gets the next integer, so
                    // attachment rows within one load never share a BoSung1.
                    long ID_AttackFile =Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso itm in dmhoso)
                    {
                        if (itm.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // ID is left null on default rows, which marks them as new, so the
                            // first save adds them rather than updating.
                            table.Rows.Add(null, itm.STT, itm.Ten, itm.TrangThaiChon, itm.SoLuong, itm.BangDuLieu, itm.LoaiHienThi, itm.Ten2, ID_AttackFile++);
                        }
                        else
                            table.Rows.Add(null, itm.STT, itm.Ten, itm.TrangThaiChon, itm.SoLuong, itm.BangDuLieu, itm.LoaiHienThi, null,null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return table;
        }

        /// <summary>
        /// Returns true unconditionally, so the Yes/No prompt in Ghi_DanhSachHoSo, which runs only
        /// on false, is not reached.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }
        /// <summary>
        /// Validation runs on the UI thread through Invoke. On failure, answering No cancels the
        /// save. Any exception is shown and reported as false.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check =true;
                this.Invoke(new Action(() =>
                {
                    check= ValidateData();
                }));
                if (!check)
                {
                    if (DialogResult.No ==
                        MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Stop))
                    {
                        return false;
                    }
                }
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        /// <summary>
        /// Saves the slip first so its ID can become HoSoId for every row. An existing slip is
        /// updated and its sign and send flags are reset. Otherwise a new slip is added and its ID
        /// is remembered for later saves.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // One object is reused for every row, so all rows share the HoSoId set below.
                var danhsachhoso = new danhsachhoso();
                var phieugiaonhan = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = "1",
                    CT7 = DangNhap.TaiKhoanId.ToString(),
                    CT8 = "0",
                    CT9 = "0",
                };
                phieugiaonhan.CT2 = "0";
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    phieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    danhsachhoso.HoSoId = phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }
                else
                {
                    danhsachhoso.HoSoId= _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    _idPhieuGiaoNhan = danhsachhoso.HoSoId.ToString();
                }
                // Cells are read by index in the table's column order: ID, STT, Ten,
                // TrangThaiChon, SoLuong, BangDuLieu, LoaiHienThi.
                foreach (UltraGridRow itm in uG_DanhMucHS.Rows)
                {
                    // A DBNull ID converts to an empty string, which marks the row as new.
                    var id = itm.Cells[0].Value.ToString();
                    danhsachhoso.IdRef = idref;
                    danhsachhoso.STT = itm.Cells[1].Value.ToString();
                    danhsachhoso.Ten = itm.Cells[2].Value.ToString();
                    danhsachhoso.TrangThaiChon = bool.Parse(itm.Cells[3].Value.ToString());
                    // An empty quantity is stored as 0.
                    danhsachhoso.SoLuong = !string.IsNullOrEmpty(itm.Cells[4].Value.ToString()) ? int.Parse(itm.Cells[4].Value.ToString()) : 0;
                    danhsachhoso.BangDuLieu = itm.Cells[5].Value.ToString();
                    danhsachhoso.LoaiVanBan = MainResource.txt103;
                    danhsachhoso.LoaiHienThi= int.Parse(itm.Cells[6].Value.ToString());
                    danhsachhoso.Ten2 = itm.Cells["Ten2"].Value.ToString();
                    danhsachhoso.BoSung1= itm.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        danhsachhoso.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(danhsachhoso);
                        _danhsachhosoSrv.Update_Sign(danhsachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsachhoso.ID, false);
                    }
                    else
                    {
                        // The new ID is written back into the grid, so saving again updates this
                        // row instead of adding it a second time.
                        itm.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsachhoso);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Nothing happens when IdRef is empty. After deleting, the reload finds no slip and resets
        /// _idPhieuGiaoNhan to empty, so the next save creates a new one.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void Thubhxh_DanhSach_Load(object sender, System.EventArgs e)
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
        /// Reacts only to the tick column, at index 3. StringComparer.Equals on two boxed ints
        /// falls back to their own Equals, so these tests are plain integer comparisons.
        /// </summary>
        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // The cell's Text already holds the edited value, so checksign is the new tick
                // state.
                var checksign = bool.Parse(e.Cell.Text);
                // For the fifth row, ticking sets the quantity to "0" and unticking clears it.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "0" : "";
                }

                // Rows with a non-empty BangDuLieu that is not an attachment raise CheckHoSo with
                // their key. Attachment rows also pass Ten2 and BoSung1. Rows with an empty
                // BangDuLieu raise nothing.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower())
                    && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()
                        .StartsWith(MainResource.txths_attachfile))
                {
                    if (uG_DanhMucHS.ActiveCell.Column.Key == "TrangThaiChon" &&
                        uG_DanhMucHS.ActiveCell.Row.Cells["BangDuLieu"].Value.ToString()
                        .Equals(sdconstant.DmTuKhoa.form._950_HoSoChotBHXH_NhapXuLy.DOT_BAT_KY))
                    {
                        if (tichchon == 0)
                        {
                            ZMessageNotify.Ok(sdconstant.DmTuKhoa.form._959_HoSoChotBHXH_DanhSachHoSo.TICH_CHON_TAT_CA, MainResource.textCaption);
                        }
                        tichchon = tichchon == 0 ? 1 : 0;
                    }
                    // A handler must be attached to CheckHoSo before the user ticks such a row,
                    // because Invoke on a null event throws a NullReferenceException.
                    CheckHoSo.Invoke(sender, checksign,
                        e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                }
                else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()
                    .StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo.Invoke(sender, checksign, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // The active row is the edited row here, so its quantity cell is shown only while
                // the row is ticked.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checksign;
            }
        }

        /// <summary>
        /// Runs on every binding. It hides the columns used only in code, locks STT and Ten against
        /// editing, and then makes a per-row pass that sets quantity visibility, fills LstDanhMucHs
        /// and styles header rows.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits allow at most 999,999,999, which stays below int.MaxValue
                // (2,147,483,647), so int.Parse cannot overflow when saving.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;
                UltraGridLayout layout = e.Layout;
                UltraGridOverride over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                // With ResizeAllColumns, the widths set below are scaled to fill the grid, so they
                // act as relative proportions.
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // Rows whose LoaiHienThi equals DEFAULT_VALUE are section headings. They are
                    // locked and bolded, and every cell from the tick column onward is hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == sdconstant.DmTuKhoa.KeyStatus.DEFAULT_VALUE)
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

        /// <summary>
        /// In the quantity column only digits and control keys such as Backspace get through. Every
        /// other key is marked as handled and discarded.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// This handler is attached to the grid's ClickCell but has an empty body, so clicks cause
        /// no action.
        /// </summary>
        private void uG_DanhMucHS_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container before the base class releases the control.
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
        /// Builds a header panel docked at the top with the title labels, and fills the rest of the
        /// control with the grid. It also attaches the grid's layout, cell-change, click and
        /// key-press handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.label2 = new UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(369, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(265, 22);
            this.label4.TabIndex = 38;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(325, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(356, 40);
            this.label3.TabIndex = 36;
            this.label3.Text = "DANH SÁCH HỒ SƠ";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 154);
            this.panel1.TabIndex = 52;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Italic);
            this.ultraLabel2.Location = new System.Drawing.Point(338, 124);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(315, 19);
            this.ultraLabel2.TabIndex = 43;
            this.ultraLabel2.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Italic);
            this.ultraLabel1.Location = new System.Drawing.Point(221, 99);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(579, 19);
            this.ultraLabel1.TabIndex = 42;
            this.ultraLabel1.Text = "";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance4;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(338, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(324, 22);
            this.label2.TabIndex = 41;
            this.label2.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 154);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 387);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance5;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 387);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhSachHS_103_CellChange);
            this.uG_DanhMucHS.ClickCell += new ClickCellEventHandler(this.uG_DanhMucHS_ClickCell);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _959_HoSoChotBHXH_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_HoSoChotBHXH_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
