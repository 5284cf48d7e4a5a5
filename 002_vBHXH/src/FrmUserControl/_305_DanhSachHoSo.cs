/*
 * A WinForms user control that shows a checklist grid of records tied to a numeric reference id,
 * loads it, and writes it back. Load_FormDanhSach parses IdRef and calls LoadDataGridview, which
 * binds the DataTable built by GetAllHoSo. The grid's InitializeLayout handler then hides columns,
 * locks cells and refills LstDanhMucHs. GetAllHoSo also records idPhieuGiaoNhan, and
 * Ghi_danhsachhoso uses it to choose between adding or updating the hs_phieugiaonhan header before
 * it saves each grid row. Ticking a TrangThaiChon checkbox raises CheckHoSo for the host, and
 * callers must set IdRef, Thang and Nam before loading or saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl
{
    public class _305_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Header id as text. GetAllHoSo sets it to the last header returned, or to "" when there
        /// is none. An empty value makes Ghi_danhsachhoso add a header and store the new id here.
        /// Ghi_danhsachhoso calls Equals on it, so a load must run before a save.
        /// </summary>
        private string idPhieuGiaoNhan;
        /// <summary>
        /// Reference id kept as a string. Load_FormDanhSach skips loading when it is "", and the
        /// save path reads it with int.Parse, so any other value must be numeric.
        /// </summary>
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam are parsed with int.Parse during a save and stored on the header, so both
        /// must hold numbers by then.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        /// <summary>
        /// Cleared by LoadDataGridview and refilled by the InitializeLayout handler. It gets one
        /// entry per row whose BangDuLieu is not empty, paired with that row's checked state.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;
        private readonly vBHXH.Utils.ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;

        private readonly IhosoService _hosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;

        private IContainer components = null;
        private Panel panel2;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel ultraLabel1;

        /// <summary>
        /// Invoked directly from the CellChange handler with no null check, so a handler must be
        /// attached before the user can tick a checkbox.
        /// </summary>
        public event CustomHandler CheckHoSo;
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        /// <summary>
        /// Designer controls are built first, then the three data services are resolved from the
        /// IoC container that the load and save paths use.
        /// </summary>
        public _305_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _errorProviderDate = null;
            InitializeComponent();
            _hosoSrv = nhibernateHlp.IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = nhibernateHlp.IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Load_FormDanhSach()
        {
            if (IdRef.Equals("")) return;
            // A non-empty IdRef that is not a number makes int.Parse throw here, outside any
            // catch.
            LoadDataGridview(int.Parse(IdRef));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding because binding fires InitializeLayout, which appends
                // to the list; without the clear, each reload would duplicate the entries.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Builds the grid source. Saved rows for idref take priority; when there are none, rows
        /// come from the catalog. If an exception occurs, it is shown and the table is returned as
        /// built so far, possibly with no columns or rows.
        /// </summary>
        public DataTable GetAllHoSo(int idref)
        {
            var tb = new DataTable();
            try
            {
                //kiem tra phieu gia nhan
                IList<hs_phieugiaonhan> lstPhieu = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);

                if (lstPhieu.Count > 0)
                {
                    // Only the last header in the list stays in idPhieuGiaoNhan. CT6 is split on
                    // '/' and its parts [2], [1] and [0] are read as year, month and day, falling
                    // back to today's date in the same format when CT6 is null.
                    foreach (hs_phieugiaonhan hs_phieugiaonhan in lstPhieu)
                    {
                        idPhieuGiaoNhan = hs_phieugiaonhan.ID.ToString();
                        var strLapPhieuNgay = hs_phieugiaonhan.CT6==null? DateTime.Now.ToString("dd/MM/yyyy").Split('/') : hs_phieugiaonhan.CT6.Split('/');
                        var dtLapPhieuNgay = new DateTime(int.Parse(strLapPhieuNgay[2]), int.Parse(strLapPhieuNgay[1]), int.Parse(strLapPhieuNgay[0]));
                    }
                }
                else
                {
                    idPhieuGiaoNhan = "";
                }

                //load hoso
                tb.Columns.Add("DanhSachHoSoId"     , typeof(int));
                tb.Columns.Add("STT"                , typeof(string));
                tb.Columns.Add("Ten"                , typeof(string));
                tb.Columns.Add("TrangThaiChon"      , typeof(bool));
                tb.Columns.Add("SoLuong"            , typeof(string));
                tb.Columns.Add("BangDuLieu"         , typeof(string));
                tb.Columns.Add("LoaiHienThi"        , typeof(string));
                tb.Columns.Add("Ten2"               , typeof(string));
                tb.Columns.Add("BoSung1"            , typeof(string));

                //load hs dau ke khai
                var lstDsHoSo = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstDsHoSo.Count > 0)
                {
                    foreach (danhsachhoso ds in lstDsHoSo)
                    {
                        // A stored count of 0 is shown as an empty cell, and the save path turns
                        // an empty cell back into 0.
                        tb.Rows.Add(ds.ID, ds.STT, ds.Ten, ds.TrangThaiChon, ds.SoLuong==0?null:ds.SoLuong.ToString(), ds.BangDuLieu, ds.LoaiHienThi, ds.Ten2, ds.BoSung1);
                    }
                }
                #region load hoso tu tudien
                else
                {
                    // Catalog rows are those of type MainResource.txt305 plus those of the type
                    // read from the IkykekhaiService record for IdRef. They are merged and ordered
                    // by ThuTu.
                    var lstdsHoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt305).ToList();
                    var LoaiTD = _hosoSrv.layTatCaHoSo_TheoLoai(CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                    if (LoaiTD != null)
                        lstdsHoso.AddRange(LoaiTD);

                    lstdsHoso = lstdsHoso.OrderBy(c => c.ThuTu).ToList();

                    // A 14-digit number formed from the current time. It is incremented once per
                    // row, so the rows made in one call get consecutive BoSung1 values.
                    long hosoid = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));

                    foreach (hoso hs in lstdsHoso)
                    {
                        // The id column is left null to mark the row as unsaved, so the first save
                        // adds it instead of updating it.
                        tb.Rows.Add(null, hs.STT, hs.Ten, hs.TrangThaiChon, hs.SoLuong, hs.BangDuLieu, hs.LoaiHienThi, hs.Ten2, hosoid++);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return tb;
        }

        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Returns false after showing the error when saving throws, including a parse failure on
        /// IdRef, Thang or Nam.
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
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Writes the header first so its id can be set as HoSoId on every row, then walks the data
        /// rows of band 0. One danhsachhoso instance is refilled for each row, and exceptions go up
        /// to Ghi_DanhSachHoSo.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                hs_phieugiaonhan hs_phieugiaonhan1 = new hs_phieugiaonhan();
                danhsachhoso danhsachhoso1 = new danhsachhoso();
                
                hs_phieugiaonhan1.IdRef = idref;
                hs_phieugiaonhan1.CT7 = DangNhap.TaiKhoanId.ToString();
                hs_phieugiaonhan1.Thang = int.Parse(Thang);
                hs_phieugiaonhan1.Nam = int.Parse(Nam);
                hs_phieugiaonhan1.Loai = int.Parse(MainResource.txt305);

                if (idPhieuGiaoNhan.Equals(""))
                {
                    // Add_Phieugiaonhan returns the new header id. Keeping it in idPhieuGiaoNhan
                    // makes a second save update this header instead of adding another.
                    danhsachhoso1.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hs_phieugiaonhan1);
                    idPhieuGiaoNhan = danhsachhoso1.HoSoId.ToString();
                }
                else
                {
                    hs_phieugiaonhan1.ID = int.Parse(idPhieuGiaoNhan);
                    danhsachhoso1.HoSoId = hs_phieugiaonhan1.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hs_phieugiaonhan1);

                    // After an update, the header's sign and send state is reset to empty and
                    // false.
                    _hsPhieugiaonhanSrv.Update_Sign(hs_phieugiaonhan1.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(hs_phieugiaonhan1.ID, false);
                }

                var oBand = uG_DanhMucHS.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in oBand.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn propertyColumn = this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["DanhSachHoSoId"];
                    var cellValue = row.Cells[propertyColumn].Value;
                    var cellValue2 = row.Cells[1].Value;
                    var cellValue3 = row.Cells[2].Value;
                    var cellValue4 = row.Cells[3].Value;
                    var cellValue5 = row.Cells[4].Value;
                    var cellValue6 = row.Cells["BangDuLieu"].Value;
                    var cellValue7 = row.Cells["LoaiHienThi"].Value;
                    var cellValue8 = row.Cells["Ten2"].Value;

                    // Rows added from the catalog carry a null id, so this text is empty and the
                    // row takes the add branch below.
                    var id = cellValue.ToString();
                    danhsachhoso1.IdRef = idref;
                    danhsachhoso1.STT = cellValue2.ToString(); //stt
                    danhsachhoso1.Ten = cellValue3.ToString(); //ten
                    danhsachhoso1.TrangThaiChon = bool.Parse(cellValue4.ToString());//TrangThaiChon
                    // An empty count becomes 0, while a count such as "3" is parsed to 3.
                    danhsachhoso1.SoLuong = !string.IsNullOrEmpty(cellValue5.ToString()) ? int.Parse(cellValue5.ToString()) : 0;
                    danhsachhoso1.BangDuLieu = cellValue6.ToString();
                    danhsachhoso1.LoaiHienThi = string.IsNullOrEmpty(cellValue7.ToString()) ? 0 : int.Parse(cellValue7.ToString());
                    danhsachhoso1.LoaiVanBan = MainResource.txt305;
                    danhsachhoso1.Ten2 = cellValue8.ToString();
                    danhsachhoso1.BoSung1 = row.Cells["BoSung1"].Value.ToString();

                    if (id != "")
                    {
                        danhsachhoso1.ID = int.Parse(id);

                        _danhsachhosoSrv.Update_danhsachhoso(danhsachhoso1);

                        // Each updated row also has its sign and send state cleared, the same way
                        // as the header.
                        _danhsachhosoSrv.Update_Sign(danhsachhoso1.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsachhoso1.ID, false);
                    }
                    else
                    {
                        // The id returned by the add is written back into the hidden cell, so the
                        // next save updates this row instead of adding it again.
                        row.Cells[propertyColumn].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsachhoso1);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Xoa_danhsachhoso()
        {
            try
            {
                // Deletes the rows and then the header for IdRef, then reloads the grid. Invoke
                // runs the reload on the control's thread, which requires the control's handle to
                // exist.
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);

                    Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// hidden cac column, thuoc tinh trong grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Column names here must match the DataTable built by GetAllHoSo, because indexing
                // a missing column throws and the rest of the layout is skipped.
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns["STT"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["SoLuong"].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits at most, so the largest entry, 999,999,999, stays below int.MaxValue
                // (2,147,483,647) and int.Parse succeeds on save.
                e.Layout.Bands[0].Columns["SoLuong"].MaxLength = 9;
                //WrapText column width
                for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    // Every header is bold and every cell is vertically centred.
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }

                var layout = e.Layout;
                var layoutOverride = layout.Override;
                // Auto-sized rows and multi-line cells let long names wrap instead of being
                // clipped.
                layoutOverride.RowSizing = RowSizing.AutoFree;
                layoutOverride.CellMultiLine = DefaultableBoolean.True;

                // SoLuong is shown again and the width of TrangThaiChon is pinned after the shared
                // grid fix-up is applied.
                BaseClass.FixGrid((UltraGrid)sender);

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                // Resetting the active cell and row appearance stops the current row from being
                // drawn differently.
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["STT"].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Ten"].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["SoLuong"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["DanhSachHoSoId"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                //lock cell
                uG_DanhMucHS.Rows[1].Cells["Ten"].Activation = Activation.Disabled;
                uG_DanhMucHS.Rows[2].Cells["Ten"].Activation = Activation.Disabled;
                // With fewer than six rows, Rows[5] throws, the catch shows the error and the loop
                // below never runs, which leaves LstDanhMucHs empty.
                uG_DanhMucHS.Rows[5].Cells["Ten"].Activation = Activation.Disabled;

                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // Ten and STT are locked on every row, so only the checkbox and count are
                    // editable.
                    uG_DanhMucHS.Rows[i].Cells["Ten"].Activation = Activation.Disabled;
                    uG_DanhMucHS.Rows[i].Cells["STT"].Activation = Activation.Disabled;
                    // A row's count is visible only while its checkbox is ticked.
                    uG_DanhMucHS.Rows[i].Cells["SoLuong"].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells["TrangThaiChon"].Value.ToString());

                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells["TrangThaiChon"].Value.ToString())
                        });
                    }

                    //dong dang phan
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text.Equals(""))
                    {
                        // Rows with an empty LoaiHienThi are shown bold and tinted, are disabled,
                        // and have no checkbox or count.
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells["TrangThaiChon"].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells["SoLuong"].Hidden = true;

                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// check box cell change for TrangThaiChon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Reacts only to edits of column 3, the TrangThaiChon checkbox.
                if (e.Cell.Column.Index == 3)
                {
                    var checkedState = false;
                    var curRow = e.Cell.Row.Index;
                    if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                    {
                        // The cell text is "True" or "False", and bool.Parse gives the new state.
                        checkedState = bool.Parse(e.Cell.Text);
                    }
                    else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                    {
                        checkedState = true;
                    }

                    // Rows 1 and 2, and rows 7 and 8, exclude each other. For example, ticking row
                    // 2 unticks row 1 and hides row 1's count. Unticking a row leaves its partner
                    // unchanged.
                    if (curRow == 2 || curRow == 8)
                    {
                        if (checkedState)
                        {
                            if (e.Cell.Row.Index == 2)
                            {
                                uG_DanhMucHS.Rows[1].Cells[e.Cell.Column.Index].Value = !checkedState;
                                uG_DanhMucHS.Rows[1].Cells["SoLuong"].Hidden = checkedState;
                            }
                            if (e.Cell.Row.Index == 8)
                            {
                                uG_DanhMucHS.Rows[7].Cells[e.Cell.Column.Index].Value = !checkedState;
                                uG_DanhMucHS.Rows[7].Cells["SoLuong"].Hidden = checkedState;
                            }
                        }
                    }
                    if (curRow == 1 || curRow == 7)
                    {
                        if (checkedState)
                        {
                            if (e.Cell.Row.Index == 1)
                            {
                                uG_DanhMucHS.Rows[2].Cells[e.Cell.Column.Index].Value = !checkedState;
                                uG_DanhMucHS.Rows[2].Cells["SoLuong"].Hidden = checkedState;
                            }

                            if (e.Cell.Row.Index == 7)
                            {
                                uG_DanhMucHS.Rows[8].Cells[e.Cell.Column.Index].Value = !checkedState;
                                uG_DanhMucHS.Rows[8].Cells["SoLuong"].Hidden = checkedState;
                            }
                        }
                    }

                    var LoaiHienThi = e.Cell.Row.Cells["BangDuLieu"].Value;
                    // Shows or hides the count on the active row to match its new checked state.
                    uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells["SoLuong"].Hidden = !checkedState;

                    // Cell 5 is BangDuLieu. When it is set and does not start with
                    // MainResource.txths_attachfile after lower-casing, that value is passed to
                    // CheckHoSo. Otherwise CheckHoSo receives txths_attachfile plus the hidden
                    // Ten2 and BoSung1 values.
                    if (e.Cell.Row.Cells[5].Value != null && !string.IsNullOrEmpty(e.Cell.Row.Cells[5].Value.ToString()) &&
                        !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                        CheckHoSo(sender, checkedState, e.Cell.Row.Cells[5].Value.ToString());
                    else
                    {
                        CheckHoSo(sender, checkedState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// allow input int for cell SoLuong
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Nothing is filtered when no cell is active.
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)//SoLuong
                {
                    // In SoLuong, only digits and control keys such as Backspace are accepted, so
                    // the save path can parse the cell as an int.
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a header panel with three labels docked at the top and the grid filling the rest.
        /// It also wires the InitializeLayout, CellChange, KeyDown and KeyPress handlers that the
        /// rest of the control depends on.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new Panel();
            this.ultraLabel1 = new UltraLabel();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new Size(700, 129);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(974, 130);
            this.panel2.TabIndex = 55;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.None;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = Color.Transparent;
            this.ultraLabel1.Font = new Font(this.Font.FontFamily, 11.25F, FontStyle.Bold);
            this.ultraLabel1.Location = new Point(325, 78);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(324, 22);
            this.ultraLabel1.TabIndex = 88;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            appearance2.ImageHAlign = HAlign.Center;
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.BackColorInternal = Color.Transparent;
            this.label4.Font = new Font(this.Font.FontFamily, 11.25F, FontStyle.Italic);
            this.label4.Location = new Point(366, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(243, 22);
            this.label4.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.BackColorInternal = Color.Transparent;
            this.label3.Font = new Font(this.Font.FontFamily, 20.25F, FontStyle.Bold);
            this.label3.Location = new Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(432, 40);
            this.label3.TabIndex = 28;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(974, 411);
            this.panel3.TabIndex = 60;
            // 
            // uG_DanhMucHS
            // 
            appearance4.BorderColor = SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Font = new Font(this.Font.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _305_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_305_DanhSachHoSo";
            this.Size = new Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
