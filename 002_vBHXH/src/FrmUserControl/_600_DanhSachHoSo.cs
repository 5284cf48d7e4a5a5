/*
 * Shows a checklist of supporting documents for one declaration, keyed by IdRef, in an
 * Infragistics grid, and saves the user's choices. Load_FormDanhSach calls LoadDataGridview, which
 * binds the table built by GetAll_DanhSachThu. That table comes from saved danhsachhoso rows when
 * any exist, and otherwise from hoso template rows for the declaration's Loai. Check changes and
 * loaded check states go out through the CheckHoSo event, and some rows are kept paired with their
 * neighbour. Ghi_DanhSachHoSo writes each row back, inserting or updating it, and then enforces at
 * least one checked row for some declaration types. IdRef, Thang and Nam must hold integer text
 * before loading or saving.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Grid cells are read both by name and by position, so the column order built in
    /// GetAll_DanhSachThu is relied on throughout.
    /// </summary>
    public class _600_DanhSachHoSo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// checkState is the new check value and i is the row's BangDuLieu key. filename and
        /// idLienKet carry Column1 and LinkGen1 for attachment rows; every other caller passes
        /// empty strings.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        /// <summary>
        /// Raised with a command key; the delete button sends "xoanhap".
        /// </summary>
        public delegate void EventMS(string key);

        /// <summary>
        /// Resolved from IoC in the constructor and used for reading templates, saving rows,
        /// deleting and reading the declaration's type.
        /// </summary>
        private IhosoService _hosoSrv;
        private IdanhsachhosoService _danhsachhosoSrv;
        private Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        private IkykekhaiService _ikykekhaiService;
        // Khai báo CustomHandler
        public event CustomHandler CheckHoSo;

        /// <summary>
        /// Declaration key as text. An empty value makes Load_FormDanhSach do nothing, a null value
        /// makes it throw, and every other path parses it with int.Parse.
        /// </summary>
        public string IdRef { get; set; }

        public string Dot { get; set; }

        /// <summary>
        /// Parsed with int.Parse while saving; non-numeric text makes Ghi_danhsachhoso show the
        /// exception and return false.
        /// </summary>
        public string Thang { get; set; }

        public string Nam { get; set; }

        /// <summary>
        /// Cleared on each load and refilled by the grid's layout handler with one entry (key,
        /// checked state) per row that has a BangDuLieu key.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;

        public bool ValidData { get; private set; }

        private string _idPhieuGiaoNhan;

        /// <summary>
        /// Its highlights are cleared at the start of every load.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;

        //Khai bao danh su kien gui ra ben ngoai
        public event EventMS _event;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Title label; its text comes from the row whose STT is "6007".
        /// </summary>
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;
        private UltraButton btnXoa;
        /// <summary>
        /// "Tải file mẫu" link, shown only when the declaration's Loai is one of the two types in
        /// lstLoaiDinhKem.
        /// </summary>
        private LinkLabel lbdDinhKem;

        /// <summary>
        /// Contructor form
        /// </summary>
        public _600_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _idPhieuGiaoNhan = "";
            _event = null;
            // Declaration types for which loading forwards attachment rows through CheckHoSo,
            // together with their file name and link id.
            lstLoai = new List<int>() { SystemConfigTypeKeys.key_loaituyenmoi_taomoi, SystemConfigTypeKeys.key_loaituyenmoi_thaydoi, SystemConfigTypeKeys.key_loaituyenmoi_tamngung, SystemConfigTypeKeys.key_loaituyenmoi_tieptuc};
            // Declaration types that require at least one checked row when saving and that show
            // the template link.
            lstLoaiDinhKem = new List<int>() { SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSCam, SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSKhongKetNoi};
            InitializeComponent();

            // The services are resolved after InitializeComponent; the designer code does not use
            // them.
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _validateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Enables or disables the whole user control, not only the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            this.Enabled = b;
        }

        /// <summary>
        /// Entry point for (re)loading. Stale validation highlights are cleared first, then the
        /// grid is rebuilt.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            if (IdRef.Equals(string.Empty))
                return;
            // Invoke runs the load on the grid's thread and waits for it to finish, so the grid is
            // only touched from the thread that owns it.
            uG_DanhMucHS.Invoke(new MethodInvoker(LoadDataGridview));
        }

        /// <summary>
        /// Parameterless form so it can be passed as a MethodInvoker; it parses IdRef as the key.
        /// </summary>
        private void LoadDataGridview() => LoadDataGridview(int.Parse(IdRef));
        /// <summary>
        /// Rebinds the grid and then replays each row's check state to CheckHoSo listeners for the
        /// three declaration keys and for attachment rows. The event is raised without a null test,
        /// so a handler must be attached before loading.
        /// </summary>
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Must be cleared before rebinding, because the layout handler appends to this
                // list rather than replacing it.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);

                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    // TrangThaiChon must hold "True" or "False" text; any other value throws, and
                    // the catch below shows the error.
                    bool flag = bool.Parse(row.Cells[("TrangThaiChon")].Value.ToString());
                    if (ConvertProcess.StrNotNullOrEmpty(row.Cells[("BangDuLieu")].Value.ToString()) && row.Cells[("BangDuLieu")].Value.ToString() == (SystemConfigTypeKeys.txths_tkhaicaptbh))
                        CheckHoSo(new object(), flag, SystemConfigTypeKeys.txths_tkhaicaptbh, "", "");
                    else if (ConvertProcess.StrNotNullOrEmpty(row.Cells[("BangDuLieu")].Value.ToString()) && row.Cells[("BangDuLieu")].Value.ToString() == MainResource.tokhai_tk01ts_d03595)
                        CheckHoSo(new object(), flag, MainResource.tokhai_tk01ts_d03595, "", "");
                    else if (ConvertProcess.StrNotNullOrEmpty(row.Cells[("BangDuLieu")].Value.ToString()) && row.Cells[("BangDuLieu")].Value.ToString() == MainResource.tokhai_tk01ts_d05595)
                        CheckHoSo(new object(), flag, MainResource.tokhai_tk01ts_d05595, "", "");
                    // Separate from the chain above, so an attachment row is checked on its own
                    // whatever the earlier branches matched.
                    if (ConvertProcess.StrNotNullOrEmpty(row.Cells[("BangDuLieu")].Value.ToString()) && row.Cells[("BangDuLieu")].Value.ToString() == MainResource.txths_attachfile)
                    {
                        // Tìm xem có loại dữ liệu bổ sung (ở đây là Id của loại đính kèm ở bảng systemconfig) là tăng giảm hoặc thay đổi thông tin
                        var khaibaotbh = _ikykekhaiService.ThongTinKykekhai(idref);
                        if (khaibaotbh != null)
                            if (lstLoai.Contains(khaibaotbh.Loai))
                            {   // Khi loại khai báo là tăng giảm hoặc thay đổi thông tin thì đưa giấy tờ đính kèm thành bắt buộc và sửa tên nền nó đi
                                // Column1 (Ten2) and LinkGen1 (BoSung1 or the generated id) are
                                // passed so the listener can tell which attachment changed.
                                CheckHoSo(new object(), flag, MainResource.txths_attachfile, row.Cells[("Column1")].Value.ToString(),
                                    row.Cells[("LinkGen1")].Value.ToString());
                            }

                        // Each attachment row sets the link's visibility, so the last one decides
                        // it. With no attachment rows the visibility stays as it was.
                        if (khaibaotbh != null && (khaibaotbh.Loai == SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSCam
                            || khaibaotbh.Loai == SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSKhongKetNoi))
                            lbdDinhKem.Visible = true;
                        else
                            lbdDinhKem.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Builds the grid's table. The column order (0 ID, 1 STT, 2 Ten, 3 TrangThaiChon, 4
        /// SoLuong, 5 BangDuLieu, 6 LoaiHienThi) matters, because saving and the cell handlers read
        /// cells by these indexes.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            DataTable dttb = new DataTable();
            try
            {
                dttb.Columns.Add("ID", typeof(int));
                dttb.Columns.Add("STT", typeof(string));
                dttb.Columns.Add("Ten", typeof(string));
                dttb.Columns.Add("TrangThaiChon", typeof(bool));
                dttb.Columns.Add("SoLuong", typeof(string));
                dttb.Columns.Add("BangDuLieu", typeof(string));
                dttb.Columns.Add("LoaiHienThi", typeof(string));
                dttb.Columns.Add("Column1", typeof(string));
                dttb.Columns.Add("LinkGen1", typeof(string));
                var dt = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);

                // Saved rows take priority. Template rows are used only when nothing has been
                // saved for idref yet.
                if (dt.Count > 0)
                {
                    foreach (danhsachhoso item in dt)
                    {
                        // Turns the "6007" row's text into the title: "với số lượng" is removed
                        // and the first character upper-cased, so "abc với số lượng" becomes "Abc
                        // ". If nothing is left after the removal, Substring(1) throws, and the
                        // catch returns the table filled so far.
                        if (item.STT == "6007")
                        {
                            var rr = item.Ten.Replace("với số lượng", "");
                            var a = rr.FirstOrDefault();
                            rr = char.ToUpper(a) + rr.Substring(1);
                            label3.Text = rr;
                        }
                        // A stored quantity of 0 is shown as an empty cell. Ten2 maps to Column1
                        // and BoSung1 maps to LinkGen1.
                        dttb.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon, (item.SoLuong == 0 ? "" : item.SoLuong.ToString()), item.BangDuLieu, item.LoaiHienThi,
                                      item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // The declaration type is read through CaseClass using the IdRef property, not
                    // the idref parameter, so the two must agree.
                    var loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var ListStaff = _hosoSrv.GetAll_TheoLoai(loai.ToString());

                    // Seeds link ids from the current time as a 14-digit yyyyMMddHHmmss number.
                    // Each attachment row takes the next value, so two attachment rows get n and
                    // n+1.
                    long i = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso item in ListStaff)
                    {
                        if (item.STT == "6007")
                        {
                            var rr = item.Ten.Replace("với số lượng", "");
                            var a = rr.FirstOrDefault();
                            rr = char.ToUpper(a) + rr.Substring(1);
                            label3.Text = rr;
                        }

                        // Template rows get a null ID, which saving treats as a new record. Only
                        // attachment rows receive Column1 text and a generated LinkGen1.
                        if (item.BangDuLieu == MainResource.txths_attachfile)
                            dttb.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, item.Ten2, i++);
                        else
                            dttb.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            // On an exception the message is shown and the partly built table is still returned.
            return dttb;
        }

        /// <summary>
        /// Returns true for every input; Ghi_DanhSachHoSo shows its confirm dialog only when this
        /// returns false.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Saves the grid for IdRef. Returns false when the user declines to continue past failed
        /// validation or when the save fails.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check = true;
                // ValidateData runs on the control's thread through Invoke, and the call waits for
                // its result.
                this.Invoke(new Action(() =>
                {
                    check= ValidateData();
                }));

                if (check == false)
                {
                    // Answering No stops without saving; Yes goes on to save anyway.
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                // IdRef must parse as an integer here; a parse failure is caught and gives false.
                return Ghi_danhsachhoso(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Sets the check on every row whose BangDuLieu equals hoso, ignoring case, and raises
        /// CheckHoSo once for each such row.
        /// </summary>
        public void ChangCheckHoSo(bool check, string hoso)
        {
            foreach (UltraGridRow row in uG_DanhMucHS.Rows)
            {
                if (row.Cells[("BangDuLieu")].Value.ToString().Equals(hoso, StringComparison.OrdinalIgnoreCase))
                {
                    row.Cells["TrangThaiChon"].Value = check;
                    CheckHoSo(new object(), check, hoso, "", "");
                }
            }
        }

        /// <summary>
        /// Ghi giá trị của danh sách hồ sơ
        /// </summary>
        /// <param name="idref"></param>
        /// <returns></returns>
        private bool Ghi_danhsachhoso(int idref)
        {
            bool res = true;
            try
            {
                danhsachhoso hoso = new danhsachhoso();
                hs_phieugiaonhan phieugiao = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(this.Thang),
                    Nam = int.Parse(this.Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                    CT7 = Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = "",
                    CT9 = "-1",
                    CT2 = SystemConfigTypeKeys.TrangThaiHoSo_NVTao.ToString()
                };

                // Commits any cell still being edited, so the loop below reads the user's latest
                // values.
                uG_DanhMucHS.UpdateData();
                kykekhai t;
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    hoso = new danhsachhoso();
                    // A row built from templates has a DBNull ID, which ToString turns into "" and
                    // which marks the row as new.
                    string id = row.Cells[0].Value.ToString();
                    hoso.IdRef = idref;
                    hoso.STT = row.Cells[1].Value.ToString();
                    hoso.Ten = row.Cells[2].Value.ToString();
                    hoso.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // An empty quantity is stored as 0. A non-numeric value throws, and the whole
                    // save then returns false after showing the exception.
                    hoso.SoLuong = (!string.IsNullOrEmpty(row.Cells[4].Value.ToString())) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    // Positional reads follow the column order from GetAll_DanhSachThu: index 5 is
                    // BangDuLieu and index 6 is LoaiHienThi.
                    hoso.BangDuLieu = row.Cells[5].Value.ToString();
                    hoso.LoaiVanBan = MainResource.txt103;
                    // An empty LoaiHienThi keeps the new object's default rather than failing to
                    // parse.
                    hoso.LoaiHienThi = string.IsNullOrEmpty(row.Cells[6].Value.ToString()) ? hoso.LoaiHienThi : int.Parse(row.Cells[6].Value.ToString());
                    hoso.Ten2 = row.Cells[("Column1")].Value.ToString();
                    hoso.BoSung1 = row.Cells[("LinkGen1")].Value.ToString();


                    // Existing rows are updated, and their signature and sent flags are reset, so
                    // an edited row is no longer treated as signed or sent.
                    if (id != "")
                    {
                        hoso.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(hoso);
                        // xóa File ChuKySo khi cập nhật lại
                        _danhsachhosoSrv.Update_Sign(hoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(hoso.ID, false);
                    }
                    else
                    {
                        // The new record's id is written back into the ID cell, so a second save
                        // updates the row instead of inserting it again.
                        row.Cells["ID"].Value =
                        _danhsachhosoSrv.Add_danhsachhoso(hoso);
                    }
                }

                // The at-least-one-checked rule runs after all rows have been written, so rows are
                // already saved even when this returns false.
                t = _ikykekhaiService.ThongTinKykekhai(idref);
                if (t != null)
                    if (lstLoaiDinhKem.Contains(t.Loai))
                    {
                        bool isValid = false;
                        // kiểm tra đã chọn ít nhất một giấy tờ hay chưa
                        foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                        {
                            // An empty or null check value counts as unchecked. The first checked
                            // row ends the scan.
                            if (row.Cells[("TrangThaiChon")].Value.IsNotNullOrEmpty()
                                && bool.Parse(row.Cells[("TrangThaiChon")].Value.ToString()))
                            {
                                isValid = true;
                                break;
                            }
                        }

                        if (!isValid)
                        {
                            // The save result becomes false, but the data written above stays in
                            // place.
                            ZMessageNotify.OkError("Phải nhập ít nhất một loại tài sản", "Cảnh báo");
                            res = false;
                        }
                    }
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure in any row, is shown and turns the
                // result into false. Rows written before the failure remain saved.
                ex.ShowException();
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Xoá bỏ toàn bộ danh sách
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                // Deletes all saved document rows and delivery receipts for IdRef, then reloads.
                // With nothing saved, the reload rebuilds the grid from templates.
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    // Invoke runs the reload on the control's thread.
                    this.Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Reacts only to the check column (index 3). StringComparer.Equals on two boxed ints falls
        /// back to their own Equals, so this is a plain index comparison.
        /// </summary>
        private void uG_DanhSachHS_600_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3)) // sự kiến check/
            {
                // The cell's text holds the edited value "True" or "False".
                bool check = bool.Parse(e.Cell.Text);
                // The quantity cell is visible only while its row is checked.
                e.Cell.Row.Cells[4].Hidden = !check;
                // Only the fifth row (index 4) gets its quantity set automatically: "1" when
                // checked and empty when unchecked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }
                // Paired rows are handled here. Each declaration key sits directly below its
                // companion row, so checking the lower row also checks the one above. Unchecking
                // the upper row unchecks the one below.
                if (e.Cell.Row.Cells[5].Value.ToString().ToLower().StrNotNullOrEmpty() && (!e.Cell.Row.Cells[5].Value.ToString().ToLower().Equals(MainResource.txths_attachfile)))
                {
                    
                    // Checking a tkhaicaptbh row checks the row above it. The companion event
                    // fires only if that row was unchecked, and the event for this row always
                    // fires.
                    if (e.Cell.Row.Cells[5].Value.ToString() == SystemConfigTypeKeys.txths_tkhaicaptbh && check)
                    {
                        // The cast requires the check value of the row above to be a real bool.
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                            CheckHoSo(sender, true, SystemConfigTypeKeys.txths_giaycapbhsxh, "", "");
                        }
                        else
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                        }

                        CheckHoSo(sender, true, SystemConfigTypeKeys.txths_tkhaicaptbh, "", "");
                    }
                    else if (e.Cell.Row.Cells[5].Value.ToString() == SystemConfigTypeKeys.txths_giaycapbhsxh && !check)
                    {
                        // Unchecking the companion clears the row below and raises false for both
                        // keys.
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells[3].Value = check;
                        CheckHoSo(sender, false, SystemConfigTypeKeys.txths_tkhaicaptbh, "", "");
                        CheckHoSo(sender, false, SystemConfigTypeKeys.txths_giaycapbhsxh, "", "");
                    }
                    else if (e.Cell.Row.Cells[5].Value.ToString() == MainResource.tokhai_tk01ts_d03595 && check)
                    {
                        // Same pairing rule as above, for the d03 declaration and the row above
                        // it.
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                            CheckHoSo(sender, true, MainResource.tokhai_d03ts595, "", "");
                        }
                        else
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                        }
                        CheckHoSo(sender, true, MainResource.tokhai_tk01ts_d03595, "", "");
                    }
                    else if (e.Cell.Row.Cells[5].Value.ToString() == MainResource.tokhai_d03ts595 && !check)
                    {
                        // Unchecking the d03 companion clears the row below and raises false for
                        // both keys.
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells[3].Value = check;
                        CheckHoSo(sender, false, MainResource.tokhai_tk01ts_d03595, "", "");
                        CheckHoSo(sender, false, MainResource.tokhai_d03ts595, "", "");
                    }
                    else if (e.Cell.Row.Cells[5].Value.ToString() == MainResource.tokhai_tk01ts_d05595 && check)
                    {
                        // Same pairing rule, for the d05 declaration and the row above it.
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                            CheckHoSo(sender, true, MainResource.tokhai_d05ts595, "", "");
                        }
                        else
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells[3].Value = check;
                        }
                        CheckHoSo(sender, true, MainResource.tokhai_tk01ts_d05595, "", "");
                    }
                    else if (e.Cell.Row.Cells[5].Value.ToString() == MainResource.tokhai_d05ts595 && !check)
                    {
                        // Unchecking the d05 companion clears the row below and raises false for
                        // both keys.
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells[3].Value = check;
                        CheckHoSo(sender, false, MainResource.tokhai_tk01ts_d05595, "", "");
                        CheckHoSo(sender, false, MainResource.tokhai_d05ts595, "", "");
                    }
                    else
                        CheckHoSo(sender, check, e.Cell.Row.Cells[5].Value.ToString().ToLower(), "", "");
                }
                // Attachment rows raise the event with their file name and link id, so the
                // listener can tell which attachment was toggled.
                if (e.Cell.Row.Cells[("BangDuLieu")].Value.ToString().ToLower().Equals(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, check, MainResource.txths_attachfile, e.Cell.Row.Cells[("Column1")].Value.ToString(),
                        e.Cell.Row.Cells[("LinkGen1")].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Runs when the grid is bound. It applies the layout, fills LstDanhMucHs and turns rows
        /// without a LoaiHienThi into headings.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }



                // Unlike the checks above, these columns are indexed directly and are expected to
                // exist in the bound table.
                e.Layout.Bands[0].Columns["LinkGen1"].Hidden = true;
                e.Layout.Bands[0].Columns["Column1"].Hidden = true;
                Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // With the digits-only KeyPress filter, 9 characters allow at most 999,999,999,
                // which still fits int.Parse when saving.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                // STT and Ten cannot be edited; only the check and quantity cells are meant for
                // input.
                band.Columns[2].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
                Infragistics.Win.UltraWinGrid.UltraGridOverride ov = layout.Override;
                ov.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                ov.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                // Widths are set after ResizeAllColumns, which fits the columns to the grid width,
                // so they act as relative sizes.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                for (int s = 0; s < uG_DanhMucHS.Rows.Count; s++)
                {
                    // Hides the quantity cell of every unchecked row, matching what the CellChange
                    // handler does on later edits.
                    uG_DanhMucHS.Rows[s].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[s].Cells[3].Value.ToString());

                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[s].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[s].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[s].Cells[3].Value.ToString())
                        });
                    }

                    //load các dòng text
                    if (uG_DanhMucHS.Rows[s].Cells["LoaiHienThi"].Text == "")
                    {
                        // Heading rows cannot be activated, are bold and shaded, and have every
                        // cell from the check column onward hidden.
                        uG_DanhMucHS.Rows[s].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        uG_DanhMucHS.Rows[s].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[s].Appearance.BackColor = Color.LightCyan;
                        for (int j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[s].Cells[j].Hidden = true;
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
        /// In the quantity column, only digits and control characters such as Backspace get
        /// through; other keys are dropped.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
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

        /// <summary>
        /// Only raises _event with "xoanhap"; the control deletes nothing here. The event has no
        /// null test, so it needs a subscriber.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event("xoanhap");
        }
        /// <summary>
        /// Filled in the constructor; see the notes there.
        /// </summary>
        List<int> lstLoai;
        List<int> lstLoaiDinhKem;
        /// <summary>
        /// Looks up the declaration's type and passes the matching embedded Excel template to
        /// FormatProcess.SaveAndRunFileEmbedded. Any other type does nothing.
        /// </summary>
        private void lbdDinhKem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var khaibaotbh = _ikykekhaiService.ThongTinKykekhai(int.Parse(IdRef));
            if (ConvertProcess.IsNotNullOrEmpty(khaibaotbh) && khaibaotbh.Loai == SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSCam)
            {
                vBHXH.Utils.FormatProcess.SaveAndRunFileEmbedded("ExcelListTaiSanCam.xlsx", SystemConfigTypeKeys.tenFix, "ExcelListTaiSanCam.xlsx", null);
            }
            else if (ConvertProcess.IsNotNullOrEmpty(khaibaotbh) && khaibaotbh.Loai == SystemConfigTypeKeys.ID_Group_MauKetNoi_ListTSKhongKetNoi)
            {
                vBHXH.Utils.FormatProcess.SaveAndRunFileEmbedded("ExcelListTaisanKhongGanKetNoi.xlsx", SystemConfigTypeKeys.tenFix, "ExcelListTaisanKhongGanKetNoi.xlsx", null);
            }
            
        }

        /// <summary>
        /// Disposes designer components along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel1 is docked to the top and holds the title, the caption, the
        /// delete button and the template link; panel3 fills the rest with the grid. The grid's
        /// layout, cell-change and key handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "_600_DanhSachHoSo";
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbdDinhKem = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = nameof(label3);
            this.label3.Size = new System.Drawing.Size(974, 68);
            this.label3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.lbdDinhKem);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = nameof(panel1);
            this.panel1.Size = new System.Drawing.Size(974, 147);
            this.panel1.TabIndex = 52;
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = global::vBHXH.Properties.Resources.Document_Delete_icon;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(3, 116);
            this.btnXoa.Name = nameof(btnXoa);
            this.btnXoa.Size = new System.Drawing.Size(134, 28);
            this.btnXoa.TabIndex = 141;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // label2
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance3;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 68);
            this.label2.Name = nameof(label2);
            this.label2.Size = new System.Drawing.Size(974, 53);
            this.label2.TabIndex = 41;
            this.label2.Text = "Danh sách hồ sơ kèm theo";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 147);
            this.panel3.Name = nameof(panel3);
            this.panel3.Size = new System.Drawing.Size(974, 394);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = nameof(uG_DanhMucHS);
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 394);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_600_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // lbdDinhKem
            // 
            this.lbdDinhKem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbdDinhKem.AutoSize = true;
            this.lbdDinhKem.Location = new System.Drawing.Point(869, 116);
            this.lbdDinhKem.Name = nameof(lbdDinhKem);
            this.lbdDinhKem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbdDinhKem.Size = new System.Drawing.Size(102, 28);
            this.lbdDinhKem.TabIndex = 142;
            this.lbdDinhKem.TabStop = true;
            this.lbdDinhKem.Text = "Tải file mẫu";
            this.lbdDinhKem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbdDinhKem_LinkClicked);
            // 
            // _600_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = nameof(_600_DanhSachHoSo);
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
