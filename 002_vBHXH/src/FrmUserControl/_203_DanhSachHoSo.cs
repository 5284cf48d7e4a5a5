/*
 * Shows, edits and saves a checklist of documents tied to the numeric record id held in IdRef.
 * Load_FormDanhSach calls LoadDataGridview, which binds the table built by GetAll_DanhSach and
 * then sets per-row visibility, styling and LstDanhMucHs. GetAll_DanhSach fills that table from
 * saved danhsachhoso rows when any exist, and otherwise from template hoso lists. Ghi_DanhSachHoSo
 * first writes one hs_phieugiaonhan record and then one danhsachhoso row per grid row, updating or
 * inserting by HoSoId. _idPhieuGiaoNhan is shared between load and save, and IdRef, Thang and Nam
 * must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl;

public partial class _203_DanhSachHoSo : UserControl
{
    private readonly IhosoService _hosoSrv;
    private readonly IdanhsachhosoService _danhsachhosoSrv;
    private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
    /// <summary>
    /// Rebuilt on every load with one entry per row whose BangDuLieu is non-empty, holding that
    /// name and the Ok state read at load time; the cell-change handler does not update it.
    /// </summary>
    public readonly List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
    /// <summary>
    /// Id of the hs_phieugiaonhan record for the current IdRef, as text; empty means none is known,
    /// so the next save inserts one instead of updating.
    /// </summary>
    private string _idPhieuGiaoNhan = "";
    private readonly ValidateHighlight _validateHighlight;
    private ErrorProvider _errorProviderDate = null;

    public _203_DanhSachHoSo()
    {
        InitializeComponent();
        _hosoSrv = IoC.Resolve<IhosoService>();
        _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
        _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
        _validateHighlight = new ValidateHighlight();
    }

    /// <summary>
    /// Column order matters: positions 0 to 4 (STT, HoSo, Ok, SoLuong, LoaiThem) are read by index
    /// in LoadDataGridview, the save and the grid handlers. On an exception the error is shown and
    /// the table built so far is returned, possibly with no columns.
    /// </summary>
    private DataTable GetAll_DanhSach(int idref)
    {
        var dt = new DataTable();
        try
        {
            //[START] phieugiaonhan
            var lstPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
            if (lstPhieugiaonhan.Count > 0)
            {
                // When several records come back, the ID of the last one is kept.
                foreach (var item in lstPhieugiaonhan)
                {
                    _idPhieuGiaoNhan = item.ID.ToString(CultureInfo.InvariantCulture);
                    // CT6 is split as dd/MM/yyyy, and a null CT6 falls back to today; a malformed
                    // value makes int.Parse throw, which lands in the catch below.
                    var para = item.CT6 == null
                        ? DateTime.Now.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/')
                        : item.CT6.Split('/');
                    var date = new DateTime(int.Parse(para[2]), int.Parse(para[1]), int.Parse(para[0]));
                }
            }
            else
            {
                _idPhieuGiaoNhan = "";
            }

            //[END] phieugiaonhan            
            dt.Columns.Add("STT", typeof(string));
            dt.Columns.Add("HoSo", typeof(string));
            dt.Columns.Add("Ok", typeof(bool));
            dt.Columns.Add("SoLuong", typeof(string));
            dt.Columns.Add("LoaiThem", typeof(string));
            dt.Columns.Add("HoSoId", typeof(int));
            dt.Columns.Add("LoaiVanBan", typeof(string));
            dt.Columns.Add("BangDuLieu", typeof(string));
            dt.Columns.Add("Ten2", typeof(string));
            dt.Columns.Add("BoSung1", typeof(string));

            // Saved rows are reproduced as stored, with HoSoId carrying their ID so a later save
            // updates them; a SoLuong of 0 becomes an empty cell.
            var listHosoThem = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
            if (listHosoThem.Count > 0)
            {
                foreach (var item in listHosoThem)
                {
                    dt.Rows.Add(item.STT, item.Ten, item.TrangThaiChon,
                        item.SoLuong == 0 ? null : item.SoLuong.ToString(),
                        item.LoaiHienThi, item.ID, item.LoaiVanBan, item.BangDuLieu, item.Ten2, item.BoSung1);
                }
            }
            else
            {
                // Without saved rows, the template combines hoso items of type txt203 with those
                // of the Loai found by looking up IdRef, sorted by ThuTu.
                var listHoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt203).ToList();
                var tempList = _hosoSrv.layTatCaHoSo_TheoLoai(CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                if (tempList != null) listHoso.AddRange(tempList);
                listHoso = listHoso.OrderBy(c => c.ThuTu).ToList();
                // Each new row gets a distinct BoSung1: if the timestamp number is N, the rows get
                // N, N+1, N+2 and so on. HoSoId stays null so the save inserts them.
                long boSung1 = Convert.ToInt64(DateTime.Now.ToString(@"yyyyMMddHHmmss"));
                foreach (var item in listHoso)
                {
                    dt.Rows.Add(item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.LoaiHienThi, null,
                        item.LoaiVanBan, item.BangDuLieu, item.Ten2, boSung1++);
                }
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }

        return dt;
    }

    /// <summary>
    /// Clears earlier highlights and errors, then reloads only when IdRef is set; a non-numeric
    /// IdRef makes int.Parse throw.
    /// </summary>
    public void Load_FormDanhSach()
    {
        _validateHighlight?.ClearHighlightLstControl();
        _errorProviderDate?.Dispose();
        if (!string.IsNullOrEmpty(IdRef))
        {
            LoadDataGridview(int.Parse(IdRef));
        }
    }

    private void LoadDataGridview(int idref)
    {
        try
        {
            // Cleared before rebinding so the list holds only rows from the new table.
            LstDanhMucHs.Clear();
            uG_DanhMucHS.DataSource = GetAll_DanhSach(idref);
            uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
            uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
            uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0].Width = 20;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 200;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 50;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;

            // STT and document name are read-only.
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.Disabled;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.Disabled;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns["HoSoId"].Hidden = true;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiVanBan"].Hidden = true;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiThem"].Hidden = true;
            uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
            var count = uG_DanhMucHS.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Cell 4 is LoaiThem; when it equals txtFalse, the Ok and SoLuong cells are
                // hidden.
                if (uG_DanhMucHS.Rows[i].Cells[4].Value.ToString() == MainResource.txtFalse)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Hidden = true;
                    uG_DanhMucHS.Rows[i].Cells[3].Hidden = true;
                }

                if (uG_DanhMucHS.Rows[i].Cells[2].Value.ToString() == MainResource.txt260B03)
                    uG_DanhMucHS.Rows[i].Cells[3].Hidden = true;

                // bool.Parse needs the Ok text to be True or False; an empty value throws and ends
                // the loop through the catch below.
                if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                {
                    LstDanhMucHs.Add(new TrangThaiHoSo()
                    {
                        TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                        TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[2].Value.ToString())
                    });
                }

                // LoaiThem equal to txtFalse marks a row that is disabled, bold and light cyan,
                // with every cell from column 5 on hidden.
                if (uG_DanhMucHS.Rows[i].Cells["LoaiThem"].Text == MainResource.txtFalse)
                {
                    uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                    for (var j = 5; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[j].Hidden = true;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }
    }

    public bool ValidData { get; private set; }

    /// <summary>
    /// Always returns true.
    /// </summary>
    public bool ValidateData()
    {
        return true;
    }

    #region Save
    /// <summary>
    /// Returns false after showing the error when the save throws, including when IdRef is not
    /// numeric.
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
    /// The slip is written first so its id can go into hs.HoSoId. That one hs object is then
    /// reused, with its fields reassigned, for every grid row.
    /// </summary>
    private void Ghi_danhsachhoso(int idref)
    {
        try
        {
            var band = uG_DanhMucHS.DisplayLayout.Bands[0];
            var hs = new danhsachhoso();
            var hsPhieugiaonhan = new hs_phieugiaonhan()
            {
                IdRef = idref,
                Thang = Thang,
                Nam = Nam,
                CT4 = MainResource.txtTrue,
                Loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai,
                CT7 = DangNhap.TaiKhoanId.ToString()
            };
            // An id other than txtFalse means the slip already exists. It is updated, and
            // Update_Sign and Update_Send are called with false to reset its sign and send state
            // after the edit.
            if (!string.IsNullOrEmpty(_idPhieuGiaoNhan) && _idPhieuGiaoNhan != MainResource.txtFalse)
            {
                hsPhieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                hs.HoSoId = hsPhieugiaonhan.ID;
                //Update hs_phieugiaonhan
                _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hsPhieugiaonhan);
                _hsPhieugiaonhanSrv.Update_Sign(hsPhieugiaonhan.ID, MainResource.txtTrangThaiKy, false,
                    MainResource.txtTrangThaiKy2);
                _hsPhieugiaonhanSrv.Update_Send(hsPhieugiaonhan.ID, false);
            }
            else
            {
                // The id returned by the insert is kept so a second save updates this slip.
                hs.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hsPhieugiaonhan);
                _idPhieuGiaoNhan = hs.HoSoId.ToString();
            }

            // Enumerates only the data rows of band 0.
            var countRow = band.GetRowEnumerator(GridRowType.DataRow);
            foreach (UltraGridRow row in countRow)
            {
                var column = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["HoSoId"];
                var id = row.Cells[column].Value.ToString();
                hs.IdRef = idref;
                hs.STT = row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0]].Value.ToString();
                hs.Ten = row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1]].Value.ToString();
                hs.TrangThaiChon = bool.Parse(row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2]].Value.ToString());
                // An empty quantity is saved as 0, the reverse of the load mapping.
                hs.SoLuong = !string.IsNullOrEmpty(row.Cells[3].Value.ToString())
                    ? int.Parse(row.Cells[3].Value.ToString())
                    : 0;
                // LoaiHienThi comes from the LoaiThem column and must parse as an integer.
                hs.LoaiHienThi = int.Parse(row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4]].Value.ToString());
                hs.LoaiVanBan = row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiVanBan"]].Value.ToString();
                hs.BangDuLieu = row.Cells["BangDuLieu"].Value.ToString();
                hs.Ten2 = row.Cells["Ten2"].Value.ToString();
                hs.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                // Rows with a HoSoId are updated, and their sign and send state is reset like the
                // slip's.
                if (!string.IsNullOrEmpty(id))
                {
                    hs.ID = Convert.ToInt32(id);
                    //Update danhsachhoso
                    _danhsachhosoSrv.Update_danhsachhoso(hs);
                    _danhsachhosoSrv.Update_Sign(hs.ID, MainResource.txtTrangThaiKy, false,
                        MainResource.txtTrangThaiKy2);
                    _danhsachhosoSrv.Update_Send(hs.ID, false);
                }
                else
                {
                    // The new id is written back into the HoSoId cell so a repeated save updates
                    // the row instead of inserting it again.
                    row.Cells["HoSoId"].Value = _danhsachhosoSrv.Add_danhsachhoso(hs);
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Deletes the slip and the list for IdRef, then reloads through Invoke so it can be called off
    /// the UI thread. With nothing saved, the reload falls back to the template.
    /// </summary>
    public void Xoa_danhsachhoso()
    {
        try
        {
            if (!string.IsNullOrEmpty(IdRef))
            {
                _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                Invoke(new Action(Load_FormDanhSach));
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }
    }
    #endregion

    /// <summary>
    /// Only edits in the Ok column (index 2) are handled. The new state is sent to CheckHoSo
    /// subscribers and then shows or hides that row's quantity cell.
    /// </summary>
    private void ugDanhSachHs_CellChange(object sender, CellEventArgs e)
    {
        try
        {
            if (e.Cell.Column.Index != 2) return;
            var checkState = false;
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 2))
            {
                // Text is read rather than Value because the edit is not yet committed while
                // CellChange runs.
                checkState = bool.Parse(e.Cell.Text);
            }
            else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                checkState = true;
            }

            // Ordinary rows pass their lower-cased BangDuLieu name.
            if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()) &&
                !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
            {
                CheckHoSo.Invoke(sender, checkState,
                    e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
            }

            // Attachment rows, whose BangDuLieu starts with txths_attachfile, pass that marker
            // along with Ten2 and BoSung1 to identify the attachment.
            if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                CheckHoSo.Invoke(sender, checkState, MainResource.txths_attachfile,
                    e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
            for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
            {
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, i))
                {
                    uG_DanhMucHS.Rows[e.Cell.Row.Index].Cells[3].Hidden = !checkState;
                }
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }
    }

    #region  CustomHandler
    /// <summary>
    /// The i argument carries the table name or the attachment marker. filename and idLienKet are
    /// filled only for attachment rows.
    /// </summary>
    public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "",
        string idLienKet = "");

    public event CustomHandler CheckHoSo;
    #endregion

    /// <summary>
    /// Runs when the DataSource is bound, before the column settings in LoadDataGridview.
    /// </summary>
    private void ugDanhSachHs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        try
        {
            e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
            e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
            e.Layout.Bands[0].Columns[0].CellAppearance.BackColor = Color.LightCyan;
            e.Layout.Bands[0].Columns[0].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns[3].CellAppearance.TextHAlign = HAlign.Right;
            // Nine characters allow at most 999,999,999, which is below int.MaxValue
            // (2,147,483,647), so int.Parse in the save cannot overflow on digits-only input.
            e.Layout.Bands[0].Columns[3].MaxLength = 9;
            for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            var layout = e.Layout;
            var style = layout.Override;
            style.RowSizing = RowSizing.AutoFree;
            style.CellMultiLine = DefaultableBoolean.True;
            // SoLuong visibility and the 100-pixel Ok width are set after FixGrid, so they
            // override anything FixGrid applies to those columns.
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(@"SoLuong"))
                ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[@"SoLuong"].Hidden = false;
            if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(@"Ok"))
            {
                ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[@"Ok"].MinWidth = 100;
                ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[@"Ok"].Width = 100;
                ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[@"Ok"].MaxWidth = 100;
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }
    }

    /// <summary>
    /// Arrow keys move between cells while the grid stays in edit mode. Setting Handled keeps the
    /// grid from moving a second time, and Left/Right follow tab order.
    /// </summary>
    private void ugDanhSachHs_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                    uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                    e.Handled = true;
                    uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Down:
                    uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                    uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;
                    uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Right:
                    uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
                    uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                    e.Handled = true;
                    uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Left:
                    uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode);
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
    /// The quantity column accepts only digits and control keys such as Backspace, which keeps its
    /// text parseable by int.Parse.
    /// </summary>
    private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
    {
        try
        {
            if (uG_DanhMucHS.ActiveCell == null) return;
            if (uG_DanhMucHS.ActiveCell.Column.Index == 3)
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
        }
        catch (Exception ex)
        {
            ex.ShowException();
        }
    }

    #region Properties
    /// <summary>
    /// IdRef holds a numeric id as text. Thang and Nam are copied into the slip on save.
    /// </summary>
    public string IdRef { get; set; }
    public int Thang { get; set; }
    public int Nam { get; set; }
    #endregion
}
