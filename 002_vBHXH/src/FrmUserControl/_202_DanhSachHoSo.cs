/*
 * Shows and saves a checklist of documents attached to the record identified by IdRef, using an
 * Infragistics grid. Loading first asks the receipt service for the record's receipt id, then asks
 * the list service for saved rows, and falls back to a template list by type when none are saved.
 * The resulting DataTable is bound to the grid. Ticking a row raises CheckHoSo with a key chosen
 * from the row's hidden LoaiHienThi prefix, and shows or hides that row's count cell. Saving
 * writes the receipt first and then every grid row, so a load must come before any save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The grid columns by index are Id 0, STT 1, Ten 2, IsCheckState 3, SoLuong 4, LoaiHienThi 5,
    /// Bien 6, Ten2 7 and BoSung1 8, following the order in which GetAllHoSo adds them. Code
    /// throughout addresses cells by these positions.
    /// </summary>
    public class _202_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Receipt id as text. GetAllHoSo sets it to the last receipt found, or to "0" when none
        /// exist. Ghi_danhsachhoso reads "0" as "add a new receipt" and then stores the new id
        /// here, so a second save updates that receipt instead of adding another.
        /// </summary>
        private string idPhieuGiaoNhan;
        /// <summary>
        /// Set when Ghi_danhsachhoso catches an exception, because that method shows the error and
        /// returns normally; Ghi_DanhSachHoSo reads the flag to report failure.
        /// </summary>
        private bool _ghiLoi;
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        
        /// <summary>
        /// Raised from CellChange when a row's check box changes. The third argument is a resource
        /// key picked from the row's LoaiHienThi prefix; attachment rows also pass Ten2 and
        /// BoSung1.
        /// </summary>
        public event CustomHandler CheckHoSo;
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        /// <summary>
        /// Rebuilt on each LoadDataGridview with one entry per row whose column 5 is non-empty,
        /// pairing that text with the row's checked state at load time.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;

        public _202_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Does nothing while IdRef is null or empty; otherwise IdRef must parse as an int, and
        /// int.Parse throws if it does not.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (string.IsNullOrEmpty(this.IdRef)) return;
            LoadDataGridview(int.Parse(this.IdRef));
        }

        /// <summary>
        /// Binds the data, then sets widths and hides columns. These steps must follow the binding
        /// because the columns only exist after DataSource is set, which also fires
        /// InitializeLayout. Any exception is shown to the user and leaves the grid partly
        /// formatted.
        /// </summary>
        public void LoadDataGridview(int idref)
        {
            try
            {
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
                this.uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                this.uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 240;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 30;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Bien"].Hidden = true;
                // Per-row pass: STT and Ten become read-only, and the count cell shows only when
                // column 3 is true. For example, a row loaded with IsCheckState false gets a
                // hidden count cell until it is ticked.
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    this.uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.NoEdit;
                    this.uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.NoEdit;
                    this.uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // Rows whose Bien value is "0" act as group headers. They get no check box or
                    // count, cannot be edited, and are drawn bold on light cyan.
                    if (uG_DanhMucHS.Rows[i].Cells["Bien"].Text == "0")
                    {
                        this.uG_DanhMucHS.DisplayLayout.Rows[i].Cells[3].Hidden = true;
                        this.uG_DanhMucHS.DisplayLayout.Rows[i].Cells[4].Hidden = true;
                        this.uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        this.uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the table bound to the grid. Saved rows keep their database ID. Template rows get
        /// a null Id, which makes Ghi_danhsachhoso add them on the first save. Errors are shown to
        /// the user, and the table built so far, possibly empty, is returned.
        /// </summary>
        public DataTable GetAllHoSo(int idref)
        {
            var data = new DataTable();
            try
            {
                var tranIdList = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (tranIdList.Count > 0)
                {
                    // With several receipts, the last one in the returned order wins for
                    // idPhieuGiaoNhan.
                    foreach (var item in tranIdList)
                    {
                        idPhieuGiaoNhan = item.ID.ToString();
                        // CT6 must be a day/month/year string with three parts; a null CT6 uses
                        // today's date instead. A malformed value throws inside the try, which
                        // makes the method return a table with no columns.
                        string[] ds = item.CT6 == null ? DateTime.Now.ToString("dd/MM/yyyy").Split('/') : item.CT6.Split('/');
                        DateTime dt = new DateTime(int.Parse(ds[2]), int.Parse(ds[1]), int.Parse(ds[0]));

                    }
                }
                else
                {
                    idPhieuGiaoNhan = "0";
                }
                data.Columns.Add("Id", typeof(int));
                data.Columns.Add("STT", typeof(string));
                data.Columns.Add("Ten", typeof(string));
                data.Columns.Add("IsCheckState", typeof(bool));
                data.Columns.Add("SoLuong", typeof(string));
                data.Columns.Add("LoaiHienThi", typeof(string));
                data.Columns.Add("Bien", typeof(string));
                data.Columns.Add("Ten2", typeof(string));
                data.Columns.Add("BoSung1", typeof(string));
                var lstDanhSachHoSo = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstDanhSachHoSo.Count > 0)
                {
                    foreach (var item in lstDanhSachHoSo)
                    {
                        // Columns are filled crosswise: BangDuLieu goes into "LoaiHienThi" and
                        // LoaiHienThi goes into "Bien". Ghi_danhsachhoso reverses this on save. A
                        // stored count of 0 becomes null, so the cell shows blank.
                        data.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong == 0 ? null : item.SoLuong.ToString(),
                            item.BangDuLieu, item.LoaiHienThi, item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    var lstHoSo = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt202);
                    // Seeds a BoSung1 value from the current seconds and milliseconds, then
                    // increments it for each template row. For example, at 07.125 s the text
                    // "07125" becomes 7125, and the rows get 7125, 7126, 7127 and so on.
                    long i = Convert.ToInt64(DateTime.Now.ToString("ssfff"));
                    foreach (var item in lstHoSo)
                    {
                        data.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, item.Ten2, i++);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return data;
        }

        /// <summary>
        /// Always reports the list as valid without inspecting the grid.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Returns false when IdRef does not parse, or when the save recorded an error in _ghiLoi,
        /// because Ghi_danhsachhoso catches its own exceptions.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                Ghi_danhsachhoso(int.Parse(IdRef));
                return !_ghiLoi;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the receipt, then every data row. Rows with an Id are updated and have their sign
        /// and send state reset. Rows without one are added, and the new key is written back into
        /// the Id cell so a repeated save updates them. Thang and Nam must hold integers.
        /// </summary>
        public void Ghi_danhsachhoso(int idref)
        {
            try
            {
                _ghiLoi = false;
                var phieuGiaoNhan = new hs_phieugiaonhan();
                var dshosoModel = new danhsachhoso();
                
                phieuGiaoNhan.IdRef = idref;
                phieuGiaoNhan.CT2 = MainResource.txtct;
                phieuGiaoNhan.CT4 = "Phieu giao nhan Ho so";
                phieuGiaoNhan.Thang = int.Parse(this.Thang);
                phieuGiaoNhan.Nam = int.Parse(this.Nam);
                phieuGiaoNhan.Loai = int.Parse(MainResource.txt202);
                phieuGiaoNhan.CT7 = vBHXH.Frm.DangNhap.TaiKhoanId.ToString();
                // idPhieuGiaoNhan must already be set by a load; otherwise calling Equals on null
                // throws, and the catch marks the save as failed.
                if (idPhieuGiaoNhan.Equals("0"))
                {
                    dshosoModel.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieuGiaoNhan);
                    idPhieuGiaoNhan = dshosoModel.HoSoId.ToString();
                }
                else
                {
                    phieuGiaoNhan.ID = int.Parse(idPhieuGiaoNhan);
                    dshosoModel.HoSoId = phieuGiaoNhan.ID;
                    // Updating an existing receipt also clears its signature and sent flag, so a
                    // changed list has to be signed and sent again.
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieuGiaoNhan);
                    _hsPhieugiaonhanSrv.Update_Sign(phieuGiaoNhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieuGiaoNhan.ID, false);
                }

                var ultraGridBand = uG_DanhMucHS.DisplayLayout.Bands[0];
                // The same model object is refilled for every row, and HoSoId is set once above,
                // so all rows point at the current receipt.
                foreach (UltraGridRow row in ultraGridBand.GetRowEnumerator(GridRowType.DataRow))
                {
                    var colId = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Id"];
                    var val = row.Cells[colId].Value.ToString();

                    dshosoModel.IdRef = idref;
                    dshosoModel.STT = row.Cells[1].Value.ToString();
                    dshosoModel.Ten = row.Cells[2].Value.ToString();
                    dshosoModel.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // A blank count is stored as 0, which is the reverse of the load, where 0
                    // becomes blank.
                    dshosoModel.SoLuong = !string.IsNullOrEmpty(row.Cells[4].Value.ToString()) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    dshosoModel.BangDuLieu = row.Cells["LoaiHienThi"].Value.ToString();
                    dshosoModel.LoaiHienThi = int.Parse(row.Cells["Bien"].Value.ToString());
                    dshosoModel.LoaiVanBan = MainResource.txt202;
                    dshosoModel.Ten2 = row.Cells["Ten2"].Value.ToString();
                    dshosoModel.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    if (val != "")
                    {
                        dshosoModel.ID = int.Parse(val);
                        _danhsachhosoSrv.Update_danhsachhoso(dshosoModel);
                        _danhsachhosoSrv.Update_Sign(dshosoModel.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(dshosoModel.ID, false);
                    }
                    else
                    {
                        row.Cells["Id"].Value = _danhsachhosoSrv.Add_danhsachhoso(dshosoModel);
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
        /// Deletes the list rows and then the receipt for IdRef, and reloads through Invoke so the
        /// grid refresh runs on the control's UI thread. Nothing happens when IdRef is empty.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.IdRef))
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
        /// Runs when DataSource is assigned, before LoadDataGridview applies its own widths. It
        /// hides Ten2 and BoSung1, centres STT and the count, bolds headers, and lets rows grow to
        /// fit multi-line text.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                }
               
                var layout = e.Layout;
                var layoutOverride = layout.Override;

                layoutOverride.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                layoutOverride.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid(sender as UltraGrid, false, false);
                
                // SoLuong is shown as a whole column when the layout is first built. Count cells
                // are still hidden per row in LoadDataGridview and CellChange.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                // Fixes the check-box column at 100 pixels by setting its minimum, width and
                // maximum to the same value.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("IsCheckState"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["IsCheckState"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["IsCheckState"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["IsCheckState"].MaxWidth = 100;

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Only a change in column 3 has an effect. e.Cell.Text holds the value being edited, so
        /// the event carries the new state before the edit is committed. A LoaiHienThi value
        /// matching none of the four prefixes raises no event but still toggles the count cell.
        /// </summary>
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            bool checkState = false;
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                checkState = bool.Parse(e.Cell.Text);
                // Prefixes are compared against the lowercased cell value, so they only match if
                // the resource strings are lowercase.
                if (e.Cell.Row.Cells["LoaiHienThi"].Value.ToString().ToLower().StartsWith(MainResource.txt202_TK01TS))
                {
                    CheckHoSo(sender, checkState, MainResource.txttk01ts);
                }
                else if (e.Cell.Row.Cells["LoaiHienThi"].Value.ToString().ToLower().StartsWith(MainResource.txt202_D03TS_TNM))
                {
                    CheckHoSo(sender, checkState, MainResource.txtD03TS_TNM);
                }
                else if (e.Cell.Row.Cells["LoaiHienThi"].Value.ToString().ToLower().StartsWith(MainResource.txt202_C66HD))
                {
                    CheckHoSo(sender, checkState, MainResource.txtc66hd);
                }
                else if (e.Cell.Row.Cells["LoaiHienThi"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(),
                        e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // Uses the active row, which is the row being edited, to show the count cell only
                // while the row is ticked.
                this.uG_DanhMucHS.Rows[this.uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState; 
            }
            else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
            {
                checkState = true;
            }
        }

        /// <summary>
        /// Arrow keys leave edit mode, move one cell, and re-enter edit mode, so moving through the
        /// grid keeps cells editable. Marking the key as handled stops the grid's default arrow
        /// behaviour.
        /// </summary>
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
                        e.Handled = true;
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.NextCell, false, false);
                        e.Handled = true;
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.PrevCell, false, false);
                        e.Handled = true;
                        this.uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// In the count column, only digits and control characters such as Backspace are accepted;
        /// other keys are swallowed before they reach the cell.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (this.uG_DanhMucHS.ActiveCell.Column.Index == 4)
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

        /// <summary>
        /// Disposes the designer container, which holds any components that need cleanup.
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
        /// Builds the header panel with its three labels and the grid that fills the space below
        /// it. It also wires the grid's InitializeLayout, CellChange, KeyDown and KeyPress events
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label4.Appearance = appearance1;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(344, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(287, 22);
            this.label4.TabIndex = 84;
            this.label4.Text = "(Danh mục hồ sơ kèm theo)";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 84;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(314, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(347, 42);
            this.label2.TabIndex = 87;
            this.label2.Text = "Đánh dấu các hồ sơ nộp kèm\r\nvà nhập số lượng";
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
            this.label3.TabIndex = 82;
            this.label3.Text = "DANH SÁCH HỒ SƠ";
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
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 130);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 86;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _202_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uG_DanhMucHS);
            this.Controls.Add(this.panel1);
            this.Name = "_202_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
