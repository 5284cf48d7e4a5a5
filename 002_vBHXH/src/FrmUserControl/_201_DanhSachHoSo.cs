/*
 * Shows and saves a checklist of dossier rows for the declaration whose key is in IdRef.
 * Load_FormDanhSach calls LoadDataGridview, which binds the grid to the DataTable from GetAllHoSo
 * and then sets per-row cell visibility and editability and rebuilds LstDanhMucHs. GetAllHoSo
 * takes rows from saved danhsachhoso records, or builds them from hoso templates when none are
 * saved. It also records idPhieuGiaoNhan, which Ghi_danhsachhoso later reads to choose between
 * adding and updating the hs_phieugiaonhan record, so a load must come before a save. Ticking a
 * row raises CheckHoSo, and the key handlers keep arrow-key editing moving and limit SoLuong to
 * digits.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _201_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Holds the hs_phieugiaonhan ID as text, or "" when none exists for IdRef. It is null
        /// until GetAllHoSo runs, and Ghi_danhsachhoso calls Equals on it.
        /// </summary>
        private string idPhieuGiaoNhan;
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// checkState is the new tick value. i receives either the lower-cased BangDuLieu value or
        /// MainResource.txths_attachfile. filename and idLienKet receive Ten2 and BoSung1 only for
        /// rows whose BangDuLieu starts with that prefix.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        public event CustomHandler CheckHoSo;
         
        /// <summary>
        /// Rebuilt on every LoadDataGridview: one entry per row with a non-empty BangDuLieu,
        /// holding that value and the row's tick. CellChange does not update it, so it reflects the
        /// last load.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        public bool ValidData { get; private set; }

        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label6;

        public _201_DanhSachHoSo()
        {
            InitializeComponent();
            this._hosoSrv = IoC.Resolve<IhosoService>();
            this._hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            this._danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            this._validateHighlight = new ValidateHighlight();
        }

        public void Load_FormDanhSach()
        {
            if (null != _validateHighlight) _validateHighlight.ClearHighlightLstControl();
            if (null != _errorProviderDate) _errorProviderDate.Dispose();
            // An empty IdRef leaves the grid as it was. Any other value must parse as an int, or
            // int.Parse throws to the caller.
            if (IdRef.Equals("")) return;                     
            LoadDataGridview(int.Parse(IdRef));
        }

        //Lấy danh sách phiếu và update trạng thái hiển thị
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before rebinding so the list matches only the rows of the new table.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);

                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                // Indexes follow the column order built in GetAllHoSo: 0 ID, 1 STT, 2 Ten, 3
                // TrangThaiChon, 4 SoLuong, 5 BangDuLieu, 6 LoaiHienThi.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                for (int rowNum = 0; rowNum < uG_DanhMucHS.Rows.Count; rowNum++)
                {

                    // STT and Ten can be focused but not edited, which leaves only the tick and
                    // SoLuong open for input.
                    uG_DanhMucHS.Rows[rowNum].Cells[2].Activation = Activation.ActivateOnly;
                    uG_DanhMucHS.Rows[rowNum].Cells[1].Activation = Activation.ActivateOnly;

                    // SoLuong is visible only on ticked rows; a false tick hides cell 4.
                    // CellChange applies the same rule when the tick changes.
                    uG_DanhMucHS.Rows[rowNum].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[rowNum].Cells[3].Value.ToString());

                    // Rows with an empty BangDuLieu stay in the grid but get no LstDanhMucHs
                    // entry.
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[rowNum].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo() { TenHoSo = uG_DanhMucHS.Rows[rowNum].Cells[5].Value.ToString(), TrangThai = bool.Parse(uG_DanhMucHS.Rows[rowNum].Cells[3].Value.ToString()) });
                    }

                    //Xét trạng thái hiển thị của dòng là HEADER
                    if (uG_DanhMucHS.Rows[rowNum].Cells["LoaiHienThi"].Text == "")
                    {
                        // A header row loses its tick and SoLuong cells, is locked, and is drawn
                        // bold on LightCyan. This is the same colour column 1 gets in
                        // InitializeLayout.
                        uG_DanhMucHS.DisplayLayout.Rows[rowNum].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[rowNum].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[rowNum].Activation = Activation.ActivateOnly;
                        uG_DanhMucHS.Rows[rowNum].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[rowNum].Appearance.BackColor = Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is shown, and the grid keeps whatever binding and
                // formatting were applied before the throw.
                ex.ShowException();
            }
        }

        //Lấy tất cả phiếu nhận trả hồ sơ và phân hồ sơ theo phiếu           
        public DataTable GetAllHoSo(int idref)
        {
            // Created outside the try so a table is always returned. If an exception occurs before
            // the columns are added, the caller gets a table with no columns.
            DataTable dtHoSo = new DataTable();
            try
            {
                //Lấy tất cả phiếu nhận trả
                IList<hs_phieugiaonhan> lstPhieuGiaoNhan =
                    _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstPhieuGiaoNhan.Count > 0)
                {
                    foreach (hs_phieugiaonhan item in lstPhieuGiaoNhan)
                    {
                        // After the loop the field holds the ID of the last record returned. An
                        // empty list sets it to "" in the else branch.
                        this.idPhieuGiaoNhan = item.ID.ToString();
                        // CT6 is split on '/' as day/month/year, and a null CT6 falls back to
                        // today's date in that format. A value without three numeric parts throws,
                        // and the catch below shows the error.
                        string[] arrTime = (item.CT6 == null ? DateTime.Now.ToString("dd/MM/yyyy") : item.CT6).Split(new Char[] { '/' });
                        DateTime dtNgay = new DateTime(int.Parse(arrTime[2]), int.Parse(arrTime[1]), int.Parse(arrTime[0]));
                    }
                }
                else
                {
                    // "" tells Ghi_danhsachhoso to add a new record instead of updating one.
                    this.idPhieuGiaoNhan = "";
                }


                // This order fixes the numeric column indexes used in LoadDataGridview,
                // Ghi_danhsachhoso and the grid event handlers.
                dtHoSo.Columns.Add("ID", typeof(int));
                dtHoSo.Columns.Add("STT", typeof(string));
                dtHoSo.Columns.Add("Ten", typeof(string));
                dtHoSo.Columns.Add("TrangThaiChon", typeof(bool));
                dtHoSo.Columns.Add("SoLuong", typeof(string));
                dtHoSo.Columns.Add("BangDuLieu", typeof(string));
                dtHoSo.Columns.Add("LoaiHienThi", typeof(string));
                dtHoSo.Columns.Add("Ten2", typeof(string));
                dtHoSo.Columns.Add("BoSung1", typeof(string));


                //Lấy danh sách hồ sơ của phiếu nhận trả
                IList<danhsachhoso> lstDanhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstDanhsachhoso.Count > 0)
                {
                    foreach (danhsachhoso item in lstDanhsachhoso)
                    {
                        // A stored SoLuong of 0 becomes null so the cell shows blank.
                        // Ghi_danhsachhoso turns a blank cell back into 0, so the value survives a
                        // round trip.
                        dtHoSo.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon,
                            item.SoLuong == 0 ? null : item.SoLuong.ToString(), item.BangDuLieu, item.LoaiHienThi, item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // With nothing saved, rows come from the MainResource.txt201 templates plus
                    // the templates of the declaration's Loai, looked up through the IdRef
                    // property. They are ordered by ThuTu, and a stable sort keeps the original
                    // order for ties.
                    List<hoso> lst = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt201).ToList();
                    var collection = _hosoSrv.layTatCaHoSo_TheoLoai(CaseClass.IkykekhaiService.Getbykey(vBHXH.Utils.ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                    if (collection != null)
                        lst.AddRange(collection);
                    lst = lst.OrderBy(c => c.ThuTu).ToList();
                    // Seeds BoSung1 with a yyyyMMddHHmmssfff timestamp as a long, incremented per
                    // row. For example, a stamp ending in 500 gives 500, 501 and 502 for three
                    // rows, so each row gets a distinct value.
                    long idFile = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    foreach (hoso item in lst)
                    {//0 id, 1 STT, 2 Ten, 3 TrangThaiChon,4 SoLuong, 5 BangDuLieu, 6 LoaiHienThi, 7 Ten2, 8 BoSung1
                        // The ID is left null so Ghi_danhsachhoso will add these rows rather than
                        // update them.
                        dtHoSo.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, item.Ten2, idFile++);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return dtHoSo;
        }

        public bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Returns false when IdRef fails to parse or when Ghi_danhsachhoso fails; the error is
        /// shown here.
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

        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // Built fresh on every save. Thang and Nam must parse as ints, otherwise the
                // exception reaches Ghi_DanhSachHoSo.
                hs_phieugiaonhan phieugiaonhan = new hs_phieugiaonhan();
                phieugiaonhan.IdRef = idref;
                phieugiaonhan.CT2 = MainResource.txtct;
                phieugiaonhan.CT4 = MainResource.txtnguoitra;
                phieugiaonhan.CT7 = DangNhap.TaiKhoanId.ToString();
                phieugiaonhan.Thang = int.Parse(Thang);
                phieugiaonhan.Nam = int.Parse(Nam);
                phieugiaonhan.Loai = CaseClass.IkykekhaiService.Getbykey(vBHXH.Utils.ConvertProcess.ConvertToInt(IdRef)).Loai;
                if (this.idPhieuGiaoNhan.Equals(""))
                {
                    // The new ID is kept, so HoSoId below and any later save refer to this record
                    // instead of adding another.
                    idPhieuGiaoNhan = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan).ToString();
                }
                else
                {
                    phieugiaonhan.ID = int.Parse(this.idPhieuGiaoNhan);
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    // After an update, Update_Sign and Update_Send reset the record's sign and
                    // send fields to empty and false.
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }

                danhsachhoso hoso = new danhsachhoso();
                UltraGridBand band1 = uG_DanhMucHS.DisplayLayout.Bands[0];
                // Header-style rows are ordinary data rows, so they are saved too, with their
                // blank LoaiHienThi stored as 0.
                foreach (var row in band1.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn cl = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    string id = row.Cells[cl].Value.ToString();
                    hoso.IdRef = idref;
                    hoso.STT = row.Cells[1].Value.ToString();
                    hoso.Ten = row.Cells[2].Value.ToString();
                    hoso.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // A blank SoLuong is stored as 0, mirroring the 0-to-null mapping in
                    // GetAllHoSo.
                    hoso.SoLuong = !string.IsNullOrEmpty(row.Cells[4].Value.ToString()) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    hoso.BangDuLieu = row.Cells["BangDuLieu"].Value.ToString();
                    hoso.LoaiHienThi = string.IsNullOrEmpty(row.Cells["LoaiHienThi"].Value.ToString()) ? 0 : int.Parse(row.Cells["LoaiHienThi"].Value.ToString());
                    hoso.LoaiVanBan = MainResource.txt201;
                    // Links each row to the hs_phieugiaonhan record. By this point idPhieuGiaoNhan
                    // is numeric because the add branch has filled it when needed.
                    hoso.HoSoId = int.Parse(idPhieuGiaoNhan);
                    hoso.Ten2 = row.Cells["Ten2"].Value.ToString();
                    hoso.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    // A row that already has an ID is updated and its sign and send fields reset.
                    // A template row is added, and the returned ID is written into the grid so a
                    // second save updates it instead of adding it again.
                    if (id != "")
                    {
                        hoso.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(hoso);
                        _danhsachhosoSrv.Update_Sign(hoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(hoso.ID, false);
                    }
                    else
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(hoso);
                    
                }
            }
            catch (Exception)
            {
                // Rethrown so Ghi_DanhSachHoSo can show the error and return false.
                throw;
            }
        }

        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // Deletes both record sets for IdRef. The reload then finds nothing saved and
                    // rebuilds the rows from templates, with idPhieuGiaoNhan set to "".
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    // Control.Invoke runs the reload on the thread that owns the control, which
                    // requires the control's handle to exist.
                    this.Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // BoSung1 and Ten2 are hidden but still bound. They are needed for saving and for
                // the CheckHoSo arguments.
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor =
                    System.Drawing.Color.LightCyan;

                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits always fit in an int: 999999999 is below 2147483647. Digit-only
                // input therefore parses in Ghi_danhsachhoso without overflow.
                e.Layout.Bands[0].Columns[4].MaxLength = 9;

                for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }

                var layout = e.Layout;
                var ovr = layout.Override;
                // AutoFree sizing together with multi-line cells lets long Ten text wrap and grow
                // the row height.
                ovr.RowSizing = RowSizing.AutoFree;
                ovr.CellMultiLine = DefaultableBoolean.True;

                // SoLuong visibility and the fixed 100-pixel TrangThaiChon width are set after
                // FixGrid, so they are the last settings made for those columns.
                BaseClass.FixGrid((UltraGrid) sender, false, false);
                if (((UltraGrid) sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                ((UltraGrid) sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;

                if (((UltraGrid) sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid) sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid) sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid) sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                    
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // Only the TrangThaiChon column (index 3) reacts to edits.
                if (e.Cell.Column.Index != 3) return;
                if (System.StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    // Text is read instead of Value because, during CellChange, the edited
                    // checkbox state is not yet committed to Value.
                    var checkState = bool.Parse(e.Cell.Text);
                    // A non-empty BangDuLieu without the attachment prefix raises CheckHoSo with
                    // that value. A prefixed one raises it with the prefix, Ten2 and BoSung1. An
                    // empty BangDuLieu raises nothing.
                    if (vBHXH.Utils.ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()) && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo.Invoke(sender, checkState, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower(), "", "");
                    }
                    if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    {
                        CheckHoSo.Invoke(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                    }
                    // Shows or hides the active row's SoLuong cell to match the new tick.
                    this.uG_DanhMucHS.Rows[this.uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // Each arrow key leaves edit mode, moves to the neighbouring cell and
                        // re-enters edit mode so typing continues there. Setting e.Handled stops
                        // the grid's own arrow handling.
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

        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                //col SoLuong
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    // Only digits and control characters such as Backspace are accepted in
                    // SoLuong. Together with MaxLength 9, this keeps typed values parseable as
                    // int.
                    if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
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
            // Disposes the designer's component container before the base control cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel2 is docked at the top with the heading labels, panel3 fills the
        /// rest with the grid, and the four grid event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new Panel();
            this.label6 = new UltraLabel();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new Size(700, 129);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(974, 130);
            this.panel2.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label6.Appearance = appearance1;
            this.label6.AutoSize = true;
            this.label6.BackColorInternal = Color.Transparent;
            this.label6.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            this.label6.Location = new Point(330, 82);
            this.label6.Name = "label6";
            this.label6.Size = new Size(315, 22);
            this.label6.TabIndex = 87;
            this.label6.Text = "";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            appearance2.ImageHAlign = HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Times New Roman", 11.25F, FontStyle.Italic);
            this.label4.Location = new Point(341, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(292, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 20.25F, FontStyle.Bold);
            this.label3.Location = new Point(271, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH SÁCH HỒ SƠ";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(974, 411);
            this.panel3.TabIndex = 51;
            // 
            // uG_DanhMucHS
            // 
            appearance4.BorderColor = SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Font = new Font("Times New Roman", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _201_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_201_DanhSachHoSo";
            this.Size = new Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
