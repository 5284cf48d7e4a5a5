/*
 * Edits one header record and its list of detail rows for the period identified by IdRef and the
 * group held in _doiTuong. LoadMaster fills the header boxes from the header service, or from
 * Thang and Nam when no header exists, while LoadDetail builds an empty schema with GetTable, adds
 * one row per stored detail, binds it to ugDanhSach and then sets each row's hospital list.
 * SaveDetail sorts the grid rows into updates and inserts by their ID and Selected values, then
 * applies updates, inserts and IdDelete deletions. A non-empty HideHeader hides panelDetail and
 * makes LoadMaster, SaveMaster and SaoChep skip their work. Edits to CT05, CT07 or txtTyLeNSHoTro
 * recompute SoTien, and any edit marks its row Selected so it is saved again.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinMaskedEdit;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_New : FunctionControlHasGrid
    {
        /// <summary>
        /// Detail-row service, resolved in Initialize and used by GetList, SaveDetail, Delete and
        /// SaoChep.
        /// </summary>
        private Ihs_D03TS_dtService _hsD03TsDtSrv;
        /// <summary>
        /// Header service, resolved in Initialize; LoadMaster, SaveMaster, Delete and SaoChep each
        /// read or write one header per IdRef through it.
        /// </summary>
        private Ihs_D03TS_msService _hsD03TsMsSrv;
        /// <summary>
        /// Resolved in both constructors after Initialize. LoadCombobox uses it to fill _nhansu.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ihs_D03TS_dtService _ns_D03TS_dtSrv;
        /// <summary>
        /// Cached person records. This stays null until LoadCombobox succeeds, and the lookups in
        /// AfterExitEditMode are skipped while it is null.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Key of the hidden ID column. A value of 0 marks a row that has not been stored yet, and
        /// SaveDetail inserts it.
        /// </summary>
        private const string Name_ID = "ID";
        /// <summary>
        /// Key of the check column. It is left out when rows are built from entities and when
        /// entities are built from rows, and the grid locks it against editing.
        /// </summary>
        private const string Name_Check_Boolean = "Check_Boolean";
        /// <summary>
        /// Created in each constructor. AfterExitEditMode reads the MaSoBHXH cell of its ActiveRow,
        /// when it has one, as the code to look up in _nhansu.
        /// </summary>
        private UltraCombo _ucNhanSu;
        private string _hideHeader;
        /// <summary>
        /// Thang and Nam are the values shown in the header boxes when LoadMaster or SaoChep find
        /// no stored header.
        /// </summary>
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// Setting a non-empty value hides panelDetail and shows the value as the title. An empty
        /// or null value shows the panel and clears the title. The setter calls HeaderDetail before
        /// it stores the value, and LoadMaster, SaveMaster and SaoChep test the stored value.
        /// </summary>
        public string HideHeader
        {
            get
            {
                return _hideHeader;
            }
            set
            {
                HeaderDetail(!String.IsNullOrEmpty(value), value);
                _hideHeader = value;
            }
        }
        /// <summary>
        /// Group number passed to the detail service filters and written as doituong on every saved
        /// row.
        /// </summary>
        public int _doiTuong { get; set; }

        /// <summary>
        /// Turns property expressions into property names. Using it for the column keys keeps the
        /// grid keys equal to the hs_D03TS_dt property names that CreateRow and CreateEntity match
        /// on.
        /// </summary>
        private PropertyDefault<hs_D03TS_dt> _mapName = new PropertyDefault<hs_D03TS_dt>();

        /// <summary>
        /// Uses group 2 and wires only the designer's grid events. AfterCellUpdate, AfterRowInsert
        /// and CellListSelect are subscribed only by the doiTuong constructor, so with this
        /// constructor edits do not mark rows Selected, SoTien is not recomputed on cell edits, and
        /// choosing a province does not narrow the hospital list.
        /// </summary>
        public D03TS_New()
        {
            _ucNhanSu = new UltraCombo();
            Initialize(2);
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
        }
        /// <summary>
        /// The full constructor. It also hooks the Selected marking and SoTien recomputation, the
        /// setup of new rows, and the narrowing of hospital lists by province.
        /// </summary>
        public D03TS_New(int doiTuong)
        {
            _ucNhanSu = new UltraCombo();
            Initialize(doiTuong);
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            ugDanhSach.AfterRowInsert += new RowEventHandler(ugDanhSach_AfterRowInsert);
            ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(ugDanhSach_CellListSelect);
        }

        /// <summary>
        /// InitializeComponent must run first, because it creates txtTyLeNSHoTro and the grid that
        /// the following lines and the constructors touch.
        /// </summary>
        private void Initialize(int doiTuong)
        {
            InitializeComponent();
            _hsD03TsDtSrv = IoC.Resolve<Ihs_D03TS_dtService>();
            _hsD03TsMsSrv = IoC.Resolve<Ihs_D03TS_msService>();
            _doiTuong = doiTuong;
            // The same constant drives both the display format and the input mask. Every '#' and
            // '0' becomes 'n' and '%' is dropped, so a format like "##0.00%" would give the mask
            // "nnn.nn", letting the user type digits while the value is shown as a percent.
            var mask = ApplicationConsts.APP_INSURANCE_MASK_PERCENT_6;
            txtTyLeNSHoTro.FormatString = mask;
            txtTyLeNSHoTro.InputMask =
            mask.Replace('#', 'n').Replace('0', 'n').Replace("%", "");
            txtTyLeNSHoTro.EditAs = EditAsType.Percent;
        }

        /// <summary>
        /// When the row's TinhBV cell holds text, the MaBV dropdown is limited to hospitals of that
        /// province. A DBNull province gives "" and falls to the else branch, which hands both
        /// column keys to CaseClass.GetTinhThanhBenhVien.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            var key = ultraRow.Cells[_mapName.NameProperty(dt => dt.TinhBV)].Value.ToString();
            if (!string.IsNullOrEmpty(key))
            {
                ultraRow.Cells[_mapName.NameProperty(dt => dt.MaBV)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(key.ToString());
            }
            else
            {
                CaseClass.GetTinhThanhBenhVien(ultraRow, _mapName.NameProperty(dt => dt.TinhBV), _mapName.NameProperty(dt => dt.MaBV));
            }
        }

        /// <summary>
        /// Acts only when a list item was really picked in the TinhBV column. Other columns and
        /// free text are ignored, and errors are shown rather than thrown.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    var cellKey = e.Cell.Column.Key;
                    if (cellKey == _mapName.NameProperty(dt => dt.TinhBV))
                    {
                        // The hospital is cleared before the new province is stored, so a hospital
                        // from the old province cannot stay on the row once its list is narrowed.
                        e.Cell.Row.Cells[_mapName.NameProperty(dt => dt.MaBV)].Value = DBNull.Value;
                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// A hide value of true hides panelDetail and shows title in lblTitle. A value of false
        /// shows the panel and empties the title.
        /// </summary>
        private void HeaderDetail(bool hide, string title)
        {
            panelDetail.Visible = !hide;
            if (hide)
                lblTitle.Text = title;
            else
                lblTitle.ResetText();
        }

        /// <summary>
        /// Returns the stored detail rows for idRef, limited to the current _doiTuong group.
        /// </summary>
        public List<hs_D03TS_dt> GetList(string idRef)
        {
            return _hsD03TsDtSrv.GetList(idRef, _doiTuong);
        }

        public override DataTable GetTable()
        {
            return GetTable(false);
        }

        /// <summary>
        /// The column names come from _mapName, so rows map to hs_D03TS_dt by name. ID defaults to
        /// 0 so that new rows are inserted. Selected defaults to false so that stored rows are
        /// rewritten only after an edit.
        /// </summary>
        private DataTable GetTable(bool initializeData)
        {
            DataTable dt = new DataTable();
            DataColumn c = dt.Columns.Add(Name_ID, typeof(Int32));
            c.DefaultValue = 0;
            c = dt.Columns.Add(Name_Check_Boolean, typeof(string));
            c.DefaultValue = 0;
            c.Caption = "Chọn";

            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.MaSoBHXH), typeof(string));
            c.Caption = "Mã số BHXH";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.MaThe), typeof(string));
            c.Caption = "Mã thẻ BHXH";

            // Hands the MaThe column, the base Map_Column and the person property SoSoBHXH to
            // DataTableProcess.Map_Property, so this column is tied to that person field.
            DataColumn column = c;
            DataTableProcess.Map_Property<string>(column, Map_Column,
            (ns => ns.SoSoBHXH));

            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.CT05), typeof(int));
            c.Caption = "Số tháng đóng";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.CT07), typeof(int));
            c.Caption = "Số tháng đóng LDTN";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.CT04), typeof(double));
            c.Caption = "Số tiền đóng";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.ThoiGianDongTuNgay), typeof(DateTime));
            c.Caption = "Thời gian đóng từ ngày";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.SoTien), typeof(int));
            c.Caption = "Nguồn đóng";
            c = dt.Columns.Add(_mapName.NameProperty(d03 => d03.HinhThuc), typeof(string));
            c.Caption = "Hình thức tham gia";

            // Set to true by AfterCellUpdate. SaveDetail updates a stored row only when this is
            // true.
            dt.Columns.Add("Selected", typeof(bool)).DefaultValue = false;

            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.NgaySinh), typeof(DateTime));
            c.Caption = "Ngày sinh";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.GioiTinh), typeof(int));
            c.Caption = "Giới tính";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.CMND), typeof(string));
            c.Caption = "Số CMND";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.TinhBV), typeof(string));
            c.Caption = "Nơi ĐK khám chữa bệnh mã tỉnh";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.MaBV), typeof(string));
            c.Caption = "Nơi ĐK khám chữa bệnh";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.HoTen), typeof(string));
            c.Caption = "Họ tên";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.NoiDK), typeof(string));
            c.Caption = "Tỉnh phần mềm";
            c = dt.Columns.Add(_mapName.NameProperty(bv => bv.Nghiduong70Pt), typeof(bool));
            c.Caption = "Trong thời gian NĐ";
            return dt;
        }
        #region[method][public]

        /// <summary>
        /// Loads the person records of the logged-in company. A null result keeps the earlier
        /// _nhansu. ugDanhSach_InitializeLayout builds the MaSoBHXH dropdown from _nhansu as it is
        /// at that moment, so this must run before the grid is bound for the list to be filled.
        /// </summary>
        public void LoadCombobox()
        {
            try
            {
                IList<ns_hosonhansu> lstNhansu = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (lstNhansu != null)
                    _nhansu = lstNhansu.ToList();
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Returns false on every call without looking at the grid.
        /// </summary>
        public override bool ValidateData()
        {
            return false;
        }

        /// <summary>
        /// Compares the value column as text. For each row i it finds the first later row j with
        /// the same non-empty text, highlights both rows and moves on to the next i. For example,
        /// the values A, B, A, A mark rows 0 and 2 and then rows 2 and 3, and the method returns
        /// true. Empty values never count as duplicates, and a table with fewer than two rows
        /// returns false.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            var trungnhau = false;
            if (dt.Rows.Count > 1)
            {
                for (int k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                // The outer loop stops one row early because each row is compared only with the
                // rows after it.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() &&
                            ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            trungnhau = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Mã số trùng");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Mã số trùng");
                            // Only the first match per row is highlighted. Later copies are
                            // reached when the outer loop gets to them.
                            break;
                        }
                    }

                }
            }
            return trungnhau;
        }
        /// <summary>
        /// Any error is shown and the grid keeps its previous data source.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                var lstData = GetList(IdRef);
                var table = GetTable();
                foreach (var item in lstData)
                {
                    // Selected starts false, so loaded rows that are never edited are skipped by
                    // SaveDetail.
                    var row = table.CreateRow(item, new[] { Name_Check_Boolean });
                    row["Selected"] = false;
                    table.Rows.Add(row);
                    var tyleNSHT = ConvertProcess.ConvertToPhanTram(item.CT04);
                }

                // The per-row hospital lists can only be set once the grid has rows, so this loop
                // runs after binding.
                ugDanhSach.DataSource = table;

                foreach (UltraGridRow _row in ugDanhSach.Rows)
                {
                    LoadValueListToRow(_row);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Does nothing when HideHeader is set. A header counts as found only with ID greater than
        /// 0. Otherwise the boxes are reset and the period comes from Thang and Nam.
        /// </summary>
        protected override void LoadMaster()
        {
            if (!string.IsNullOrEmpty(HideHeader))
                return;

            hs_D03TS_ms model = _hsD03TsMsSrv.Get(IdRef);
            if (model != null && model.ID > 0)
            {
                txtDot.Text = model.Dot;
                txtNam.Text = model.NamTinhThue;
                txtThang.Text = model.ThangTinhThue;
                txtDoiTuongThamGia.Text = model.DoiTuongThamGia;
                // TyLeNSHoTro is stored as text and converted to an int for the percent box. An
                // empty stored value leaves the box as it was.
                if (!string.IsNullOrEmpty(model.TyLeNSHoTro))
                    txtTyLeNSHoTro.Value = ConvertProcess.ConvertToInt(model.TyLeNSHoTro);

            }
            else
            {
                txtDot.Text = "";
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                txtDoiTuongThamGia.Text = "";
            }
        }

        /// <summary>
        /// Returns false after showing the error. Any service call that finished before the failure
        /// stays done.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var lstnhap = new List<hs_D03TS_dt>();
                var lstsua = new List<hs_D03TS_dt>();

                // Commits the cell being edited, so the last typed value reaches the DataTable
                // before it is read.
                ugDanhSach.UpdateData();
                var dt = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in dt.Rows)
                {
                    var map = new PropertyDefault<hs_D03TS_dt>();
                    // int.Parse throws when IdRef is empty or not numeric. Every row is stamped
                    // with the header's IdRef and with _doiTuong as doituong, so saved rows always
                    // belong to the current header and group.
                    map.Add(x => x.IdRef, int.Parse(IdRef));
                    map.Add(x => x.doituong, _doiTuong.ToString());

                    var entity = row.CreateEntity(map, new[] { Name_Check_Boolean });

                    // A stored row (ID greater than 0) is updated only when Selected is true. An
                    // unsaved row (ID 0 or less) is always inserted. A stored row that was never
                    // edited is skipped.
                    if (entity.ID > 0 && (bool)row["Selected"])
                        lstsua.Add(entity);
                    else if (entity.ID <= 0)
                        lstnhap.Add(entity);
                }
                // Updates run first, then inserts, then deletion of the IDs gathered in IdDelete.
                _hsD03TsDtSrv.Update_hs_d03ts_dt(lstsua);
                _hsD03TsDtSrv.Add_hs_d03ts_dt(lstnhap);
                _hsD03TsDtSrv.Delete_hs_d03ts_dt(IdDelete);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true without writing when HideHeader is set. The stored header is reused when
        /// found and a new one is built otherwise. int.Parse throws when IdRef is not numeric, and
        /// this method does not catch the exception.
        /// </summary>
        protected override bool SaveMaster()
        {
            if (!string.IsNullOrEmpty(HideHeader))
                return true;
            hs_D03TS_ms model = _hsD03TsMsSrv.Get(IdRef);
            if (model == null)
                model = new hs_D03TS_ms();
            {
                model.IdRef = int.Parse(IdRef);
                model.Dot = txtDot.Text;
                model.NamTinhThue = txtNam.Text;
                model.ThangTinhThue = txtThang.Text;
                model.DoiTuongThamGia = txtDoiTuongThamGia.Text;
                // The rate is written only when the box holds an int. Otherwise a reused header
                // keeps its stored rate.
                if (txtTyLeNSHoTro.Value != null && txtTyLeNSHoTro.Value is int)
                    model.TyLeNSHoTro = ((int)txtTyLeNSHoTro.Value).ToString();
            }
            // The ID decides between update and add, so a header built fresh here is always added.
            if (model.ID > 0)
                _hsD03TsMsSrv.Update_hs_d03ts_ms(model);
            else
                _hsD03TsMsSrv.Add_hs_d03ts_ms(model);
            return true;
        }

        /// <summary>
        /// Deletes this group's detail rows first and then the header. If either call throws, the
        /// error is shown and false is returned, so the detail rows may already be gone.
        /// </summary>
        protected override bool Delete()
        {
            bool flag = true;
            try
            {
                _hsD03TsDtSrv.DeleteAll(IdRef, _doiTuong);
                _hsD03TsMsSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                flag = false;
            }


            return flag;
        }

        /// <summary>
        /// Passes the ID key and the MaSoBHXH column to the base DeleteRowGrid, and always returns
        /// true.
        /// </summary>
        protected override bool DeleteRow()
        {
            DeleteRowGrid(ugDanhSach, Name_ID, _mapName.NameProperty(d03 => d03.MaSoBHXH));
            return true;
        }

        /// <summary>
        /// Always returns true after the base InsertRowGrid call.
        /// </summary>
        protected override bool InsertRow()
        {
            InsertRowGrid(ugDanhSach);
            return true;
        }
        #region [Nhập dữ liệu từ excel]
        /// <summary>
        /// Offers the GetTable columns to the Excel dialog, leaving out the ID and check columns.
        /// The 3 is passed to the dialog unchanged.
        /// </summary>
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel("nhập dũ liệu hồ sơ thu nhập từ excel", "");
            if (frm.ShowDialog(GetTable().Columns, 3, new []
                                                         {
                                                             Name_ID,
                                                             Name_Check_Boolean
                                                         }) == DialogResult.OK)
            {
                try
                {
                    // The dialog's AddNew flag is passed inverted. The hospital lists are then
                    // rebuilt for every row, because loading replaces grid rows that had their
                    // lists set earlier.
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, Name_ID);
                    foreach (UltraGridRow _row in ugDanhSach.Rows)
                    {
                        LoadValueListToRow(_row);
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }
        #endregion
        /// <summary>
        /// Sao chép
        /// </summary>
        /// <param name="IdRefSaoChep">Id nguồn</param>
        /// <param name="khongXoa">Không xóa dữ liệu cũ</param>
        private void SaoChep(int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Returns before copying anything when HideHeader is set, so in that mode neither
                // the header nor the detail rows are copied.
                if (!string.IsNullOrEmpty(HideHeader))
                    return;
                // Only the header boxes are filled here. Nothing is stored until SaveMaster runs.
                var model = _hsD03TsMsSrv.Get(IdRefSaoChep.ToString());
                if (model != null && model.ID > 0)
                {
                    txtDot.Text = model.Dot;
                    txtNam.Text = model.NamTinhThue;
                    txtThang.Text = model.ThangTinhThue;
                    txtDoiTuongThamGia.Text = model.DoiTuongThamGia;
                    txtTyLeNSHoTro.Value = model.TyLeNSHoTro;
                }
                else
                {
                    txtDot.Text = "";
                    txtNam.Text = Nam.ToString();
                    txtThang.Text = Thang.ToString();
                    txtDoiTuongThamGia.Text = "";
                }

                DataTable dtnew = GetTable();
                // When the source has no detail rows the grid is left as it was.
                var listdt = GetList(IdRefSaoChep.ToString());
                if (listdt != null && listdt.Count > 0)
                {
                    // Without khongXoa, this group's stored rows for the current IdRef are deleted
                    // in the database at once, before any save.
                    if (!khongXoa)
                    {
                        _hsD03TsDtSrv.DeleteAll(IdRef, _doiTuong);
                    }
                    foreach (hs_D03TS_dt item in listdt)
                    {
                        DataRow row = dtnew.CreateRow(item, new[] { Name_Check_Boolean });
                        row["Selected"] = false;
                        // The copied rows come with the IDs of their source; an ID of 0 makes
                        // SaveDetail insert them into this period.
                        row[Name_ID] = 0;
                        dtnew.Rows.Add(row);
                    }
                    // With khongXoa, the current grid table is merged into the new one. These
                    // tables have no primary key, so Merge appends the existing rows after the
                    // copied ones.
                    var dt = (DataTable)ugDanhSach.DataSource;
                    if (khongXoa)
                        dtnew.Merge(dt);
                    ugDanhSach.DataSource = dtnew;
                    foreach (UltraGridRow _row in ugDanhSach.Rows)
                    {
                        LoadValueListToRow(_row);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// The Closed handler is attached before ShowDialog, so the copy runs when the dialog
        /// closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                // ToString on an int or bool never returns an empty string, so only isSaoChep
                // keeps SaoChep from running when the dialog is closed without its OK.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region[method][Ultra]


        /// <summary>
        /// Acts only when leaving the MaSoBHXH or CMND cell. A null ActiveCell throws here, and the
        /// error is caught and shown.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                var fl = false;
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(bv => bv.MaSoBHXH))
                {
                    if (_ucNhanSu.ActiveRow != null)
                    {
                        {
                            object maNhanSu = _ucNhanSu.ActiveRow.Cells[_mapName.NameProperty(bv => bv.MaSoBHXH)].Value;
                            if (!fl && _nhansu != null)
                            {
                                // The code from _ucNhanSu is matched against Ma. When several
                                // records match, the first one fills the active row through
                                // Fill_Data and MapTableName, and then the hospital lists of all
                                // rows are rebuilt.
                                ns_hosonhansu nhansu = _nhansu.FirstOrDefault(bv => bv.Ma == maNhanSu.ToString());
                                if (nhansu != null)
                                {
                                    DataTableProcess.Fill_Data<ns_hosonhansu>(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nhansu, MapTableName);
                                    foreach (UltraGridRow _row in ugDanhSach.Rows)
                                    {
                                        LoadValueListToRow(_row);
                                    }
                                    
                                }
                            }
                        }
                    }
                }

                // A CMND of 22 or more characters is rejected with a message and the cell is
                // cleared. For example, 22 characters are cleared and 21 are kept.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(dt => dt.CMND) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(dt => dt.CMND)].Value.ToString()))
                {
                    int dodai = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(dt => dt.CMND)].Value.ToString().Length;
                    if (dodai > 21)
                    {
                        MessageBox.Show("Chỉ được phép nhập tối đa 21 ký tự", "thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(dt => dt.CMND)].Value = "";
                    }

                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Wired only by the doiTuong constructor.
        /// </summary>
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // A new row starts with ID 0 and the full hospital list, because no province has
            // been picked yet.
            e.Row.Cells[Name_ID].Value = 0;
            e.Row.Cells[_mapName.NameProperty(bv => bv.MaBV)].ValueList = vBHXH.Base.CaseClass.Vlstdm_benhvienAlls();
        }

        /// <summary>
        /// Any change in a visible column other than the check column marks the row Selected.
        /// Setting Selected raises this event again, but the value is then true, so the marking
        /// stops there. Errors are shown, not thrown.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key != Name_Check_Boolean
                    && e.Cell != null && e.Cell.Row.Cells["Selected"] != null
                    && !e.Cell.Column.Hidden && !(Boolean)e.Cell.Row.Cells["Selected"].Value)
                {
                    e.Cell.Row.Cells["Selected"].Value = true;
                }
                // SoTien is recomputed only when CT05, CT07 and txtTyLeNSHoTro are all non-empty.
                // Otherwise its old value stays.
                if (e.Cell.Column.Key == _mapName.NameProperty(bv => bv.CT05) || e.Cell.Column.Key == _mapName.NameProperty(bv => bv.CT07))
                {
                    if (e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT05)] != null && ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT05)].Value.ToString()) &&
                         e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT07)] != null && ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT07)].Value.ToString()) &&
                         ConvertProcess.StrNotNullOrEmpty(txtTyLeNSHoTro.Value.ToString()))
                    {
                        // SoTien is CT05 × 0.045 × CT07 × (100 − rate) / 100. For example, CT05 =
                        // 12, CT07 = 3 and a rate of 30 give 12 × 0.045 × 3 × 0.7 = 1.134.
                        e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.SoTien)].Value = Convert.ToInt32(e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT05)].Value) * 0.045 * Convert.ToInt32(e.Cell.Row.Cells[_mapName.NameProperty(bv => bv.CT07)].Value) * ((100d - Convert.ToInt32(txtTyLeNSHoTro.Value)) / 100d);

                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Runs each time the grid gets a new data source. Column-level lists and formats set here
        /// apply to every row until LoadValueListToRow sets a row's own MaBV list.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // ID stays in the data for SaveDetail but is not shown.
                band.Columns[Name_ID].Hidden = true;
                band.Columns[Name_Check_Boolean].CellActivation = Activation.NoEdit;
                band.Columns[Name_Check_Boolean].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[Name_Check_Boolean].CellAppearance.BackColor = Color.LightCyan;


                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // The check, MaSoBHXH and MaThe headers are fixed so that they stay visible while
                // scrolling sideways.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[Name_Check_Boolean].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(d03 => d03.MaSoBHXH)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(d03 => d03.MaThe)].Header.Fixed = true;

                FormatProcess.FormatPhanTram(band.Columns[_mapName.NameProperty(bv => bv.CT04)], true);

                FormatProcess.FormatTien(band.Columns[_mapName.NameProperty(bv => bv.CT05)]);

                FormatProcess.FormatTien(band.Columns[_mapName.NameProperty(bv => bv.SoTien)]);
                ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

                // Uses _nhansu as it is now, so LoadCombobox has to run before binding for this
                // dropdown to hold any people.
                FormatProcess.GetValueListNhanSu(band.Columns[_mapName.NameProperty(bv => bv.MaSoBHXH)], _nhansu, false);
                band.Columns[_mapName.NameProperty(d03 => d03.CT08)].Width = 200;
                FormatProcess.FormatSoThangDong(band.Columns[_mapName.NameProperty(d03 => d03.CT07)]);
                FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty(bv => bv.GioiTinh)], 1);
                // The province column offers every province, with suggestions that match anywhere
                // in the text. The hospital column starts with every hospital until a province
                // narrows it.
                band.Columns[_mapName.NameProperty(bv => bv.TinhBV)].ValueList = Base.CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(bv => bv.TinhBV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(bv => bv.TinhBV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(bv => bv.TinhBV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(bv => bv.MaBV)].ValueList = vBHXH.Base.CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(bv => bv.MaBV)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(bv => bv.MaBV)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(bv => bv.MaBV)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Columns[_mapName.NameProperty(bv => bv.QuyenLoi)].ValueList = Base.CaseClass.Vlstdm_muchuongBHYTAlls();
                band.Columns[_mapName.NameProperty(bv => bv.QuyenLoi)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[_mapName.NameProperty(bv => bv.QuyenLoi)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(bv => bv.QuyenLoi)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                FormatProcess.FormatThangNam(band.Columns[_mapName.NameProperty(bv => bv.NgaySinh)]);
                var datetime = band.Columns[_mapName.NameProperty(bv => bv.NgaySinh)];
                // Birth dates after the moment the grid was laid out cannot be chosen.
                datetime.MaxDate = DateTime.Now;
                BaseClass.FixGrid(ugDanhSach, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Writes the embedded HSTN.zip through FormatProcess and runs it.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("mẫu nhập dũ liệu hồ sơ thu nhập từ excel", "mẫu nhập dữ liệu hồ sơ", "HSTN.zip", null);
        }

        private void txtTyLeNSHoTro_MaskChanged(object sender, MaskChangedEventArgs e)
        {

        }

        /// <summary>
        /// Applies the same SoTien formula to every row, so changing the rate updates all amounts.
        /// With the doiTuong constructor, each assignment raises AfterCellUpdate and marks the row
        /// Selected. An empty box leaves every SoTien unchanged.
        /// </summary>
        private void txtTyLeNSHoTro_TextChanged(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                if (row.Cells[_mapName.NameProperty(bv => bv.CT05)] != null && ConvertProcess.StrNotNullOrEmpty(row.Cells[_mapName.NameProperty(bv => bv.CT05)].Value.ToString()) &&
                         row.Cells[_mapName.NameProperty(bv => bv.CT07)] != null && ConvertProcess.StrNotNullOrEmpty(row.Cells[_mapName.NameProperty(bv => bv.CT07)].Value.ToString()) &&
                         ConvertProcess.StrNotNullOrEmpty(txtTyLeNSHoTro.Value.ToString()))
                {
                    row.Cells[_mapName.NameProperty(bv => bv.SoTien)].Value = Convert.ToInt32(row.Cells[_mapName.NameProperty(bv => bv.CT05)].Value) * 0.045 * Convert.ToInt32(row.Cells[_mapName.NameProperty(bv => bv.CT07)].Value) * ((100d - Convert.ToInt32(txtTyLeNSHoTro.Value)) / 100d);
                }
            }
        }
        #endregion
    }
}
