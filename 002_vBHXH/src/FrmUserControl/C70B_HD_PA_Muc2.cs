/*
 * Edits one grid of rows tied to fixed category codes in C70Enum. Some rows are locked headings,
 * and under each heading the rows holding a person's code can repeat. LoadDetail builds the grid
 * table from the rows stored under IdRef -1 and expands each category with the rows saved for the
 * current IdRef. Stt renumbers the rows, and SaveDetail sends new rows, edited rows and the queued
 * IdDelete ids to the service in one call. SaoChep and NapDuLIeu rebuild the table from another
 * period or from an Excel sheet, and either keep the current rows or queue them for deletion.
 * CheckEnumC70.IsColumnEdit is the one test, used throughout, that tells repeatable rows from
 * heading rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// IdRef, IdDelete, Map_Column and MapTableName are not declared in this class, so they come
    /// from the base FunctionControlHasGrid. IdRef is parsed as an int wherever it is used, and
    /// IdDelete collects the saved ids that SaveDetail passes to the service.
    /// </summary>
    public class C70B_HD_PA_Muc2 : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// These codes are stored in the entity's STT and in the grid's hidden STTExcel column. A
        /// code ending in 0 marks a category row, and that code plus 1 marks the repeatable name
        /// rows under it: 110 pairs with 111, and 330 pairs with 331. The codes 100, 200 and 300
        /// head groups of categories. AfterRowsDeleted depends on this +1 pairing when it recreates
        /// a missing name row.
        /// </summary>
        public enum C70Enum
        {
            #region Mục 2
            /// <summary>
            /// 100: Ốm đau
            /// </summary>
            CDOmDau=100,
            /// <summary>
            /// 110: Bản thân ốm thường
            /// </summary>
            BanThanOmElbevo = 110,
            /// <summary>
            /// 111: Tên ốm thường
            /// </summary>
            HTenOmElbevo = 111,
            /// <summary>
            /// 120: Bản thân ốm dài ngày
            /// </summary>
            BanThanOmDaiNgay = 120,
            /// <summary>
            /// 121: Họ tên ốm dài ngày
            /// </summary>
            HTenBanThamOmDaiNgay = 121,
            /// <summary>
            /// 130: Con ốm (mẹ hoặc cha nghỉ chăm sóc)
            /// </summary>
            ConOm = 130,
            /// <summary>
            /// 131: Họ tên con ốm
            /// </summary>
            HTenConOm = 131,
            /// <summary>
            /// 200: Chế độ thai sản
            /// </summary>
            CDThaiSan = 200,
            /// <summary>
            /// 210: Khám thai
            /// </summary>
            KhamThai = 210,
            /// <summary>
            /// 211: Họ tên khám thai
            /// </summary>
            HTenKhamThai = 211,
            /// <summary>
            /// 220: Sảy thai, phá thai, thai chết lưu ( đến 180 ngày)
            /// </summary>
            SayThai = 220,
            /// <summary>
            /// 221: Họ tên sảy thai
            /// </summary>
            HTenSayThai = 221,
            /// <summary>
            /// 230: Sinh con
            /// </summary>
            SinhCon = 230,
            /// <summary>
            /// 231: Họ tên sinh con
            /// </summary>
            HTSinhCon = 231,
            /// <summary>
            /// 240: Mang thai hộ 
            /// </summary>
            MangThaiHo = 240,
            /// <summary>
            /// 241: Họ tên mang thai hộ 
            /// </summary>
            HTMangThaiHo = 241,
            /// <summary>
            /// 250: Nhờ mang thai hộ
            /// </summary>
            NhoMangThaiHo = 250,
            /// <summary>
            /// 251: Họ tên nhờ mang thai hộ
            /// </summary>
            HTNhoMangThaiHo = 251,
            /// <summary>
            /// 260: Vợ sinh con
            /// </summary>
            VoSinhCon = 260,
            /// <summary>
            /// 261 is the name row under 260 (VoSinhCon). It is one of the codes that IsColumnEdit
            /// treats as editable.
            /// </summary>
            HTVoSinhCon = 261,
            /// <summary>
            /// 270: Hưởng trợ cấp một lần
            /// </summary>
            HuongTroCap = 270,
            /// <summary>
            /// 271: Họ tên hưởng trợ cấp một lần
            /// </summary>
            HTHuongTroCap = 271,
            /// <summary>
            /// 280: Biện pháp tránh thai
            /// </summary>
            BienPhapTranhThai = 280,
            /// <summary>
            /// 281 is the name row under 280 (BienPhapTranhThai). In NapDuLIeu, 280 is a key of the
            /// section map and maps to 300.
            /// </summary>
            HTenBienPhapTranhThai = 281,
            /// <summary>
            /// 300: Dưỡng sức phục hồi sức khỏe sau ốm đau , thai sản
            /// </summary>
            DuongSucPhucHoiSK = 300,
            /// <summary>
            /// 310: Nghỉ dưỡng sức phục hồi sức khỏe sau ốm đau
            /// </summary>
            NghiDsOmDau = 310,
            /// <summary>
            /// 311:  Họ tên nghỉ dưỡng sức phục hồi sức khỏe sau ốm đau
            /// </summary>
            HTenNghiDsOmDau = 311,
            /// <summary>
            /// 320: Nghỉ dưỡng sức phục hồi sức khỏe sau thai sản ,nạo hút thai
            /// </summary>
            NghiSauTS = 320,
            /// <summary>
            /// 321:  Họ tên nghỉ dưỡng sức phục hồi sức khỏe sau thai sản 
            /// </summary>
            HTenNghiSauTS =321,
            /// <summary>
            /// 330: Nghỉ dưỡng sức, phục hồi sức khỏe  sau tai nạn  lao động, bệnh nghề nghiệp
            /// </summary>
            NghiDSsauTNLĐ_NN =330,
            /// <summary>
            /// 331:  Họ tên nghỉ dưỡng sức phục hồi sức khỏe sau TNLĐ_BNN
            /// </summary>
            HTNghiDSsauTNLĐ_NN =331,
            #endregion
            #region CộngTổng
            /// <summary>
            /// 500 is the total row. IsColumnEdit treats it as a locked row, AfterRowsDeleted never
            /// adds a name row below it, and NapDuLIeu uses it as the closing value of the last
            /// section pair.
            /// </summary>
            CongTong=500,
            #endregion

        }

      
       

        /// <summary>
        /// Both overloads must list the same fourteen name codes. SaoChep, NapDuLIeu and
        /// AddValueListNhanSu repeat the same list in their own switch statements, so a new code
        /// has to be added in every one of these places.
        /// </summary>
        public static class CheckEnumC70
        {

            /// <summary>
            /// Takes either a DataRow or an UltraGridRow and reads its STTExcel. If the object is
            /// neither type, or STTExcel is empty, the code stays CDOmDau, which is a heading, so
            /// the method returns false. For example, a row just made with NewRow whose STTExcel
            /// was never set holds DBNull, whose ToString is empty, so the row counts as not
            /// editable.
            /// </summary>
            public static bool IsColumnEdit(object objectRow)
            {
                // This fallback is a heading code, so any row whose code cannot be read is treated
                // as locked.
                C70Enum stt = C70Enum.CDOmDau;

                UltraGridRow gridRow = objectRow as UltraGridRow;
                DataRow dataRow = objectRow as DataRow;

                // A DataRow is checked before a grid row. The unboxing cast to C70Enum works
                // because the column holds an int, which is the enum's underlying type.
                if (dataRow != null && !string.IsNullOrEmpty(dataRow["STTExcel"].ToString())) stt = (C70Enum)dataRow["STTExcel"];
                else if (gridRow != null && !string.IsNullOrEmpty(gridRow.Cells["STTExcel"].Value.ToString())) stt = (C70Enum)gridRow.Cells["STTExcel"].Value;
                // Returns true only for the fourteen codes ending in 1. Category codes, group
                // headings and 500 fall to the default and return false.
                switch (stt)
                {
                    case C70Enum.HTenOmElbevo:
                    case C70Enum.HTenBanThamOmDaiNgay:
                    case C70Enum.HTenConOm:
                    case C70Enum.HTenKhamThai:
                    case C70Enum.HTenSayThai:
                    case C70Enum.HTSinhCon:
                    case C70Enum.HTMangThaiHo:
                    case C70Enum.HTNhoMangThaiHo:
                    case C70Enum.HTVoSinhCon:
                    case C70Enum.HTHuongTroCap:
                    case C70Enum.HTenBienPhapTranhThai:
                    case C70Enum.HTenNghiDsOmDau:
                    case C70Enum.HTenNghiSauTS:
                    case C70Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                    default:
                        return false;
                }

            }

            /// <summary>
            /// Same test for a code that is already known, with no row lookup and no empty-value
            /// fallback.
            /// </summary>
            public static bool IsColumnEdit(C70Enum stt)
            {
                switch (stt)
                {
                    case C70Enum.HTenOmElbevo:
                    case C70Enum.HTenBanThamOmDaiNgay:
                    case C70Enum.HTenConOm:
                    case C70Enum.HTenKhamThai:
                    case C70Enum.HTenSayThai:
                    case C70Enum.HTSinhCon:
                    case C70Enum.HTMangThaiHo:
                    case C70Enum.HTNhoMangThaiHo:
                    case C70Enum.HTVoSinhCon:
                    case C70Enum.HTHuongTroCap:
                    case C70Enum.HTenBienPhapTranhThai:
                    case C70Enum.HTenNghiDsOmDau:
                    case C70Enum.HTenNghiSauTS:
                    case C70Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                    default:
                        return false;
                }

            }
        }
        #region Khởi tạo

        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// The service for the saved detail rows. It loads rows by IdRef, where -1 returns the
        /// layout rows, saves adds, edits and deletes together, deletes by Ma and deletes
        /// everything for one IdRef.
        /// </summary>
        private readonly Ihs_C70B_HD_PA_Muc2_959_dtService _hsC70BHDPaMuc2959DTSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        /// <summary>
        /// The company's employee records, filled by LocDuLieu. AddValueListNhanSu uses them for
        /// the HoTen drop-down, and ugDanhSach_AfterExitEditMode looks up the entered code in them.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus;
        /// <summary>
        /// The table bound to the grid. LoadDetail, SaoChep and NapDuLIeu replace it with a fresh
        /// GetTable result, and SaveDetail and InsertUltraGridRow read it back from
        /// ugDanhSach.DataSource before using it.
        /// </summary>
        private DataTable _tableNhanSu;
        /// <summary>
        /// The saved rows of the current IdRef. Inside SaoChep it holds the rows of the period
        /// being copied from instead.
        /// </summary>
        private List<hs_C70B_HD_PA_Muc2_959_dt> _lstHsC70BHDPaMuc2959DT;

        /// <summary>
        /// khởi tạo mapping giữa đối tượng hs_C70B_HD_PA_Muc2_959_dt với datatabel
        /// </summary>
        private readonly PropertyDefault<hs_C70B_HD_PA_Muc2_959_dt> _mapName;
        /// <summary>
        /// The collections and flagHoSoNS are created before InitializeComponent. The grid events
        /// are attached only after InitializeComponent, because ugDanhSach does not exist before
        /// that call.
        /// </summary>
        public C70B_HD_PA_Muc2()
        {
            _tableNhanSu = new DataTable();
            _lstHsC70BHDPaMuc2959DT = new List<hs_C70B_HD_PA_Muc2_959_dt>();
            _mapName = new PropertyDefault<hs_C70B_HD_PA_Muc2_959_dt>();
            flagHoSoNS = new Dictionary<int, string>();
            InitializeComponent();
            _hsC70BHDPaMuc2959DTSrv = IoC.Resolve<Ihs_C70B_HD_PA_Muc2_959_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();

            // InitializeLayout runs when a data source is bound and calls AddValueListNhanSu. That
            // is why LoadDetail calls LocDuLieu before it sets DataSource.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
        }
        #endregion


        /// <summary>
        /// Returns the negation of KiemTraRong: true when the bound table has no rows or no cell
        /// with text, and false when any cell has text. Any exception, such as a DataSource that is
        /// not a DataTable, is shown to the user and returns false.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                DataTable tableDeTail = (DataTable)ugDanhSach.DataSource;
                bool anyData = false;
                if (!KiemTraRong(tableDeTail)) return true;
                return false;

            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        /// <summary>
        /// Scans every cell and sets the flag when a cell's text passes StrNotNullOrEmpty. A table
        /// with zero rows returns false at once. The break only leaves the column loop, so later
        /// rows are still visited, but the flag never goes back to false.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool anti = false;
            if (dt.Rows.Count < 1)
            {
                return anti;

            }
            else
            {
                // ReSharper disable once ForCanBeConvertedToForeach
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            anti = true;
                            break;
                        }
                    }
                }
            }
            return anti;
        }

        /// <summary>
        /// Runs in two phases. First it purges saved rows that point to employee codes no longer on
        /// file. Then it rebuilds the grid table in the order of the IdRef -1 layout rows. Errors,
        /// including a non-numeric IdRef, are shown to the user and leave the grid's previous
        /// source bound.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                _lstHsC70BHDPaMuc2959DT = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(int.Parse(IdRef));
                if (_lstHsC70BHDPaMuc2959DT != null)
                {
                    foreach (hs_C70B_HD_PA_Muc2_959_dt item in _lstHsC70BHDPaMuc2959DT)
                    {
                        if (!string.IsNullOrEmpty(item.HoTen))
                        {
                            // Only HoTen values that contain "Select" and are exactly 36
                            // characters long are checked against the employee codes. All other
                            // values are left alone.
                            if (item.HoTen.Contains("Select") && item.HoTen.Length == 36)
                            {
                                bool checkNsDaXoa = false;
                                // Get_Alls is called once for the null test and again for the
                                // loop, so each matching row asks the service twice.
                                if (_nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID) != null)
                                {
                                    foreach (ns_hosonhansu itemNs in _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID))
                                    {
                                        if (item.HoTen.Equals(itemNs.Ma))
                                        {
                                            checkNsDaXoa = true;
                                            break;
                                        }
                                    }
                                }
                                // A row is deleted by its HoTen value only when no employee's Ma
                                // equals it.
                                if (!checkNsDaXoa)
                                {
                                    _hsC70BHDPaMuc2959DTSrv.DeleteByMa(item.HoTen);
                                }
                            }
                        }

                        // Reassigning the list here does not change the foreach above, which keeps
                        // walking the list object it started with. After the loop, the variable
                        // holds the list as it was after the last deletion.
                        _lstHsC70BHDPaMuc2959DT = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(int.Parse(IdRef));
                    }
                }

                // A fresh table, so rows from an earlier load or import do not carry over.
                _tableNhanSu = GetTable();
                // Rows saved with IdRef -1 act as the template: one row per category, in display
                // order. Categories that have saved data are expanded into those rows; all others
                // keep the template row with ID reset to 0.
                List<hs_C70B_HD_PA_Muc2_959_dt> lstAll = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(-1);
                if (lstAll != null)
                {
                    if (lstAll.Count > 0)
                    {
                        foreach (hs_C70B_HD_PA_Muc2_959_dt itemOnlyDt in lstAll)
                        {
                            C70Enum dsTsEnum = (C70Enum)itemOnlyDt.STT;
                            // A category is expanded only when the current period has saved rows
                            // with the same code. SaveDetail saves only rows that pass
                            // IsColumnEdit, so rows saved through this control carry name codes.
                            if (_lstHsC70BHDPaMuc2959DT != null && _lstHsC70BHDPaMuc2959DT.Count > 0 && _lstHsC70BHDPaMuc2959DT.Where(c => (c.STT == (int)dsTsEnum)).ToList().Count > 0)
                            {
                                foreach (var item in _lstHsC70BHDPaMuc2959DT.Where(c => c.STT == (int)dsTsEnum).ToList())
                                {
                                    DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, item, "Selected");
                                    // Selected starts false, so SaveDetail skips unchanged saved
                                    // rows. It updates only rows whose Selected was set later by
                                    // AfterCellUpdate.
                                    dr["Selected"] = false;
                                    dr["STTExcel"] = item.STT;
                                    _tableNhanSu.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, itemOnlyDt, "Selected");
                                dr["Selected"] = false;
                                dr["STTExcel"] = itemOnlyDt.STT;
                                // The layout row is stored under IdRef -1, so its ID is cleared.
                                // SaveDetail then treats the row as new (ID <= 0) and never as an
                                // update of the layout row.
                                dr["ID"] = 0;
                                _tableNhanSu.Rows.Add(dr);
                            }
                        }
                    }
                }
                // Loads the employee list before the table is bound, so the drop-down that
                // InitializeLayout builds has its data.
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Every table in this control comes from here, so SaoChep and NapDuLIeu can copy rows
        /// between tables column by column by name. Hidden columns: ID defaults to 0, STTExcel
        /// holds the category code, and Selected marks changed rows. STT holds the display number.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable _table = new DataTable();
            DataColumn col;
            col = _table.Columns.Add("ID", typeof(int));
            col.DefaultValue = 0;
            col = _table.Columns.Add("STT", typeof(string));
            col.Caption = "STT";
            col = _table.Columns.Add("HoTen", typeof(string));
            col.Caption = "Họ và tên";
           // HoTen holds the employee code picked from the drop-down, which is matched against
           // ns_hosonhansu.Ma. The column is also paired with HovaTen through Map_Column.
           DataColumn collNsHoVaten = col;
            

            DataTableProcess.Map_Property(collNsHoVaten,Map_Column,((ns_hosonhansu ns) => ns.HovaTen));
                // The column name is taken from the entity property SoSoBHXH instead of a literal,
                // so it stays in step with the entity that CreateEntity builds. The second Caption
                // assignment is the one kept.
                col = _table.Columns.Add(_mapName.NameProperty(p => p.SoSoBHXH), typeof(string));
            col.Caption = "Số BHXH";
            DataTableProcess.Map_Property(col, Map_Column, ((ns_hosonhansu ns) => ns.SoSoBHXH));
            col.Caption = "Số sổ BHXH";

            // The column name LyDo and its caption differ. Code refers to it only as "LyDo".
            col = _table.Columns.Add("LyDo", typeof(string));
            col.Caption = "Nơi cấp sổ";

            col = _table.Columns.Add("GhiChu", typeof(string));
            col.Caption = "Ghi chú";

            // No default value, so a row made with NewRow has DBNull here until STTExcel is set.
            // IsColumnEdit reads such a row as a heading.
            _table.Columns.Add("STTExcel", typeof(int));

            col = _table.Columns.Add("Selected", typeof(bool));
            col.DefaultValue = false;


            return _table;
        }
        /// <summary>
        /// Turns each filled name row into an entity of the current IdRef. Rows with ID &lt;= 0
        /// become adds. Rows with ID &gt; 0 become updates only when Selected is true. Failure
        /// shows the error and returns false.
        /// </summary>
        protected override bool SaveDetail()
        {
            
            try
            {
                List<hs_C70B_HD_PA_Muc2_959_dt> lstAdd = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                List<hs_C70B_HD_PA_Muc2_959_dt> lstEdit = new List<hs_C70B_HD_PA_Muc2_959_dt>();
                // Re-reads the bound table, because InsertUltraGridRow, SaoChep and NapDuLIeu may
                // have replaced it since the last load.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow dataRow in this._tableNhanSu.Rows)
                {
                    // Heading and category rows are never saved. They are rebuilt from the IdRef
                    // -1 rows on each load.
                    if (!CheckEnumC70.IsColumnEdit(dataRow)) continue;
                    // xử lý không lưu dòng trống
                    if (string.IsNullOrEmpty(dataRow["HoTen"].ToString())) continue;
                    PropertyDefault<hs_C70B_HD_PA_Muc2_959_dt> property = new PropertyDefault<hs_C70B_HD_PA_Muc2_959_dt>();
                    property.Add(p => p.IdRef, int.Parse(IdRef));
                    // The cast is safe here because IsColumnEdit has already confirmed that
                    // STTExcel is not empty. The entity's STT receives the category code, for
                    // example 121.
                    property.Add(p => p.STT, (int)dataRow["STTExcel"]);

            // STT is excluded because in the grid it holds the display number such as "1.2", not
            // the category code, which is STTExcel.
            hs_C70B_HD_PA_Muc2_959_dt entiy = dataRow.CreateEntity<hs_C70B_HD_PA_Muc2_959_dt>(property, null, "STT", "Selected");
            // For example, a row with ID 57 and Selected false is neither added nor updated. A row
            // with ID 0 is added whatever its Selected value is.
            if (entiy.ID > 0 && (bool)dataRow["Selected"]) lstEdit.Add(entiy);
        else if (entiy.ID <=0) lstAdd.Add(entiy);
                }
                // New and edited rows go to the service together along with IdDelete.
                lstAdd.AddRange(lstEdit);
                // The ids collected in IdDelete by DeleteUltraGridRow, SaoChep and NapDuLIeu are
                // sent in this same call.
                _hsC70BHDPaMuc2959DTSrv.AddUpdateDelete(lstAdd, IdDelete);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;

            }
            return true;

        }
        /// <summary>
        /// Deletes every saved row of this IdRef in one service call. The grid is not touched.
        /// </summary>
        protected override bool Delete()
        {
            bool check = true;

            try
            {

                _hsC70BHDPaMuc2959DTSrv.DeleteAll(int.Parse(IdRef));

            }
            catch (Exception ex)
            {
                ex.ShowException();
                check = false;
            }
            return check;
        }
        /// <summary>
        /// Numbers name rows after the STT of the nearest heading above them and locks and styles
        /// every heading row. For example, a heading with STT "2" followed by three name rows gives
        /// "2.1", "2.2" and "2.3". Name rows with no heading above them get "1", "2" and so on.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int count = ugDanhSach.Rows.Count;
                if (count <= 0) return;
                int j = 0;
                string ParentSTT = "";
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // The STT is read before any change, so a heading keeps its own STT and passes
                    // it to the rows under it.
                    string parent = row.Cells["STT"].Value.ToString();

                    if (CheckEnumC70.IsColumnEdit(row))
                    {
                        // The inner try lets a failure on one row be shown without stopping the
                        // numbering of the rest.
                        try
                        {
                            row.Cells["STT"].Value = string.IsNullOrEmpty(ParentSTT) ? $"{(++j).ToString()}" : $"{ParentSTT}.{(++j).ToString()}";
                        }
                        catch (Exception ex)
                        {
                            ex.ShowException();

                        }
                    }
                    else
                    {
                        // Each heading restarts the counter, so numbering never continues across
                        // categories.
                        j = 0;
                        ParentSTT = parent;
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.PowderBlue;
                        }
                    }
                }
                // Clears the selection so that later deletes do not act on rows that happened to
                // be selected during numbering.
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                ex.ShowException();

            }
        }
        
        /// <summary>
        /// Returns true even when the insert throws. The exception is only shown to the user.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }
        /// <summary>
        /// The insert key follows the same path as InsertRow.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                return InsertRow();
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }
        /// <summary>
        /// Like InsertRow, this reports true after showing any exception.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }


        /// <summary>
        /// The copy runs in frm_Closed after the modal dialog closes, not here.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            Frm.FrmCopyData f = new Frm.FrmCopyData(loai, idref, kykekhai);
            f.Closed += frm_Closed;
            f.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the table in layout-row order, using rows of the period idrefSaoChep. In each
        /// name category, the source rows come first with their IDs cleared. Then either the
        /// current rows of that category are kept (khongXoa), or their saved IDs are queued in
        /// IdDelete and a blank layout row is added. Categories without name rows get their layout
        /// row with ID 0.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            _tableNhanSu = GetTable();
            // If the service returns null, nothing below runs and the grid stays bound to its
            // previous table.
            _lstHsC70BHDPaMuc2959DT = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(idrefSaoChep);
            if (_lstHsC70BHDPaMuc2959DT != null)
            {
                // The current grid table, read before rebinding. It is the source for kept rows
                // and for the ids to delete.
                DataTable dt = (DataTable)ugDanhSach.DataSource;
                List<hs_C70B_HD_PA_Muc2_959_dt> lstAll = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(-1);
                if (lstAll != null)
                {
                    if (lstAll.Count > 0)
                    {
                        foreach (hs_C70B_HD_PA_Muc2_959_dt itemOnlyDt in lstAll)
                        {
                            C70Enum dsTsEnum = (C70Enum)itemOnlyDt.STT;
                            switch (dsTsEnum)
                            {
                                //Các chỉ tiêu có thể nhập nhiều hàng
                                case C70Enum.HTenOmElbevo:
                                case C70Enum.HTenBanThamOmDaiNgay:
                                case C70Enum.HTenConOm:
                                case C70Enum.HTenKhamThai:
                                case C70Enum.HTenSayThai:
                                case C70Enum.HTSinhCon:
                                case C70Enum.HTMangThaiHo:
                                case C70Enum.HTNhoMangThaiHo:
                                case C70Enum.HTVoSinhCon:
                                case C70Enum.HTHuongTroCap:
                                case C70Enum.HTenBienPhapTranhThai:
                                case C70Enum.HTenNghiDsOmDau:
                                case C70Enum.HTenNghiSauTS:
                                case C70Enum.HTNghiDSsauTNLĐ_NN:
                                    {
                                        if (_lstHsC70BHDPaMuc2959DT != null && _lstHsC70BHDPaMuc2959DT.Count > 0 && _lstHsC70BHDPaMuc2959DT.Where(c => (c.STT == (int)dsTsEnum)).ToList().Count > 0)
                                        {
                                            // Needs at least one row already in the new table.
                                            // Because the layout rows list a category before its
                                            // name row (110, then 111), rows already exist by the
                                            // time a name code is reached.
                                            if (_tableNhanSu.Rows.Count >= 1)
                                            {
                                                // Source rows with an empty HoTen are not copied.
                                                foreach (var item in _lstHsC70BHDPaMuc2959DT.Where(c => c.STT == (int)dsTsEnum && !string.IsNullOrEmpty(c.HoTen)).ToList())
                                                {
                                                    DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, item);
                                                    // ID is reset so the copied rows save as new rows
                                                    // of this period, not as updates to the source
                                                    // period.
                                                    dr["ID"] = 0;
                                                    _tableNhanSu.Rows.Add(dr);
                                                }
                                            }
                                        }
                                        //Nếu chọn Giữ nguyên dữ liệu cũ
                                        if (khongXoa && (dt.AsEnumerable().Any(c => c.Field<C70Enum>("STTExcel") == dsTsEnum) && _tableNhanSu.Rows.Count >= 1))
                                        {

                                            // CopyToDataTable throws when no rows match. The Any
                                            // check guards this branch.
                                            foreach (DataRow row in dt.AsEnumerable().Where(c => c.Field<C70Enum>("STTExcel") == dsTsEnum).CopyToDataTable().Rows)
                                            {
                                                // A DataRow cannot belong to two tables, so each
                                                // kept row is copied value by value. The column
                                                // names match because both tables come from
                                                // GetTable.
                                                DataRow Dr = _tableNhanSu.NewRow();
                                                foreach (DataColumn col in Dr.Table.Columns)
                                                {
                                                    Dr[col.ColumnName] = row[col.ColumnName];
                                                }
                                                _tableNhanSu.Rows.Add(Dr);
                                            }
                                        }
                                        //Nếu chọn Xóa dữ liệu cũ
                                        else
                                        {
                                            // This branch also runs when khongXoa is true but the
                                            // current grid has no rows for this category. In that
                                            // case nothing is queued and only the blank layout row
                                            // is added.
                                            foreach (DataRow row in dt.AsEnumerable().Where(c => c.Field<C70Enum>("STTExcel") == dsTsEnum).ToList())
                                            {
                                                if ((int)row["ID"] > 0)
                                                    IdDelete.Add((int)row["ID"]);
                                            }
                                            // This layout row keeps the ID it was loaded with.
                                            // SaveDetail still skips it while its HoTen stays
                                            // empty.
                                            _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, itemOnlyDt));
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        // Heading and category rows always come from the layout
                                        // rows, with the ID cleared so they never count as saved
                                        // rows.
                                        DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, itemOnlyDt);
                                        dr["ID"] = 0;
                                        _tableNhanSu.Rows.Add(dr);
                                    }
                                    break;
                            }
                        }
                    }
                }
                ugDanhSach.DataSource = _tableNhanSu;
                // Renumbers after rebinding, because copied rows still carry their source
                // numbering or none at all.
                Stt();

            }

        }


        //Xóa dòng xác định
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            // Deletes either the name row holding the active cell or, if that row is not a name
            // row, every selected name row. Heading rows are never deleted. Saved IDs go to
            // IdDelete for SaveDetail, and the grid rows are removed without a confirmation
            // prompt. Afterwards the method moves the edit focus to a neighbouring name row.
            int row = 0;
            if (grid.ActiveCell != null && CheckEnumC70.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var strRowDelId = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                // An empty ID means the row was never saved, so nothing is queued for deletion.
                int rowDelId = int.Parse(string.IsNullOrEmpty(strRowDelId) ? "0" : strRowDelId);
                if (rowDelId > 0) IdDelete.Add(rowDelId);

                row = grid.ActiveCell.Row.Index;

                string hoTen = grid.Rows[row].Cells["HoTen"].Text.ToString();
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else
            {
                if (grid.Selected.Rows.Count > 0)
                {
                    // The selection is filtered so that heading rows in it survive the
                    // DeleteSelectedRows call.
                    List<UltraGridRow> selecteds = new List<UltraGridRow>();
                    foreach (UltraGridRow selectedRow in grid.Selected.Rows)
                    {
                        var strRowDelId = selectedRow.Cells["ID"].Value.ToString();
                        int rowDelId = int.Parse(string.IsNullOrEmpty(strRowDelId) ? "0" : strRowDelId);
                        if (CheckEnumC70.IsColumnEdit(selectedRow))
                        {
                            if (rowDelId > 0) IdDelete.Add(rowDelId);
                            selecteds.Add(selectedRow);
                            // After the loop, row holds the index of the last name row found in
                            // the selection.
                            row = selectedRow.Index;
                        }
                    }
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.AddRange(selecteds.ToArray());
                    grid.DeleteSelectedRows(false);
                }
                
            }


            // After the delete, index row points at the row that followed the deleted one. For
            // example, deleting index 5 of 10 moves the former index 6 to 5, so the neighbours
            // tested are indexes 4 and 6.
            if (row < grid.Rows.Count)
            {

                // The check row - 1 > 0 leaves row 0 out of refocusing. Each block activates the
                // row it tests.
                if (row - 1 > 0 && CheckEnumC70.IsColumnEdit(grid.Rows[row - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[row - 1].Cells["HoTen"];
                    grid.Rows[row - 1].Cells["HoTen"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }

                // When both neighbours qualify, this block runs last, so the row below ends up
                // holding the active cell.
                if (row + 1 < grid.Rows.Count && CheckEnumC70.IsColumnEdit(grid.Rows[row + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[row + 1].Cells["HoTen"];
                    grid.Rows[row + 1].Cells["HoTen"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
            

        }

   
        /// <summary>
        /// Bắt lỗi đóng Cổ sai
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column1"></param>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            // Clears any error text on the row's HoTen cell and returns true whatever the input.
            // The column argument is not read.
            bool allCorrect = true;
            row.SetColumnError(row.Table.Columns["HoTen"], "");
            return allCorrect;
        }

        /// <summary>
        /// INSERTED ROW
        /// </summary>
        private void InsertUltraGridRow()
        {
            // Inserts only below a name row, which is the active row or the row of the active
            // cell. The new row copies that row's STTExcel, so it belongs to the same category.
            // For example, with the active row at index 3 numbered "2.1", the new row lands at
            // index 4 and Stt numbers it "2.2", shifting the rows after it.
            if ((ugDanhSach.ActiveRow != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveRow)) ||
                (ugDanhSach.ActiveCell != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                int rowIndex = ugDanhSach.ActiveRow != null
                    ? ugDanhSach.ActiveRow.Index
                    : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (rowIndex == -1) return;
                UltraGridRow row = ugDanhSach.Rows[rowIndex];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                DataRow dr = _tableNhanSu.NewRow();
                dr["STTExcel"] = row.Cells["STTExcel"].Value;
                // InsertAt puts the row right below the current one instead of at the end, so it
                // stays inside its category.
                _tableNhanSu.Rows.InsertAt(dr, rowIndex + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();

                Stt();
                // Moves focus to HoTen of the new row and opens it for editing, so the user can
                // pick an employee code straight away.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[rowIndex + 1].Cells["HoTen"];
                ugDanhSach.Rows[rowIndex + 1].Cells["HoTen"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Load dữ liệu lọc bản ghi phần D
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                // LocDuLieu loads the company's employees into _lstNhanSus. If the service returns
                // null, the previous list stays. A non-numeric IdRef throws at the first call, so
                // the list is not refreshed either, and the error is shown.
                kykekhai kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                IList<ns_hosonhansu> lstNhanSus = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                if (lstNhanSus != null)
                {
                    _lstNhanSus = lstNhanSus.ToList();

                    
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Builds a value list with Ma as the stored value and Ten as the shown text. A null list
        /// gives an empty value list.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            ValueList valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (ns_hosonhansu nsHosonhansu in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(nsHosonhansu.Ma, nsHosonhansu.Ten);
                }
            }
            return valueList;

        }
        /// <summary>
        /// Nạp dữ liệu từ excel
        /// </summary>
        public void NapDuLIeu()
        {
            // Rebuilds the table from an Excel sheet in layout-row order. Each name category takes
            // Excel rows that follow the section marker found in the sheet. When AddNew is set,
            // the current rows of that category are kept after the imported ones. Otherwise all
            // saved current ids are queued in IdDelete. Every layout row, blank name rows
            // included, is then appended with ID 0.
            Frm.FrmReadExcel f = new Frm.FrmReadExcel("NapDanhSachA", "");
            // The Excel reader receives this table's columns and the value 2, and skips ID.
            if (f.ShowDialog(GetTable().Columns, 2, "ID") == DialogResult.OK)
            {
                try
                {
                    LocalVar lc = new LocalVar();
                    // Each key is a code that opens a section in the sheet, and its value is the
                    // code that closes that section. For example, rows after a 120 marker are
                    // taken until a row whose STTExcel is 130.
                    var rulecheckiddanhsach = new Dictionary<C70Enum, C70Enum>
                      {
                            {
                                C70Enum.CDOmDau, C70Enum.BanThanOmElbevo 
                            },
                            { C70Enum.BanThanOmDaiNgay,C70Enum.ConOm
                            },
                            { C70Enum.CDThaiSan,C70Enum.KhamThai
                            },
                            { C70Enum.SayThai,C70Enum.SinhCon
                            },
                            { C70Enum.MangThaiHo,C70Enum.NhoMangThaiHo
                            },
                            { C70Enum.VoSinhCon,C70Enum.HuongTroCap
                            },
                            { C70Enum.BienPhapTranhThai,C70Enum.DuongSucPhucHoiSK
                            },
                            { C70Enum.NghiDsOmDau,C70Enum.NghiSauTS
                            },
                            { C70Enum.NghiDSsauTNLĐ_NN,C70Enum.CongTong
                            }
                        };
                    var isNewRow = f.AddNew;
                    lc.dtExcel = f.Table;
                    // An empty sheet shows a message and returns before the grid is touched.
                    if (lc.dtExcel.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu trong tệp Excel!", "Thông báo",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A new table is built while dt below still refers to the old bound table.
                    // Rows to keep and ids to delete are taken from dt.
                    _tableNhanSu = GetTable();
                    if (lc.dtExcel != null)
                    {
                        DataTable dt = (DataTable)ugDanhSach.DataSource;
                        List<hs_C70B_HD_PA_Muc2_959_dt> lstAll = _hsC70BHDPaMuc2959DTSrv.GetAll_hs_C70B_HD_PA_Muc2_959_dt_ByIDRef(-1);
                        if (lstAll != null && lstAll.Count > 0)
                        {
                            for (int i = 0; i < lstAll.Count; i++)
                            {
                                var itemOnlyDt = lstAll[i];

                                // ReSharper disable once AccessToModifiedClosure
                                C70Enum dsTSEnum = (C70Enum)itemOnlyDt.STT;
                                switch (dsTSEnum)
                                {
                                    //Các chỉ tiêu có thể nhập nhiều hàng
                                    case C70Enum.HTenOmElbevo:
                                    case C70Enum.HTenBanThamOmDaiNgay:
                                    case C70Enum.HTenConOm:
                                    case C70Enum.HTenKhamThai:
                                    case C70Enum.HTenSayThai:
                                    case C70Enum.HTSinhCon:
                                    case C70Enum.HTMangThaiHo:
                                    case C70Enum.HTNhoMangThaiHo:
                                    case C70Enum.HTVoSinhCon:
                                    case C70Enum.HTHuongTroCap:
                                    case C70Enum.HTenBienPhapTranhThai:
                                    case C70Enum.HTenNghiDsOmDau:
                                    case C70Enum.HTenNghiSauTS:
                                    case C70Enum.HTNghiDSsauTNLĐ_NN:
                                        {
                                            //Thêm hàng duplicate nếu nằm taiij vị trí đầu tiên của từng chỉ tiêu nhập 
                                            if (lc.dtExcel.Rows.Count > 0 && dt.Rows.Count >= 1 && i > 1)
                                            {
                                                // Nếu dòng đứng trước đó là dòng đầu tiên của một mục 
                                                if (rulecheckiddanhsach.ContainsKey((C70Enum)lstAll[i - 1].STT))
                                                {
                                                    for (int j = 0; j < lc.dtExcel.Rows.Count; j++)
                                                    {
                                                        //Kiểm tra loại stt Excel bằng enum với mục tương ứng
                                                        if (string.IsNullOrEmpty(lc.dtExcel.Rows[j]["STTExcel"].ToString())) continue;
                                                        var C70AHDPhan2EnumExcel = (C70Enum)lc.dtExcel.Rows[j]["STTExcel"];
                                                        if (rulecheckiddanhsach.ContainsKey(C70AHDPhan2EnumExcel) && (int)C70AHDPhan2EnumExcel == lstAll[i - 1].STT)
                                                        {
                                                            //Nếu là cột đâu tiên của mục 
                                                            // ví dụ người duối excel khai báo A1 1: ốm thường , Bản thân ốm đau :_ , A2 1 , A3 2 
                                                            //=> Sau khi insert copy A1 xuống cuối danh sách row count -1 rồi tiếp tục câu lệnh break
                                                            //=>> A1' 1 : ốm đau ,bản thân ốm thường 
                                                            for (int k = j + 1; k < lc.dtExcel.Rows.Count - 1; k++)
                                                            {
                                                                if (rulecheckiddanhsach.Any(c => c.Key == C70AHDPhan2EnumExcel && !string.IsNullOrEmpty(lc.dtExcel.Rows[k]["STTExcel"].ToString()) && c.Value == (C70Enum)lc.dtExcel.Rows[k]["STTExcel"]))
                                                                {
                                                                    j = k - 1;
                                                                    break;
                                                                }

                                                                DataRow dataDr = _tableNhanSu.NewRow();
                                                                foreach (DataColumn col in dataDr.Table.Columns)
                                                                {
                                                                    dataDr[col.ColumnName] = lc.dtExcel.Rows[k][col.ColumnName];
                                                                }
                                                                // Every copied row takes the current name code,
                                                                // whatever its STTExcel was in the sheet.
                                                                dataDr["STTExcel"] = dsTSEnum;
                                                                // Sheet rows without a HoTen are dropped.
                                                                if (!string.IsNullOrEmpty(dataDr["HoTen"].ToString()))
                                                                    _tableNhanSu.Rows.InsertAt(dataDr, _tableNhanSu.Rows.Count);

                                                            }

                                                            //Copy tách riêng DL ở table và sheet nguồn
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            //Nếu chọn file có dữ liệu cũ => Giữ nguyên , không xóa dữ liệu cũ
                                            if (isNewRow && dt.AsEnumerable().Any(c => c.Field<C70Enum>("STTExcel") == dsTSEnum) && dt.Rows.Count >= 1)
                                            {
                                                foreach (DataRow row in dt.AsEnumerable().Where(c => c.Field<C70Enum>("STTExcel") == dsTSEnum).CopyToDataTable().Rows)
                                                {
                                                    DataRow Dr = _tableNhanSu.NewRow();
                                                    foreach (DataColumn col in Dr.Table.Columns)
                                                    {
                                                        Dr[col.ColumnName] = row[col.ColumnName];
                                                    }
                                                    if (!string.IsNullOrEmpty(Dr["HoTen"].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(Dr, _tableNhanSu.Rows.Count);
                                                }
                                            }

                                            break;
                                        }
                                    default:
                                        break;
                                }

                                // Both switch branches end with break, so every layout row is
                                // appended here. A name category therefore ends up as the imported
                                // rows, then the kept rows, then one blank layout row.
                                DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, itemOnlyDt);
                                dr["ID"] = 0;
                                _tableNhanSu.Rows.Add(dr);
                            }
                        }

                        // When AddNew is not set, every saved row of the old table is queued for
                        // deletion. The next SaveDetail replaces them with the imported rows.
                        if (!isNewRow)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["ID"] != null && (int)row["ID"] > 0)
                                {
                                    IdDelete.Add((int)row["ID"]);
                                }
                            }
                        }
                        ugDanhSach.DataSource = _tableNhanSu;
                        // Renumbers, because imported rows carry no display number.
                        Stt();
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }
            }
        }

        /// <summary>
        /// Sets Selected on the row when any cell other than HoTen changes, so SaveDetail will
        /// update it if it is already saved. Setting Selected fires this handler again for the
        /// Selected column, but that cell is then already true, so the chain stops there.
        /// </summary>
        void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != "HoTen")
                {
                    // The empty check avoids casting DBNull to bool on rows made with NewRow whose
                    // Selected was never set.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells["Selected"].Value.ToString()))
                        if (!(bool)e.Cell.Row.Cells["Selected"].Value)
                            e.Cell.Row.Cells["Selected"].Value = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// When the user leaves the HoTen cell, the entered value is looked up as an employee Ma. A
        /// match fills the row's cells through Fill_Data using MapTableName. Whether or not a match
        /// is found, the grid row index is recorded in flagHoSoNS against the entered code, as long
        /// as the employee list is loaded.
        /// </summary>
        void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {

            try
            {
                bool isForeignValue = false;
                if (ugDanhSach.ActiveCell == null) return;
                if (ugDanhSach.ActiveCell.Column.Key == "HoTen")
                {
                    var ma = ugDanhSach.ActiveCell.Value;

                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_lstNhanSus != null)
                        {
                            ns_hosonhansu nhanSu = _lstNhanSus.FirstOrDefault(c => c.Ma == ma.ToString());
                            if (nhanSu != null)
                            {
                                var rowsold = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index];
                                rowsold.Fill_Data(nhanSu, MapTableName);
                            }


                            // The key is the grid row index at this moment.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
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
        /// Hides the bookkeeping columns ID, STTExcel and Selected. Sets fixed widths, locks STT
        /// and attaches the HoTen drop-down. AddValueListNhanSu depends on _lstNhanSus, which
        /// LoadDetail fills before it binds the table.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns["STTExcel"].Hidden = true;
                band.Columns["Selected"].Hidden = true;

                band.Columns["STT"].MinWidth = 50;
                band.Columns["STT"].MaxWidth = 60;
                band.Columns["STT"].Header.Fixed = true;

                band.Columns["HoTen"].MinWidth = 430;
                band.Columns["HoTen"].MaxWidth = 430;
                band.Columns["HoTen"].Header.Fixed = true;

                band.Columns["LyDo"].MinWidth = 450;
                band.Columns["LyDo"].MaxWidth = 450;
                

                band.Columns["STT"].CellActivation = Activation.NoEdit;
                band.Columns["STT"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                AddValueListNhanSu();

                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// The drop-down stores Ma in HoTen and also shows Ma and SoSoBHXH. Both branches attach it
        /// to the whole HoTen column with contains-style suggestions. When no employees are loaded,
        /// the else branch also assigns it cell by cell on each name row.
        /// </summary>
        private void AddValueListNhanSu()
        {
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {

                Dictionary<string, vBHXH.Base.ItemCombo> dic = new Dictionary<string, vBHXH.Base.ItemCombo>();
                dic.Add("Ma", new vBHXH.Base.ItemCombo() { Hidden = false, Caption = "Mã" });
                dic.Add("SoSoBHXH", new vBHXH.Base.ItemCombo() { Hidden = false, Caption = "Số BHXH" });
                var valueCbo = Base.CaseClass.CreateComboValueList(this, _lstNhanSus, "Ma", "Ma", dic);
                band.Columns["HoTen"].ValueList = valueCbo;
                band.Columns["HoTen"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns["HoTen"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            }
            else
            {

                Dictionary<string, vBHXH.Base.ItemCombo> dic = new Dictionary<string, vBHXH.Base.ItemCombo>();
                dic.Add("Ma", new vBHXH.Base.ItemCombo() { Hidden = false, Caption = "Mã" });
                dic.Add("SoSoBHXH", new vBHXH.Base.ItemCombo() { Hidden = false, Caption = "Số BHXH" });
                var valueCbo = Base.CaseClass.CreateComboValueList(this, _lstNhanSus, "Ma", "Ma", dic);
                band.Columns["HoTen"].ValueList = valueCbo;
                band.Columns["HoTen"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns["HoTen"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    if (!CheckEnumC70.IsColumnEdit(row)) continue;
                    if (string.IsNullOrEmpty(row.Cells["STTExcel"].Value.ToString())) continue;
                    var strChiTieu = (C70Enum)row.Cells["STTExcel"].Value;
                    switch (strChiTieu)
                    {
                        case C70Enum.HTenOmElbevo:
                        case C70Enum.HTenBanThamOmDaiNgay:
                        case C70Enum.HTenConOm:
                        case C70Enum.HTenKhamThai:
                        case C70Enum.HTenSayThai:
                        case C70Enum.HTSinhCon:
                        case C70Enum.HTMangThaiHo:
                        case C70Enum.HTNhoMangThaiHo:
                        case C70Enum.HTVoSinhCon:
                        case C70Enum.HTHuongTroCap:
                        case C70Enum.HTenBienPhapTranhThai:
                        case C70Enum.HTenNghiDsOmDau:
                        case C70Enum.HTenNghiSauTS:
                        case C70Enum.HTNghiDSsauTNLĐ_NN:
                            {
                                // A value list on the cell applies to that row only, on top of the
                                // column-level list set above.
                                row.Cells["HoTen"].ValueList = valueCbo;

                            }
                            break;
                    }
                }
                band.Columns["HoTen"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns["HoTen"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;


            }
        }

        /// <summary>
        /// Renumbers after a delete in the form "parent.n" and locks and styles each heading row.
        /// The loop stops before the last grid row, which keeps the read of Rows[row.Index + 1]
        /// below in range. A category row left with no name row under it gets a blank one again.
        /// </summary>
        void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                int count = ugDanhSach.Rows.Count;
                if (count <= 0) return;
                int j = 0;
                string ParentSTT = string.Empty;
                for (int i = 0; i < ugDanhSach.Rows.Count-1; i++)
                {
                    var row = ugDanhSach.Rows[i];
                    string parent = row.Cells["STT"].Value.ToString();

                    if (CheckEnumC70.IsColumnEdit(row))
                    {
                        // Unlike Stt, this always writes "parent.n", so a name row with no heading
                        // above it gets ".1".
                        row.Cells["STT"].Value = string.Format("{0}.{1}", ParentSTT, (++j));
                    }
                    else
                    {
                        j = 0;
                        ParentSTT = parent;
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.LightCyan;
                        }
                        // Group headings 100, 200 and 300 and the total 500 are excluded, so only
                        // category rows such as 120 get a replacement name row.
                        if (!string.IsNullOrEmpty(row.Cells["STTExcel"].Value.ToString())
                            && (C70Enum)row.Cells["STTExcel"].Value != C70Enum.CDOmDau
                            && (C70Enum)row.Cells["STTExcel"].Value != C70Enum.CDThaiSan
                            && (C70Enum)row.Cells["STTExcel"].Value != C70Enum.DuongSucPhucHoiSK
                            && (C70Enum)row.Cells["STTExcel"].Value != C70Enum.CongTong
                            && !CheckEnumC70.IsColumnEdit(ugDanhSach.Rows[row.Index + 1])

                            )
                        {
                            var newRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                            // Uses the +1 pairing of the codes. For example, a 120 row directly
                            // followed by 130 gets a new 121 row, numbered "X.1" when the 120
                            // row's STT is "X", since the counter was just reset.
                            newRow.Cells["STTExcel"].Value = (int)row.Cells["STTExcel"].Value + 1;
                            newRow.Cells["STT"].Value = string.Format("{0}.{1}", ParentSTT, (++j));
                            newRow.ParentCollection.Move(newRow, row.Index + 1);
                            // Skips over the row just moved into position i + 1, so it is not
                            // processed again as the loop's next row.
                            i++;
                        }
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                ex.ShowException();

            }
        }

        /// <summary>
        /// This handler and the two below only forward to BatLoiDongCotSai, which clears the HoTen
        /// error on the row.
        /// </summary>
        private void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
            
            BatLoiDongCotSai(e.Row, e.Column);
        }
        private void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["STTExcel"]);
        }
        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
                BatLoiDongCotSai(e.Row, e.Column);
        }

        /// <summary>
        /// sender is always the FrmCopyData created in ShowDialogSaoChep, which is the only place
        /// this handler is attached, so the cast holds.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                Frm.FrmCopyData frm = (Frm.FrmCopyData)sender;
                // The copy runs only when the copy dialog was accepted.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();

            }
        }
        /// <summary>
        /// Replaces grid data-error messages with local text. The first two checks use column
        /// positions, so reordering the columns in GetTable changes which cell each message belongs
        /// to. The last check matches the grid's own English wording exactly, and when it matches
        /// it overrides any message set above.
        /// </summary>
        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null && ((e.DataErrorInfo.Cell.Column.Index == 10)))
                {

                    e.ErrorText = "Số BHXH thông tin của nhân sự không để trống !";
                }

                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = "Họ và tên Không Có trong Hồ Sơ Nhân Sự !";
                }

                if (e.ErrorText == "This value does not match the list")
                {
                    e.ErrorText = "Bạn phải chọn giá trị ở lưới ! (Chi tiết bảng 1.C70a)";
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }


        /// <summary>
        /// Disposes the designer container when there is one, then lets the base control release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 101);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 407);
            this.panel2.TabIndex = 23;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(864, 407);
            this.ugDanhSach.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 101);
            this.panel1.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label2.Location = new System.Drawing.Point(646, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "(Chi tiết bảng 1.C70a)";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(172, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(480, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "CHI TIẾT PHẦN II - BẢNG 1";
            // 
            // C70B_HD_PA_Muc2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.Name = "C70B_HD_PA_Muc2";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Local Variable
        private IContainer components;

        /// <summary>
        /// Maps a grid row index to the code last entered in that row's HoTen, written by
        /// ugDanhSach_AfterExitEditMode.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS;
        #endregion

        #region  Control

        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private Panel panel2;
        /// <summary>
        /// The only grid in this control. Its DataSource is always a DataTable built by GetTable,
        /// which the DataTable casts elsewhere rely on.
        /// </summary>
        private UltraGrid ugDanhSach;
        #endregion

        /// <summary>
        /// Holds the table read from Excel for the length of one NapDuLIeu call.
        /// </summary>
        private class LocalVar
        {
            public DataTable dtExcel;
        }
    }
}
