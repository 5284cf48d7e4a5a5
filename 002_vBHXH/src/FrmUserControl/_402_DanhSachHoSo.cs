/*
 * Shows the document checklist for the declaration whose ID is in IdRef, and saves or deletes it
 * together with its delivery receipt. Loading binds a grid to rows built by GetAllHoSo. These come
 * from saved danhsachhoso rows, or from hoso templates when none are saved yet. Loading also
 * stores the receipt ID in lbIDPhieuGiaoNhan, which Ghi_danhsachhoso then uses to choose between
 * adding and updating the receipt, so a load must come before a save. Thang and Nam must hold
 * integers before saving. Ticking a row raises CheckHoSo so the host form can react.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    // -----------------------------------------------------------------
    // -----          PHẦN ĐẦU TIÊN LÀ KHAI BÁO BIẾN           ---------
    // -----------------------------------------------------------------
    #region KHAI BAO BIEN;
    public class _402_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Services are resolved once, when the control is constructed, and are used by the load,
        /// save and delete paths.
        /// </summary>
        private readonly IhosoService _hosoSrv = IoC.Resolve<IhosoService>();
        private readonly IdanhsachhosoService _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();

        #region BIEN
        /// <summary>
        /// Raised by uG_DanhMucHS_CellChange with the new tick state. It also passes either the
        /// row's BangDuLieu value, or the attach-file marker together with the row's Ten2 and
        /// BoSung1.
        /// </summary>
        public event CustomHandler CheckHoSo;
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        /// <summary>
        /// Rebuilt on each LoadDataGridview: one entry per grid row whose BangDuLieu cell is not
        /// empty, holding that value and the row's tick state at load time. Later tick changes do
        /// not update it.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;

        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }

        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        /// <summary>
        /// Receipt ID as text. "-1" means no receipt exists for IdRef, so the next save adds one.
        /// It stays "" until GetAllHoSo runs, and Ghi_danhsachhoso then passes "" to int.Parse,
        /// which throws and marks the save as failed.
        /// </summary>
        string lbIDPhieuGiaoNhan = "";
        /// <summary>
        /// Set by the catch in Ghi_danhsachhoso and read by Ghi_DanhSachHoSo to report success.
        /// </summary>
        bool _ghiLoi;
        #endregion

        public _402_DanhSachHoSo()
        {
           LstDanhMucHs = new List<TrangThaiHoSo>();
            lbIDPhieuGiaoNhan = "";
            InitializeComponent();
            _validateHighlight = new ValidateHighlight();
        }

        #endregion

        /// <summary>
        /// Does nothing when IdRef is null or empty. IdRef is parsed outside any try block, so
        /// non-numeric text throws to the caller.
        /// </summary>
        public  void Load_FormDanhSach()
        {
            if (string.IsNullOrEmpty(IdRef)) return;
            
                LoadDataGridview(int.Parse(IdRef));
        }
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared first so that a reload does not keep entries from the previous binding.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                // Columns are addressed by position, following the order GetAllHoSo adds them: 1
                // STT, 2 Ten, 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 140;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.NoEdit;
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.NoEdit;
                    // The quantity cell is visible only on ticked rows. For example, TrangThaiChon
                    // "False" parses to false, so cell 4 is hidden.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo { TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(), TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString()) });
                    }
                    // LoaiHienThi "-1" marks a heading row. Its checkbox and quantity are hidden,
                    // and the whole row is read-only, bold and light cyan.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "-1")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        // Hàm lấy danh sách hồ sơ
        public DataTable GetAllHoSo(int idref)
        {
            DataTable tb = new DataTable();
            try
            {
                // When several receipts exist, the loop leaves lbIDPhieuGiaoNhan holding the last
                // one's ID.
                IList<hs_phieugiaonhan> listPgn = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);

                if (listPgn.Count > 0)
                {
                    foreach (hs_phieugiaonhan p in listPgn)
                    {
                        lbIDPhieuGiaoNhan = p.ID.ToString();
                        // CT6 is read as dd/MM/yyyy, and today's date is used when it is null. The
                        // DateTime built from it is not kept, and a CT6 in another format is ignored.
                        DateTime DateEdit;
                        DateTime.TryParseExact(p.CT6 ?? DateTime.Now.ToString("dd/MM/yyyy"), "d/M/yyyy",
                                  System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateEdit);
                    }
                }
                else
                {
                    lbIDPhieuGiaoNhan = "-1";
                }

                // The column order here is what LoadDataGridview, InitializeLayout and CellChange
                // rely on when they use numeric indexes.
                tb.Columns.Add("ID", typeof(int));
                tb.Columns.Add("STT", typeof(string));
                tb.Columns.Add("Ten", typeof(string));
                tb.Columns.Add("TrangThaiChon", typeof(bool));
                tb.Columns.Add("SoLuong", typeof(int));
                tb.Columns.Add("BangDuLieu", typeof(string));
                tb.Columns.Add("LoaiHienThi", typeof(string));
                tb.Columns.Add("Ten2", typeof(string));
                tb.Columns.Add("BoSung1", typeof(string));

                // Lay tu bang ho so nam
                IList<danhsachhoso> danhsachs = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // Saved rows take priority. Templates are used only when nothing is stored for
                // this idref, and even an empty saved list falls through to templates.
                if (danhsachs.Count > 0)
                {
                    foreach (danhsachhoso h in danhsachs)
                    {
                        tb.Rows.Add(h.ID, h.STT, h.Ten, h.TrangThaiChon, h.SoLuong, h.BangDuLieu, h.LoaiHienThi, h.Ten2,
                                     h.BoSung1);
                    }
                }
                else
                {
                    //Lay tu bang hoso
                    var listHoSos = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt402).ToList();
                    // Adds the templates for the declaration's own type, looked up from the IdRef
                    // property rather than the idref parameter. The result is appended to the
                    // txt402 templates only when it is not null.
                    var listHoSos2 = _hosoSrv.layTatCaHoSo_TheoLoai(CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                    if (listHoSos2 != null) listHoSos.AddRange(listHoSos2);
                    // The two template lists are merged and then ordered together by ThuTu.
                    listHoSos = listHoSos.OrderBy(c => c.ThuTu).ToList();

                    // Seeds a counter from day, hour, minute and second. For example, day 15 at
                    // 09:05:07 gives "15090507", so the rows get BoSung1 values 15090507, 15090508
                    // and so on. Template rows get a null ID, so the next save inserts them.
                    long I = Convert.ToInt64(DateTime.Now.ToString("ddHHmmss"));
                    foreach (hoso h in listHoSos)
                    {
                        tb.Rows.Add(null, h.STT, h.Ten, h.TrangThaiChon, h.SoLuong, h.BangDuLieu, h.LoaiHienThi, h.Ten2, I++);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return tb;
        }

        // Kiem tra Hop le du lieu
        public bool ValidateData()
        {
            return true;

        }

        // Thêm hồ sơ
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // Reset on each call. When IdRef is empty nothing is written and true is returned.
                _ghiLoi = false;
                if (!string.IsNullOrEmpty(IdRef))
                {
                    Ghi_danhsachhoso(int.Parse(IdRef));
                }
                return !_ghiLoi;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        // Thêm hồ sơ
        public void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // One receipt object and one danhsachhoso object are filled per save. The same
                // dsHs instance is reused for every grid row.
                hs_phieugiaonhan pgn = new hs_phieugiaonhan();
                danhsachhoso dsHs = new danhsachhoso();
                pgn.IdRef = idref;

                pgn.Thang = int.Parse(Thang);
                pgn.Nam = int.Parse(Nam);
                // The receipt type is always txt402, and CT7 records the logged-in account's ID.
                pgn.Loai = int.Parse(MainResource.txt402);
                pgn.CT7 = DangNhap.TaiKhoanId.ToString();

                // No receipt yet, so one is added. Its returned ID is stored so that later saves
                // take the update branch.
                if (lbIDPhieuGiaoNhan.Equals("-1"))
                {
                    dsHs.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(pgn);
                    lbIDPhieuGiaoNhan = dsHs.HoSoId.ToString();
                }
                else
                {
                    pgn.ID = int.Parse(lbIDPhieuGiaoNhan);
                    dsHs.HoSoId = pgn.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(pgn);
                    // Updating a receipt also clears its signature data and marks it as not sent.
                    // The rows below get the same reset.
                    _hsPhieugiaonhanSrv.Update_Sign(pgn.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(pgn.ID, false);
                }
                var odband = uG_DanhMucHS.DisplayLayout.Bands[0];
                // Only data rows are walked, so grid header and summary rows are skipped.
                foreach (var oneRow in odband.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn oneColumn = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    var oneCol = oneRow.Cells[oneColumn].Value.ToString();

                    dsHs.IdRef = idref;
                    dsHs.STT = oneRow.Cells["STT"].Value.ToString();
                    dsHs.Ten = oneRow.Cells["Ten"].Value.ToString();
                    dsHs.TrangThaiChon = bool.Parse(oneRow.Cells["TrangThaiChon"].Value.ToString());
                    // int.Parse and bool.Parse throw on empty cells. The catch then sets _ghiLoi,
                    // and rows after the failing one are not saved.
                    dsHs.SoLuong = int.Parse(oneRow.Cells["SoLuong"].Value.ToString());
                    dsHs.BangDuLieu = oneRow.Cells["BangDuLieu"].Value.ToString();
                    dsHs.LoaiHienThi = int.Parse(oneRow.Cells["LoaiHienThi"].Value.ToString());
                    dsHs.LoaiVanBan = MainResource.txt402;
                    dsHs.Ten2 = oneRow.Cells["Ten2"].Value.ToString();
                    dsHs.BoSung1 = oneRow.Cells["BoSung1"].Value.ToString();

                    // An empty ID means the row came from a template. After insertion, the new ID
                    // is written back into the cell so the next save updates the row instead of
                    // adding it again.
                    if (oneCol != "")
                    {
                        dsHs.ID = int.Parse(oneCol);
                        _danhsachhosoSrv.Update_danhsachhoso(dsHs);
                        _danhsachhosoSrv.Update_Sign(dsHs.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(dsHs.ID, false);
                    }
                    else
                    {
                        oneRow.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(dsHs);
                    }
                }
            }
            catch (Exception ex)
            {
                _ghiLoi = true;
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Deletes the rows and the receipt by the IdRef string, then reloads through Invoke.
        /// Invoke runs the reload on the control's UI thread and needs the control's handle to
        /// exist.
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

        /// <summary>
        /// Runs when LoadDataGridview assigns DataSource, so LoadDataGridview's column widths and
        /// hidden flags are applied after these settings.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;

                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Center;
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }
                // Rows grow to fit wrapped text in multi-line cells.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false);
                // SoLuong is kept visible as a column here, and LoadDataGridview then hides or
                // shows it per cell.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                // The tick column is pinned to exactly 100 pixels by setting the same value for
                // minimum, width and maximum.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Only the TrangThaiChon column, at index 3, is handled. Edits in other columns
                // are ignored.
                if (e.Cell.Column.Index == 3)
                {
                    bool CheckState = false;
                    if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                    {
                        // e.Cell.Text holds the value being edited, because CellChange fires
                        // before the edit is committed to Value.
                        CheckState = bool.Parse(e.Cell.Text);
                    }
                    else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                    {
                        CheckState = true;
                    }
                    // BangDuLieu is lowercased before the prefix test, and the marker is compared
                    // exactly as stored. Rows without the prefix pass their BangDuLieu value to
                    // CheckHoSo.
                    if (e.Cell.Row.Cells["BangDuLieu"].Value != null && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo(sender, CheckState, e.Cell.Row.Cells["BangDuLieu"].Value.ToString());
                    }
                    // Attachment rows pass the marker together with Ten2 and BoSung1. For template
                    // rows, BoSung1 holds the counter value set in GetAllHoSo.
                    if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo(sender, CheckState, MainResource.txths_attachfile,
                            e.Cell.Row.Cells["Ten2"].Value.ToString(),
                            e.Cell.Row.Cells["BoSung1"].Value.ToString());
                    }

                    // The row is located through ActiveRow, and its quantity cell is shown or
                    // hidden to match the new tick state, as LoadDataGridview does at load time.
                    uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells["SoLuong"].Hidden = !CheckState;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Each arrow key leaves edit mode, moves to the neighbouring row or cell, and
                // selects the row. Setting e.Handled stops the grid's own arrow-key handling from
                // running as well.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveRow, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.SelectRow, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowRow, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.SelectRow, false, false);
                        break;
                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.SelectRow, false, false);
                        break;
                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.SelectRow, false, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(974, 130);
            this.panel2.TabIndex = 82;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Top";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(330, 106);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(315, 22);
            this.ultraLabel1.TabIndex = 89;
            this.ultraLabel1.Text = "(Đáp ứng Nghị định 30/2020/NĐ-CP ngày 05 tháng 3 năm";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Top";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(257, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(460, 62);
            this.label4.TabIndex = 30;
            this.label4.Text = "(Mẫu này thay thế cho Văn bản 2282/BHXH-ST ngày 23/6/2020 của Bảo hiểm xã hội Việ" +
    "t Nam về việc hướng dẫn hồ sơ báo tăng, giảm lao động tham gia BHXH, BHYT đối vớ" +
    "i các ĐVSĐLĐ)";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Top";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC HỒ SƠ GIẢM ĐỐI TƯỢNG THAM GIA BẢO HIỂM XÃ HỘI\r\nBẮT BUỘC, BẢO HIỂM Y T" +
    "Ế, BẢO HIỂM THẤT NGHIỆP";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 85;
            // 
            // uG_DanhMucHS
            // 
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            // 
            // _402_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_402_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

    }
}
