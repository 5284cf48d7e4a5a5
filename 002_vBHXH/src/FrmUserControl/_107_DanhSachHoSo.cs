/*
 * Shows, edits and saves, as an UltraGrid, the list of documents filed under one reference id,
 * together with one delivery-note record that owns those rows. Load_FormDanhSach parses IdRef and,
 * on the grid's thread, calls LoadDataGridview, which binds the DataTable built by
 * GetAll_DanhSachHT. That table holds the saved rows, or, if none exist yet, template rows of the
 * MainResource.txt107 type with no ID. The hidden label lbl_ID_Phieugiaonhan carries the
 * delivery-note id between loading and saving: empty means Ghi_danhsachhoso inserts a new note,
 * otherwise it updates the existing one. IdRef, Thang and Nam must be set to numeric strings
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Reflection;
using sdenum;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;


namespace vBHXH.FrmUserControl
{
    public class _107_DanhSachHoSo : UserControl
    {
        #region nhibernateprivateSV
        /// <summary>
        /// The three data services are resolved once in the constructor and used for every load,
        /// save and delete.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        #endregion

        /// <summary>
        /// Holds the name and checked state of each grid row whose BangDuLieu is non-empty; it is
        /// cleared before each bind and refilled by the InitializeLayout handler.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;
        #region event for handling
        /// <summary>
        /// Raised from the cell-change handler with the new check state, the attachment marker, the
        /// row's Ten2 and its BoSung1 value.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        public event CustomHandler CheckHoSo;
        
        #endregion
        #region Property
        /// <summary>
        /// Reference id as a string; Load_FormDanhSach does nothing when it is empty, and it is
        /// parsed with int.Parse everywhere else.
        /// </summary>
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        #endregion

        /// <summary>
        /// The lists are created before InitializeComponent, and the services are resolved after
        /// it, so all are ready before any load is requested.
        /// </summary>
        public _107_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _errorProviderDate = null;
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        #region Method
        /// <summary>
        /// Load danh sách hồ sơ từ bảng hoso_đến table ảo
        /// </summary>
        /// <param name="idref"></param>
        public DataTable GetAll_DanhSachHT( int idref)
        {
            var dataTable = new DataTable();
            try
            {
                // Only the ID of the last returned note is kept in the hidden label, which later
                // decides between insert and update.
                var lstHsPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstHsPhieugiaonhan.Count > 0)
                {
                    foreach (var hsPhieugiaonhan in lstHsPhieugiaonhan)
                    {
                        lbl_ID_Phieugiaonhan.Text = hsPhieugiaonhan.ID.ToString();
                    }
                }
                else
                {
                    // No note exists for this reference, so the label is cleared and the next save
                    // creates one.
                    lbl_ID_Phieugiaonhan.Text = "";
                }
                // The column order matters, because the layout, edit and save code reach columns
                // by index: 0 ID, 1 STT, 2 Ten, 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu, 6 Ten2,
                // 7 BoSung1, 8 LoaiHienThi.
                dataTable.Columns.Add("ID", typeof(int));
                dataTable.Columns.Add("STT");
                dataTable.Columns.Add("Ten");
                dataTable.Columns.Add("TrangThaiChon", typeof(bool));
                dataTable.Columns.Add("SoLuong");
                dataTable.Columns.Add("BangDuLieu");
                dataTable.Columns.Add("Ten2");
                dataTable.Columns.Add("BoSung1");
                dataTable.Columns.Add("LoaiHienThi", typeof(int));
                var lstHoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstHoso.Count > 0)
                {
                    foreach (var hoso in lstHoso)
                    {
                        // A stored quantity of 0 is shown as an empty cell; on save, an empty cell
                        // is turned back into 0.
                        dataTable.Rows.Add(hoso.ID, hoso.STT, hoso.Ten, hoso.TrangThaiChon, hoso.SoLuong == 0 ? null : hoso.SoLuong + "", hoso.BangDuLieu, hoso.Ten2, hoso.BoSung1, hoso.LoaiHienThi);
                    }
                }
                else
                {
                    // There are no saved rows, so template rows are used with a null ID, and each
                    // of them is inserted on the next save.
                    var lstSHso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt107);
                    // The seed is the current time formatted as 16 digits (two each for year,
                    // month, day, hour, minute and second, then four fractional-second digits),
                    // which fits in a long; each attachment row takes the next value, so two
                    // attachment rows get N and N+1.
                    long sendFileId = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssffff"));
                    foreach (var hoso in lstSHso)
                    {
                        if (hoso.BangDuLieu == MainResource.txths_attachfile)
                            dataTable.Rows.Add(null, hoso.STT, hoso.Ten, hoso.TrangThaiChon, hoso.SoLuong, hoso.BangDuLieu,
                                hoso.Ten2, sendFileId++, hoso.LoaiHienThi);
                        else
                            dataTable.Rows.Add(null, hoso.STT, hoso.Ten, hoso.TrangThaiChon, hoso.SoLuong, hoso.BangDuLieu, null, null, hoso.LoaiHienThi);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error is shown, the table is still returned with whatever columns and
                // rows were added before the failure.
                ex.ShowException();
            }
            return dataTable;
        }

        /// <summary>
        /// Bật/tắt điều khiển
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            this.Enabled = b;

        }
        /// <summary>
        /// Load dữ liệu lên Form
        /// </summary>
        public void Load_FormDanhSach()
        {
            // Any validation highlights and the error provider from a previous load are cleared
            // before the grid is rebound.
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            if (_errorProviderDate != null)
            {
                _errorProviderDate.Dispose();
            }
            if (IdRef.Equals("")) return;
            // Invoke on the grid runs the load on the thread that owns the grid; int.Parse throws
            // if IdRef is not numeric.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        /// <summary>
        /// Load dữ liệu lên DataGridView
        /// </summary>
        /// <param name="idref"></param>
        public void LoadDataGridview(int idref)
        {
            try
            {
                // The list is cleared first, because binding a new data source lets the
                // InitializeLayout handler add the rows again.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachHT(idref);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Kiểm tra trạng thái check thì gán values
        /// </summary>
        private void uG_DanhSachHS_107_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // The handler returns at once unless the changed cell is in column 3, the
                // check-box column.
                if (!StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3)) return;
                bool checkState = false;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    checkState = bool.Parse(e.Cell.Text);
                    // The quantity cell (column 4) of the active row is shown only while its box
                    // is checked.
                    uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
                }
                // Only rows whose lower-cased BangDuLieu starts with the attachment marker notify
                // subscribers, passing the row's hidden Ten2 and BoSung1 values.
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Xóa danhsachhoso khi bấm làm mới
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // The document rows are deleted before the note that owns them; the reload
                    // then finds no note, clears the hidden label and shows the template rows
                    // again.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke(new Action(() => Load_FormDanhSach()));
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Kiểm tra valid dữ liệu
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }
        /// <summary>
        /// Ghi danh sách hồ sơ
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            // Ghi_danhsachhoso rethrows, so a failure is shown once here and reported to the
            // caller as false.
            try
            {
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        /// <summary>
        /// Ghi danh sách hồ sơ
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var hsPhieugiaonhan = new hs_phieugiaonhan();
                var danhsachhoso = new danhsachhoso();
                // Thang, Nam and the type resource must parse as integers, or a FormatException
                // ends the save before anything is written.
                hsPhieugiaonhan.IdRef = idref;
                hsPhieugiaonhan.CT2 = MainResource.txtct;
                hsPhieugiaonhan.CT4 = "330000";
                hsPhieugiaonhan.CT7 = DangNhap.TaiKhoanId.ToString();
                hsPhieugiaonhan.Thang = int.Parse(Thang);
                hsPhieugiaonhan.Nam = int.Parse(Nam);
                hsPhieugiaonhan.Loai = int.Parse(MainResource.txt107);
                // An empty label means no note was loaded or created yet, so one is inserted and
                // its new id is stored in the label for later saves.
                if (lbl_ID_Phieugiaonhan.Text.Equals(""))
                {
                    danhsachhoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hsPhieugiaonhan);
                    lbl_ID_Phieugiaonhan.Text = (danhsachhoso.HoSoId).ToString();
                }
                else
                {
                    hsPhieugiaonhan.ID = int.Parse(lbl_ID_Phieugiaonhan.Text);
                    danhsachhoso.HoSoId = hsPhieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hsPhieugiaonhan);
                    // After an edited note is updated, its signature data is cleared and its sent
                    // flag reset, so it has to be signed and sent again.
                    _hsPhieugiaonhanSrv.Update_Sign(hsPhieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(hsPhieugiaonhan.ID, false);
                }
                var id = "";
                var band = uG_DanhMucHS.DisplayLayout.Bands[0];
                // A single danhsachhoso object is refilled for each data row, and every row is
                // linked to the note id chosen above.
                foreach (UltraGridRow dr in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    // An empty ID cell marks a row that has not been stored yet.
                    var col = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    id = dr.Cells[col].Value.ToString();
                    danhsachhoso.IdRef = idref;
                    danhsachhoso.STT = dr.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1]].Value.ToString();
                    danhsachhoso.Ten = dr.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2]].Value.ToString();
                    danhsachhoso.TrangThaiChon = bool.Parse(dr.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3]].Value.ToString());
                    // An empty quantity is stored as 0.
                    danhsachhoso.SoLuong = !string.IsNullOrEmpty(dr.Cells[4].Value.ToString()) ? int.Parse(dr.Cells[4].Value.ToString()) : 0;
                    danhsachhoso.LoaiVanBan = MainResource.txt107;
                    danhsachhoso.BangDuLieu = dr.Cells["BangDuLieu"].Value.ToString();
                    danhsachhoso.Ten2 = dr.Cells["Ten2"].Value.ToString();
                    danhsachhoso.BoSung1 = dr.Cells["BoSung1"].Value.ToString();
                    // The cast needs LoaiHienThi to hold a boxed int, which the table's int column
                    // provides for non-null values.
                    danhsachhoso.LoaiHienThi = (int)dr.Cells["LoaiHienThi"].Value;
                    if (id != "")
                    {
                        danhsachhoso.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(danhsachhoso);
                        // Each updated row also has its signature cleared and its sent flag reset,
                        // the same as the note.
                        _danhsachhosoSrv.Update_Sign(danhsachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsachhoso.ID, false);
                    }
                    else
                    {
                        // The id returned by the insert is written back into the row, so the next
                        // save updates that row instead of inserting it again.
                        dr.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsachhoso);
                    }

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #region DataGrdiView Function

        /// <summary>
        /// Cấu hình tương tác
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
                // Limiting quantity to 9 characters, together with digit-only input, keeps the
                // value at most 999,999,999, within int.Parse's range.
                e.Layout.Bands[0].Columns[4].MaxLength = 9;
                for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
                var Layout = e.Layout;
                var Override = Layout.Override;
                Override.RowSizing = RowSizing.AutoFree;
                Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                // FixGrid may hide columns; right after it, SoLuong is shown again at column
                // level, and the per-row loop below hides it cell by cell.
                BaseClass.FixGrid((Infragistics.Win.UltraWinGrid.UltraGrid)sender, false, false); //ẨN cột SoLuong, mặc định là ẩn nếu trạng thái false
                if (((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                // The designer-set highlight for the active cell and row is reset, so the current
                // row keeps the normal row look.
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true; //ẨN ID
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true; //ẨN Tên bảng dữ liệu upload
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true; //ẨN loại hiển thị
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;
                // Rows are handled one at a time: STT and Ten become read-only, the quantity cell
                // follows the check box, and the row is logged in LstDanhMucHs.
                for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.NoEdit; //Ten phương án
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.NoEdit; //Stt

                    /*Ẩn số lượng khi check*/
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden =
                        !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    // Only rows with a data-table name are tracked, for example attachment rows.
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    /*Tiêu đề*/
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "0")
                    {
                        /*Không cho check, in đậm*/
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        // A LoaiHienThi of 0 marks a heading row: it cannot be edited, it is shown
                        // bold on light cyan, and every cell from column 3 on is hidden, so it has
                        // no check box or quantity.
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        /*Ẩn cột checkbox với cột số lượng*/
                        for (var j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Điều hướng Grid
        /// </summary>
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Each arrow key leaves edit mode, moves to the next cell and enters edit mode
                // again. Marking the key handled stops the grid's own arrow handling, and Left and
                // Right follow tab order.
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
                ex.ShowException();
            }
        }
        /// <summary>
        /// Chỉ cho phép nhập số vào các cột chỉ định
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Nothing is filtered unless a cell is active.
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4) //cot So luong
                {
                    // In the quantity column only digits and control keys such as Backspace get
                    // through; any other key is swallowed.
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        #endregion

        #endregion

        #region Dispose Infragistics and Custome
        /// <summary>
        /// Giải phóng tài nguyên đã sử dụng
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the designer container are disposed here; the base class
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// It starts as null in the constructor and is disposed by Load_FormDanhSach only when it
        /// is non-null.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProviderDate;
        private readonly ValidateHighlight _validateHighlight;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Khởi tạo những thành phần trên Tab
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
            this.lbl_ID_Phieugiaonhan = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_ID_Phieugiaonhan
            // 
            this.lbl_ID_Phieugiaonhan.AutoSize = true;
            this.lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(691, 93);
            this.lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            this.lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            this.lbl_ID_Phieugiaonhan.TabIndex = 74;
            this.lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 86;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Top";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(325, 78);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(324, 22);
            this.ultraLabel1.TabIndex = 87;
            this.ultraLabel1.Text = "Kèm theo Thông báo số 25/TB-BHXH ngày 06/01/2023";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Top";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label4.Location = new System.Drawing.Point(329, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(316, 22);
            this.label4.TabIndex = 86;
            this.label4.Text = "(Triển khai thi hành Luật Đảm bảo an toàn, vệ sinh lao động)";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Top";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.BackColorInternal = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 85;
            this.label3.Text = "BẢNG TỰ CHẤM KHOÁN ATVSLĐ";
            // 
            // uG_DanhMucHS
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_DanhMucHS.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.uG_DanhMucHS.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uG_DanhMucHS.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uG_DanhMucHS.DisplayLayout.Override.CellAppearance = appearance11;
            this.uG_DanhMucHS.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_DanhMucHS.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.uG_DanhMucHS.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.uG_DanhMucHS.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.uG_DanhMucHS.DisplayLayout.Override.RowAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uG_DanhMucHS.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 8;
            this.uG_DanhMucHS.Text = "uG_DanhMucHS";
            this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_107_CellChange);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uG_DanhMucHS);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 130);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(974, 411);
            this.panel4.TabIndex = 89;
            // 
            // _107_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_ID_Phieugiaonhan);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_107_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private UltraGrid uG_DanhMucHS;
        /// <summary>
        /// A hidden label that holds the current delivery-note id as text between load and save.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_ID_Phieugiaonhan;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Panel panel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
