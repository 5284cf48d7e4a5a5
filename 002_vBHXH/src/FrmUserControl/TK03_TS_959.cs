/*
 * Shows and edits the detail rows of the TK03-TS/959 form in an Infragistics grid. The grid is
 * bound to a DataTable whose column keys are the hs_TK03TS_959_dt property names. LoadDetail fills
 * that table from the records whose IdRef matches the control's IdRef. The user then edits,
 * inserts, deletes, copies rows from another IdRef or imports them from Excel, and SaveDetail
 * turns the grid rows back into entities. Row state lives in the hidden ID column (0 means a new
 * row), in the Check flag that AfterCellUpdate sets on edited rows, and in the IdDelete list of
 * ids to remove. SaveDetail applies inserts, then updates, then deletes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// A grid-based function control for one form; the base class drives it through the LoadData,
    /// LoadDetail, SaveDetail, ValidateData, Delete, InsertRow and DeleteRow overrides.
    /// </summary>
    public class TK03_TS_959 : FunctionControlHasGrid
    {

        #region Khai báo
        /// <summary>
        /// Backing field for Loai; none of the shown methods read it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _loai;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _thang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nam;
        /// <summary>
        /// Declared but not assigned in the constructor, so it stays null.
        /// </summary>
        private readonly Idm_tinhService _tinhSrv;
        private readonly Ihs_D07TS_dtService _hsD07TsDTSrv;
        /// <summary>
        /// Main data service: it reads, adds, updates and deletes the hs_TK03TS_959_dt rows for an
        /// IdRef.
        /// </summary>
        private readonly Ihs_TK03TS_959_dtService _hstk03Service;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly IthongtincongtyService _thongtincongtySrv;
        /// <summary>
        /// Personnel records of the logged-in company, refreshed by LocDuLieu on every LoadDetail.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Maps entity property expressions to their names, so the DataTable columns, grid columns
        /// and entity properties all share one key per field.
        /// </summary>
        PropertyDefault<hs_TK03TS_959_dt> mapName = new PropertyDefault<hs_TK03TS_959_dt>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Holds the last company-info record found by uG_TK03_959_AfterExitEditMode; its MaSoThue
        /// is copied into every grid row.
        /// </summary>
        private thongtincongty _Thongtincongty;
        private hs_TK03TS_959_dt _MST_TK03;
        /// <summary>
        /// Copy of the records as they were loaded by the latest LoadDetail that found rows.
        /// </summary>
        private List<hs_TK03TS_959_dt> listBackUp = new List<hs_TK03TS_959_dt>();

        #endregion

        #region Kế thừa

        public string Loai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _loai; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _loai = value; }
        }

        public int Thang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _thang; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _thang = value; }
        }

        public int Nam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nam; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nam = value; }
        }

        #endregion

        /// <summary>
        /// Builds the designer controls first, because the event wiring and DataSource assignment
        /// below need uG_TK03_959 to exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TK03_TS_959()
        {
            components = null;
            InitializeComponent();

            // Services are resolved from the IoC container once per control instance.
            _hsD07TsDTSrv = IoC.Resolve<Ihs_D07TS_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hstk03Service = IoC.Resolve<Ihs_TK03TS_959_dtService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            // These three handlers are wired here; the other grid events are wired in
            // InitializeComponent.
            uG_TK03_959.AfterCellUpdate += new CellEventHandler(uG_TK03_959_AfterCellUpdate);
            uG_TK03_959.InitializeRow += new InitializeRowEventHandler(this.uG_TK03_959_InitializeRow);
            uG_TK03_959.CellListSelect += new CellEventHandler(uG_TK03_959_CellListSelect);
            // Binds an empty table with the full schema, so InitializeLayout can find every column
            // before any data is loaded.
            uG_TK03_959.DataSource = GetTable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FileMau()
        {
            // Writes the embedded Excel import template out through FormatProcess, which is where
            // the user gets the layout that NapDuLIeu reads back.
            FormatProcess.SaveAndRunFileEmbedded("File mau nhap HS959.xlsx", "QuanLyThu.file_mau.File_mau_nhap_HS959.xlsx", "File_mau_nhap_HS959", null);

        }

        #region Phương thức kế thừa

        /// <summary>
        /// Lọc dữ liệu theo tờ khai
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LocDuLieu()
        {
            // Any failure, such as an IdRef that is null or not numeric (int.Parse throws), is
            // shown through FormatProcess and not rethrown.
            try
            {
                // Loads the kykekhai record whose key is this control's IdRef.
                kykekhai kyKeKhai = _ikykekhaiService.Getbykey(int.Parse(this.IdRef));
                // Loads personnel for the company held in DangNhap.ThongTinCongTy; when the
                // service returns null, _nhansu keeps its previous value.
                IList<ns_hosonhansu> nSHosonhansu = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nSHosonhansu != null)
                    _nhansu = nSHosonhansu.ToList();

                if (kyKeKhai != null)
                {
                    // The period type is read into a local only; nothing later in the method uses
                    // it.
                    int Loai = kyKeKhai.Loai;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Fill_All_Data(bool fill = true)
        {


        }

        /// <summary>
        /// Returns a new empty list every time and ignores idRef.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_TK02TS_dt> GetList(int idRef)
        {
            return new List<hs_TK02TS_dt>();
        }
        /// <summary>
        /// Load các dữ liệu cụ thể
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            // Only delegates to LoadDetail; LoadDetail already catches its own errors, so this
            // catch sees only what escapes it.
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Hàm lấy 1 table cơ bản.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {

            // Column order is part of the contract: LoadDetail and SaoChep fill rows with
            // positional Rows.Add calls in this order (ID, STT, HoTen, SoDinhDanh, ..., TaiLieu,
            // Check), 21 values in total.
            DataTable table = new DataTable();
            // ID defaults to 0, and SaveDetail treats a row with ID 0 as a new record to insert.
            DataColumn dtC = table.Columns.Add("ID", typeof(int));
            dtC.DefaultValue = 0;
            // STT is a display sequence number. It is typed as string, and LoadDetail fills it
            // with 1, 2, 3 in load order.
            dtC = table.Columns.Add("STT", typeof(string));
            dtC.Caption = "STT";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.HoTen), typeof(string));
            dtC.Caption = "Tên tổ chức thu";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.SoDinhDanh), typeof(string));
            dtC.Caption = "Số định danh";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.TenDonViTV), typeof(string));
            dtC.Caption = "Tên đơn vị trực thuộc";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.TenDonViTA), typeof(string));
            dtC.Caption = "Tên đơn vị cấp trên";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.MaSoThue), typeof(string));
            dtC.Caption = "Mã số thuế";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.DiaChi), typeof(string));
            dtC.Caption = "Địa chỉ Trụ sở chính";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.LoaiHinhDonVi), typeof(string));
            dtC.Caption = "Loại hình đơn vị";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.DienThoai), typeof(string));
            dtC.Caption = "Điện thoại";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.Email), typeof(string));
            dtC.Caption = "Email (nếu có)";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.SoQuyetDinh), typeof(string));
            dtC.Caption = "Số quyết định";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.NoiCapQD), typeof(string));
            dtC.Caption = "Nơi cấp quyết định thành lập";

            // NgaySinh is the only DateTime column; SaveDetail reads it back with
            // Value.ToString(), so the stored text follows the current culture's date format.
            dtC = table.Columns.Add(mapName.NameProperty(s => s.NgaySinh), typeof(DateTime));
            dtC.Caption = "Ngày sinh";
            // GioiTinh and PhuongThuc are string columns, but the loaders put parsed integers into
            // them so that the value-list combos set up in InitializeLayout can match them.
            dtC = table.Columns.Add(mapName.NameProperty(s => s.GioiTinh), typeof(string));
            dtC.Caption = "Giới tính";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.QuocTich), typeof(string));
            dtC.Caption = "Quốc tịch";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.CMND), typeof(string));
            dtC.Caption = "Số CMND/CCCD/Hộ chiếu";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.PhuongThuc), typeof(string));
            dtC.Caption = "Số, ngày, phương thức đề nghị";

            dtC = table.Columns.Add(mapName.NameProperty(s => s.Noidung), typeof(string));
            dtC.Caption = "Nội dung";
            dtC = table.Columns.Add(mapName.NameProperty(s => s.TaiLieu), typeof(string));
            dtC.Caption = "Tài liệu kèm theo";
            // Check marks an existing row as edited; it starts false, and
            // uG_TK03_959_AfterCellUpdate sets it to true.
            dtC = table.Columns.Add("Check", typeof(bool));
            dtC.DefaultValue = false;
            return table;
        }

        /// <summary>
        /// Validate dữ liệu
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // Reads the table currently bound to the grid, which is the one replaced by
            // LoadDetail, SaoChep or NapDuLieu.
            DataTable table = (DataTable)uG_TK03_959.DataSource;
            var check = false;
            // When an InputValidate rule set is present, UltraGridError checks and highlights the
            // grid cells, and its result becomes the return value.
            if (InputValidate != null)
            {
                bool er2 = ValidateHighlight.UltraGridError(uG_TK03_959, InputValidate);

                if (er2)
                {
                    check = true;
                }
            }
            // Kiểm tra lưới rỗng hay không
            if (!KiemTraRong(table))
            {
                return true;
            }
            return check;
        }

        /// <summary>
        /// Kiểm tra trùng nhau trong lưới
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KiemTraTrungNhau(DataTable dt, String value)
        {
            // Compares every pair of rows on the named column and highlights both cells of each
            // duplicate pair. Example with values A, B, A: the pair (0, 2) matches, rows 0 and 2
            // are marked "Dữ liệu bị trùng", and the method returns true.
            bool check = false;

            // With zero or one row there is nothing to compare, so the method returns false.
            if (dt.Rows.Count > 1)
            {
                // Earlier duplicate marks on this column are cleared from the second row onward
                // before the new comparison.
                for (int k = 1; k < dt.Rows.Count; k++)
                    dt.Rows[k].HighlightColumnInColumnClear(dt.Rows[k].Table.Columns[value]);
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Empty values are not reported, so blank cells never count as duplicates
                        // of each other.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            check = true;
                            dt.Rows[i].HighlightColumnInRowGet(dt.Columns[value], "Dữ liệu bị trùng");
                            dt.Rows[j].HighlightColumnInRowGet(dt.Columns[value], "Dữ liệu bị trùng");
                            // After the first match for row i, the inner loop stops; later
                            // duplicates of row i are picked up when the outer loop reaches the
                            // second row of the pair.
                            break;
                        }
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// Kiểm tra lưới rỗng: layout lưới trắng
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KiemTraRong(DataTable dt)
        {
            // Returns true as soon as any cell holds non-empty text. ID defaults to 0 and Check to
            // false, so these two columns are not counted.
            bool check = false;

            // On an empty table the method returns false.
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if(dt.Columns[j].ColumnName != "ID" && dt.Columns[j].ColumnName != "Check" && dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            check = true;
                            break;
                        }
                    }

                }
            }
            return check;
        }

        /// <summary>
        /// Load chi tiết
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            // Resets IdDelete before loading, so ids queued for deletion by an earlier SaoChep are
            // dropped when the grid is reloaded.
            LoadComboBox();
            IdDelete = new List<int>();
            DataTable dtChiTiet = GetTable();
            try
            {
                // With no IdRef, the method returns before rebinding, and the grid keeps whatever
                // table it had.
                if (this.IdRef == null) return;
                // int.Parse throws on a non-numeric IdRef; the catch below reports it, and the
                // grid is then not rebound.
                var _lstCustom = _hstk03Service.GetAll_hs_TK03TS_959_dt_ByIDRef(int.Parse(this.IdRef));
                if (_lstCustom.Count > 0)
                {
                // Running sequence number written into STT: the first record gets 1, the second 2,
                // and so on.
                int i = 1;

                    listBackUp = _lstCustom.ToList();
                    foreach (var itemNew in _lstCustom)
                    {
                        // Values follow GetTable's column order. GioiTinh and PhuongThuc become
                        // DBNull when empty and are parsed as integers otherwise, so a non-numeric
                        // stored value throws and the load stops in the catch. Check starts false,
                        // so an untouched loaded row is not updated on save.
                        dtChiTiet.Rows.Add(itemNew.ID, i, itemNew.HoTen, itemNew.SoDinhDanh, itemNew.TenDonViTV, itemNew.TenDonViTA, itemNew.MaSoThue, itemNew.DiaChi,itemNew.LoaiHinhDonVi,itemNew.DienThoai, itemNew.Email, itemNew.SoQuyetDinh, itemNew.NoiCapQD,itemNew.NgaySinh.ConvertCultureVNFix(), String.IsNullOrEmpty(itemNew.GioiTinh) ? (object)DBNull.Value : int.Parse(itemNew.GioiTinh), itemNew.QuocTich, itemNew.CMND, String.IsNullOrEmpty(itemNew.PhuongThuc) ? (object)DBNull.Value : int.Parse(itemNew.PhuongThuc),
                            itemNew.Noidung, itemNew.TaiLieu, false);
                        i++;
                    }
                }

               
                // Refreshes _nhansu for the current IdRef; the method runs whether or not any
                // detail rows were found.
                LocDuLieu();
                // Rebinding replaces the table; the earlier table and its edits are discarded.
                uG_TK03_959.DataSource = dtChiTiet;

                // LoadValueListToRow is called for each row after every rebind in this control.
                foreach (UltraGridRow ultraRow in uG_TK03_959.Rows)
                {
                    LoadValueListToRow(ultraRow);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                #region Tạo danh sách

                // Rows are split into two lists before any service call is made.
                var arrIns = new List<hs_TK03TS_959_dt>();
                var arrUpd = new List<hs_TK03TS_959_dt>();
                foreach (UltraGridRow row in uG_TK03_959.Rows)
                {
                    hs_TK03TS_959_dt entity = null;
                    // Each row becomes a fresh entity. Cell values go through ToString(), so
                    // DBNull cells become empty strings. Most text fields are trimmed; NgaySinh,
                    // GioiTinh and QuocTich are not.
                    entity = new hs_TK03TS_959_dt
                    {
                        IdRef = int.Parse(this.IdRef),
                        ID = int.Parse((row.Cells[0].Value.ToString()) == "" ? "0" : (row.Cells[0].Value.ToString())),
                        SoDinhDanh = row.Cells[mapName.NameProperty(s => s.SoDinhDanh)].Value.ToString().Trim(),
                        TenDonViTV = row.Cells[mapName.NameProperty(s => s.TenDonViTV)].Value.ToString().Trim(),
                        TenDonViTA = row.Cells[mapName.NameProperty(s => s.TenDonViTA)].Value.ToString().Trim(),
                        MaSoThue = row.Cells[mapName.NameProperty(s => s.MaSoThue)].Value.ToString().Trim(),
                        DiaChi = row.Cells[mapName.NameProperty(s => s.DiaChi)].Value.ToString().Trim(),
                        LoaiHinhDonVi = row.Cells[mapName.NameProperty(s => s.LoaiHinhDonVi)].Value.ToString().Trim(),
                        DienThoai = row.Cells[mapName.NameProperty(s => s.DienThoai)].Value.ToString().Trim(),
                        Email = row.Cells[mapName.NameProperty(s => s.Email)].Value.ToString().Trim(),
                        SoQuyetDinh = row.Cells[mapName.NameProperty(s => s.SoQuyetDinh)].Value.ToString().Trim(),
                        NoiCapQD = row.Cells[mapName.NameProperty(s => s.NoiCapQD)].Value.ToString().Trim(),

                        HoTen = row.Cells[mapName.NameProperty(s => s.HoTen)].Value.ToString().Trim(),
                        NgaySinh = row.Cells[mapName.NameProperty(s => s.NgaySinh)].Value.ToString(),
                        GioiTinh = row.Cells[mapName.NameProperty(s => s.GioiTinh)].Value.ToString(),
                        QuocTich = row.Cells[mapName.NameProperty(s => s.QuocTich)].Value.ToString(),
                        CMND = row.Cells[mapName.NameProperty(s => s.CMND)].Value.ToString().Trim(),
                        PhuongThuc = row.Cells[mapName.NameProperty(s => s.PhuongThuc)].Value.ToString().Trim(),
                        Noidung = row.Cells[mapName.NameProperty(s => s.Noidung)].Value.ToString().Trim(),
                        TaiLieu = row.Cells[mapName.NameProperty(s => s.TaiLieu)].Value.ToString().Trim()

                    };

                    // An existing row (ID > 0) is updated only when Check is true, meaning a cell
                    // other than STT changed since load. Existing rows that were not edited are
                    // skipped.
                    if (entity.ID > 0 && (bool)row.Cells["Check"].Value == true)
                    {
                        // Rows with a blank HoTen are never saved, whether they are new or
                        // existing.
                        if (entity.HoTen != null && !string.IsNullOrEmpty(entity.HoTen.Trim().ToString()))
                        {
                            arrUpd.Add(entity);

                        }
                    }
                    else
                    {
                        // New rows carry ID 0: from InsertRow, from copied rows in SaoChep, or
                        // from the ID default.
                        if (entity.ID <= 0)
                        {
                            if (entity.HoTen != null && !string.IsNullOrEmpty(entity.HoTen.Trim().ToString()))
                            {
                                arrIns.Add(entity);
                            }
                        }
                    }
                }
                #endregion

                #region Thêm mới và sửa

                // Inserts run first, then updates, then deletes. Each record is sent with its own
                // service call.
                if (arrIns.Count > 0)
                {
                    foreach (var item in arrIns)
                    {
                        _hstk03Service.Add_hs_TK03TS_959_dt(item);
                    }
                }
                if (arrUpd.Count > 0)
                {
                    foreach (var item in arrUpd)
                    {
                        _hstk03Service.Update_hs_TK03TS_959_dt(item);
                    }
                }

                #endregion

                #region Xóa
                // Deletes the ids that other code queued in IdDelete, such as the existing rows
                // SaoChep replaced.
                if (IdDelete.Count > 0)
                {
                    _hstk03Service.Delete(IdDelete);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // When a call fails, the method reports it and returns false; it does not undo
                // service calls made before the failure.
                FormatProcess.ShowException(ex, false, "");
                return false;

            }
            return true;
        }

        /// <summary>
        /// Builds a table in GetTable's layout from entities, assigning by column name rather than
        /// by position. When thaydoi is false, every ID is set to 0, so SaveDetail would insert the
        /// rows as new records. STT is left empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable Convert_TK03TS_959_toDatabase(IEnumerable<hs_TK03TS_959_dt> dsHsTk03Ts_959_Dts, bool thaydoi = true)
        {
            DataTable table = this.GetTable();
            foreach (var temp in dsHsTk03Ts_959_Dts)
            {
                DataRow myDataRow = table.NewRow();
                if (thaydoi == true)
                {
                    myDataRow[0] = temp.ID;
                }
                else
                {
                    myDataRow[0] = 0;
                }

                myDataRow[mapName.NameProperty(s => s.SoDinhDanh)] = temp.SoDinhDanh;
                myDataRow[mapName.NameProperty(s => s.TenDonViTV)] = temp.TenDonViTV;
                myDataRow[mapName.NameProperty(s => s.TenDonViTA)] = temp.TenDonViTA;
                myDataRow[mapName.NameProperty(s => s.MaSoThue)] = temp.MaSoThue;
                myDataRow[mapName.NameProperty(s => s.DiaChi)] = temp.DiaChi;
                myDataRow[mapName.NameProperty(s => s.LoaiHinhDonVi)] = temp.LoaiHinhDonVi;
                myDataRow[mapName.NameProperty(s => s.DienThoai)] = temp.DienThoai;
                myDataRow[mapName.NameProperty(s => s.Email)] = temp.Email;


                myDataRow[mapName.NameProperty(s => s.SoQuyetDinh)] = temp.SoQuyetDinh;
                // NoiCapQD goes through the GetValue extension before it is stored; no other field
                // does.
                myDataRow[mapName.NameProperty(s => s.NoiCapQD)] = temp.NoiCapQD.GetValue();

                myDataRow[mapName.NameProperty(s => s.HoTen)] = temp.HoTen;
                myDataRow[mapName.NameProperty(s => s.NgaySinh)] = temp.NgaySinh.ConvertCultureVN();
                // Convert.ToInt32 on a null string gives 0, so a missing GioiTinh (and PhuongThuc
                // below) becomes 0 rather than DBNull, unlike in LoadDetail.
                myDataRow[mapName.NameProperty(s => s.GioiTinh)] = Convert.ToInt32(temp.GioiTinh);
                myDataRow[mapName.NameProperty(s => s.QuocTich)] = temp.QuocTich;
                myDataRow[mapName.NameProperty(s => s.CMND)] = temp.CMND;

                myDataRow[mapName.NameProperty(s => s.Noidung)] = temp.Noidung;
                myDataRow[mapName.NameProperty(s => s.TaiLieu)] = temp.TaiLieu;
                myDataRow[mapName.NameProperty(s => s.PhuongThuc)] = Convert.ToInt32(temp.PhuongThuc);
               
                myDataRow["Check"] = false;
                table.Rows.Add(myDataRow);
            }
            return table;
        }

        /// <summary>
        /// Hàm xóa dữ liệu
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            // Removes every detail row stored under this control's IdRef in one service call.
            // Returns false only when that call or the IdRef parse throws.
            bool result = true;
            try
            {
                _hstk03Service.DeleteByIdRef(int.Parse(this.IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                result = false;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            // DeleteRowGrid runs in the base class. This method returns true even when it throws,
            // because the exception is only displayed.
            try
            {
                this.DeleteRowGrid(uG_TK03_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            // Adds a new row to band 0 and sets its ID to 0, so SaveDetail will insert it. Stt
            // then renumbers the rows.
            UltraGridRow newRow = uG_TK03_959.DisplayLayout.Bands[0].AddNew();
            newRow.Cells["ID"].Value = 0;
            this.Stt();
            //thêm 1 dòng dữ liệu rỗng
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InsertRowDt()
        {

        }

        /// <summary>
        /// Hàm sao chép dữ liệu từ kỳ khác sang kỳ đang chọn
        /// </summary>
        /// <param name="IdRef"></param> đang chọn
        /// <param name="IdRefSaoChep"></param> sao chep
        /// <param name="khongXoa"></param>khongxoa
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            // Copies the rows stored under IdRefSaoChep into the grid as new rows. The IdRef
            // parameter is not read.
            try
            {
                DataTable dataView = GetTable();
                IList<hs_TK03TS_959_dt> listHsTk03Ts_959 = _hstk03Service.GetAll_hs_TK03TS_959_dt_ByIDRef(IdRefSaoChep);
                if (listHsTk03Ts_959 != null && listHsTk03Ts_959.Count > 0)
                {
                    foreach (var item in listHsTk03Ts_959)
                    {
                        // Copied rows get ID 0, so they are saved as inserts under the current
                        // IdRef. STT is set to 0 and is not renumbered here.
                        dataView.Rows.Add(0, 0, item.HoTen, item.SoDinhDanh, item.TenDonViTV, item.TenDonViTA, item.MaSoThue, item.DiaChi, item.LoaiHinhDonVi, item.DienThoai, item.Email, item.SoQuyetDinh, item.NoiCapQD,
                                         item.NgaySinh.ConvertCultureVNFix(), String.IsNullOrEmpty(item.GioiTinh) ? (object)DBNull.Value : int.Parse(item.GioiTinh), item.QuocTich, item.CMND, String.IsNullOrEmpty(item.PhuongThuc) ? (object)DBNull.Value : int.Parse(item.PhuongThuc),
                                         item.Noidung, item.TaiLieu, false);
                    }
                }
                else
                {
                    // When the source has no rows, the method returns and the current grid is left
                    // unchanged.
                    return;
                }
                // The grid's current table is needed either to keep its rows or to queue their ids
                // for deletion.
                DataTable dtTemplate = (DataTable)this.uG_TK03_959.DataSource;
                #region Dong goi

                // When khongXoa is true, the current rows are merged into the copied table and
                // both sets stay. Otherwise the current rows are dropped from the grid, and the
                // ids of any saved ones are queued in IdDelete so the next SaveDetail deletes
                // them.
                if (khongXoa)
                    dataView.Merge(dtTemplate);
                else
                {
                    foreach (DataRow dtr in dtTemplate.Rows)
                    {
                        // Rows that were never saved (ID 0) need no delete and are simply
                        // discarded.
                        if (((int)dtr["ID"]) > 0)
                            IdDelete.Add((int)dtr["ID"]);
                    }
                }
                #endregion
                // Rebinding shows the combined or replaced table; nothing is stored until
                // SaveDetail runs.
                this.uG_TK03_959.DataSource = dataView;
                foreach (UltraGridRow ultraRow in uG_TK03_959.Rows)
                {
                    LoadValueListToRow(ultraRow);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");

            }
        }

        /// <summary>
        /// Hiển thị Form Sao chép
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            // Copying runs from the dialog's Closed handler, not from the dialog result, so
            // frm_Closed decides whether to copy whichever way the dialog is closed.
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += frm_Closed;

            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
            // Disposal happens after ShowDialog returns. Closed has already fired by then, so
            // SaoChep has already run.
            frm.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NapDuLIeu()
        {
            // Opens the Excel import dialog for the "HS959" layout, passing it this grid's column
            // schema, 2, and "ID" as the only excluded column.
            FrmReadExcel temp = new FrmReadExcel("HS959", "");

            if (temp.ShowDialog(GetTable().Columns, 2, new string[] { "ID" }) == DialogResult.OK)
            {
                try
                {
                    // Hands the imported table to the base NapDuLieu with "ID" as the key column.
                    // The second argument is the inverse of the dialog's AddNew flag.
                    NapDuLieu(temp.Table, !temp.AddNew, uG_TK03_959, "ID");
                    foreach (UltraGridRow ultraRow in uG_TK03_959.Rows)
                    {
                        LoadValueListToRow(ultraRow);
                    }
                    // Renumbers STT afterwards, since imported rows do not carry a reliable
                    // sequence.
                    CapNhatStt(uG_TK03_959);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            // Cell index 2 is HoTen in GetTable's order, the first column after the hidden ID and
            // STT.
            if (uG_TK03_959.Rows.Count() > 0)
            {
                uG_TK03_959.Rows[0].Cells[2].Activate();
                uG_TK03_959.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion
        /// <summary>
        /// Hàm Load combobox
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadComboBox()
        {
            // No combo sources are loaded here; the grid's value lists are set up in
            // uG_TK03_959_InitializeLayout instead.
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid contents as it is displayed, in the Excel 97-2003 workbook format.
            FormatProcess.ExportDataToExcel(uG_TK03_959, "Xuất dữ liệu", Infragistics.Documents.Excel.WorkbookFormat.Excel97To2003);
        }
        /// <summary>
        /// Bỏ sự kiện Validate trong CellDataError
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Suppresses the grid's own error dialog for a bad cell value and leaves edit mode
                // instead of keeping the user in the cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                #region Kiểm tra độ dài số định danh
                // Applies only when leaving a CMND cell. Any value longer than 21 characters is
                // rejected with a message and cleared. If the grid has no active cell, the catch
                // reports the exception.
                if (uG_TK03_959.ActiveCell.Column.Key == mapName.NameProperty(s => s.CMND))
                {
                    if (!String.IsNullOrEmpty(uG_TK03_959.ActiveCell.Row.Cells[mapName.NameProperty(s => s.CMND)].Value.ToString()))
                    {
                        int length = uG_TK03_959.ActiveCell.Row.Cells[mapName.NameProperty(s => s.CMND)].Value.ToString().Length;
                        if (length > 21)
                        {
                            MessageBox.Show("Số định danh không đúng", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uG_TK03_959.ActiveCell.Row.Cells[mapName.NameProperty(s => s.CMND)].Value = "";
                        }
                    }
                }
                #endregion

                #region Tìm kiếm thông tin mã số thuế và tự gán vào

                // Runs on every exit from edit mode in any column: looks up company records by the
                // logged-in company's tax code and keeps the last one.
                List<thongtincongty> thongtincongty = _thongtincongtySrv.Get_All(DangNhap.ThongTinCongTy.MaSoThue);
                if (thongtincongty != null) _Thongtincongty = thongtincongty.ToList().LastOrDefault();


                // A non-null list whose last element is missing (an empty list) leaves
                // _Thongtincongty null, and the loop below then throws into the catch.
                if (thongtincongty != null)
                {
                    foreach (UltraGridRow item in uG_TK03_959.Rows)
                    {
                        // Every row's MaSoThue is overwritten. Each write that changes a value
                        // fires AfterCellUpdate, which sets Check on that row, so those existing
                        // rows are updated at the next save.
                        item.Cells[mapName.NameProperty(s => s.MaSoThue)].Value = _Thongtincongty.MaSoThue;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's built-in confirmation prompt.
            e.DisplayPromptMsg = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // ID stays in the data for SaveDetail but is never shown to the user.
                band.Columns["ID"].Hidden = true;
                // GioiTinh, QuocTich and PhuongThuc get value lists, which is why the loaders
                // store integer codes in those columns.
                FormatProcess.CreateComboGioiTinh(band.Columns[mapName.NameProperty(s => s.GioiTinh)], 1);
                band.Columns[mapName.NameProperty(s => s.QuocTich)].ValueList = CaseClass.DmQuocgiaAlls();
                band.Columns[mapName.NameProperty(s => s.PhuongThuc)].GetValueListPhuongthuc(true);
                band.Columns[mapName.NameProperty(s => s.HoTen)].Width = 250;
                band.Columns[mapName.NameProperty(s => s.DiaChi)].Width = 200;
                band.Columns[mapName.NameProperty(s => s.LoaiHinhDonVi)].Width = 200;
                band.Columns[mapName.NameProperty(s => s.DienThoai)].Width = 200;
                band.Columns[mapName.NameProperty(s => s.Email)].Width = 200;
                // QuocTich and PhuongThuc are drop-downs with suggest-append autocomplete that
                // match text anywhere in an item.
                band.Columns[mapName.NameProperty(s => s.QuocTich)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[mapName.NameProperty(s => s.QuocTich)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[mapName.NameProperty(s => s.QuocTich)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[mapName.NameProperty(s => s.PhuongThuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns[mapName.NameProperty(s => s.PhuongThuc)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[mapName.NameProperty(s => s.PhuongThuc)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // Headers stay fixed while scrolling. The FixedHeaderIndicator button lets the
                // user pin headers; BaseClass.FixGrid then applies shared grid settings.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_InitializeRow(object sender, InitializeRowEventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The sender is the FrmCopyData created in ShowDialogSaoChep, whose properties
                // carry the copy source, the target and the keep-rows choice.
                FrmCopyData frm = (FrmCopyData)sender;
                // The text of both values is checked before copying; when both are non-empty, the
                // choice is passed to SaoChep.
                if (!String.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !String.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null)
                {
                    // STT changes are skipped, so renumbering by Stt or CapNhatStt does not mark
                    // rows for update.
                    if (e.Cell.Column.Key != "STT")
                    {
                        // Sets Check only when it holds a non-empty false value, so a row already
                        // marked is not written again; in SaveDetail, Check matters only for rows
                        // with ID > 0.
                        if (!string.IsNullOrEmpty(e.Cell.Row.Cells["Check"].Value.ToString()) && !(bool)e.Cell.Row.Cells["Check"].Value)
                            e.Cell.Row.Cells["Check"].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #region Sự kiện ListSelect

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK03_959_CellListSelect(object sender, CellEventArgs e)
        {
            // Looks up the selected cell's value list but takes no action on it.
            if (e.Cell != null && e.Cell.GetValueColumnList() != null)
            {
            }
        }
        #endregion

        #region Load giá trị value Vào Cell
        /// <summary>
        /// Called for each grid row after LoadDetail, SaoChep and NapDuLIeu rebind or refill the
        /// grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label2_Click(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label1_Click(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was created, before the base class disposal.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            label1 = new Infragistics.Win.Misc.UltraLabel();
            label2 = new Infragistics.Win.Misc.UltraLabel();
            panel2 = new System.Windows.Forms.Panel();
            uG_TK03_959 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uG_TK03_959).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(864, 82);
            panel1.TabIndex = 22;


            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(18, 34);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(828, 32);
            label1.TabIndex = 0;
            label1.Text = "THÔNG BÁO THAY ĐỔI THÔNG TIN ĐỊNH DANH TỔ CHỨC - TK03-TS/959-HĐ";
            label1.Click += new System.EventHandler(label1_Click);
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(729, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(135, 20);
            label2.TabIndex = 1;
            label2.Text = "Phụ lục số II-08b/HĐ";
            label2.Click += new System.EventHandler(label2_Click);
            // 
            // panel2
            // 
            panel2.AllowDrop = true;
            panel2.AutoScroll = true;
            panel2.AutoSize = true;
            panel2.Controls.Add(uG_TK03_959);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 82);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(864, 426);
            panel2.TabIndex = 23;


            // 
            // uG_TK02_08b
            // 
            uG_TK03_959.AllowDrop = true;
            uG_TK03_959.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            uG_TK03_959.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            uG_TK03_959.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            uG_TK03_959.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            uG_TK03_959.Dock = System.Windows.Forms.DockStyle.Fill;
            uG_TK03_959.Font = new System.Drawing.Font("Times New Roman", 10F);
            uG_TK03_959.Location = new System.Drawing.Point(0, 0);
            uG_TK03_959.Name = "uG_TK02_08b";
            uG_TK03_959.Size = new System.Drawing.Size(864, 426);
            uG_TK03_959.TabIndex = 22;
            uG_TK03_959.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(uG_TK03_959_InitializeLayout);
            uG_TK03_959.AfterExitEditMode += new System.EventHandler(uG_TK03_959_AfterExitEditMode);
            uG_TK03_959.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(uG_TK03_959_ClickCellButton);
            uG_TK03_959.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(uG_TK03_959_BeforeRowsDeleted);
            uG_TK03_959.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(uG_TK03_959_CellDataError);
            // 
            // TK03_TS_959
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Times New Roman", 8.25F);
            Name = "TK03_TS_959";
            Size = new System.Drawing.Size(864, 508);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uG_TK03_959).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Designer container for components; it is set to null in the constructor and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private Panel panel2;
        /// <summary>
        /// The one grid that all loading, saving, validation, copy and import code in this control
        /// works on.
        /// </summary>
        private UltraGrid uG_TK03_959;

    }
}
