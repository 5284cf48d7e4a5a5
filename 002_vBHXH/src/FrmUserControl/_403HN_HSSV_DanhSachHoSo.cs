/*
 * A WinForms user control that lists the documents of one dossier in an Infragistics grid, loads
 * them by a reference id and saves them back. GetAllHoSo builds the table from saved danhsachhoso
 * rows for IdRef, or from template hoso records of a fixed type when none are saved. It also
 * records the receipt id in lbIDPhieuGiaoNhan. LoadDataGridview binds that table, styles each row
 * and fills LstDanhMucHs. Ghi_danhsachhoso reads lbIDPhieuGiaoNhan to choose between adding and
 * updating the receipt, so a load must come before a save. Ticking a row raises CheckHoSo for the
 * host, and Xoa_danhsachhoso deletes the data and reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _403HN_HSSV_DanhSachHoSo : UserControl
    {
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// Holds only the rows with a non-empty Loai value, as name and tick state; it is rebuilt
        /// on each LoadDataGridview.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        /// <summary>
        /// Receipt id kept as text: empty at construction, "-1" when GetAllHoSo finds no receipt,
        /// otherwise the id of the last receipt returned.
        /// </summary>
        private string lbIDPhieuGiaoNhan;
        /// <summary>
        /// Document type code; it is passed as text to the template query and to LoaiVanBan, and
        /// parsed to int for the receipt's Loai.
        /// </summary>
        private string txtloai4031;
        /// <summary>
        /// Set by Ghi_danhsachhoso so that Ghi_DanhSachHoSo can report a save that failed inside
        /// its own catch.
        /// </summary>
        private bool _ghiLoi;
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        #region Properties
        /// <summary>
        /// Raised from the grid's CellChange when the tick column is edited; it is called without a
        /// null check, so a host must subscribe.
        /// </summary>
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Kept as text and parsed with Int32.Parse wherever it is used; an empty value makes load,
        /// save and delete skip their work.
        /// </summary>
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam must hold integer text by the time of a save, because Ghi_danhsachhoso
        /// parses both.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        #endregion
        #region Contructer
        public _403HN_HSSV_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            lbIDPhieuGiaoNhan = "";
            txtloai4031 = _403HN_HSSV_Constants.LoaiHoSoNhanHienThi;
            // Assigns the list, receipt id and type code first, then builds the controls, then
            // resolves the three services from IoC.
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();

            _validateHighlight = new ValidateHighlight();
        }
        #endregion
        #region Function
        public void Load_FormDanhSach()
        {
            // With no IdRef the grid is left as it was, old rows included.
            if (string.IsNullOrEmpty(IdRef)) return;
            LoadDataGridview(Int32.Parse(IdRef));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding so the list mirrors only the rows of the new table.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);

                // Clears any appearance set on the active cell and row, so only the per-row
                // styling below shows.
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                // Columns are addressed by position, so these widths depend on the column order
                // built in GetAllHoSo: 1 STT, 2 Ten, 3 TrangThaiChon, 4 SoLuong.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 140;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Loai"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BoSung1"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.Disabled;
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.Disabled;
                    // The count cell shows only on ticked rows; CellChange keeps this in step when
                    // the tick is changed later.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !Boolean.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = Boolean.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // Rows whose BoSung1 holds "-1" are made read-only, bold and cyan, with their
                    // tick and count cells hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["BoSung1"].Text == "-1")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                    
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }

        }
        public DataTable GetAllHoSo(int idref)
        {
            DataTable dt = new DataTable();
            try
            {
                // Only the receipt id is kept from this list; when several receipts match, the
                // last one wins.
                IList<hs_phieugiaonhan> lstphieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstphieugiaonhan.Count > 0)
                {
                    foreach (var data in lstphieugiaonhan)
                    {
                        lbIDPhieuGiaoNhan = data.ID.ToString();
                        // CT6 is expected as "dd/MM/yyyy". For example, "05/03/2024" splits to day
                        // 5, month 3, year 2024. A different shape leaves _ngaylap at
                        // DateTime.MinValue.
                        string[] str = (data.CT6 == null ? (DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)).Split('/') : data.CT6.Split('/'));
                        DateTime _ngaylap;
                        DateTime.TryParseExact(string.Join("/", str), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _ngaylap);
                    }
                }
                else
                {
                    // This "-1" tells Ghi_danhsachhoso to add a new receipt instead of updating
                    // one.
                    lbIDPhieuGiaoNhan = "-1";
                    
                }
                // The order of these nine columns is relied on by every index-based cell access in
                // this control.
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(Int32));
                dt.Columns.Add("Loai", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("FileName", typeof(string));
                
                // Saved rows take priority; the template list is read only when nothing is saved
                // for this idref.
                IList<danhsachhoso> lstdanhsach = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstdanhsach.Count > 0)
                {
                    foreach (var data in lstdanhsach)
                    {
                        // Saved fields map to columns crosswise: BangDuLieu to Loai, LoaiHienThi
                        // to BoSung1, BoSung1 to FileName. Ghi_danhsachhoso reverses this mapping.
                        dt.Rows.Add(new object[] {
                            data.ID,
                            data.STT,
                            data.Ten,
                            data.TrangThaiChon,
                            data.SoLuong,
                            data.BangDuLieu,
                            data.LoaiHienThi,
                            data.Ten2,
                            data.BoSung1
                        });
                    }
                }
                else
                {
                    // Template rows get a null ID, which becomes DBNull in the table, so a later
                    // save adds them as new records.
                    var lstHosoDulieu = _hosoSrv.layTatCaHoSo_TheoLoai(txtloai4031).OrderBy(p => p.ThuTu).ToList();   
                    // The current time as yyyyMMddHHmmss digits, raised by one per row, so every
                    // template row gets a distinct FileName value.
                    long max = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso dt1 in lstHosoDulieu)
                    {
                        dt.Rows.Add(new object[] {
                            null,
                            dt1.STT,
                            dt1.Ten,
                            dt1.TrangThaiChon,
                            dt1.SoLuong,
                            dt1.BangDuLieu,
                            dt1.LoaiHienThi,
                            dt1.Ten2,
                            max++
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }
            // On an exception the table is returned as far as it was built, which may mean missing
            // columns or rows.
            return dt;
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Returns true even when IdRef is empty and nothing is saved. Ghi_danhsachhoso shows its
        /// own errors, and a failed save inside it returns false here.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // A non-numeric IdRef throws here, and the catch below returns false.
                    Ghi_danhsachhoso(Int32.Parse(IdRef));
                    if (_ghiLoi) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
                return false;
            }
        }

        /// <summary>
        /// Writes the receipt first, then every grid row, and sets _ghiLoi when any step throws;
        /// anything written before the failure stays written.
        /// </summary>
        public void Ghi_danhsachhoso(int idref)
        {
            _ghiLoi = false;
            try
            {
                hs_phieugiaonhan dsPhieuGiaoNhan = new hs_phieugiaonhan();
                // This one object is refilled for each grid row, and HoSoId, set once below, ties
                // every row to the receipt.
                danhsachhoso dsHoSo = new danhsachhoso();
                dsPhieuGiaoNhan.IdRef = idref;
                dsPhieuGiaoNhan.Thang = Int32.Parse(Thang);
                dsPhieuGiaoNhan.Nam = Int32.Parse(Nam);
                dsPhieuGiaoNhan.Loai = Int32.Parse(txtloai4031);
                // Stores the logged-in account id as text on the receipt.
                dsPhieuGiaoNhan.CT7 = DangNhap.TaiKhoanId.ToString();

                if (lbIDPhieuGiaoNhan.Equals("-1"))
                {
                    // The new receipt id is stored back, so a second save in the same session
                    // updates it instead of adding it again.
                    dsHoSo.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(dsPhieuGiaoNhan);                    
                    lbIDPhieuGiaoNhan = dsHoSo.HoSoId.ToString();
                }
                else
                {
                    // For an existing receipt, the update is followed by Update_Sign and
                    // Update_Send with empty and false arguments, the same calls each existing row
                    // gets below.
                    dsPhieuGiaoNhan.ID = Int32.Parse(lbIDPhieuGiaoNhan);
                    dsHoSo.HoSoId = dsPhieuGiaoNhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(dsPhieuGiaoNhan);
                    _hsPhieugiaonhanSrv.Update_Sign(dsPhieuGiaoNhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(dsPhieuGiaoNhan.ID, false);
                }

                UltraGridBand oBandEdit = uG_DanhMucHS.DisplayLayout.Bands[0];
                // Visits only data rows of the single band, in grid order.
                foreach (UltraGridRow row in oBandEdit.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn columns = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    // A null ID cell gives "" here, because DBNull.ToString returns an empty
                    // string; that empty id marks the row as new.
                    string id = row.Cells[columns].Value.ToString();
                    dsHoSo.IdRef = idref;
                    dsHoSo.STT = row.Cells[1].Value.ToString();
                    dsHoSo.Ten = row.Cells[2].Value.ToString();
                    dsHoSo.TrangThaiChon = Boolean.Parse(row.Cells[3].Value.ToString());
                    dsHoSo.SoLuong = Int32.Parse(row.Cells[4].Value.ToString());
                    dsHoSo.BangDuLieu = row.Cells["Loai"].Value.ToString();
                    // BoSung1 must hold integer text, such as "-1" for the highlighted rows, or
                    // Int32.Parse throws and the save stops.
                    dsHoSo.LoaiHienThi = Int32.Parse(row.Cells["BoSung1"].Value.ToString());
                    dsHoSo.LoaiVanBan = txtloai4031;
                    dsHoSo.Ten2 = row.Cells["Ten2"].Value.ToString();
                    dsHoSo.BoSung1 = row.Cells["FileName"].Value.ToString();

                    if (id != "")
                    {
                        dsHoSo.ID = Int32.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(dsHoSo);
                        _danhsachhosoSrv.Update_Sign(dsHoSo.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(dsHoSo.ID, false);
                    }
                    else
                    {
                        // The id returned by the add is written into the grid, so the next save
                        // takes the update path for this row.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(dsHoSo);
                    }
                }
            }
            catch (Exception ex)
            {
                _ghiLoi = true;
                FormatProcess.ShowException(ex,false, "");
            }
        }

        /// <summary>
        /// Deletes the rows and the receipt by the IdRef text, then reloads on the UI thread
        /// through Invoke. With nothing saved, the reload shows the template rows again and sets
        /// the receipt id back to "-1".
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke(new Action(() => { Load_FormDanhSach(); }));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Runs when a DataSource is bound, so before the per-row work in LoadDataGridview.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["FileName"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                // Columns 1 and 4 are STT and SoLuong under the order set in GetAllHoSo.
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;

                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Center;

                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }

                // Rows grow to fit wrapped text in multiline cells.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;

                BaseClass.FixGrid((UltraGrid)sender, false, false);
                // SoLuong is shown here; LoadDataGridview shows or hides its count cell per row.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                // Equal minimum, width and maximum lock the tick column at 100.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }

        }

        /// <summary>
        /// For attachment rows i is the attachment prefix, filename gets Ten2 and idLienKet gets
        /// FileName; other rows pass only their Loai text.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Edits to columns other than the tick column, index 3, are ignored.
                if (e.Cell.Column.Index != 3) return;
                bool checkState = false;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    // The cell text holds the edited value as "True" or "False", which
                    // Boolean.Parse accepts.
                    checkState = Boolean.Parse(e.Cell.Text);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                {
                    checkState = true;
                }

                    if (e.Cell.Row.Cells["Loai"].Value != null)
                    {
                        // A row is treated as an attachment when its lower-cased Loai starts with
                        // txths_attachfile; each row takes only one of the two CheckHoSo calls.
                        if (!e.Cell.Row.Cells["Loai"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                        {
                            CheckHoSo(sender, checkState, e.Cell.Row.Cells["Loai"].Value.ToString());
                        }
                    }

                    if (e.Cell.Row.Cells["Loai"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["FileName"].Value.ToString());
                    }

                // The count cell of the edited row is shown or hidden to match the new tick state.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }

        }



        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the four arrow keys are handled; other keys reach the grid unchanged.
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Up:
                        // Cancel in cell edit mode
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        // Send Action Code to move to next cell
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                        // Cancel keystrokes so handler doesn't get them
                        e.Handled = true;
                        // After each arrow move, the new cell is put back into edit mode, so the
                        // final position follows the arrow direction.
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;

                    case System.Windows.Forms.Keys.Down:
                        // Cancel in cell edit mode
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        // Send Action Code to move to next cell
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
                        // Cancel keystrokes so handler doesn't get them
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;

                    // Right and Left use the tab-order actions, while Up and Down move within the
                    // column.
                    case System.Windows.Forms.Keys.Right:
                        // Cancel in cell edit mode
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        // Send Action Code to move to next cell
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        // Cancel keystrokes so handler doesn't get them
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;

                    case System.Windows.Forms.Keys.Left:
                        // Cancel in cell edit mode
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        // Send Action Code to move to next cell
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        // Cancel keystrokes so handler doesn't get them
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false, "");
            }

        }
        #endregion
        #region Designer
        /// <summary>
        /// Disposes the designer's component container along with the control.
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
        /// A 130-high header panel with three labels is docked on top, and the grid fills the rest
        /// of the control. The InitializeLayout, CellChange and KeyDown handlers are attached here.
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
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(330, 103);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(324, 22);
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
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(340, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 22);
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
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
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
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            // 
            // _403HN_HSSV_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_403HN_HSSV_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
