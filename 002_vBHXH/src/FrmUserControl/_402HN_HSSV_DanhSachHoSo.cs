/*
 * Shows and saves the checklist of dossier items for one record identified by IdRef, in a
 * single-band grid. Load_FormDanhSach parses IdRef and calls LoadDataGridview, which binds the
 * table built by GetAllHoSo. That table holds the saved list rows when the record already has any,
 * and otherwise the item template for the configured document type ordered by ThuTu. GetAllHoSo
 * also sets the shared field lbIDPhieuGiaoNhan, which Ghi_danhsachhoso reads to choose between
 * adding and updating the receipt, so a load must come before a save. Ticking a checkbox raises
 * CheckHoSo, and Xoa_danhsachhoso deletes the list and the receipt, then reloads.
 */
#region Header

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;
using Activation = Infragistics.Win.UltraWinGrid.Activation;

#endregion Header

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Form UC danh sách hồ sơ
    /// </summary>
    public class _402HN_HSSV_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Signature of CheckHoSo: checkState is the new tick value and i is the row's BangDuLieu
        /// or the attachment marker. For attachment rows, filename and idLienKet carry the row's
        /// Ten2 and TextHideTemp cells.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        /// <summary>
        /// Raised from uG_DanhMucHS_CellChange only when a cell in the checkbox column changes.
        /// </summary>
        public event CustomHandler CheckHoSo;
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// Rebuilt on each LoadDataGridview. It holds one entry per row whose BangDuLieu is
        /// non-empty, pairing that value with the row's tick state at load time; CellChange in this
        /// control does not update it.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        public string IdRef { get; set; }

        public string Thang { get; set; }

        public string Nam { get; set; }

        public bool ValidData { get; private set; }

        private readonly ValidateHighlight _validateHighlight;

        private ErrorProvider _errorProviderDate;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Form UC danh sách HS cấp BHXH
        /// </summary>
        public _402HN_HSSV_DanhSachHoSo()
        {
            // Builds the grid first, because everything below and every later call works through
            // uG_DanhMucHS.
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Load_FormDanhSach()
        {
            // Without IdRef the grid keeps its current contents. A non-numeric IdRef makes
            // int.Parse throw, and the exception reaches the caller because this method has no
            // catch.
            if (string.IsNullOrEmpty(IdRef)) return;
            LoadDataGridview(int.Parse(IdRef));

        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding so entries from an earlier load do not build up.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                #region set with grid

                // Số thứ tự
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                // Tên hồ sơ
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 140;
                // Trạng thái check
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 20;
                // Số lượng
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 20;
                // Id, BangDuLieu and LoaiHienThi are hidden here, while Ten2 and TextHideTemp are
                // hidden in uG_DanhMucHS_InitializeLayout.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                // Cells are addressed by position, following GetAllHoSo's column order: 1 STT, 2
                // Ten, 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu. Reordering the columns there
                // shifts every index here.
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.NoEdit;
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.NoEdit;
                    
                    // The quantity cell shows only on ticked rows; for example, TrangThaiChon
                    // false hides SoLuong for that row.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());

                    // Only rows that carry a BangDuLieu key are tracked in LstDanhMucHs.
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai =
                                bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // Dòng tiêu đề ẩn checkbox và số lượng, không cho sửa
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "1")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so the grid can be left bound but only
                // partly configured.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Lấy danh sách hồ sơ theo IdRef
        /// </summary>
        /// <param name="idref"></param>
        /// <returns></returns>
        public DataTable GetAllHoSo(int idref)
        {
            // The table is returned after an exception too, holding whatever columns and rows were
            // added before it.
            var dt = new DataTable();
            try
            {
                var lstId = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstId.Count > 0)
                {
                    // With several receipts for one IdRef, only the last one's ID is kept. The
                    // parsed date is discarded, and a CT6 that is not "dd/MM/yyyy" is ignored.
                    foreach (var phieugiaonhan in lstId)
                    {
                        lbIDPhieuGiaoNhan = phieugiaonhan.ID.ToString();
                        // Without CT6, today's date is used, formatted as dd/MM/yyyy with the
                        // invariant culture so the separator is always '/'.
                        var pattern = phieugiaonhan.CT6 ?? DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        DateTime datetime;
                        DateTime.TryParseExact(pattern, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime);
                    }
                }
                else
                {
                    // "1" marks "no receipt yet": Ghi_danhsachhoso then adds a new receipt instead
                    // of updating one.
                    lbIDPhieuGiaoNhan = "1";
                }

                // This column order fixes the positional indexes used in LoadDataGridview,
                // Ghi_danhsachhoso and the grid event handlers. TextHideTemp carries BoSung1 for
                // saved rows and a generated number for template rows.
                dt.Columns.Add("Id", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(int));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(int));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("TextHideTemp", typeof(string));

                // Saved rows take priority over the template. Their ID fills the Id column, so
                // saving updates them instead of adding new ones.
                var checkHoSo = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (checkHoSo.Count > 0)
                {
                    foreach (var hsmotcua in checkHoSo)
                    {
                        dt.Rows.Add(hsmotcua.ID, hsmotcua.STT, hsmotcua.Ten, hsmotcua.TrangThaiChon, hsmotcua.SoLuong,
                            hsmotcua.BangDuLieu, hsmotcua.LoaiHienThi, hsmotcua.Ten2, hsmotcua.BoSung1);
                    }
                }
                else
                {
                    // Template rows get a null Id. The DataTable stores DBNull, which
                    // Ghi_danhsachhoso reads as an empty string and so adds these rows.
                    var hsmotcuas = _hosoSrv.layTatCaHoSo_TheoLoai(txtloai4023).ToList();
                    hsmotcuas = hsmotcuas.OrderBy(c => c.ThuTu).ToList();
                    // "hh" is the 12-hour clock, so 03:04:05 gives "030405" and then 30405. Each
                    // row takes the next value (30405, 30406, ...), so rows in one load get
                    // distinct numbers.
                    var time = Convert.ToInt64(DateTime.Now.ToString("hhmmss"));
                    foreach (var hosomotcua in hsmotcuas)
                    {
                        dt.Rows.Add(null, hosomotcua.STT, hosomotcua.Ten, hosomotcua.TrangThaiChon,
                            hosomotcua.SoLuong,
                            hosomotcua.BangDuLieu, hosomotcua.LoaiHienThi, hosomotcua.Ten2, time++);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return dt;
        }

		public bool ValidateData()
		{
			var isValid = true;

			return isValid;
		}

		/// <summary>
		/// Gọi hàm ghi ghi danh sách
		/// </summary>
		/// <returns></returns>
		public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // With no IdRef, nothing is written and the method still returns true. Exceptions
                // thrown inside Ghi_danhsachhoso are shown there and never reach this catch, but
                // a failed write there is recorded and returns false here.
                if (!string.IsNullOrEmpty(IdRef))
                {
                    Ghi_danhsachhoso(int.Parse(IdRef));
                    if (_ghiLoi) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Receipt id shared between GetAllHoSo, which sets it, and Ghi_danhsachhoso, which adds a
        /// receipt when it is "1" and then stores the new id. It starts empty, so GetAllHoSo must
        /// run before a save.
        /// </summary>
        private string lbIDPhieuGiaoNhan = "";
        /// <summary>
        /// Set only by Ghi_danhsachhoso's catch and read by Ghi_DanhSachHoSo to turn a shown error
        /// into a false result.
        /// </summary>
        private bool _ghiLoi;
        /// <summary>
        /// Document type code taken from resources. It is parsed as an int for the receipt's Loai
        /// and passed as a string for the template lookup and LoaiVanBan.
        /// </summary>
        private string txtloai4023 = MainResource.txt_LoaiVbHoSo4023;
        /// <summary>
        /// Ghi Hồ Sơ và danh sách đi kèm
        /// </summary>
        /// <param name="idref"></param>
        public void Ghi_danhsachhoso(int idref)
        {
            // Reset first so that a failure in an earlier save does not make this save report
            // false.
            _ghiLoi = false;
            try
            {
                var phieugiaonhan = new hs_phieugiaonhan();
                var dshs = new danhsachhoso();

                phieugiaonhan.IdRef = idref;
                // Thang and Nam must hold numeric strings before a save, or int.Parse throws into
                // the catch below.
                phieugiaonhan.Thang = int.Parse(Thang);
                phieugiaonhan.Nam = int.Parse(Nam);
                phieugiaonhan.Loai = int.Parse(txtloai4023);
                phieugiaonhan.CT7 = DangNhap.TaiKhoanId.ToString();
                if (lbIDPhieuGiaoNhan.Equals("1"))
                {
                    // After the first add, the returned id replaces "1", so a second save in the
                    // same session updates this receipt instead of adding another.
                    dshs.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    lbIDPhieuGiaoNhan = dshs.HoSoId.ToString();
                }
                else
                {
                    phieugiaonhan.ID = int.Parse(lbIDPhieuGiaoNhan);
                    dshs.HoSoId = phieugiaonhan.ID;
                    // An update also resets the receipt's sign and send state by passing empty
                    // values and false.
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }

                #region ghi danh sách hồ sơ

                // One danhsachhoso object is reused for every row. Each pass overwrites the row
                // fields before the write, and HoSoId stays the receipt id set above.
                var b = uG_DanhMucHS.DisplayLayout.Bands[0];
                foreach (UltraGridRow bd in b.GetRowEnumerator(GridRowType.DataRow))
                {

                    var hsmc = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"];
                    // Template rows hold DBNull here, which gives "" and routes them to
                    // Add_danhsachhoso.
                    var idHoSo = bd.Cells[hsmc].Value.ToString();
                    dshs.IdRef = idref;
                    dshs.STT = bd.Cells[1].Value.ToString();
                    dshs.Ten = bd.Cells[2].Value.ToString();
                    dshs.TrangThaiChon = bool.Parse(bd.Cells[3].Value.ToString());
                    dshs.SoLuong = int.Parse(bd.Cells[4].Value.ToString());
                    dshs.BangDuLieu = bd.Cells["BangDuLieu"].Value.ToString();
                    dshs.LoaiHienThi = int.Parse(bd.Cells["LoaiHienThi"].Value.ToString());
                    dshs.LoaiVanBan = txtloai4023;
                    dshs.Ten2 = bd.Cells["Ten2"].Value.ToString();
                    dshs.BoSung1 = bd.Cells["TextHideTemp"].Value.ToString();
                    if (idHoSo != "")
                    {
                        dshs.ID = int.Parse(idHoSo);
                        _danhsachhosoSrv.Update_danhsachhoso(dshs);
                        _danhsachhosoSrv.Update_Sign(dshs.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(dshs.ID, false);
                    }
                    else
                    {
                        // The id returned by the add is written back into the Id cell. A later
                        // save of the same grid then updates these rows instead of adding them
                        // again.
                        bd.Cells[hsmc].Value = _danhsachhosoSrv.Add_danhsachhoso(dshs);

                    }
                }

                #endregion ghi danh sách hồ sơ
            }
            catch (Exception ex)
            {
                // Lets Ghi_DanhSachHoSo return false, because the exception is handled here and
                // never reaches its catch.
                _ghiLoi = true;
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Xóa danh sách hồ sơ.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // List rows are deleted before the receipt they belong to.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    // Invoke runs the reload on the control's UI thread. With IdRef unchanged,
                    // GetAllHoSo now finds no saved rows and no receipts, so the grid returns to
                    // the template and lbIDPhieuGiaoNhan returns to "1".
                    this.Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs when the grid gets a data source, so this column setup is in place before
        /// LoadDataGridview's per-row work.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["TextHideTemp"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                // Column 1 is STT: shaded and centred like the heading rows' colour.
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Center;
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                // SoLuong is shown at the column level here, while LoadDataGridview toggles
                // individual quantity cells.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                // Equal MinWidth, Width and MaxWidth pin the checkbox column to 100.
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
                if (e.Cell.Column.Index != 3) return;
                var checkState = false;
                if (e.Cell.Column.Index == 3)
                {
                    // Cell.Text is read because during CellChange the edit has not yet been
                    // committed to Value, so Text holds the new tick state.
                    checkState = bool.Parse(e.Cell.Text);
                }
                else if (e.Cell.Column.Index == 4)
                {
                    checkState = true;
                }
                // Rows whose lower-cased BangDuLieu starts with the attachment marker take the
                // second call, which passes the marker, the file name and the link value. Other
                // rows pass BangDuLieu itself.
                if (e.Cell.Row.Cells["BangDuLieu"].Value != null && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, checkState, e.Cell.Row.Cells["BangDuLieu"].Value.ToString());
                }
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["TextHideTemp"].Value.ToString());
                }
                // Shows or hides the active row's quantity cell to match the new tick, as
                // LoadDataGridview does at load time.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Xử lý sự kiện điều khiển bàn phím
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Each arrow key leaves edit mode, moves, then enters edit mode again, so the
                // target cell is editable at once. Left and Right follow tab order, and Handled
                // stops the grid's own arrow handling.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveRow);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode);
                        break;

                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowRow);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode);
                        break;

                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode);
                        break;

                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header panel with three labels docked at the top and the grid filling
        /// the rest, with the grid's InitializeLayout, CellChange and KeyDown handlers wired here.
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
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(330, 103);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(315, 22);
            this.ultraLabel1.TabIndex = 89;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(190, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(635, 22);
            this.label4.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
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
            this.uG_DanhMucHS.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            // 
            // _402HN_HSSV_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_402HN_HSSV_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
