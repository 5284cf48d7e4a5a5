/*
 * Shows and edits a grid of person records for one declaration period, identified by IdRef and
 * keyed per parent row by IdC70A and Ma. LoadDetail fills the grid from the service, and
 * ChangeData, SaoChep, SetDataForGrid and SaveRowData add, restore or remove rows as parent rows
 * change. Removed rows that already exist in storage wait in ListPVSDelete and IdDelete until
 * SaveDetail sends inserts, updates and deletes in one AddUpdateDelete call and reloads. The
 * IsSave column marks stored rows edited since loading, and only those are sent as updates. Grid
 * events keep hospital codes tied to the chosen province and report cell errors to the tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class BV01_636 : FunctionControlHasGrid
    {
        /// <summary>Texts, captions and keys of the BV01 grid and its heading.</summary>
        private static class ResMessages
        {
            /// <summary>
            /// Alignment names and font family are read by the designer code when it builds the
            /// heading labels.
            /// </summary>
            public const string CanGiua = "Center";
            public const string CanGiuaDoc = "Middle";
            public const string FontMacDinh = "Microsoft Sans Serif";
            public const string MauSoBV01_636 = "Mẫu số: BV01/636";
            public const string TieuDeBV01_636 = "GIẤY RA VIỆN";
            public const string DoKhamChuaBenhNoiTru = "Điều trị nội trú";
            public const string DoKhamChuaBenhNgoaiTru = "Điều trị ngoại trú";
            public const string Dot = "Đợt ";
            public const string Thang = " tháng ";
            /// <summary>
            /// Combines Ma_BV and MaTinh_BV in SetDataForGrid; Ma_BV "001" with MaTinh_BV "01"
            /// becomes "001_01".
            /// </summary>
            public const string FormatMa_BV = "{0}_{1}";
            /// <summary>
            /// Key of the row-number column; GetTable creates it, Stt writes it and
            /// InitializeLayout hides it.
            /// </summary>
            public const string Column = "STT";
            public const string NgoacDon = ")";
            /// <summary>
            /// Captions are built as prefix + running column number + NgoacDon, so the first
            /// caption reads "STT (1)".
            /// </summary>
            public const string CotA = "STT (";
            public const string CotB = "Mã số (";
            public const string CotC = "Họ và tên (";
            public const string CotD = "Tuổi (";
            public const string CotE = "Giới tính (";
            public const string CotF = "Dân tộc (";
            public const string CotG = "Địa chỉ (";
            public const string CotH = "Nghề nghiệp (";
            public const string CotI = "Số thẻ BHYT (";
            public const string CotJ = "Giá trị từ ngày (";
            public const string CotK = "Giá trị đến ngày (";
            public const string CotL = "Mã tỉnh nơi KCB (";
            public const string CotM = "Mã nơi KCB (";
            public const string CotN = "Khoa (";
            public const string CotO = "Số lưu trữ (";
            public const string CotP = "Mã y tế (";
            public const string CotQ = "Chẩn đoán (";
            public const string CotR = "Phương pháp điều trị (";
            public const string CotS = "Ghi chú (";
            public const string CotT = "Ngày giờ vào viện (";
            public const string CotU = "Ngày giờ ra viện (";
        }
        /// <summary>Parent row values: the split-settlement row, and the code groups that order the rows.</summary>
        private static class IdC70 { public const string PhanBoQuyQuyetToan = "PhanBoQuyQuyetToan"; public const string A2 = "A2"; public const string B17 = "B17"; }
        /// <summary>
        /// Tab key passed to OnTabError so row errors are reported against this tab.
        /// </summary>
        private static class Tab { public const string Key_BV01_636 = "BV01"; }
        /// <summary>
        /// Gom nhóm tên các cột trên mẫu biểu
        /// </summary>
        PropertyDefault<hs_BV01_636> _mapName;

        /// <summary>
        /// Interface nhóm hàm xử lý dữ liệu
        /// </summary>
        private Ihs_BV01_636Service _DTService;

        /// <summary>
        /// Interface nhóm hàm xử lý kỳ kê khai
        /// </summary>
        private IkykekhaiService _iKykekhaiService;

        /// <summary>
        /// Interface nhóm hàm xử lý xã phường
        /// </summary>
        private Idm_xaService _Idm_xaService;

        /// <summary>
        /// Biến table sử dụng trong các function
        /// </summary>
        DataTable _table;

        /// <summary>
        /// List các giá trị bị xóa đi
        /// </summary>
        public List<hs_BV01_636> ListPVSDelete;

        /// <summary>
        /// Biến kiểm tra có đẩy dữ liệu tự động hay không
        /// </summary>
        bool check;

        /// <summary>
        /// Hàm khởi tạo và các sự kiện
        /// </summary>
        public BV01_636()
        {
            // Normal saves pass status 1 to UpdateByID; SaveTemporary clears this flag so the next
            // save passes 2.
            check = true;
            InitializeComponent();
            // Services come from the IoC container; they must be resolved before any load or save
            // method runs.
            _DTService = IoC.Resolve<Ihs_BV01_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _Idm_xaService = IoC.Resolve<Idm_xaService>();

            // Các sự kiện hệ thống thiết lập
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            // AfterCellUpdate sets IsSave and runs validation; CellChange and AfterCellActivate
            // keep Ma_BV tied to MaTinh_BV.
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            // Holds entities of rows taken out of the grid until a save adds their IDs to
            // IdDelete.
            ListPVSDelete = new List<hs_BV01_636>();
            _mapName = new PropertyDefault<hs_BV01_636>();

            // Khai báo kiểu dữ liệu đặc biệt dùng trong mẫu biểu
            InputValidate = new Dictionary<string, InputType>()
            {
                {_mapName.NameProperty(o => o.HoTen), InputType.String},
                {_mapName.NameProperty(o => o.Khoa), InputType.String},
                {_mapName.NameProperty(o => o.MaTinh_BV), InputType.String},
                {_mapName.NameProperty(o => o.Ma_BV), InputType.String},
                {_mapName.NameProperty(o => o.NgayGioRaVien), InputType.String},
                {_mapName.NameProperty(o => o.NgayGioVaoVien), InputType.String},
                {_mapName.NameProperty(o => o.ChanDoan), InputType.String},
                {_mapName.NameProperty(o => o.Tuoi), InputType.String},
            };
        }

        /// <summary>
        /// Hàm xóa dòng dữ liệu
        /// </summary>
        /// <returns>Trả về true nếu xóa thành công, trả về false nếu xóa thất bại</returns>
        protected override bool Delete()
        {
            // Removes every record under the current IdRef; a null or non-numeric IdRef makes
            // int.Parse throw, which lands in the catch and gives false.
            bool bl = true;
            try
            {
                _DTService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, so callers only see the false
                // result.
                FormatProcess.ShowException(ex);
                bl = false;
            }

            return bl;
        }

        /// <summary>
        /// Hàm lấy vào dòng dữ liệu
        /// </summary>
        /// <returns>Trả về dòng dữ liệu</returns>
        public override DataRow GetRowData()
        {
            // Returns the first row of the bound table, so the table must hold at least one row;
            // LoadFormChil adds one when its input is empty.
            DataTable table = (DataTable)ugDanhSach.DataSource;
            DataRow row = table.Rows[0];
            return row;
        }

        /// <summary>
        /// Hàm lưu dữ liệu cho dòng dữ liệu
        /// </summary>
        /// <param name="row">Là dòng dữ liệu</param>
        public override void SaveRowData(DataRow row)
        {
            DataTable tb = (DataTable)ugDanhSach.DataSource;
            // Rows are matched by IdC70A: an existing match is overwritten, otherwise the row is
            // appended.
            if (tb.AsEnumerable().Any(o => o[_mapName.NameProperty(s => s.IdC70A)].Equals(row[_mapName.NameProperty(s => s.IdC70A)])))
            {
                foreach (DataRow item in tb.AsEnumerable().Where(o => o[_mapName.NameProperty(s => s.IdC70A)].Equals(row[_mapName.NameProperty(s => s.IdC70A)])))
                {
                    // Only the first matching row is overwritten; the break stops the loop after
                    // one copy.
                    item.ItemArray = row.ItemArray;
                    break;
                }
            }
            else
            {
                DataRow dr = tb.NewRow();
                dr.ItemArray = row.ItemArray;
                tb.Rows.Add(dr);

                #region Nếu dữ liệu có trong lsDelect thì xóa nó đi

                // A row added back for an IdC70A that was waiting for deletion is dropped from the
                // pending list, so the save does not delete it.
                var UserDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(row[_mapName.NameProperty(s => s.IdC70A)])) : null;
                if (UserDelete.IsNotNullOrEmpty())
                {
                    ListPVSDelete.Remove(UserDelete);
                }

                #endregion
            }

            // Rebinding, re-sorting by IdSort and renumbering keep the STT values in the sorted
            // order.
            ugDanhSach.DataSource = tb;
            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Hàm load dữ liệu vào mẫu
        /// </summary>
        /// <param name="dt">Datatable chứa thông tin cần thêm</param>
        /// <param name="kykekhai">Kỳ kê khai</param>
        /// <param name="row">Ultragridrow chứa thông tin của mẫu</param>
        /// <param name="IdCode">Mã bảng</param>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            // LoadMaster reads _kykekhai, so the period must be stored before the heading is
            // built.
            _kykekhai = kykekhai;
            LoadMaster();
            // An empty input gets one new row seeded with Ma, IdC70A and IdSort, then filled from
            // the personnel record of the parent row.
            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();
                dr[_mapName.NameProperty(o => o.Ma)] = IdCode;
                dr[_mapName.NameProperty(o => o.IdC70A)] = IdC70A;
                dr[_mapName.NameProperty(o => o.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                DataRow drowHSNS;
                // The parent grid row must be bound to a DataRowView, or the cast gives null and
                // reading Row throws.
                drowHSNS = (row.ListObject as DataRowView).Row;
                SetDataFromHSNS(drowHSNS, dr);
                dt.Rows.Add(dr);
            }
            // The first call binds dt itself and builds combos once; later calls keep the bound
            // table and replace its content with dt's first row.
            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                DataTable table = (DataTable)ugDanhSach.DataSource;
                table.Clear();
                table.Rows.Add(dt.Rows[0].ItemArray);
                ugDanhSach.DataSource = table;
                // Expands the single card so its fields are visible after the content changes.
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Hàm lấy table cho mẫu
        /// </summary>
        /// <param name="urow">Là dòng</param>
        /// <returns>Trả về một datatable</returns>
        public override DataTable GetDataSourch(UltraGridRow urow)
        {
            // Kiểm tra khi sử dụng chức năng sao chép nhiều
            var IdFar = urow.Cells[_mapName.NameProperty(o => o.IdC70A)].Value.ToString();
            // Nạp lại lưới để lấy được dữ liệu đang thay đổi
            ugDanhSach.UpdateData();

            // Copies every row whose IdC70A differs from the given parent row into a fresh table
            // with the grid's schema.
            DataTable table = (DataTable)ugDanhSach.DataSource;
            DataTable tbresult = GetTable();
            if (table.Rows.Count > 0)
            {
                bool IsEmpty = true;
                foreach (DataRow item in table.AsEnumerable().Where(o => !o[_mapName.NameProperty(s => s.IdC70A)].Equals(IdFar)))
                {
                    var drrowss = tbresult.NewRow();
                    drrowss.ItemArray = item.ItemArray;
                    tbresult.Rows.Add(drrowss);
                    IsEmpty = false;
                }

                // When the only rows carry the given IdC70A, an entry for that IdC70A waiting in
                // ListPVSDelete is returned instead, so its data still reaches the caller.
                if (IsEmpty)
                {
                    var UserDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(c => c.IdC70A.Equals(IdFar)) : null;
                    if (UserDelete.IsNotNullOrEmpty())
                    {
                        var drrowss = tbresult.CreateRow(UserDelete);
                        tbresult.Rows.Add(drrowss);
                    }
                }
            }

            return tbresult;
        }

        /// <summary>
        /// Hàm chia dữ liệu trong lưới cho phép khi sao chép nhiều hoặc tạo bảng mới
        /// </summary>
        /// <param name="khongxoa">Có xóa dữ liệu cũ hay không</param>
        /// <param name="data">Table chứa dữ liệu mới</param>
        public override void SetDataForGrid(bool khongxoa, DataTable data)
        {
            // khongxoa true merges into the bound table and keeps its rows; false merges into a
            // new empty table, dropping what was shown.
            DataTable table;
            if (khongxoa)
            {
                table = (DataTable)ugDanhSach.DataSource;
            }
            else
            {
                table = GetTable();
            }

            foreach (DataRow dr in data.Rows)
            {
                // Ma_BV is rewritten only when both province and hospital codes are present; a row
                // missing either keeps its Ma_BV as it is.
                if (dr[_mapName.Name(o => o.MaTinh_BV)].IsNotNullOrEmpty() && dr[_mapName.Name(o => o.Ma_BV)].IsNotNullOrEmpty())
                {
                    string name = _mapName.Name(o => o.Ma_BV);
                    string format = ResMessages.FormatMa_BV;
                    dr[name] = string.Format(format, dr[_mapName.Name(o => o.Ma_BV)], dr[_mapName.Name(o => o.MaTinh_BV)]);
                }
            }

            // BeginLoadData and EndLoadData surround the Merge so index and constraint checks run
            // once after all rows are in.
            table.BeginLoadData();
            table.Merge(data);
            table.EndLoadData();
            ugDanhSach.DataSource = table;
        }

        /// <summary>
        /// Hàm kiểm tra dữ liệu
        /// </summary>
        /// <returns>Kiểm tra dữ liệu, nếu lưới có dòng và dữ liệu hợp lệ trả về true; nếu lưới không có dòng cũng trả về true</returns>
        public override bool ValidateData()
        {
            bool kq = false;
            // UpdateData commits the cell being edited so that validation sees its value.
            ugDanhSach.UpdateData();
            int sodong = ugDanhSach.Rows.Count();
            #region Kiểm tra dữ liệu trong grid
            // A grid with no rows passes; otherwise the result is ValidateGrid's result.
            if (sodong > 0)
            {
                if (ValidateGrid(ugDanhSach))
                    kq = true;
            }
            else
                kq = true;
            #endregion
            return kq;
        }

        /// <summary>
        /// Hàm kiểm tra tab có dữ liệu hay không và ký đánh dấu
        /// </summary>
        public override void TabUnCheckHadData()
        {
            #region Lấy dữ liệu bị xóa đi trong lưới
            // Each grid row with a positive ID, meaning it exists in storage, is queued for
            // deletion once; rows with ID 0 or empty are simply dropped.
            foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(o =>
                o.Cells[_mapName.Name(x => x.ID)].Value.IsNotNullOrEmpty() &&
                ConvertProcess.ToInt(o.Cells[_mapName.Name(x => x.ID)].Value) > 0))
            {
                if (!ListPVSDelete.Exists(o => o.ID.Equals(ConvertProcess.ToInt(item.Cells[_mapName.Name(x => x.ID)].Value))))
                {
                    // A fresh map is created before each conversion so CreateEntity works from a
                    // default column map.
                    _mapName = new PropertyDefault<hs_BV01_636>();
                    var row = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
                    var entity = row.CreateEntity(_mapName);
                    ListPVSDelete.Add(entity);
                }
            }
            #endregion

            // Collects IDs into IdDelete without duplicates; the next SaveDetail passes them to
            // AddUpdateDelete.
            if (ListPVSDelete.Count > 0)
            {
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
            }
            // Binding an empty table clears the grid while the deletions stay queued.
            ugDanhSach.DataSource = GetTable();
        }

        /// <summary>
        /// Hàm load master của mẫu biểu, tên, mã , tháng, năm , quý
        /// </summary>
        protected override void LoadMaster()
        {
            // Loai equal to 6302 picks the first heading text; any other value picks the second.
            if (_kykekhai.Loai == 6302)
                lbtieude2.Text = ResMessages.DoKhamChuaBenhNoiTru;
            else
                lbtieude2.Text = ResMessages.DoKhamChuaBenhNgoaiTru;

            // Dot 1 and Thang 3 give "Đợt 1 tháng 3 - " followed by the year from Nam.
            lbtieude3.Text = ResMessages.Dot + _kykekhai.Dot.ToString() + ResMessages.Thang + _kykekhai.Thang.ToString() + @" - " + _kykekhai.Nam.ToString();
        }

        /// <summary>
        /// Load danh sách dòng dữ liệu
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // With no IdRef there is nothing to load, so the grid is left unchanged.
                if (IdRef == null) return;
                // The bound table is reused and cleared so the grid keeps its columns and layout
                // between loads.
                _table = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
                _table.Clear();
                IList<hs_BV01_636> dtlsIdOM_ThongTinChung_DanhSachNews = _DTService.GetAll_ByIDRef(int.Parse(IdRef));
                if (dtlsIdOM_ThongTinChung_DanhSachNews.Count > 0)
                {
                    foreach (var item in dtlsIdOM_ThongTinChung_DanhSachNews)
                    {
                        // Records waiting in ListPVSDelete stay hidden, so a reload before saving
                        // does not bring back removed rows.
                        if (!ListPVSDelete.Any(t => t.ID == item.ID))
                        {
                            var dr = _table.CreateRow(item);
                            // Loaded rows start with IsSave false; AfterCellUpdate sets it to true
                            // once the user edits a cell.
                            dr[_mapName.NameProperty(s => s.IsSave)] = false;
                            _table.Rows.Add(dr);
                        }
                    }
                }

                ugDanhSach.DataSource = _table;
                // Combos are built once per control, since the layout and value lists stay in
                // place after that.
                if (FirstLoad)
                {

                    CreateCombo();
                    FirstLoad = false;
                }
                // Rows are sorted by IdSort before Stt numbers them, so numbers follow the
                // displayed order.
                RefressSort(ugDanhSach);
                Stt();
            }
            catch (Exception ex)
            {
                // Load errors are shown and swallowed; the grid may then be left cleared.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm lưu dữ liệu tạm thời
        /// </summary>
        public void SaveTemporary()
        {
            // The flag is cleared before SaveDetail reads it; SaveDetail sets it back to true on
            // both success and failure.
            check = false;
            SaveDetail();
        }

        /// <summary>
        /// Hàm ghi dữ liệu
        /// </summary>
        /// <returns>Trả về true</returns>
        protected override bool SaveDetail()
        {
            // This local shadows the _mapName field, so the per-row maps built here leave the
            // field unchanged.
            PropertyDefault<hs_BV01_636> _mapName;
            List<hs_BV01_636> lsInsert = new List<hs_BV01_636>();
            List<hs_BV01_636> lsUpdate = new List<hs_BV01_636>();
            _table = (DataTable)ugDanhSach.DataSource;
            try
            {
                if (_table.Rows.Count > 0)
                {
                    foreach (DataRow dr in _table.Rows)
                    {
                        // A new map per row carries IdRef as a fixed value, and CreateEntity skips
                        // the IsSave column.
                        _mapName = new PropertyDefault<hs_BV01_636>();
                        _mapName.Add(o => o.IdRef, int.Parse(IdRef));
                        hs_BV01_636 entity = dr.CreateEntity(_mapName, new[] { null, _mapName.NameProperty(k => k.IsSave) });
                        // Date-time cells are strings; each non-empty one is parsed and written
                        // back as "dd/MM/yyyy HH:mm".
                        if (entity.NgayGioVaoVien.IsNotNullOrEmpty())
                        {
                            DateTime d = ConvertProcess.ConvertStringToDateTimeFix2(entity.NgayGioVaoVien);
                            entity.NgayGioVaoVien = d.ToString("dd/MM/yyyy HH:mm");
                        }
                        if (entity.NgayGioRaVien.IsNotNullOrEmpty())
                        {
                            DateTime d = ConvertProcess.ConvertStringToDateTimeFix2(entity.NgayGioRaVien);
                            entity.NgayGioRaVien = d.ToString("dd/MM/yyyy HH:mm");
                        }
                        // Stored rows go to updates only when IsSave is true; rows with ID 0 or
                        // below are inserts; unchanged stored rows are not sent.
                        if (entity.ID > 0 && (bool)dr[_mapName.NameProperty(k => k.IsSave)])
                            lsUpdate.Add(entity);
                        else if (entity.ID <= 0)
                            lsInsert.Add(entity);
                    }
                }

                #region Kiểm tra dữ liệu xóa nếu có theo lưới
                // Pending removals become IDs in IdDelete, skipping IDs already there and
                // non-positive IDs.
                foreach (var item in ListPVSDelete)
                {
                    if (item.ID > 0 && !IdDelete.Exists(c => c == item.ID))
                    {
                        IdDelete.Add(item.ID);
                    }
                }
                #endregion

                // Updates the period record first, with status 1 for a normal save or 2 for a
                // temporary save, and then resets the flag.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
                if (lsUpdate != null)
                    lsInsert.AddRange(lsUpdate);
                if (lsInsert != null)
                    _DTService.AddUpdateDelete(lsInsert, IdDelete);
                // Reloading brings back stored IDs and resets every IsSave to false.
                LoadDetail();
            }
            catch (Exception ex)
            {
                // On failure the flag is reset, the error is shown, and false is returned without
                // reloading.
                check = true;
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hàm lấy ra table rỗng cho grid
        /// </summary>
        /// <returns>Datatable</returns>
        public override DataTable GetTable()
        {
            // d counts the captioned columns: STT gets 1 and the last date-time column gets 21.
            int d = 0;
            DataTable tb = new DataTable();
            var cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.ID), typeof(int));
            // A new row defaults to ID 0, which SaveDetail treats as an insert.
            cloumn.DefaultValue = 0;
            cloumn = tb.Columns.Add(ResMessages.Column, typeof(string));
            cloumn.Caption = ResMessages.CotA + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.Ma), typeof(string))).Caption = ResMessages.CotB + (++d) + ResMessages.NgoacDon; ;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.HoTen), typeof(string))).Caption = ResMessages.CotC + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.Tuoi), typeof(int))).Caption = ResMessages.CotD + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.GioiTinh), typeof(string))).Caption = ResMessages.CotE + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.DanToc), typeof(string))).Caption = ResMessages.CotF + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.DiaChi), typeof(string))).Caption = ResMessages.CotG + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.NgheNghiep), typeof(string))).Caption = ResMessages.CotH + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.SoTheBHYT), typeof(string))).Caption = ResMessages.CotI + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.GiaTriTuNgay), typeof(DateTime))).Caption = ResMessages.CotJ + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.GiaTriDenNgay), typeof(DateTime))).Caption = ResMessages.CotK + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.MaTinh_BV), typeof(string))).Caption = ResMessages.CotL + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.Ma_BV), typeof(string))).Caption = ResMessages.CotM + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.Khoa), typeof(string))).Caption = ResMessages.CotN + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.SoLuuTru), typeof(string))).Caption = ResMessages.CotO + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.MaYTe), typeof(string))).Caption = ResMessages.CotP + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.ChanDoan), typeof(string))).Caption = ResMessages.CotQ + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.PhuongPhapDieuTri), typeof(string))).Caption = ResMessages.CotR + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.GhiChu), typeof(string))).Caption = ResMessages.CotS + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.NgayGioVaoVien), typeof(string))).Caption = ResMessages.CotT + (++d) + ResMessages.NgoacDon;
            (cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.NgayGioRaVien), typeof(string))).Caption = ResMessages.CotU + (++d) + ResMessages.NgoacDon;
            // IdC70A, IsSave and IdSort carry no caption; InitializeLayout hides IdC70A and
            // IdSort.
            cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.IdC70A), typeof(string));
            cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.IsSave), typeof(bool)); ;
            // IsSave defaults to false so the bool casts in SaveDetail and AfterCellUpdate read a
            // value on new rows.
            cloumn.DefaultValue = false;
            // IdSort is the key the grid sorts on in InitializeLayout.
            cloumn = tb.Columns.Add(_mapName.NameProperty(o => o.IdSort), typeof(int));
            return tb;
        }

        /// <summary>
        /// Hàm xóa một dòng dữ liệu
        /// </summary>
        /// <returns>True</returns>
        protected override bool DeleteRow()
        {
            // Always returns true and changes nothing; removals go through ChangeData and
            // TabUnCheckHadData.
            return true;
        }

        /// <summary>
        /// Hàm tạo combobox cho cột trên lưới
        /// </summary>
        public override void CreateCombo()
        {
            // Sex, province code, hospital code and ethnicity columns get drop-down lists from
            // CaseClass.CreateCombo.
            List<string> cols = new List<string>();
            cols.Add(_mapName.NameProperty(o => o.GioiTinh));
            cols.Add(_mapName.NameProperty(o => o.MaTinh_BV));
            cols.Add(_mapName.NameProperty(o => o.Ma_BV));
            cols.Add(_mapName.NameProperty(o => o.DanToc));
            CaseClass.CreateCombo(cols, ugDanhSach.DisplayLayout.Bands[0]);
        }

        /// <summary>
        /// Hàm xử lý dữ liệu hồ sơ nhân sự
        /// </summary>
        /// <param name="drow">Datarow chứa dữ liệu hồ sơ nhân sự</param>
        /// <param name="dr">Datarow trên lưới</param>
        private void SetDataFromHSNS(DataRow drow, DataRow dr)
        {
            // No fields are filled when IdC70A is empty or equals the split-settlement value.
            if (drow[_mapName.NameProperty(o => o.IdC70A)].IsNotNullOrEmpty() &&
                !drow[_mapName.NameProperty(o => o.IdC70A)].Equals(IdC70.PhanBoQuyQuyetToan))
            {
                // With a Ma, fields come from the personnel record; without one, only HoTen is
                // copied from the parent row.
                if (drow[_mapName.NameProperty(o => o.Ma)].IsNotNullOrEmpty())
                {
                    // FirstOrDefault may return null when the Ma is not found in personnel
                    // records. No personnel fields are filled in that case.
                    var hsns = _nsHosonhansuSrv.GetNVbyMa((drow[_mapName.NameProperty(o => o.Ma)]).ToString()).FirstOrDefault();
                    // A Ma not found in personnel records leaves every field of dr unchanged.
                    if (hsns == null)
                        return;
                    // Each text field falls back to an empty string when the personnel value is
                    // empty.
                    dr[_mapName.NameProperty(o => o.HoTen)] = hsns.HovaTen.IsNotNullOrEmpty() ? hsns.HovaTen : string.Empty; // CBNV HỌ VÀ TÊN
                    // Age is the current year minus the birth year, ignoring month and day;
                    // someone born 30 calendar years earlier gets 30 even before their birthday.
                    if (hsns.NgaySinh.IsNotNullOrEmpty())
                        dr[_mapName.NameProperty(o => o.Tuoi)] = DateTime.Now.Year - hsns.NgaySinh.ConvertStringToDateTime().Year; // TUOI
                    dr[_mapName.NameProperty(o => o.GioiTinh)] = hsns.GioiTinh.IsNotNullOrEmpty() ? hsns.GioiTinh.ToString() : string.Empty; // GIOI TINH
                    dr[_mapName.NameProperty(o => o.DanToc)] = hsns.DanToc.IsNotNullOrEmpty() ? hsns.DanToc.ToString() : string.Empty; // DAN TOC
                    dr[_mapName.NameProperty(o => o.SoTheBHYT)] = hsns.SoTheBHYT.IsNotNullOrEmpty() ? hsns.SoTheBHYT : string.Empty; // SO THE BHYT
                    // Card validity dates are set only when present, so existing values stay when
                    // the personnel record lacks them.
                    if (hsns.NgayHetHanBHYT.IsNotNullOrEmpty())
                        dr[_mapName.NameProperty(o => o.GiaTriDenNgay)] = hsns.NgayHetHanBHYT; // NGAY HET HẠN BHYT
                    if (hsns.NgayCapTheBHYT.IsNotNullOrEmpty())
                        dr[_mapName.NameProperty(o => o.GiaTriTuNgay)] = hsns.NgayCapTheBHYT; // NGAY CAP THẺ BHYT
                    // The address is written only when province, district and ward are all
                    // present, as the street part plus " - " and the lookup result.
                    if (hsns.DiaChiTinhThanh.IsNotNullOrEmpty() && hsns.DiaChiQuanHuyen.IsNotNullOrEmpty() && hsns.DiaChiPhuongXa.IsNotNullOrEmpty())
                        dr[_mapName.NameProperty(o => o.DiaChi)] = (hsns.DiaChi.IsNotNullOrEmpty() ? hsns.DiaChi + " - " : "") + _Idm_xaService.GetAddress(hsns.DiaChiTinhThanh, hsns.DiaChiQuanHuyen, hsns.DiaChiPhuongXa);
                }
                else
                {
                    // Copies the name straight from the parent row when it has no Ma.
                    dr[_mapName.NameProperty(o => o.HoTen)] = (drow[_mapName.NameProperty(l => l.HoTen)]);
                }
            }
        }

        /// <summary>
        /// Hàm xử lý thay đổi dữ liệu trên mẫu
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            // Ma, IdC70A and IdSort of the parent row drive all three branches; the check
            // parameter shadows the field of the same name.
            var Ma = drow[_mapName.NameProperty(o => o.Ma)].ToString();
            var IdC70 = drow[_mapName.NameProperty(o => o.IdC70A)].ToString();
            var IdSort = drow[_mapName.NameProperty(o => o.IdSort)].ToString();
            // type 0 adds or removes the row for a parent row, type 1 moves a row to a new IdC70A,
            // and any other type refreshes personnel fields.
            if (type == 0)
            {
                // Pending cell edits are committed before the bound table is changed directly.
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;

                #region Cập nhật việc đồng bộ thông tin danh mục dịch vụ
                // A row removed earlier for this IdC70A is looked up so checking the parent again
                // restores it rather than creating a duplicate.
                var row = ListPVSDelete.Count > 0 ? ListPVSDelete.FirstOrDefault(o => o.IdC70A == IdC70) : null;
                if (check)
                {
                    DataRow dr = null;
                    if (row.IsNotNullOrEmpty())
                    {
                        // The restored row keeps its stored ID and data; its ID is taken out of
                        // IdDelete so the next save does not delete it.
                        dr = _table.CreateRow(row);
                        ListPVSDelete.Remove(row);
                        IdDelete.Remove(row.ID);
                    }
                    else
                    {
                        // A new row is seeded from the parent, filled from personnel, and marked
                        // IsSave so it counts as a change.
                        dr = _table.NewRow();
                        dr[_mapName.NameProperty(o => o.Ma)] = Ma;
                        dr[_mapName.NameProperty(o => o.IdC70A)] = IdC70;
                        dr[_mapName.NameProperty(o => o.IdSort)] = IdSort;
                        SetDataFromHSNS(drow, dr);
                        dr[_mapName.NameProperty(o => o.IsSave)] = true;
                    }
                    _table.Rows.Add(dr);
                }
                else
                {
                    // Unchecking removes the first row with the same Ma and queues it in
                    // ListPVSDelete, only when no entry for this IdC70A is already waiting.
                    if (_table.Rows.Count > 0)
                    {
                        var drdelete = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(x => x.Ma)].ToString() == Ma);
                        if (row.IsNullOrEmpty() && drdelete.IsNotNullOrEmpty())
                        {
                            _mapName = new PropertyDefault<hs_BV01_636>();
                            // The entity carries the current IdRef, so restoring or deleting it
                            // later stays in the same period.
                            _mapName.Add(o => o.IdRef, int.Parse(IdRef));
                            var entity = drdelete.CreateEntity(_mapName, null);
                            ListPVSDelete.Add(entity);
                            _table.Rows.Remove(drdelete);
                        }
                    }
                }
                #endregion

                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else if (type == 1)
            {
                // Only the first grid row with this Ma gets the new IdC70A; the break stops after
                // one update.
                var rows = ugDanhSach.Rows.AsEnumerable().Where(o =>
                    o.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString().Equals(Ma));
                foreach (var item in rows)
                {
                    item.Cells[_mapName.NameProperty(x => x.IdC70A)].Value = IdC70;
                    break;
                }
            }
            else
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                #region Cập nhật việc đồng bộ thông tin danh mục dịch vụ
                if (_table.Rows.Count > 0)
                {
                    // Refreshes personnel fields of the first table row whose Ma matches, without
                    // changing its ID or IsSave.
                    var drdelete = _table.AsEnumerable().FirstOrDefault(o => o[_mapName.NameProperty(x => x.Ma)].ToString() == Ma);
                    SetDataFromHSNS(drow, drdelete);
                }
                #endregion

                ugDanhSach.DataSource = _table;
            }
        }

        /// <summary>
        /// Hàm kiểm tra dữ liệu trên ô, nếu không hợp lệ trả về true
        /// </summary>
        /// <returns>Trả về true nếu ô không hợp lệ</returns>
        public override bool ValidateCell(DataRow row, string key)
        {
            // The column error is cleared first, so a cell that now passes shows no old message.
            row.SetColumnError(key, "");
            switch (key)
            {
                // Hospital code, province code and both date-time cells are required; an empty
                // value sets the required-field warning.
                case "Ma_BV":
                case "MaTinh_BV":
                case "NgayGioVaoVien":
                case "NgayGioRaVien":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                // HoTen must be non-empty, and a value matched by regexHoTen is flagged with the
                // special-character warning.
                case "HoTen":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
            }
            // Any other column, or a passing value, returns false, meaning the cell is valid.
            return false;
        }

        /// <summary>
        /// Hàm kiểm tra mẫu có dữ liệu hay không
        /// </summary>
        /// <returns>Trả về true nếu mẫu có dữ liệu. False nếu mẫu không có dữ liệu</returns>
        public override bool HasData()
        {
            // Counts grid rows, so rows hidden by TabUnCheckHadData or removals do not count.
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Hàm thiết lập lại các dữ liệu bị xóa đi trong bảng dữ liệu tạm
        /// </summary>
        public override void CleanData()
        {
            // Drops every queued deletion, so a later save will not delete those records.
            IdDelete.Clear();
            ListPVSDelete.Clear();
        }

        #region Event
        /// <summary>
        ///  Nhóm sự kiện trên bảng dữ liệu
        /// </summary>
        /// <param name="sender">Là lưới dữ liệu </param>
        /// <param name="e">Là các thông báo khác</param>
        void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // Only activation of a Ma_BV cell is handled; other columns pass through unchanged.
            string key = ugDanhSach.ActiveCell.Column.Key;
            ValueList vlstm_benhvien = new ValueList();
            #region chức năng lấy mã bệnh viện
            switch (key)
            {
                case "Ma_BV":
                    var MaTinh = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(o => o.MaTinh_BV)].Text.ToString();
                    // With no province chosen, the hospital cell gets an empty list, so no code
                    // can be picked.
                    if (MaTinh == "")
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(o => o.Ma_BV)].ValueList = vlstm_benhvien;
                    else
                    {
                        // Hospitals are filtered by the row's province code, and the filtered list
                        // becomes that cell's drop-down.
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(o => o.ma_tinh == ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Value.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(o => o.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Holds the hospital list last filtered for an active Ma_BV cell; each activation replaces
        /// it.
        /// </summary>
        private List<dm_benhvien> dmBenhVien;

        /// <summary>
        /// Thiết lập giá trị trong ô
        /// </summary>
        /// <param name="sender">Là lưới dữ liệu</param>
        /// <param name="e">Là các thông báo khác</param>
        void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Changing the province clears the hospital code, so a code from another province does
            // not stay on the row.
            string key = e.Cell.Column.Key;
            switch (key)
            {
                case "MaTinh_BV":
                    e.Cell.Row.Cells[_mapName.NameProperty(o => o.Ma_BV)].Value = "";
                    break;
            }
        }

        /// <summary>
        /// Hàm sao chép nhiều dòng
        /// </summary>
        /// <param name="KhongXoa">Có xóa dữ liệu cũ hay không</param>
        /// <param name="list">List các dòng được sao chép</param>
        /// <param name="IdSapChep">Id bị sao chép</param>
        public override void SaoChep(bool KhongXoa, List<Frm.SaoChepC70A> list, int IdSapChep)
        {
            // KhongXoa true appends copied rows to the current grid; false replaces the grid with
            // only the copies.
            if (KhongXoa)
            {
                // Nạp lại lưới để lấy được dữ liệu đang thay đổi
                ugDanhSach.UpdateData();

                _table = (DataTable)ugDanhSach.DataSource;
            }
            else
                _table = GetTable();

            // Reads the records of the source declaration IdSapChep and keeps those whose IdC70A
            // is listed as an old parent in list.
            IList<hs_BV01_636> dtlsIdOM_ThongTinChung_DanhSachNews = _DTService.GetAll_ByIDRef(IdSapChep);
            if (dtlsIdOM_ThongTinChung_DanhSachNews.Count > 0)
            {
                foreach (var item in dtlsIdOM_ThongTinChung_DanhSachNews)
                {
                    var col = list.FirstOrDefault(o => o.IdC70a_Cu == item.IdC70A);
                    if (col != null)
                    {
                        item.Ma = col.Ma;
                        item.IdC70A = col.IdC70A_moi;
                        // The new IdC70A has its leading zeros removed before parsing, so "0012"
                        // gives 12.
                        var IdC70A = ConvertProcess.ToInt(col.IdC70A_moi.TrimStart('0'));
                        // Ma containing A2 gives 10000000 + 12 = 10000012, else B17 gives
                        // 40000012, else 70000012; A2 is tested first, so these ranges order the
                        // groups.
                        item.IdSort = col.Ma.Contains(IdC70.A2) ? 10000000 + IdC70A : col.Ma.Contains(IdC70.B17) ? 40000000 + IdC70A : 70000000 + IdC70A;
                        // ID 0 makes SaveDetail insert the copy as a new record under the current
                        // IdRef.
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        DataRow dr = _table.CreateRow(item);
                        // Copies start with IsSave false; because ID is 0 they are still inserted.
                        dr[_mapName.NameProperty(s => s.IsSave)] = false;
                        _table.Rows.Add(dr);
                    }
                }
            }

            ugDanhSach.DataSource = _table;

            RefressSort(ugDanhSach);
            Stt();
        }

        /// <summary>
        /// Hàm thiết lập stt cho grid
        /// </summary>
        protected override void Stt()
        {
            // Writes 1, 2, 3 into the STT column in the grid's current row order.
            var i = 0;
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells[ResMessages.Column].Value = ++i;
            }
        }

        /// <summary>
        /// Hàm responsive khi kích thước thay đổi
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Applies lengths, widths, formats and the fixed sort every time the grid layout is
            // initialized.
            UltraGridBand band = e.Layout.Bands[0];

            /// Thiết lập kích thước độ dài tối đa
            band.Columns[_mapName.NameProperty(o => o.HoTen)].MaxLength = 100;
            // MaxLength limits what can be typed in each text column.
            band.Columns[_mapName.NameProperty(o => o.MaYTe)].MaxLength = 20;
            band.Columns[_mapName.NameProperty(o => o.SoTheBHYT)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(o => o.SoLuuTru)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(o => o.Khoa)].MaxLength = 255;
            band.Columns[_mapName.NameProperty(o => o.DiaChi)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(o => o.NgheNghiep)].MaxLength = 500;
            band.Columns[_mapName.NameProperty(o => o.ChanDoan)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(o => o.PhuongPhapDieuTri)].MaxLength = 1000;
            band.Columns[_mapName.NameProperty(o => o.GhiChu)].MaxLength = 1000;
            /// Thiết lập độ rộng các cột
            band.Columns[_mapName.NameProperty(o => o.Tuoi)].Width = 100;
            band.Columns[_mapName.NameProperty(o => o.DiaChi)].Width = 300;
            band.Columns[_mapName.NameProperty(o => o.NgheNghiep)].Width = 200;
            band.Columns[_mapName.NameProperty(o => o.MaYTe)].Width = 200;
            band.Columns[_mapName.NameProperty(o => o.ChanDoan)].Width = 300;
            band.Columns[_mapName.NameProperty(o => o.GhiChu)].Width = 300;
            band.Columns[_mapName.NameProperty(o => o.SoTheBHYT)].Width = 200;
            band.Columns[_mapName.NameProperty(o => o.NgayGioVaoVien)].Width = 200;
            band.Columns[_mapName.NameProperty(o => o.NgayGioRaVien)].Width = 200;
            band.Columns[_mapName.NameProperty(o => o.PhuongPhapDieuTri)].Width = 300;
            // Age is limited to an integer format of 3 through FormatProcess.FormatInt.
            FormatProcess.FormatInt(band.Columns[_mapName.NameProperty(o => o.Tuoi)], 3);

            // The date-time columns hold strings in the table but are edited through a DateTime
            // style with a day-month-year hour-minute mask.
            band.Columns[_mapName.NameProperty(o => o.NgayGioVaoVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns[_mapName.NameProperty(o => o.NgayGioVaoVien)].MaskInput = "dd/mm/yyyy hh:mm";
            band.Columns[_mapName.NameProperty(o => o.NgayGioVaoVien)].Format = "dd/MM/yyyy HH:mm";

            band.Columns[_mapName.NameProperty(o => o.NgayGioRaVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns[_mapName.NameProperty(o => o.NgayGioRaVien)].MaskInput = "dd/mm/yyyy hh:mm";
            band.Columns[_mapName.NameProperty(o => o.NgayGioRaVien)].Format = "dd/MM/yyyy HH:mm";

            // ID, IdC70A and IdSort drive saving and ordering and are not shown.
            band.Columns[_mapName.NameProperty(o => o.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(o => o.IdC70A)].Hidden = true;
            band.Columns[_mapName.NameProperty(o => o.IdSort)].Hidden = true;

            // Cố định dòng header căn chỉnh cho lưới
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            e.Layout.UseFixedHeaders = true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // Ma cannot be edited, because ChangeData matches rows by it.
            band.Columns[_mapName.NameProperty(o => o.Ma)].CellActivation = Activation.Disabled;
            BaseClass.FixGrid((UltraGrid)sender, false, true);
            // Ma and HoTen are fixed headers, so they stay visible while scrolling sideways.
            band.Columns[_mapName.NameProperty(o => o.Ma)].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(o => o.HoTen)].Header.Fixed = true;

            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

            #region sắp xếp
            // Sorts ascending on IdSort, so rows follow the group ranges set when they were
            // created.
            band.SortedColumns.Add(_mapName.NameProperty(o => o.IdSort), false);
            #endregion

            band.Columns[ResMessages.Column].Hidden = true;
            // In wrapped-row mode Ma is also hidden and rows are shown as cards; Rows[0] requires
            // at least one row at this point.
            if (IsWrapRowInGrid)
            {
                band.Columns[_mapName.NameProperty(o => o.Ma)].Hidden = true;
                AutoWrapRow(ugDanhSach, 2, 0, 280);
                ugDanhSach.Rows[0].IsCardCompressed = false;
            }
        }

        /// <summary>
        /// Hàm thiết lập dữ liệu khi cột có sự thay đổi
        /// </summary>
        void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // IsSave and Ma are excluded, so setting IsSave below raises this event again without
            // further changes.
            string key = e.Cell.Column.Key;
            switch (key)
            {
                case "IsSave":
                case "Ma":
                case "Column":
                    break;
                default:
                    // A stored row loaded with IsSave false is marked true on its first edit,
                    // which makes SaveDetail send it as an update.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells["IsSave"].Value.ToString()) && !(bool)e.Cell.Row.Cells["IsSave"].Value && key != _mapName.NameProperty(o => o.Ma))
                    {
                        e.Cell.Row.Cells["IsSave"].Value = true;
                    }
                    break;
            }
            // In wrapped-row mode the edited cell and then the whole row are validated, and the
            // tab's error state follows row.HasErrors.
            if (IsWrapRowInGrid)
            {
                var row = (e.Cell.Row.ListObject as DataRowView).Row;
                if (!ValidateCell(row, key))
                {
                    ValidateRow(row, InputValidate, AlertResource.Waring_RowHasError);
                }
                OnTabError(Tab.Key_BV01_636, row.HasErrors);
            }
        }
        #endregion
    }
}
