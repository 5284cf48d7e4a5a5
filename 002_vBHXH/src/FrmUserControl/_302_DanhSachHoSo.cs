/*
 * Shows the checklist of documents attached to one filing, identified by IdRef, Thang and Nam, in
 * an editable grid, and saves it through the injected services. GetAll_DanhSachHT builds a
 * DataTable, either from rows saved earlier or from a template list when none exist.
 * LoadDataGridview binds that table and styles it. Ghi_danhsachhoso then writes a receipt record
 * and one record per grid row. The shared field _idPhieuGiaoNhan carries the receipt ID from load
 * to save, so a save must follow a load. Ticking a row's checkbox raises CheckHoSo so the host can
 * react to the chosen table or attachment.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Grid code throughout addresses columns by index, so it depends on the column order fixed in
    /// GetAll_DanhSachHT: 0 id, 1 settbvisible, 2 Ten, 3 TrangThaiChon, 4 soluong, 5 bangdulieu, 6
    /// loaihienthi, 7 ten2, 8 bosung1.
    /// </summary>
    public class _302_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// The three services are resolved once in the constructor from the IoC container and used
        /// for every load, save and delete.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        public event CustomHandler CheckHoSo;

        /// <summary>
        /// Raised from the checkbox handler with the new checked state. For data tables, i is the
        /// lowercased bangdulieu value. For attachments, i is the attach prefix, and filename and
        /// idLienKet carry the row's ten2 and bosung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        /// <summary>
        /// Rebuilt on every grid load, with one entry for each row whose bangdulieu is non-empty,
        /// holding that value and the row's checked state.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        /// <summary>
        /// IdRef, Thang and Nam are strings that later go through int.Parse, so they must hold
        /// integers before a load or save, or a FormatException follows.
        /// </summary>
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; } = false;

        private readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Empty before the first load, "-1" after a load that found no receipt, otherwise the
        /// receipt ID. Ghi_danhsachhoso uses it to choose between update and insert.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        private ErrorProvider _errorProviderDate = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel lbl_ID_Phieugiaonhan;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;

        public _302_DanhSachHoSo()
        {
            InitializeComponent();

            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// int.Parse(IdRef) sits outside any try here, so a null or non-numeric IdRef throws to the
        /// caller instead of being shown.
        /// </summary>
        public void Load_FormDanhSach()
        {
            // loại bỏ tất cả dữ liệu highlight trước đó
            _validateHighlight?.ClearHighlightLstControl();

            _errorProviderDate?.Dispose();

            // load dữ liệu
            LoadDataGridview(int.Parse(IdRef));
        }

        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // The list is cleared first so that it mirrors only the rows of the table just
                // bound.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachHT(idref);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                // Widths go by index: 1 the order number, 2 the name, 3 the checkbox, 4 the
                // quantity.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["id"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["bangdulieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["loaihienthi"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // The quantity cell shows only when the row is checked. A DBNull checkbox
                    // value gives "" and makes bool.Parse throw, which the catch below reports.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // A loaihienthi of "-1" marks a group heading row. It is made read-only, bold
                    // and cyan, and every cell from column 3 onward is hidden, so it has no
                    // checkbox or quantity.
                    if (uG_DanhMucHS.Rows[i].Cells["loaihienthi"].Text == "-1")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                        for (var j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so the grid may be left partly styled.
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// Two steps run in turn: first the receipt for idref is found, then the document rows are
        /// collected.
        /// </summary>
        public DataTable GetAll_DanhSachHT(int idref)
        {
            IList<hs_phieugiaonhan> lsPhieugiaonhan;
            IList<danhsachhoso> lsDanhsachhoso;
            var dt = new DataTable();
            try
            {
                lsPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lsPhieugiaonhan.Count > 0)
                {
                    // With several receipts the loop keeps the ID of the last one.
                    foreach (var item in lsPhieugiaonhan)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    // "-1" tells Ghi_danhsachhoso to insert a new receipt rather than update one.
                    _idPhieuGiaoNhan = "-1";
                }

                // This column order is what every index-based grid access in the class relies on.
                dt.Columns.Add("id", typeof(int));
                dt.Columns.Add("settbvisible", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("soluong", typeof(string));
                dt.Columns.Add("bangdulieu", typeof(string));
                dt.Columns.Add("loaihienthi", typeof(string));
                dt.Columns.Add("ten2", typeof(string));
                dt.Columns.Add("bosung1", typeof(string));

                // Saved rows win. The template from _hosoSrv is used only when nothing is stored
                // yet for idref.
                lsDanhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lsDanhsachhoso.Count > 0)
                {
                    foreach (var item in lsDanhsachhoso)
                    {
                        // A stored quantity of 0 becomes null, so the cell shows blank. For
                        // example, 3 becomes "3". The save reverses this by turning a blank back
                        // into 0.
                        dt.Rows.Add(new object[] { item.ID, item.STT, item.Ten, item.TrangThaiChon,
                            item.SoLuong==0?null:(object)(item.SoLuong.ToString()), item.BangDuLieu, item.LoaiHienThi, item.Ten2,item.BoSung1 });
                    }
                }
                else
                {
                    // Template rows get a null id, so the save treats each of them as new and
                    // inserts it.
                    IList<hoso> lsHoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt302);
                    // m is the current local time to the millisecond, read as a 17-digit number.
                    // Each template row takes m, then m+1 and so on, so within one load every
                    // bosung1 differs. With m = N, three rows get N, N+1 and N+2.
                    long m = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    foreach (var item in lsHoso)
                    {
                        dt.Rows.Add(new object[] { null, item.STT, item.Ten, item.TrangThaiChon,
                            item.SoLuong, item.BangDuLieu, item.LoaiHienThi, item.Ten2, m++ });
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }

            // After a caught failure the table may be empty or lack columns, and
            // LoadDataGridview's column lookups will then throw inside its own catch.
            return dt;
        }

        public bool ValidateData()
        {
            bool b = true;

            return b;
        }

        /// <summary>
        /// Ghi danh mục hồ sơ
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            // Any exception from the save, including a bad IdRef, Thang or Nam, is shown here and
            // turned into false.
            try
            {
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
                return false;
            }
        }

        /// <summary>
        /// The receipt is written first because its ID is needed as HoSoId on every row record.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                hs_phieugiaonhan hs_phieugiaonhan = new hs_phieugiaonhan();
                danhsachhoso danhsachhoso = new danhsachhoso();

                hs_phieugiaonhan.IdRef = idref;
                hs_phieugiaonhan.CT7 = DangNhap.TaiKhoanId.ToString();
                hs_phieugiaonhan.Thang = int.Parse(Thang);
                hs_phieugiaonhan.Nam = int.Parse(Nam);
                hs_phieugiaonhan.Loai = int.Parse(MainResource.txt302);
                // An existing receipt is updated and its sign and send flags are cleared.
                // Otherwise a receipt is inserted and its new ID is stored, so a second save
                // updates it instead of inserting another.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan) && _idPhieuGiaoNhan != "-1")
                {
                    hs_phieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    danhsachhoso.HoSoId = hs_phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hs_phieugiaonhan);
                    // cập nhật lại tất cả hồ sơ theo mã phiếu có trạng thái chưa gởi ~~~~~
                    _hsPhieugiaonhanSrv.Update_Sign(hs_phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(hs_phieugiaonhan.ID, false);
                }
                else
                {
                    danhsachhoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hs_phieugiaonhan);
                    _idPhieuGiaoNhan = danhsachhoso.HoSoId.ToString();
                }

                // One danhsachhoso instance is reused, and its fields are overwritten on each row.
                // HoSoId, set above, stays the same for every row.
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    var hs_id = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["id"];
                    // An id cell holding DBNull, as template rows do, yields "", which sends the
                    // row to the insert branch.
                    var idhs = row.Cells[hs_id].Value.ToString();
                    danhsachhoso.IdRef = idref;
                    danhsachhoso.STT = (row.Cells[1].Value).ToString();
                    danhsachhoso.Ten = (row.Cells[2].Value).ToString();
                    danhsachhoso.TrangThaiChon = bool.Parse((row.Cells[3].Value).ToString());
                    // A blank quantity is saved as 0. The MaxLength of 9 set in InitializeLayout
                    // keeps the int.Parse within Int32 range.
                    danhsachhoso.SoLuong = !string.IsNullOrEmpty((row.Cells[4].Value).ToString()) ? int.Parse((row.Cells[4].Value).ToString()) : 0;
                    danhsachhoso.BangDuLieu = (row.Cells[5].Value).ToString();
                    danhsachhoso.LoaiVanBan = MainResource.txt302;
                    // loaihienthi must parse as an integer, so an empty value throws here and
                    // fails the whole save.
                    danhsachhoso.LoaiHienThi = int.Parse((row.Cells[6].Value).ToString());
                    danhsachhoso.Ten2 = (row.Cells["ten2"].Value).ToString();
                    danhsachhoso.BoSung1 = (row.Cells["bosung1"].Value).ToString();
                    if (idhs != "")
                    {
                        danhsachhoso.ID = int.Parse(idhs);
                        _danhsachhosoSrv.Update_danhsachhoso(danhsachhoso);
                        // cập nhật lại tất cả hồ sơ theo mã phiếu có trạng thái chưa gởi ~~~~~
                        _danhsachhosoSrv.Update_Sign(danhsachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsachhoso.ID, false);
                    }
                    else
                    {
                        // The returned key is written back into the grid, so saving again updates
                        // this row instead of inserting a duplicate.
                        row.Cells["id"].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsachhoso);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the stack trace and leaves the reporting to Ghi_DanhSachHoSo.
                throw;
            }
        }

        /// <summary>
        /// Row records are deleted before the receipt, both by IdRef. The grid is then reloaded
        /// through Invoke so the reload runs on the UI thread, which needs the control's handle to
        /// exist.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(this.IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(this.IdRef);
                    this.Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        ///   Hồ sơ check trong danh mục.
        /// </summary>
        private void uG_DanhSachHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Only the checkbox column, index 3, reacts. e.Cell.Text is read because it
                // carries the state being edited while the change is in progress.
                if (e.Cell.Column.Index == 3)
                {
                    var b = bool.Parse(e.Cell.Text);
                    // The quantity cell of the active row follows the new checkbox state.
                    uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !bool.Parse(e.Cell.Text);

                    // A non-empty bangdulieu without the attach prefix raises CheckHoSo with the
                    // lowercased table name. One with the prefix raises it with ten2 and bosung1.
                    // An empty bangdulieu raises nothing.
                    if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["bangdulieu"].Value.ToString().ToLower())
                        && !e.Cell.Row.Cells["bangdulieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo(sender, b, e.Cell.Row.Cells["bangdulieu"].Value.ToString().ToLower());
                    }

                    if (e.Cell.Row.Cells["bangdulieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo(sender, b, MainResource.txths_attachfile, e.Cell.Row.Cells["ten2"].Value.ToString(), e.Cell.Row.Cells["bosung1"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// Runs when the DataSource is bound, which happens before LoadDataGridview applies its own
        /// widths and per-row styling.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns["ten2"].Hidden = true;
                e.Layout.Bands[0].Columns["bosung1"].Hidden = true;
                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
                e.Layout.Bands[0].Columns[2].CellActivation = Activation.NoEdit;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits at most, so a value up to 999,999,999 stays below the Int32 maximum
                // of 2,147,483,647 when saved.
                e.Layout.Bands[0].Columns[4].MaxLength = 9;
                for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                }

                var layout = e.Layout;
                var setting = layout.Override;
                setting.RowSizing = RowSizing.AutoFree;
                setting.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);
                
                // soluong stays visible as column 4, the quantity column;
                // LoadDataGridview and the handlers refer to it by index.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("soluong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["soluong"].Hidden = false;
                // The checkbox column is pinned at 100 pixels by equal minimum, width and maximum.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// Each arrow key leaves edit mode, moves the active cell, and re-enters edit mode, so
        /// typing continues in the new cell. Handled stops the grid's own arrow handling from
        /// moving a second time.
        /// </summary>
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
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
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// In the quantity column only digits and control characters such as backspace get through.
        /// Any other keystroke is swallowed.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;

                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the child
        /// controls.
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
        /// Docks the title panel at the top and the grid panel to fill the rest, then hooks the
        /// grid's InitializeLayout, CellChange, KeyDown and KeyPress handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbl_ID_Phieugiaonhan = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uG_DanhMucHS);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 130);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(974, 411);
            this.panel4.TabIndex = 107;
            // 
            // uG_DanhMucHS
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance1;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uG_DanhMucHS.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uG_DanhMucHS.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uG_DanhMucHS.DisplayLayout.Override.CellAppearance = appearance8;
            this.uG_DanhMucHS.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.uG_DanhMucHS.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uG_DanhMucHS.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uG_DanhMucHS.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uG_DanhMucHS.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 8;
            this.uG_DanhMucHS.Text = "uG_DanhMucHS";
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // lbl_ID_Phieugiaonhan
            // 
            this.lbl_ID_Phieugiaonhan.AutoSize = true;
            this.lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(810, 98);
            this.lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            this.lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            this.lbl_ID_Phieugiaonhan.TabIndex = 104;
            this.lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance13.TextHAlignAsString = "Center";
            appearance13.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance13;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 103;
            this.label3.Text = "DANH MỤC HỒ SƠ";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.TextHAlignAsString = "Center";
            this.label4.Appearance = appearance14;
            this.label4.AutoSize = true;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(260, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(455, 22);
            this.label4.TabIndex = 104;
            this.label4.Text = "(Chọn các hồ sơ kèm theo)";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 105;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance15;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(325, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(324, 42);
            this.label2.TabIndex = 112;
            this.label2.Text = "Danh sách hồ sơ";
            // 
            // _302_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lbl_ID_Phieugiaonhan);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_302_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
