/*
 * Shows an Infragistics grid checklist of hoso entries for one IdRef and saves the user's ticks
 * and quantities through three IoC-resolved services. A caller sets IdRef and calls
 * Load_FormDanhSach. GetAllHoSo builds a DataTable from saved danhsachhoso rows, or from the
 * type-4023 hoso catalog when none are saved, and LoadDataGridview binds and formats it. Ticking a
 * Status cell raises CheckHoSo. Ghi_DanhSachHoSo, which needs Thang and Nam set, writes one
 * hs_phieugiaonhan header and then every grid row. The header ID found at load time is kept in
 * lbIDPhieuGiaoNhan, and it decides whether saving inserts or updates that header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Frm;
using sdenum;
using nhibernateHlp;
using nhibernateCor.IService;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Shared;

namespace vBHXH.FrmUserControl
{
    public class _402HN_NLD_DanhSachHoSo : UserControl
    {
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// Signature of CheckHoSo: checkState is the new tick, i is the row's BangDuLieu or
        /// MainResource.txths_attachfile, and for attachment rows filename and idLienKet receive
        /// the row's Ten2 and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        /// <summary>
        /// Raised from uG_DanhMucHS_CellChange when a Status cell is edited.
        /// </summary>
        public event CustomHandler CheckHoSo;

        /// <summary>
        /// Cleared and rebuilt on each LoadDataGridview with one entry per row whose BangDuLieu is
        /// non-empty, holding that value and the Status read at load time; CellChange does not
        /// update it.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        /// <summary>
        /// ID of the hs_phieugiaonhan header for the current IdRef, or "" when none exists;
        /// GetAllHoSo sets it and Ghi_danhsachhoso reads it, then stores the new ID after an insert
        /// so a second save updates instead of inserting again.
        /// </summary>
        private string lbIDPhieuGiaoNhan = "";
        /// <summary>
        /// Type code used to select catalog entries in GetAllHoSo and saved, parsed to int, as the
        /// header's Loai and as each row's LoaiVanBan.
        /// </summary>
        private string txtloai4023 = "4023";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// InitializeComponent runs first so the grid exists before any load; services come from
        /// the IoC container.
        /// </summary>
        public _402HN_NLD_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Does nothing when IdRef is null or empty; a non-numeric IdRef makes int.Parse throw, and
        /// nothing here catches it.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (string.IsNullOrEmpty(IdRef)) return;
            LoadDataGridview(int.Parse(IdRef));
        }

        /// <summary>
        /// Binding the DataTable fires uG_DanhMucHS_InitializeLayout, after which these per-column
        /// and per-row settings are applied; any failure is shown and the grid keeps whatever was
        /// bound.
        /// </summary>
        public void LoadDataGridview(int idref)
        {
            try
            {
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ThuTu"].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Name"].Width = 140;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Status"].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["SoLuong"].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                for (int r = 0; r < uG_DanhMucHS.Rows.Count; r++)
                {
                    uG_DanhMucHS.Rows[r].Cells["Name"].Activation = Activation.Disabled;
                    uG_DanhMucHS.Rows[r].Cells["ThuTu"].Activation = Activation.Disabled;
                    // A quantity cell is visible only for ticked rows, e.g. Status "True" shows it
                    // and "False" hides it.
                    uG_DanhMucHS.Rows[r].Cells["SoLuong"].Hidden = !(Boolean.Parse(uG_DanhMucHS.Rows[r].Cells["Status"].Value.ToString()));//Checked, checkbox hiển thị sl
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[r].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[r].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = Boolean.Parse(uG_DanhMucHS.Rows[r].Cells["Status"].Value.ToString())
                        });
                    }
                    // An empty LoaiHienThi marks a heading row, which loses its checkbox and
                    // quantity and cannot be edited.
                    if (uG_DanhMucHS.Rows[r].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[r].Cells["Status"].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[r].Cells["SoLuong"].Hidden = true;
                        uG_DanhMucHS.Rows[r].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[r].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[r].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// The nine columns are added in a fixed order that other methods rely on: Ghi_danhsachhoso
        /// reads cells 1 to 4 by position and CellChange treats column index 3 as Status. If a
        /// service call throws, the error is shown and the partly built table is returned.
        /// </summary>
        public DataTable GetAllHoSo(int idref)
        {
            DataTable dt = new DataTable();
            try
            {
                IList<hs_phieugiaonhan> pList = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (pList.Count > 0)
                {
                    // With several headers, lbIDPhieuGiaoNhan ends as the ID of the last one
                    // returned.
                    foreach (var item in pList)
                    {
                        lbIDPhieuGiaoNhan = item.ID.ToString();
                        DateTime NgayInHanh2;
                        DateTime.TryParseExact(item.CT6 ?? DateTime.Now.ToString("dd/MM/yyyy"), "d/M/yyyy",
                                  System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out NgayInHanh2);
                    }

                }
                else
                {
                    lbIDPhieuGiaoNhan = "";
                }
                dt.Columns.Add("Id", typeof(int));
                dt.Columns.Add("ThuTu", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Status", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(int));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));

                // Saved rows keep their ID in the Id column, so saving them later takes the update
                // path.
                IList<danhsachhoso> p2List = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (p2List.Count > 0)
                {
                    foreach (var item in p2List)
                    {
                        dt.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon
                             , item.SoLuong, item.BangDuLieu, item.LoaiHienThi
                             , item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // With no saved rows, catalog entries ordered by ThuTu are used with a null
                    // Id, so the first save inserts each of them.
                    List<hoso> p3List = _hosoSrv.layTatCaHoSo_TheoLoai(txtloai4023).ToList();
                    p3List = p3List.OrderBy(w => w.ThuTu).ToList();
                    // Gives each new row a distinct BoSung1 within one load: at 2 p.m. in month
                    // 07, second 45, millisecond 123, "hhMMssfff" yields "020745123", so rows get
                    // 20745123, 20745124 and so on.
                    Int64 iConvertTime = Convert.ToInt64(DateTime.Now.ToString("hhMMssfff"));
                    foreach (var item in p3List)
                    {
                        dt.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon
                             , item.SoLuong, item.BangDuLieu, item.LoaiHienThi
                             , item.Ten2, iConvertTime++);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

            return dt;
        }
        #region Check Validate
        /// <summary>
        /// Performs no checks and always returns true.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }
        #endregion

        #region Ghi dữ liệu
        /// <summary>
        /// Returns true without saving when IdRef is empty; exceptions rethrown by Ghi_danhsachhoso
        /// are shown here and turned into false.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    Ghi_danhsachhoso(int.Parse(IdRef));
                }

                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }
        #endregion

        #region Ghi DanhSachHoSo
        /// <summary>
        /// Thang and Nam must hold integer strings or Int32.Parse throws. The header is written
        /// before the rows because its ID becomes HoSoId for every row. Updating an existing header
        /// also clears its sign and send state through Update_Sign and Update_Send.
        /// </summary>
        public void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var obj = new hs_phieugiaonhan();
                // One danhsachhoso instance is reused for every row; HoSoId is set once here and
                // the other fields are overwritten inside the loop.
                var objdanhsachhoso = new danhsachhoso();
                obj.IdRef = idref;
                obj.Thang = Int32.Parse(Thang);
                obj.Nam = Int32.Parse(Nam);
                obj.Loai = Int32.Parse(txtloai4023);
                obj.CT7 = DangNhap.TaiKhoanId.ToString();

                if (lbIDPhieuGiaoNhan.Equals(""))
                {
                    objdanhsachhoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(obj);
                    lbIDPhieuGiaoNhan = objdanhsachhoso.HoSoId.ToString();
                }
                else
                {
                    obj.ID = Int32.Parse(lbIDPhieuGiaoNhan);
                    objdanhsachhoso.HoSoId = obj.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(obj);
                    _hsPhieugiaonhanSrv.Update_Sign(obj.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(obj.ID, false);
                }

                var band = uG_DanhMucHS.DisplayLayout.Bands[0];
                // Visits each data row of the single band in display order.
                foreach (var row2 in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    var ctl_value_id = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"];//get id
                    var ctl_value_id2 = row2.Cells[ctl_value_id].Value.ToString();

                    objdanhsachhoso.IdRef = idref;
                    // Positions 1 to 4 are ThuTu, Name, Status and SoLuong, matching the column
                    // order built in GetAllHoSo.
                    objdanhsachhoso.STT = row2.Cells[1].Value.ToString();
                    objdanhsachhoso.Ten = row2.Cells[2].Value.ToString();
                    objdanhsachhoso.TrangThaiChon = Boolean.Parse(row2.Cells[3].Value.ToString());
                    objdanhsachhoso.SoLuong = Int32.Parse(row2.Cells[4].Value.ToString());
                    objdanhsachhoso.BangDuLieu = row2.Cells["BangDuLieu"].Value.ToString();
                    // Heading rows have an empty LoaiHienThi and are saved with 0.
                    objdanhsachhoso.LoaiHienThi = row2.Cells["LoaiHienThi"].Value.ToString() == "" ? 0 : Int32.Parse(row2.Cells["LoaiHienThi"].Value.ToString());
                    objdanhsachhoso.LoaiVanBan = txtloai4023;
                    objdanhsachhoso.Ten2 = row2.Cells["Ten2"].Value.ToString();
                    objdanhsachhoso.BoSung1 = row2.Cells["BoSung1"].Value.ToString();
                    // A DBNull Id gives "", which selects insert. The returned ID is written back
                    // to the cell so a later save updates the row. Existing rows are updated and
                    // their sign and send state cleared.
                    if (ctl_value_id2 != "")
                    {
                        objdanhsachhoso.ID = Int32.Parse(ctl_value_id2);
                        _danhsachhosoSrv.Update_danhsachhoso(objdanhsachhoso);
                        _danhsachhosoSrv.Update_Sign(objdanhsachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(objdanhsachhoso.ID, false);
                    }
                    else
                    {
                        row2.Cells["Id"].Value = _danhsachhosoSrv.Add_danhsachhoso(objdanhsachhoso);
                    }
                }

            }
            catch (Exception)
            {
                // Rethrows so Ghi_DanhSachHoSo can report the error and return false.
                throw;
            }
        }
        #endregion

        #region Xóa Danh sách DS
        /// <summary>
        /// Deletes the rows and then the header for IdRef, then reloads through Invoke so the grid
        /// is rebound on the UI thread. Invoke needs the control's handle to exist. After the
        /// delete, the reload finds no saved rows and shows the catalog again.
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
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        #region Xử lý sự kiện grid
        /// <summary>
        /// Runs when a data source is bound. It hides Ten2 and BoSung1, which are only carried for
        /// CheckHoSo and saving, bolds headers, enables multi-line auto-sized rows and pins the
        /// Status column at 100 pixels.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns["ThuTu"].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns["ThuTu"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["SoLuong"].CellAppearance.TextHAlign = HAlign.Center;
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }
                e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                // The quantity column is shown. LoadDataGridview then reveals its cell
                // per ticked row.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("Status"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["Status"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["Status"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["Status"].MaxWidth = 100;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Hien thi thong tin can nhap to khai O402HN - nguoi lao dong
        /// </summary>
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Only the Status column, index 3 in the GetAllHoSo order, is handled. The tick is
                // read from the cell's Text because CellChange fires while the edit is still
                // pending and the cell's Value has not yet changed.
                if (e.Cell.Column.Index != 3) return;
                var checkState = false;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    checkState = Boolean.Parse(e.Cell.Text);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                {
                    checkState = true;
                }

                // The check lowercases only the cell value before comparing it with
                // MainResource.txths_attachfile. Non-attachment rows pass their BangDuLieu, and
                // attachment rows pass the marker with Ten2 and BoSung1.
                if (e.Cell.Row.Cells["BangDuLieu"].Value != null && !(e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower().StartsWith((MainResource.txths_attachfile)))
                {
                    CheckHoSo(sender, checkState, (e.Cell.Row.Cells["BangDuLieu"].Value).ToString());
                }
                if ((e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {

                    CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // Keeps the active row's quantity cell in step with the new tick, as
                // LoadDataGridview does at load time.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells["SoLuong"].Hidden = !(checkState);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        #region Scroll
        /// <summary>
        /// Each arrow key commits the current row, moves the active cell and re-enters edit mode,
        /// so the user can keep editing across cells; Left and Right follow tab order. Marking the
        /// key handled stops the grid's own arrow handling.
        /// </summary>
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.CommitRow, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.CommitRow, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.CommitRow, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.CommitRow, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 130-pixel top panel with three labels above the grid, which fills the rest of
        /// the control. The labels keep their placeholder text, and the grid's InitializeLayout,
        /// CellChange and KeyDown events are wired here.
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
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(330, 103);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(315, 22);
            this.ultraLabel1.TabIndex = 89;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(190, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(635, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "label3";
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
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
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
            // _402HN_NLD_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_402HN_NLD_DanhSachHoSo";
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
