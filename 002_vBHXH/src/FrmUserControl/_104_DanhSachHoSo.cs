/*
 * Shows and saves a checklist of documents for one record identified by IdRef, together with a
 * header holding a number, a submitter, a signing date and an official or supplementary flag.
 * Load_FormDanhSach calls LoadDataGridview, which binds the DataTable built by GetAll_DanhSachThu
 * and then formats rows by their LoaiHienThi and TrangThai values. Ghi_DanhSachHoSo runs
 * ValidateData, then Ghi_danhsachhoso writes the header first and each grid row after it.
 * _idPhieuGiaoNhan is shared between loading and saving: it decides whether the header is updated
 * or added. IdRef, Thang and Nam must be set before loading or saving, and ticking certain rows
 * raises CheckHoSo for listeners outside the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Utils;
using sdenum;
using qualaza;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class _104_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Resolved once in the constructor through IoC; they serve the template document list, the
        /// saved rows and the header record.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// filename and idLienKet are only filled for attach-file rows, where CellChange passes
        /// that row's Ten2 and BoSung1 values.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        /// <summary>
        /// Raised from uG_DanhSachHS_104_CellChange with the new checked state and a resource
        /// string naming the row group that changed.
        /// </summary>
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Cleared and rebuilt on every LoadDataGridview: one entry for each row whose BangDuLieu
        /// is not empty, holding that row's checked state at load time.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// Empty means no header is saved yet. GetAll_DanhSachThu sets it from the loaded header,
        /// and Ghi_danhsachhoso reads it and stores the new id after an insert.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        /// <summary>
        /// Overwritten by each individual check inside ValidateData, so it reflects the latest
        /// check; the method's return value carries the combined result.
        /// </summary>
        public bool ValidData { get; private set; }
        readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Created when the signing date fails a check, then cleared and disposed on the next
        /// successful check or reload.
        /// </summary>
        ErrorProvider _errorProviderDate = null;

        public _104_DanhSachHoSo()
        {
            // Must run first so the controls exist before any service or helper is used.
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }
        //ham lay tat ca datasource ra dgv
        public DataTable GetAll_DanhSachThu(int idref)
        {
            // Fills the header controls from the saved header (or from defaults) and returns the
            // grid table, taken from saved rows or else from the template list. Any exception is
            // shown and whatever table was built so far is returned.
            var sourceTable = new DataTable();
            try
            {
                var lstphx = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstphx.Count > 0)
                {
                    // If several headers are returned, each iteration overwrites the controls, so
                    // the last one's values remain.
                    foreach (var item in lstphx)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString(CultureInfo.InvariantCulture);
                        txtSoHoSo.Text = item.CT1;
                        txtNguoiNop.Text = item.CT5;
                        if (!string.IsNullOrEmpty(item.CT6))
                            dtpNgayKy.Value = ConvertProcess.ConvertCultureVN(item.CT6);
                        // CT2 equal to txtct means official; any other value switches to
                        // supplementary mode, showing the combo box with the saved CT3 number.
                        if (item.CT2 == MainResource.txtct)
                        {
                            ckChinhThuc.Checked = true;
                            lbchonhoso.Visible = false;
                            cbbSoHoSoBoSung.Visible = false;
                        }
                        else
                        {
                            ckChinhThuc.Checked = false;
                            ckBoSung.Checked = true;
                            lbchonhoso.Visible = true;
                            cbbSoHoSoBoSung.Visible = true;
                            cbbSoHoSoBoSung.Text = item.CT3;
                        }
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                    // A new number is the current time as yyyyMMddHHmmss, always 14 digits; the
                    // long round trip keeps every digit because the leading digit comes from the
                    // year.
                    txtSoHoSo.Text = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")).ToString();
                    // The default signing date uses today's day of the month inside the form's
                    // Thang and Nam, built as a day/month/year string and converted by
                    // ConvertCultureVN.
                    dtpNgayKy.Value = ConvertProcess.ConvertCultureVN(DateTime.Now.Day + @"/" + Thang + @"/" + Nam);
                    txtNguoiNop.Text = "";
                    ckChinhThuc.Checked = true;
                    ckBoSung.Checked = false;
                }

                // Column order matters: LoadDataGridview, CellChange and Ghi_danhsachhoso address
                // columns 0 to 4 (STT, Ten, TrangThai, SoLuong, LoaiHienThi) by index.
                sourceTable.Columns.Add("STT", typeof(string));
                sourceTable.Columns.Add("Ten", typeof(string));

                sourceTable.Columns.Add("TrangThai", typeof(bool));
                sourceTable.Columns.Add("SoLuong", typeof(string));
                sourceTable.Columns.Add("LoaiHienThi", typeof(string));
                sourceTable.Columns.Add("ID", typeof(int));
                sourceTable.Columns.Add("LoaiVanBan", typeof(string));
                sourceTable.Columns.Add("BangDuLieu", typeof(string));
                sourceTable.Columns.Add("Ten2", typeof(string));
                sourceTable.Columns.Add("BoSung1", typeof(string));

                // Saved rows take precedence over the template and carry their ID, so a later save
                // updates them rather than inserting.
                IList<danhsachhoso> lstDsh = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstDsh.Count > 0)
                {
                    foreach (var item in lstDsh)
                    {
                        // A stored quantity of 0 is shown as an empty cell; saving turns an empty
                        // cell back into 0.
                        sourceTable.Rows.Add(
                                    item.STT, item.Ten, item.TrangThaiChon,
                                    item.SoLuong == 0 ? null : item.SoLuong.ToString(),
                                    item.LoaiHienThi, item.ID, item.LoaiVanBan, item.BangDuLieu,
                                    item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // Template rows get a null ID, so the first save inserts them and writes the
                    // new IDs back into the grid.
                    IList<hoso> lstHoSo = _hosoSrv.layTatCaHoSo_ThuBHYT_HSSV_104();
                    // Each attach-file row receives a distinct BoSung1 by incrementing this
                    // timestamp: the first gets the timestamp, the next the timestamp plus 1, and
                    // so on.
                    long data = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso item in lstHoSo)
                    {
                        if (item.BangDuLieu == MainResource.txths_attachfile)
                        {
                            sourceTable.Rows.Add(
                                 item.STT, item.Ten, item.TrangThaiChon,
                                 item.SoLuong,
                                 item.LoaiHienThi, null, item.LoaiVanBan, item.BangDuLieu,
                                 item.Ten2, data++);
                        }
                        else
                            sourceTable.Rows.Add(
                                 item.STT, item.Ten, item.TrangThaiChon,
                                 item.SoLuong,
                                 item.LoaiHienThi, null, item.LoaiVanBan, item.BangDuLieu,
                                 null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return sourceTable;
        }

        //load cac form danh sach.
        public void Load_FormDanhSach()
        {
            // Clears earlier validation highlights and the date error before reloading.
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            if (_errorProviderDate != null)
            {
                _errorProviderDate.SetError(dtpNgayKy, "");
                _errorProviderDate.Dispose();
            }
            if (!string.IsNullOrEmpty(IdRef))
                uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Emptied first because the row loop below rebuilds it from the new data.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);

                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // With ResizeAllColumns these widths act as proportions within the grid's width.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.Disabled;
                // Disables the name cell in the first 12 rows; with fewer than 12 rows the indexer
                // throws, the catch shows the error and the formatting after this point is
                // skipped.
                for (var a = 0; a <= 11; a++)
                {
                    uG_DanhMucHS.Rows[a].Cells[1].Activation = Activation.Disabled;
                }

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiVanBan"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                //Phan mau phan sub row lien ket
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    //Khóa những dòng thuộc sub cũng như những header của chúng
                    if (uG_DanhMucHS.Rows[i].Cells[4].Value.ToString() == "0")
                    {
                        // Rows with LoaiHienThi "0" hide both their checkbox and quantity cells.
                        uG_DanhMucHS.Rows[i].Cells[2].Hidden = true;
                        uG_DanhMucHS.Rows[i].Cells[3].Hidden = true;
                    }
                    //Hiện thị lại cột số lượng hoặc header không có số lượng
                    if (uG_DanhMucHS.Rows[i].Cells[2].Value.ToString() == "False")
                    {
                        // Unchecked rows hide their quantity; CellChange shows it again once the
                        // row is ticked.
                        uG_DanhMucHS.Rows[i].Cells[3].Hidden = true;
                    }
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[2].Value.ToString())
                        });
                    }
                    // Only heading rows (LoaiHienThi "0") go on: they are disabled, bolded, tinted
                    // light cyan and have every cell from column 5 onward hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text != "0") continue;
                    uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                    for (int j = 5; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells[j].Hidden = true;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        //kiem tra du lieu
        public bool ValidateData()
        {
            // Returns false if any check fails but keeps going, so every faulty field is
            // highlighted in one pass.
            bool result = true;

            Dictionary<Control, InputType> lstTextbox = new Dictionary<Control, InputType>
            {
                {txtSoHoSo, InputType.TextBox}, {txtNguoiNop, InputType.TextBox}
            };

            // Passed with each checked row to UltraGridError, which pairs these entries with that
            // row's cells; only the fifth entry uses the NotNull variant.
            List<InputType> lstType = new List<InputType>
            {
                InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNotNull, InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNull, InputType.UltraGridTextboxRowNull
            };

            // TextBox returns true when it finds an error, hence the negation.
            ValidData = !_validateHighlight.TextBox(lstTextbox);
            if (!ValidData) result = false;

            foreach (UltraGridRow item in uG_DanhMucHS.Rows)
            {
                // Only ticked rows are validated; unticked rows may hold empty cells.
                if (bool.Parse(item.Cells["TrangThai"].Value.ToString()))
                {
                    ValidData = !_validateHighlight.UltraGridError(item, lstType);
                }
                if (!ValidData) result = false;
            }

            string message = "";
            // A missing signing date is an error on its own; otherwise any previous date error is
            // cleared.
            if (dtpNgayKy.Value == null)
            {
                _errorProviderDate = new ErrorProvider();
                _errorProviderDate.SetError(dtpNgayKy, "Ngày ký không được để trống.");
                result = false;
            }
            else
            {
                if (_errorProviderDate != null)
                {
                    _errorProviderDate.SetError(dtpNgayKy, "");
                    _errorProviderDate.Dispose();
                }
            }

            if (dtpNgayKy.Value != null)
            {
                // KiemTraNgayKy returns an empty string when the date fits Thang and Nam, and an
                // error message otherwise.
                message = ValidateHighlight.KiemTraNgayKy(
                    (DateTime)dtpNgayKy.Value, Thang, Nam);
                if (!string.IsNullOrEmpty(message))
                {
                    _errorProviderDate = new ErrorProvider();
                    _errorProviderDate.SetError(dtpNgayKy, message);
                    result = false;
                }
                else
                {
                    if (_errorProviderDate != null)
                    {
                        _errorProviderDate.SetError(dtpNgayKy, "");
                        _errorProviderDate.Dispose();
                    }
                }
            }
            return result;
        }
        //ham ghi danh sach
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check = true;
                // Validation reads and highlights controls, so it runs on the UI thread through
                // Invoke.
                Invoke(new Action(() => check = ValidateData()));
                if (!check)
                {
                    // On invalid data the user is asked; answering Yes saves anyway, answering No
                    // returns false without saving.
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                // IdRef must parse as an int; a parse or save failure is shown and false is
                // returned.
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        //ghi danh sach ho so
        void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var listdm = uG_DanhMucHS.DisplayLayout.Bands[0];
                var danhsach = new danhsachhoso();
                // Header fields: CT1 number, CT2 official or supplementary flag, CT3 chosen
                // supplementary number only while the combo is visible, CT4 export flag, CT5
                // submitter, CT6 signing date as a string, CT7 the logged-in account id.
                var thonghoso = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    CT1 = txtSoHoSo.Text,
                    Thang = Thang,
                    Nam = Nam,
                    CT4 = ckKetXuatBC.Checked ? MainResource.dsxns : MainResource.txtFalse,
                    CT5 = txtNguoiNop.Text,
                    CT6 = dtpNgayKy.Value == null ? null : ConvertProcess.ConvertDateToString(dtpNgayKy.Value),
                    Loai = int.Parse(MainResource.txt104),
                    CT3 = cbbSoHoSoBoSung.Visible ? Convert.ToString(cbbSoHoSoBoSung.SelectedValue) : "",
                    CT2 = ckChinhThuc.Checked ? MainResource.txtct : MainResource.txtbs,
                    CT7 = DangNhap.TaiKhoanId.ToString()
                };

                // Both empty and "0" count as not yet saved, so the header is added.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan) && _idPhieuGiaoNhan != "0")
                {
                    thonghoso.ID = int.Parse(_idPhieuGiaoNhan);
                    danhsach.HoSoId = thonghoso.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(thonghoso);
                }
                else
                {
                    danhsach.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(thonghoso);
                    // Storing the new id makes a second save update this header instead of adding
                    // another.
                    _idPhieuGiaoNhan = danhsach.HoSoId.ToString();
                }

                // The same danhsachhoso object is reused for every row, with its fields
                // overwritten each time.
                foreach (UltraGridRow Row in listdm.GetRowEnumerator(GridRowType.DataRow))
                {
                    var idDsh = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    var id = Row.Cells[idDsh].Value.ToString();
                    danhsach.IdRef = idref;
                    danhsach.STT = Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[0]].Value.ToString();
                    danhsach.Ten = Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1]].Value.ToString();
                    danhsach.TrangThaiChon = bool.Parse(Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2]].Value.ToString());
                    // An empty quantity cell is saved as 0, matching how GetAll_DanhSachThu shows
                    // a stored 0.
                    danhsach.SoLuong = !string.IsNullOrEmpty(Row.Cells[3].Value.ToString()) ? int.Parse(Row.Cells[3].Value.ToString()) : 0;
                    danhsach.LoaiHienThi = int.Parse(Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4]].Value.ToString());
                    danhsach.LoaiVanBan = Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiVanBan"]].Value.ToString();
                    danhsach.BangDuLieu = Row.Cells["BangDuLieu"].Value.ToString();
                    danhsach.Ten2 = Row.Cells["Ten2"].Value.ToString();
                    danhsach.BoSung1 = Row.Cells["BoSung1"].Value.ToString();
                    // Rows loaded from storage carry an ID and are updated; rows from the template
                    // have none and are inserted.
                    if (!string.IsNullOrEmpty(id))
                    {
                        danhsach.ID = Convert.ToInt32(id);
                        _danhsachhosoSrv.Update_danhsachhoso(danhsach);
                    }
                    else
                    {
                        // Writing the new ID into the grid makes later saves in the same session
                        // update this row.
                        Row.Cells[uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"]].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsach);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown so Ghi_DanhSachHoSo shows the error and returns false.
                throw;
            }
        }
        //xóa thông tin dh
        public void Xoa_danhsachhoso()
        {
            try
            {
                // Without IdRef there is nothing to delete; otherwise the header and the rows are
                // both deleted by IdRef and the form reloads on the UI thread.
                if (string.IsNullOrEmpty(IdRef)) return;
                _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                Invoke(new Action(Load_FormDanhSach));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /*Kiểm tra điều kiện bắt sự kiện với từng dòng khi ckeck/ uncheck */
        private void uG_DanhSachHS_104_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Only edits to column 2 (TrangThai) go further.
                if (!StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 2)) return;
                // Rows 6 and 7 act as a pair: both get the negation of la, read from the edited
                // cell's Value, and both quantity cells are hidden when la is true.
                if (e.Cell.Row.Index == 6 || e.Cell.Row.Index == 7)
                {
                    bool la = bool.Parse(uG_DanhMucHS.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Value.ToString());
                    uG_DanhMucHS.Rows[6].Cells[e.Cell.Column.Index].Value = !la;
                    uG_DanhMucHS.Rows[7].Cells[e.Cell.Column.Index].Value = !la;
                    uG_DanhMucHS.Rows[6].Cells[3].Hidden = la;
                    uG_DanhMucHS.Rows[7].Cells[3].Hidden = la;
                }

                if (!StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 2)) return;
                // The new checked state is taken from the cell's Text.
                bool dgdangcheck = bool.Parse(e.Cell.Text);
                // Fixed row positions map to resource strings, so reordering the template rows
                // changes which listener key is sent.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 1))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txtc04ts);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 2))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txtD03TS_HS);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 3))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txtbth_bhyt_hssv);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 6) || StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 7))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txtD03TS_DTK);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 9))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txtc66hd);
                }
                else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, dgdangcheck, MainResource.txths_attachfile,
                        e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // The quantity cell is shown only while the row is ticked.
                uG_DanhMucHS.Rows[e.Cell.Row.Index].Cells[3].Hidden = !dgdangcheck;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        //là su kien xu ly chọn click check radiobutton.
        private void ckChinhThuc_Click(object sender, EventArgs e)
        {
            try
            {
                // Switching to official gives a fresh time-based number and hides the
                // supplementary selector.
                txtSoHoSo.Text = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")).ToString();
                ckChinhThuc.Checked = true;
                lbchonhoso.Visible = false;
                cbbSoHoSoBoSung.Visible = false;
                ckBoSung.Checked = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        //là su kien xu ly chọn click check button.
        private void ckBoSung_Click(object sender, EventArgs e)
        {
            try
            {
                // Switching to supplementary gives a fresh number, shows the selector and sets the
                // prompt text.
                txtSoHoSo.Text = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")).ToString();
                ckChinhThuc.Checked = false;
                ckBoSung.Checked = true;
                lbchonhoso.Visible = true;
                cbbSoHoSoBoSung.Visible = true;
                cbbSoHoSoBoSung.Text = MainResource.txtChonsohoso;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhSachHS_104_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Runs when a DataSource is bound; Ten2 and BoSung1 stay hidden but are still read
                // by CellChange and by saving.
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                e.Layout.Bands[0].Columns[0].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.Bands[0].Columns[0].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[3].CellAppearance.TextHAlign = HAlign.Center;
                // Nine digits cap the quantity at 999,999,999, which stays below int.MaxValue
                // (2,147,483,647), so int.Parse in saving cannot overflow.
                e.Layout.Bands[0].Columns[3].MaxLength = 9;

                for (int i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.SizeInPoints = 11;
                }
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Regenerates the number from the current time, as the radio button handlers do.
            txtSoHoSo.Text = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")).ToString();
        }
        private void uG_DanhSachHS_104_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ckBoSung_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires on both check and uncheck; without IdRef nothing is loaded.
                if (string.IsNullOrEmpty(IdRef)) return;
                // Lists the saved header numbers for the same Thang, Nam and type 104; CT1 is both
                // shown and used as the value, so the saved CT3 is a header number.
                cbbSoHoSoBoSung.DataSource = _hsPhieugiaonhanSrv.Get_phieugiaonhan_ByThangNam(Thang.ToString(), Nam.ToString(), MainResource.txt104, IdRef);
                cbbSoHoSoBoSung.DisplayMember = "CT1";
                cbbSoHoSoBoSung.ValueMember = "CT1";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhSachHS_104_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only keys typed into the quantity column (index 3) are filtered: digits and
                // control keys such as Backspace pass, everything else is suppressed.
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index != 3) return;
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
