/*
 * Shows and saves the checklist of dossier documents for one declaration, keyed by IdRef, in an
 * editable Infragistics grid. Load_FormDanhSach runs LoadDataGridview on the grid's UI thread.
 * That binds the DataTable from GetAll_DanhSachHT, which takes the saved list rows, or template
 * rows for the declaration's type if none are saved. Ghi_DanhSachHoSo then adds or updates the
 * delivery receipt record and walks the grid rows to add or update each list row. The hidden label
 * lbl_ID_Phieugiaonhan carries the receipt ID from load to save and picks insert or update. Grid
 * events raise CheckHoSo, limit the quantity column to digits and keep arrow-key moves in edit
 * mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _106_DanhSachHoSo : UserControl
    {
        // Khai báo Interface
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        // Khai báo Bắt sự kiện
        public delegate void CustomHandler(object sender, bool checkState, string i,string filename="",string idLienKet = "");
        public event CustomHandler CheckHoSo;

        // Khai báo biến
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam are parsed to int only when saving, where they fill the receipt record.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// Rebuilt on each grid bind: cleared in LoadDataGridview and refilled by the
        /// InitializeLayout handler with every row that has a BangDuLieu value and its checked
        /// state.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        private readonly ValidateHighlight _validateHighlight;
        public bool ValidData { get; private set; }

        ErrorProvider _errorProviderDate = null;

        private IContainer components = null;
        private UltraGrid uG_DanhMucHS;
        /// <summary>
        /// Invisible label used as state: empty means no receipt exists yet for IdRef, otherwise it
        /// holds that receipt's ID for the next save.
        /// </summary>
        private UltraLabel lbl_ID_Phieugiaonhan;
        private Panel panel1;
        private UltraLabel label3;
        private UltraLabel label4;
        private Panel panel4;
        private UltraLabel ultraLabel1;

        /// <summary>
        /// Controls are built first, then the three services are resolved from the IoC container
        /// for use by the load, save and delete paths.
        /// </summary>
        public _106_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Load_FormDanhSach()
        {
            try
            {
                _validateHighlight?.ClearHighlightLstControl();
                if (_errorProviderDate != null)
                {
                    _errorProviderDate.Dispose();
                }
                // IdRef is parsed inside the delegate, so a non-numeric IdRef throws through
                // Invoke into the catch below rather than into LoadDataGridview's own handler.
                uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(Int32.Parse(IdRef))));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void Enable_Gridview(bool b)
        {
            // Disables the whole user control, not just the grid.
            Enabled = b;
        }

        #region ---------------------- Load Data ------------------------------
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding because the layout handler appends to this list on
                // every bind; without it entries would pile up across reloads.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachHT(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public DataTable GetAll_DanhSachHT(int idref)
        {
            DataTable data = new DataTable();
            try
            {
                // Lấy ID phiếu giao nhận hồ sơ theo IdRef
                IList<hs_phieugiaonhan> phieugiao = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                // With several receipts for the same IdRef, the loop leaves the ID of the last one
                // in the label.
                if (phieugiao.Count > 0)
                {
                    foreach (var vb in phieugiao)
                    {
                        lbl_ID_Phieugiaonhan.Text = vb.ID.ToString();
                    }
                }
                else
                {
                    lbl_ID_Phieugiaonhan.Text = "";
                }

                // Column order matters: code elsewhere reaches STT, Ten, TrangThaiChon and SoLuong
                // by index 1 to 4, so a new column must not be inserted before them.
                data.Columns.Add("ID", typeof(int));
                data.Columns.Add("STT", typeof(string));
                data.Columns.Add("Ten", typeof(string));
                data.Columns.Add("TrangThaiChon", typeof(bool));
                data.Columns.Add("SoLuong", typeof(string));
                data.Columns.Add("BangDuLieu", typeof(string));
                data.Columns.Add("Ten2", typeof(string));
                data.Columns.Add("BoSung1", typeof(string));
                data.Columns.Add("LoaiHienThi", typeof(int));

                // Lấy danh sách
                IList<danhsachhoso> Ds = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // Saved rows take priority; template rows are built only when nothing has been
                // stored for this IdRef yet.
                if (Ds.Count > 0)
                {
                    foreach (var t in Ds)
                    {
                        data.Rows.Add(new object[]
                        {
                            t.ID,
                            t.STT,
                            t.Ten,
                            t.TrangThaiChon,
                            t.SoLuong==0?null:t.SoLuong.ToString(),
                            t.BangDuLieu,
                            t.Ten2,
                            t.BoSung1,
                            t.LoaiHienThi
                        });
                    }
                }
                else
                {
                    // Lấy tất cả loại hồ sơ
                    IList<hoso> hs = _hosoSrv.layTatCaHoSo_TheoLoai(CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                    // Format MMddHHmmssFFFF gives month, day, hour, minute and second digits plus
                    // up to four fraction digits, with FFFF dropping trailing zeros. The result
                    // seeds a counter that gives each attachment row its own BoSung1 value within
                    // one load.
                    long tt_attachfile = Convert.ToInt64(DateTime.Now.ToString("MMddHHmmssFFFF"));
                    foreach (var t in hs)
                    {

                        // Template rows keep a null ID so saving treats them as new, and only
                        // attachment rows, matched by exact equality with the resource string,
                        // carry Ten2 and a BoSung1 value.
                        if (t.BangDuLieu== MainResource.txths_attachfile)
                        {

                            data.Rows.Add(new object[]
                            {
                        null,
                        t.STT,
                        t.Ten,
                        t.TrangThaiChon,
                        t.SoLuong,
                        t.BangDuLieu,
                        t.Ten2,
                        tt_attachfile++,
                        t.LoaiHienThi
                            });
                        }
                        else
                            data.Rows.Add(new object[]
                        {
                        null,
                        t.STT,
                        t.Ten,
                        t.TrangThaiChon,
                        t.SoLuong,
                        t.BangDuLieu,
                        null,
                        null,
                        t.LoaiHienThi
                        });
                    }
                }

            }
            catch (Exception ex)
            {
                // On failure the exception is shown and the table is still returned, with whatever
                // columns and rows were added before the error.
                FormatProcess.ShowException(ex);
            }
            return data;
        }
        #endregion
        #region --- Hàm kiểm tra dữ liệu đúng --- 

        public bool ValidateData()
        {
            return true;
        }
        #endregion
        #region ---------------------- Hàm ghi Danh sách  ------------------------------

        /// <summary>
        /// Returns false after showing the exception if any step of the save throws, including a
        /// non-numeric IdRef, Thang or Nam.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                Ghi_danhsachhoso(int.Parse(IdRef));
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
                // ghi phiếu giao nhận
                hs_phieugiaonhan phieugiao = new hs_phieugiaonhan();
                danhsachhoso ds = new danhsachhoso();

                // Thang, Nam and the type code are parsed here, so bad values stop the save before
                // any record is written.
                phieugiao.IdRef = (idref);
                phieugiao.CT2 = MainResource.txtct;
                phieugiao.CT4 = "UD_THUY"; // Mã phần mềm IHOSO
                phieugiao.CT7 = vBHXH.Frm.DangNhap.TaiKhoanId.ToString();
                phieugiao.Thang = (int.Parse(Thang));
                phieugiao.Nam = (int.Parse(Nam));
                phieugiao.Loai = ((int.Parse(MainResource.txt106)));
                // Kiểm tra nếu chưa có thì thêm
                if (lbl_ID_Phieugiaonhan.Text.Equals(""))
                {
                    ds.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiao);
                    lbl_ID_Phieugiaonhan.Text = ds.HoSoId.ToString();
                }else
                {
                    phieugiao.ID = (int.Parse(lbl_ID_Phieugiaonhan.Text));
                    ds.HoSoId = phieugiao.ID;
                    //Sửa thì cập nhật
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiao);
                    //cap nhat ky = false
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiao.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiao.ID, false);
                }
                //-----------------------------------------------
                UltraGridBand band = uG_DanhMucHS.DisplayLayout.Bands[0];
                // One danhsachhoso instance is reused for every row, with each field overwritten
                // per row. HoSoId is set once above and shared by all rows.
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn idhsCol = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    string vals = row.Cells[idhsCol].Value.ToString();
                    // Danh sách chia sẻ
                    ds.IdRef = (idref);
                    // Columns 1 to 4 are STT, Ten, TrangThaiChon and SoLuong, in the order
                    // GetAll_DanhSachHT adds them.
                    ds.STT = (row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1]].Value.ToString());
                    ds.Ten = (row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2]].Value.ToString());
                    ds.TrangThaiChon = bool.Parse(row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3]].Value.ToString());
                    // A DBNull cell turns into an empty string through ToString, and empty is
                    // saved as 0. The column is capped at 9 characters, so the parsed value stays
                    // within Int32, for example 999999999.
                    ds.SoLuong = !string.IsNullOrEmpty((row.Cells[4].Value.ToString())) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    ds.BangDuLieu = row.Cells["BangDuLieu"].Value.ToString();
                    ds.LoaiHienThi = (int)row.Cells["LoaiHienThi"].Value;
                    ds.LoaiVanBan = MainResource.txt106;
                    ds.Ten2 = row.Cells["Ten2"].Value.ToString();
                    ds.BoSung1 = row.Cells["BoSung1"].Value.ToString();

                    // An empty ID means a template row that has not been saved yet. Rows with an
                    // ID are updated and their signing and sent state reset, like the receipt.
                    if (vals != "")
                    {
                        ds.ID = int.Parse(vals);
                        _danhsachhosoSrv.Update_danhsachhoso(ds);
                        _danhsachhosoSrv.Update_Sign(ds.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(ds.ID, false);

                    }
                    else
                    {
                        // The new ID is written back into the hidden ID cell, so the next save
                        // updates this row instead of inserting it again.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(ds);
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions go up to Ghi_DanhSachHoSo, which shows them and returns false. Rows
                // saved before the failure stay saved.
                throw;
            }
        }

        public void Xoa_danhsachhoso()
        {
            try
            {
                // Does nothing when IdRef is empty. Otherwise the list rows are deleted before the
                // receipt, and the reload then shows template rows with an empty receipt label.
                if(!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                   
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(Load_FormDanhSach));
                }
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region ----------------------- Sự kiện lưới Form ds hồ sơ 106 ---------------------------
        private void uG_DanhSachHS_106_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Column 3 is the TrangThaiChon check box. Neither argument is a string, so the
                // comparer's object overload comes down to plain integer equality.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    // The cell's Text is read because it already holds the edited check state
                    // while the change is in progress.
                    var checkState = bool.Parse(e.Cell.Text);
                    // The second row (index 1) raises CheckHoSo with the txtd02ts code, whatever
                    // its BangDuLieu value.
                    if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 1))
                    {
                        CheckHoSo.Invoke(sender, checkState, MainResource.txtd02ts);
                    }
                    // Nếu tích chọn thanh toán điện tử thì bật file đính kèm lên
                    else if(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        // Only the cell value is lowercased before StartsWith, so this matches
                        // only if the resource string is itself lowercase.
                        CheckHoSo.Invoke(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                    }
                    // The quantity cell is shown only while the row is checked.
                    uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
                    
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Center;
                // With KeyPress allowing only digits, nine characters keep the quantity parsable
                // as an int on save.
                e.Layout.Bands[0].Columns[4].MaxLength = 9;
                e.Layout.Bands[0].Columns[2].CellActivation = Activation.NoEdit;
                e.Layout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
                var layout = e.Layout;
                var ov = layout.Override;
                ov.RowSizing = RowSizing.AutoFree;
                ov.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Ten2"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BoSung1"].Hidden = true;
                // Keeps the SoLuong column shown. Its cells are still addressed by index 4
                // elsewhere.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                // Widths set below are scaled to fill the grid's width, so they act roughly as
                // proportions 20:200:50:50.
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                // For each bound row the quantity cell is hidden when unchecked and the row's
                // check state is recorded in LstDanhMucHs.
                for (int i=0;i<uG_DanhMucHS.Rows.Count;i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString());
                    if(!string.IsNullOrEmpty((uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value).ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = (uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value).ToString(),
                            TrangThai = bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString())
                        });
                    }
                    // Rows with no LoaiHienThi become bold, read-only heading rows with every cell
                    // from the check box column onward hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    { 
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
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
        #endregion

        #region ----------------------- Sự kiện di chuột lưới Form ds hồ sơ 106 ---------------------------

        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Each arrow key leaves edit mode, moves, marks the key handled so the grid does
                // not move again, then re-enters edit mode on the new cell. Left and Right move in
                // tab order.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveRow, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowRow, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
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
                // Only column 4, the quantity, is filtered: digits and control keys such as
                // Backspace pass, all other characters are dropped.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) &&
                        !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region ----------------------- Giao diện ---------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 130-pixel top panel with three empty labels above a panel that the grid
        /// fills. It also adds the invisible receipt-ID label and hooks the grid's layout,
        /// cell-change and key events.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceLayout = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupByBox = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBandLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePrompt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCardArea = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupByRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTemplateAddRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceUltraLabel1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel4 = new Infragistics.Win.Appearance();
            uG_DanhMucHS = new UltraGrid();
            lbl_ID_Phieugiaonhan = new UltraLabel();
            panel1 = new Panel();
            ultraLabel1 = new UltraLabel();
            label3 = new UltraLabel();
            label4 = new UltraLabel();
            panel4 = new Panel();
            ((ISupportInitialize)uG_DanhMucHS).BeginInit();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // uG_DanhMucHS
            // 
            appearanceLayout.BackColor = SystemColors.Window;
            appearanceLayout.BorderColor = SystemColors.InactiveCaption;
            uG_DanhMucHS.DisplayLayout.Appearance = appearanceLayout;
            uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            uG_DanhMucHS.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearanceGroupByBox.BackColor = SystemColors.ActiveBorder;
            appearanceGroupByBox.BackColor2 = SystemColors.ControlDark;
            appearanceGroupByBox.BackGradientStyle = GradientStyle.Vertical;
            appearanceGroupByBox.BorderColor = SystemColors.Window;
            uG_DanhMucHS.DisplayLayout.GroupByBox.Appearance = appearanceGroupByBox;
            appearanceBandLabel.ForeColor = SystemColors.GrayText;
            uG_DanhMucHS.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceBandLabel;
            uG_DanhMucHS.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearancePrompt.BackColor = SystemColors.ControlLightLight;
            appearancePrompt.BackColor2 = SystemColors.Control;
            appearancePrompt.BackGradientStyle = GradientStyle.Horizontal;
            appearancePrompt.ForeColor = SystemColors.GrayText;
            uG_DanhMucHS.DisplayLayout.GroupByBox.PromptAppearance = appearancePrompt;
            appearanceActiveCell.BackColor = SystemColors.Window;
            appearanceActiveCell.ForeColor = SystemColors.ControlText;
            uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance = appearanceActiveCell;
            appearanceActiveRow.BackColor = SystemColors.Highlight;
            appearanceActiveRow.ForeColor = SystemColors.HighlightText;
            uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance = appearanceActiveRow;
            uG_DanhMucHS.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            uG_DanhMucHS.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearanceCardArea.BackColor = SystemColors.Window;
            uG_DanhMucHS.DisplayLayout.Override.CardAreaAppearance = appearanceCardArea;
            appearanceCell.BorderColor = Color.Silver;
            appearanceCell.TextTrimming = TextTrimming.EllipsisCharacter;
            uG_DanhMucHS.DisplayLayout.Override.CellAppearance = appearanceCell;
            uG_DanhMucHS.DisplayLayout.Override.CellPadding = 0;
            appearanceGroupByRow.BackColor = SystemColors.Control;
            appearanceGroupByRow.BackColor2 = SystemColors.ControlDark;
            appearanceGroupByRow.BackGradientAlignment = GradientAlignment.Element;
            appearanceGroupByRow.BackGradientStyle = GradientStyle.Horizontal;
            appearanceGroupByRow.BorderColor = SystemColors.Window;
            uG_DanhMucHS.DisplayLayout.Override.GroupByRowAppearance = appearanceGroupByRow;
            uG_DanhMucHS.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            uG_DanhMucHS.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearanceRow.BackColor = SystemColors.Window;
            appearanceRow.BorderColor = Color.Silver;
            uG_DanhMucHS.DisplayLayout.Override.RowAppearance = appearanceRow;
            appearanceTemplateAddRow.BackColor = SystemColors.ControlLight;
            uG_DanhMucHS.DisplayLayout.Override.TemplateAddRowAppearance = appearanceTemplateAddRow;
            uG_DanhMucHS.Dock = DockStyle.Fill;
            uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            uG_DanhMucHS.Name = "uG_DanhMucHS";
            uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            uG_DanhMucHS.TabIndex = 8;
            uG_DanhMucHS.Text = "";
            uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(uG_DanhMucHS_InitializeLayout);
            uG_DanhMucHS.CellChange += new CellEventHandler(uG_DanhSachHS_106_CellChange);
            uG_DanhMucHS.KeyDown += new KeyEventHandler(uG_DanhMucHS_KeyDown);
            uG_DanhMucHS.KeyPress += new KeyPressEventHandler(uG_DanhMucHS_KeyPress);
            // 
            // lbl_ID_Phieugiaonhan
            // 
            lbl_ID_Phieugiaonhan.AutoSize = true;
            lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(694, 85);
            lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            lbl_ID_Phieugiaonhan.TabIndex = 90;
            lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            panel1.Controls.Add(ultraLabel1);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label4);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(974, 130);
            panel1.TabIndex = 101;
            // 
            // ultraLabel1
            // 
            ultraLabel1.Anchor = AnchorStyles.None;
            ultraLabel1.Appearance = appearanceUltraLabel1;
            ultraLabel1.AutoSize = true;
            ultraLabel1.BackColorInternal = Color.Transparent;
            ultraLabel1.Font = new Font(DefaultFont.FontFamily, 11.25f, FontStyle.Bold);
            ultraLabel1.Location = new System.Drawing.Point(325, 78);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(324, 22);
            ultraLabel1.TabIndex = 105;
            ultraLabel1.Text = "";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.Appearance = appearanceLabel3;
            label3.AutoSize = true;
            label3.Font = new Font(DefaultFont.FontFamily, 20.25f, FontStyle.Bold);
            label3.Location = new System.Drawing.Point(271, 4);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(432, 40);
            label3.TabIndex = 103;
            label3.Text = "";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            appearanceLabel4.ImageHAlign = HAlign.Center;
            label4.Appearance = appearanceLabel4;
            label4.AutoSize = true;
            label4.Font = new Font(DefaultFont.FontFamily, 11.25f);
            label4.Location = new System.Drawing.Point(368, 50);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(239, 22);
            label4.TabIndex = 104;
            label4.Text = "";
            // 
            // panel4
            // 
            panel4.Controls.Add(uG_DanhMucHS);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 130);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(974, 411);
            panel4.TabIndex = 103;
            // 
            // _106_DanhSachHoSo
            // 
            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panel4);
            Controls.Add(panel1);
            Controls.Add(lbl_ID_Phieugiaonhan);
            Font = new Font(DefaultFont.FontFamily, 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Name = "_106_DanhSachHoSo";
            Size = new System.Drawing.Size(974, 541);
            ((ISupportInitialize)uG_DanhMucHS).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel4.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
