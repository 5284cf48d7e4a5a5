/*
 * Shows, in one UltraGrid, people who receive benefits, grouped under fixed heading rows, and
 * stores each person as an hs_C70B_HD_PB_Muc2_959_dt record tied to IdRef. LoadDetail builds the
 * grid table from the template records stored under IdRef -1. Each member template is replaced by
 * the saved records that share its STT code, and the staff list that feeds the name picker is then
 * loaded. Insert, delete and save act only on rows whose code passes CheckEnumC70.IsColumnEdit;
 * Stt locks and renumbers the heading rows. Edits set the hidden Check column and deletions
 * collect saved IDs in IdDelete; SaveDetail sends both in one AddUpdateDelete call. SaoChep and
 * NapDuLIeu rebuild the table from another IdRef or from an Excel sheet, either merging with or
 * replacing the current rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Collections.Generic;
using vBHXH.FrmUserControl;
using nhibernateCor.Domain;
using vBHXH.Base;
using Infragistics.Win.Misc;
using vBHXH.Utils;
using vBHXH.Service;
using System.Linq;
using nhibernateHlp;
using nhibernateCor.IService;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Each row's hidden STT cell holds a C70Enum code as an int. That code alone decides whether
    /// the row is a locked heading or an editable member row.
    /// </summary>
    public class C70B_HD_PB_Muc2 : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's columns and of the staff picker's columns.</summary>
        private static class ColumnName
        {
            public const string _ID = "ID";
            public const string _cbdSTT = "TT";
            /// <summary>
            /// Both _hoTenNguoiNhan and _bdcMaSoHoSo resolve to the HoTen column. Its cell value is
            /// looked up as a staff Ma when editing ends, not read as a free-text name.
            /// </summary>
            public const string _hoTenNguoiNhan = "HoTen";
            public const string _bdcMaSoHoSo = "HoTen";
            /// <summary>
            /// The column captioned as the phone number is keyed LyDo, and the one captioned as the
            /// start date is keyed GhiChu.
            /// </summary>
            public const string _dienthoai = "LyDo";
            public const string _nghiTuNgay = "GhiChu";
            /// <summary>
            /// STT holds the row's C70Enum code; TT holds the displayed number text built by Stt.
            /// </summary>
            public const string _uiEnum = "STT";
            /// <summary>
            /// Check is a hidden bool that AfterCellUpdate sets to true. SaveDetail sends an
            /// already saved row only when its Check is true.
            /// </summary>
            public const string _bdSoUyQuyenChi = "Check";
            /// <summary>
            /// Keys of the staff picker's columns; Ma is passed as both key arguments of
            /// CaseClass.CreateComboValueList.
            /// </summary>
            public const string _ichMaHoSo = "Ma";
            public const string _ichHovaTen = "HovaTen";
        }
        /// <summary>
        /// Caption and text of the message box shown when the imported Excel table has no rows.
        /// </summary>
        private static class MessageThongBao
        {
            public const string KhongCoDuLieuExcel = "Không có dữ liệu trong tệp Excel.";
            public const string TieuDeThongBao = "Thông báo";
        }
        #region kiem tra cot duoc khoa hay duoc sua
        /// <summary>
        /// Decides which rows are member rows: only these can be inserted after, deleted, saved or
        /// given the picker per cell.
        /// </summary>
        public static class CheckEnumC70
        {
            /// <summary>
            /// kiem tra xem la row duoc sua
            /// </summary>
            /// <param name="objectRow"></param>
            /// <returns></returns>
            public static  bool IsColumnEdit(Object objectRow)
            {                
                // Falls back to CDOmDau, a heading code, so a row with an empty STT counts as a
                // heading and returns false.
                C70Enum dsTsEnum = C70Enum.CDOmDau;
                // Accepts a grid row or a data row; each as cast leaves the other null, and any
                // other object also falls back to CDOmDau.
                var row = objectRow as UltraGridRow;
                var rowData = objectRow as DataRow;
                // The DataRow check comes first; STT is stored as a boxed int and unboxed straight
                // to C70Enum.
                if(rowData != null && !string.IsNullOrEmpty(rowData[ColumnName._uiEnum].ToString()))
                {
                    dsTsEnum = (C70Enum)rowData[ColumnName._uiEnum];
                }
                else if (row != null && !string.IsNullOrEmpty(row.Cells[ColumnName._uiEnum].Value.ToString()))
                {
                    dsTsEnum = (C70Enum)row.Cells[ColumnName._uiEnum].Value;
                }


                // Member codes are the ones ending in 1. Each is its heading code plus 1, e.g.
                // HTenOmElbevo 111 = BanThanOmElbevo 110 + 1.
                switch (dsTsEnum)
                {

                    // Fourteen member cases fall through to one return true. Any other value
                    // returns false, including codes not declared in C70Enum.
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
                            return true;
                        }
                }
                return false;
            }
            /// <summary>
            /// kiem tra xem la row duoc sua
            /// </summary>
            /// <param name="stt"></param>
            /// <returns></returns>
            public static  bool IsColumnEdit(C70Enum stt)
            {
                // Same member set as the row overload, used where the code comes from a template
                // record; both lists must stay identical when a code is added.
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
                        {
                            return true;
                        }
                }
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Codes kept in STT: x00 top headings, x10 to x80 sub-headings, x11 to x81 member rows,
        /// 500 the total row. AfterRowsDeleted relies on member = sub-heading + 1 when it recreates
        /// a missing member row.
        /// </summary>
        public enum C70Enum : int
        {
            CDOmDau = 100,
            BanThanOmElbevo = 110,
            HTenOmElbevo = 111,
            BanThanOmDaiNgay = 120,
            HTenBanThamOmDaiNgay = 121,
            ConOm = 130,
            HTenConOm = 131,
            CDThaiSan = 200,
            KhamThai = 210,
            HTenKhamThai = 211,
            SayThai = 220,
            HTenSayThai = 221,
            SinhCon = 230,
            HTSinhCon = 231,
            MangThaiHo = 240,
            HTMangThaiHo = 241,
            NhoMangThaiHo = 250,
            HTNhoMangThaiHo = 251,
            VoSinhCon = 260,
            HTVoSinhCon = 261,
            HuongTroCap = 270,
            HTHuongTroCap = 271,
            BienPhapTranhThai = 280,
            HTenBienPhapTranhThai = 281,
            DuongSucPhucHoiSK = 300,
            NghiDsOmDau = 310,
            HTenNghiDsOmDau = 311,
            NghiSauTS = 320,
            HTenNghiSauTS = 321,
            NghiDSsauTNLĐ_NN = 330,
            HTNghiDSsauTNLĐ_NN = 331,
            CongTong = 500,
        }

        #region khai bao

        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// Service for the hs_C70B_HD_PB_Muc2_959_dt records; with IdRef -1 it returns the template
        /// rows that lay out the grid.
        /// </summary>
        private readonly Ihs_C70B_HD_PB_Muc2_959_dtService _hsC70BHDPbMuc2959DTSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        /// <summary>
        /// Staff records for DangNhap.ThongTinCongTy.ID, filled by LocDuLieu. They are read by the
        /// name picker and by AfterExitEditMode to fill a row.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus = null;
        /// <summary>
        /// The table bound to ugDanhSach. SaveDetail and InsertUltraGridRow reread it from
        /// DataSource, while SaoChep and NapDuLIeu replace it with a fresh GetTable.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();
        /// <summary>
        /// Saved records for the current IdRef, or for the copy source while SaoChep runs.
        /// </summary>
        private List<hs_C70B_HD_PB_Muc2_959_dt> _lstHsC70BHDPbMuc2959DT = new List<hs_C70B_HD_PB_Muc2_959_dt>();

        /// <summary>
        /// Used only to get the SoSoBHXH property name as a column key.
        /// </summary>
        private PropertyDefault<hs_C70B_HD_PB_Muc2_959_dt> _mapName = new PropertyDefault<hs_C70B_HD_PB_Muc2_959_dt>();
        #endregion
        /// <summary>
        /// Written when a HoTen cell leaves edit mode, keyed by that row's grid index at the time.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();//Dictionary chưa key ứng với hàng là giá trị trả về của cột

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private UltraGrid ugDanhSach;

        public C70B_HD_PB_Muc2()
        {
            // The grid must exist before the events below can be wired to it.
            InitializeComponent();
            _hsC70BHDPbMuc2959DTSrv = IoC.Resolve<Ihs_C70B_HD_PB_Muc2_959_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();


            #region sự kiện

            // InitializeLayout formats columns and attaches the picker. AfterExitEditMode fills a
            // row from the chosen staff record, AfterRowsDeleted renumbers, and AfterCellUpdate
            // sets Check.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            #endregion


        }

        #region validate data

        /// <summary>
        /// Returns true only when KiemTraRong finds no filled cell. A null DataSource throws inside
        /// KiemTraRong; the exception is shown and the result is false.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                var dhhDu = (DataTable)ugDanhSach.DataSource;
                bool check = false;
                if (KiemTraRong(dhhDu) == false)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
                return false;
            }
        }
        /// <summary>
        /// Becomes true once any cell of any row gives a non-empty string. The break leaves only
        /// the inner loop, but flag stays true. A table with zero rows gives false.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool flag = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }
            return flag;
        }
        #endregion

        #region Nạp dữ liệu cho form

        /// <summary>
        /// The steps run in order: drop stale records, build the rows, attach the table events,
        /// load the staff list, then bind. Binding last lets InitializeLayout see the staff list,
        /// and attaching late keeps the row adds from raising the table events.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws if IdRef is not a number; the catch below shows the error and
                // leaves the grid unbound.
                _lstHsC70BHDPbMuc2959DT = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(int.Parse(this.IdRef));

                if (_lstHsC70BHDPbMuc2959DT != null)
                {
                    foreach (var item in _lstHsC70BHDPbMuc2959DT)
                    {
                        if (!string.IsNullOrEmpty(item.HoTen))
                        {
                            // A 36-character HoTen containing a hyphen is treated as a staff code.
                            // If no staff record of the company has that Ma, the record is removed
                            // through DeleteByMa.
                            if (item.HoTen.Contains("-") && item.HoTen.Length == 36)
                            {
                                bool check = false;
                                if (_nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID) != null)
                                {
                                    foreach (var hoSo in _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID))
                                    {
                                        if (item.HoTen.Equals(hoSo.Ma))
                                        {
                                            check = true;
                                            break;
                                        }
                                    }
                                }
                                if (!check)
                                {
                                    _hsC70BHDPbMuc2959DTSrv.DeleteByMa(item.HoTen);
                                }

                            }
                        }
                        // The list is reloaded after each item. foreach keeps walking the list it
                        // started with, so the fresh list only matters once the loop ends.
                        _lstHsC70BHDPbMuc2959DT = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(int.Parse(this.IdRef));
                    }
                }

                _tableNhanSu = GetTable();
                // fill value to grid
                List<hs_C70B_HD_PB_Muc2_959_dt> _lstIsDataSource = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(-1);

                // Rows are added in template order. Each template yields either itself or, when
                // saved records share its STT, those records instead. Example: template 121 with
                // two saved 121 records gives two rows carrying their IDs and no empty 121 row.
                if (_lstIsDataSource != null && _lstIsDataSource.Count > 0)
                {
                    foreach (hs_C70B_HD_PB_Muc2_959_dt item in _lstIsDataSource)
                    {
                        var dsTsEnum = (C70Enum)item.STT;

                        if (_lstHsC70BHDPbMuc2959DT != null && _lstHsC70BHDPbMuc2959DT.Count > 0 && _lstHsC70BHDPbMuc2959DT.Where(i => i.STT == (int)dsTsEnum).ToList().Count > 0)
                        {
                            // fill value to grid data
                            foreach (var entity in _lstHsC70BHDPbMuc2959DT.Where(i => i.STT == (int)dsTsEnum).ToList())
                            {
                                // Check starts false, so a loaded row is updated on save only
                                // after one of its non-name cells changes.
                                System.Data.DataRow row = DataTableProcess.CreateRow(_tableNhanSu, entity, ColumnName._bdSoUyQuyenChi);
                                row[ColumnName._bdSoUyQuyenChi] = false;

                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            System.Data.DataRow row = DataTableProcess.CreateRow(_tableNhanSu, item, ColumnName._bdSoUyQuyenChi);
                            row[ColumnName._bdSoUyQuyenChi] = false;
                            // ID 0 marks the template row as unsaved, so SaveDetail inserts it
                            // once a name is entered.
                            row[ColumnName._ID] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // The handlers are attached after filling, so the rows added above raise none of
                // them.
                _tableNhanSu.ColumnChanging += new DataColumnChangeEventHandler(OnTableCellValueChanging);
                _tableNhanSu.ColumnChanged += new DataColumnChangeEventHandler(table_ColumnChanged);
                _tableNhanSu.RowChanging += OnTableRowChanging;
                // dien danh sach cac ho so nhan su theo ke khai
                LocDuLieu();
                // Binding raises the grid's InitializeLayout, which builds the name picker from
                // the _lstNhanSus loaded just above.
                ugDanhSach.DataSource = _tableNhanSu;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }

        }

        #endregion

        #region lập datatable

        /// <summary>
        /// NapDuLIeu passes these columns to FrmReadExcel and copies Excel cells by these keys, so
        /// renaming a key changes what the import reads.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();

            // ID defaults to 0, the mark of a row not yet saved.
            table.Columns.Add(ColumnName._ID, typeof(int)).DefaultValue = 0;
            table.Columns.Add(ColumnName._cbdSTT, typeof(string)).Caption = "TT";
            DataColumn hoTenColumn = table.Columns.Add(ColumnName._hoTenNguoiNhan, typeof(string));
            hoTenColumn.Caption = "Họ và tên người nghỉ hưởng chế độ";
            DataTableProcess.Map_Property(hoTenColumn, Map_Column, i => i.HovaTen);

            DataColumn soSoColumn = table.Columns.Add(_mapName.NameProperty(i => i.SoSoBHXH), typeof(string));
            DataTableProcess.Map_Property(soSoColumn, Map_Column, i => i.SoSoBHXH);
            soSoColumn.Caption = "Số sổ BHXH/ Số điện thoại";
            table.Columns.Add(ColumnName._dienthoai, typeof(string)).Caption = "Số điện thoại";
            table.Columns.Add(ColumnName._nghiTuNgay, typeof(string)).Caption = "Nghỉ từ ngày";
            // STT has no default. A row added without it reads as empty, so IsColumnEdit treats it
            // as a heading.
            table.Columns.Add(ColumnName._uiEnum, typeof(int));
            DataColumn column = table.Columns.Add(ColumnName._bdSoUyQuyenChi, typeof(bool));
            column.DefaultValue = false;
            return table;
        }

        #endregion

        /// <summary>
        /// Turns member rows that have a name into entities. Inserts, updates and the IDs in
        /// IdDelete go to the service in one call. Returns false only when an exception is shown.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var _lstDbD = new List<hs_C70B_HD_PB_Muc2_959_dt>();
                var _lstDbDtSave = new List<hs_C70B_HD_PB_Muc2_959_dt>();

                _tableNhanSu = (DataTable)ugDanhSach.DataSource;


                foreach (DataRow rowNhanSu in _tableNhanSu.Rows)
                {
                    // kiêm tra xem có phải dấu hiệu hay không .Đây là phần dữ liệu cứng

                    if (!CheckEnumC70.IsColumnEdit(rowNhanSu))
                    {
                        // Heading rows come from the templates and are never saved.
                        continue;
                    }
                    // A member row with no picked name is left out, including untouched empty
                    // template rows.
                    if (string.IsNullOrEmpty(rowNhanSu[ColumnName._hoTenNguoiNhan].ToString()))
                    {
                        continue;
                    }

                    // Each entity is tied to the current IdRef through the property defaults
                    // passed to CreateEntity.
                    var propertyDefault = new PropertyDefault<hs_C70B_HD_PB_Muc2_959_dt>();
                    propertyDefault.Add(i => i.IdRef, int.Parse(IdRef));
                    //map datatable to  entity
                    hs_C70B_HD_PB_Muc2_959_dt entity = DataTableProcess.CreateEntity(rowNhanSu, propertyDefault, new string[] { null, ColumnName._cbdSTT, ColumnName._bdSoUyQuyenChi });


                    // A saved row is sent only when Check is true; a saved row with Check false is
                    // skipped as unchanged; an ID of 0 or less means new. Example: ID 5 with Check
                    // false is skipped, ID 5 with Check true is updated, ID 0 is inserted.
                    if (entity.ID > 0 && (bool)rowNhanSu[ColumnName._bdSoUyQuyenChi])
                        _lstDbD.Add(entity);
                    else if (entity.ID <= 0)
                        _lstDbDtSave.Add(entity);

                }

                // Updates are appended after the new entities, and both go out in one
                // AddUpdateDelete call along with the IDs gathered in IdDelete.
                _lstDbDtSave.AddRange(_lstDbD);
                _hsC70BHDPbMuc2959DTSrv.AddUpdateDelete(_lstDbDtSave, IdDelete);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }



        /// <summary>
        /// Asks the service to DeleteAll for the current IdRef; returns false only when that call
        /// throws.
        /// </summary>
        protected override bool Delete()
        {
            bool flag = true;

            try
            {
                _hsC70BHDPbMuc2959DTSrv.DeleteAll(int.Parse(this.IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                flag = false;
            }
            return flag;
        }

        #region cac j do

        /// <summary>
        /// Numbers rows in grid order. A heading resets the counter and lends its own TT text as
        /// the prefix, and member rows below it get prefix.n. Example: heading TT 2 followed by
        /// three members gives 2.1, 2.2 and 2.3; with an empty prefix the members get 1, 2 and 3.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int soluong = ugDanhSach.Rows.Count;
                if (soluong > 0)
                {
                    int _iTT = 0;
                    string _soThuTu = "";
                    foreach (var dongCha in ugDanhSach.Rows)
                    {
                        // TT is read before any change, so a heading keeps its own text as the
                        // prefix for the rows below it.
                        var _thanhVien = dongCha.Cells[ColumnName._cbdSTT].Value.ToString();
                        if (CheckEnumC70.IsColumnEdit(dongCha))
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(_soThuTu))
                                    dongCha.Cells[ColumnName._cbdSTT].Value = string.Format("{0}", (++_iTT).ToString());
                                else
                                    dongCha.Cells[ColumnName._cbdSTT].Value = string.Format("{0}.{1}", _soThuTu, (++_iTT).ToString());
                            }
                            catch (Exception ex)
                            {
                                FormatProcess.ShowException(ex);
                            }
                        }
                        else
                        {
                            // Heading cells are locked and styled here. SaoChep, NapDuLIeu and
                            // InsertUltraGridRow call Stt after binding a new table, which
                            // restyles these rows.
                            _iTT = 0;
                            _soThuTu = _thanhVien;
                            foreach (var cell in dongCha.Cells)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = System.Drawing.Color.PowderBlue;
                            }
                        }

                    }
                    // Leaves no row selected, so DeleteUltraGridRow's selection branch has nothing
                    // to act on until the user selects again.
                    ugDanhSach.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }

        /// <summary>
        /// Reports true even when the insert throws; the error is only shown.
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
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// A key-driven insert takes the same path as InsertRow.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {


                return InsertRow();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
                return true;
            }
        }

        /// <summary>
        /// Returns true on both paths; a failure is only shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;

            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
                return true;
            }
        }

        /// <summary>
        /// Opens the copy dialog modally. frm_Closed runs SaoChep when the dialog closes with a
        /// copy requested.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the grid from the templates, filling member codes from the records of
        /// idrefSaoChep. Example: the source has two 111 people and the grid has one saved 111 row
        /// with ID 7. With khongXoa the result is the two copies with ID 0, then row 7. Without
        /// khongXoa, 7 joins IdDelete and the result is the two copies followed by an empty 111
        /// row.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            _tableNhanSu = GetTable();
            // A null source list leaves the grid bound to its old table.
            _lstHsC70BHDPbMuc2959DT = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(idrefSaoChep);
            if (_lstHsC70BHDPbMuc2959DT != null)
            {
                // The current grid table is read before rebinding and supplies the rows kept or
                // deleted below.
                DataTable r = (DataTable)ugDanhSach.DataSource;//dữ liệu cũ
                List<hs_C70B_HD_PB_Muc2_959_dt> lstC70BHDPbMuc2959DT = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(-1);

                if (lstC70BHDPbMuc2959DT != null && lstC70BHDPbMuc2959DT.Count > 0)
                {
                    foreach (hs_C70B_HD_PB_Muc2_959_dt item in lstC70BHDPbMuc2959DT)
                    {
                        var dsTsEnum = (C70Enum)item.STT;
                        if (CheckEnumC70.IsColumnEdit(dsTsEnum))
                        {
                            if (_lstHsC70BHDPbMuc2959DT != null && _lstHsC70BHDPbMuc2959DT.Count > 0 && _lstHsC70BHDPbMuc2959DT.Where(i => i.STT == (int)dsTsEnum).ToList().Count > 0)
                            {
                                // True only once an earlier template row is in the table, so a
                                // member template listed first gets no copied rows.
                                if (_tableNhanSu.Rows.Count >= 1)
                                {
                                    // fill value to grid data
                                    foreach (var entity in _lstHsC70BHDPbMuc2959DT.Where(i => i.STT == (int)dsTsEnum && !string.IsNullOrEmpty(i.HoTen)).ToList())
                                    {
                                        // Copied records get ID 0, so on save they are inserted
                                        // under the current IdRef instead of changing the source
                                        // records.
                                        DataRow row = DataTableProcess.CreateRow(_tableNhanSu, entity);
                                        row[ColumnName._ID] = 0;
                                        _tableNhanSu.Rows.Add(row);
                                    }
                                }
                            }
                            // tim row nao ko phai la r
                            if (khongXoa && r.AsEnumerable().Any(c => c.Field<C70Enum>(ColumnName._uiEnum) == dsTsEnum) && _tableNhanSu.Rows.Count >= 1)
                            {
                                // Any has already found a match, which CopyToDataTable needs
                                // because it throws on an empty sequence. Old rows are copied
                                // column by column with their IDs, so saved ones stay updates.
                                foreach (DataRow copyRow in r.AsEnumerable().Where(c => c.Field<C70Enum>(ColumnName._uiEnum) == dsTsEnum).CopyToDataTable().Rows)
                                {
                                    DataRow rowRow = _tableNhanSu.NewRow();
                                    foreach (DataColumn col in rowRow.Table.Columns)
                                    {
                                        rowRow[col.ColumnName] = copyRow[col.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(rowRow);
                                }
                            }
                            else
                            {
                                // Without khongXoa, or with no current rows of this code, the
                                // saved IDs of those rows are queued for deletion and the empty
                                // template row takes their place.
                                foreach (DataRow copyRow in r.AsEnumerable().Where(c => c.Field<C70Enum>(ColumnName._uiEnum) == dsTsEnum).ToList())
                                {
                                    if ((int)copyRow[ColumnName._ID] > 0)
                                        IdDelete.Add((int)copyRow[ColumnName._ID]);

                                }
                                // fill value to grid data
                                _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, item));
                            }
                        }
                        else
                        {
                            // Heading templates are added unchanged except that ID is set to 0.
                            System.Data.DataRow row = DataTableProcess.CreateRow(_tableNhanSu, item);
                            row[ColumnName._ID] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // Stt relocks and renumbers the headings of the new table.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
        }

        /// <summary>
        /// Deletes member rows only and records positive IDs in IdDelete for SaveDetail to remove.
        /// An active cell takes priority over a selection, and heading rows in a selection are
        /// dropped before DeleteSelectedRows.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int beforeDelRowIndex = 0;
            //neu dang chon o nao thi xoa dong do
            if (grid.ActiveCell != null && CheckEnumC70.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                string id = grid.Rows[grid.ActiveCell.Row.Index].Cells[ColumnName._ID].Value.ToString();
                // An empty ID cell counts as 0, an unsaved row, so nothing is queued for it.
                int userid = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                if (userid > 0)
                    IdDelete.Add(userid);

                //nhớ index trước khi xóa để tí active dòng
                beforeDelRowIndex = grid.ActiveCell.Row.Index;

                //bắt đầu tiến hành xóa
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false); // tham so false la khong hoi (ask for confirmation)
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                // Only the member rows are reselected, because DeleteSelectedRows acts on the
                // whole selection.
                var rows = new List<UltraGridRow>();
                foreach (var item in grid.Selected.Rows)
                {
                    string id = item.Cells[ColumnName._ID].Value.ToString();
                    int userid = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (CheckEnumC70.IsColumnEdit(item))
                    {
                        if (userid > 0)
                            IdDelete.Add(userid);
                        rows.Add(item);
                        // Keeps the index of the last member row in selection order.
                        beforeDelRowIndex = item.Index;
                    }
                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(rows.ToArray());
                //bắt đầu tiến hành xóa
                grid.DeleteSelectedRows(false); // tham so false la khong hoi (ask for confirmation)
            }

            // From here on, indexes refer to the grid after the delete. The first check never
            // picks row 0, and if both neighbours qualify the second activation wins.
            if (beforeDelRowIndex < grid.Rows.Count)
            {
                if (beforeDelRowIndex - 1 > 0 && CheckEnumC70.IsColumnEdit(grid.Rows[beforeDelRowIndex - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[beforeDelRowIndex - 1].Cells[ColumnName._hoTenNguoiNhan];
                    grid.Rows[beforeDelRowIndex - 1].Cells[ColumnName._hoTenNguoiNhan].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (beforeDelRowIndex + 1 < grid.Rows.Count && CheckEnumC70.IsColumnEdit(grid.Rows[beforeDelRowIndex + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[beforeDelRowIndex + 1].Cells[ColumnName._hoTenNguoiNhan];
                    grid.Rows[beforeDelRowIndex + 1].Cells[ColumnName._hoTenNguoiNhan].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
               
            }
        }
        /// <summary>
        /// Bat loi dong cot sai
        /// </summary>
        /// <param name="row">row xet</param>
        /// <param name="column1">column xet</param>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            // Clears any error text on the row's HoTen cell and always returns true. All three
            // table events route here, so each column change and row commit resets that error.
            bool flag = true;
            row.SetColumnError(row.Table.Columns[ColumnName._hoTenNguoiNhan],"");
            return flag;
        }

        /// <summary>
        /// Adds an empty row with the active row's member code directly below it, then renumbers
        /// and opens its name cell for editing. The grid index is used as the table index, which
        /// relies on the grid showing rows in table order.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if ((ugDanhSach.ActiveRow != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {

                int currentRowIndex = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (currentRowIndex == -1)
                    return;
                UltraGridRow curRow = ugDanhSach.Rows[currentRowIndex];

                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                System.Data.DataRow row = _tableNhanSu.NewRow();
                // Copying STT puts the new row in the same group, so IsColumnEdit, Stt and
                // SaveDetail treat it like its neighbour; ID and Check take their defaults 0 and
                // false.
                row[ColumnName._uiEnum] = curRow.Cells[ColumnName._uiEnum].Value;
                _tableNhanSu.Rows.InsertAt(row, currentRowIndex + 1);
                // Rebinding refreshes the grid before Stt numbers and styles the rows, and before
                // the new row's cell is activated by index.
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                ugDanhSach.ActiveCell = ugDanhSach.Rows[currentRowIndex + 1].Cells[ColumnName._hoTenNguoiNhan];
                ugDanhSach.Rows[currentRowIndex + 1].Cells[ColumnName._hoTenNguoiNhan].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);


            }
        }

        //  hàm lọc dữ liệu
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws if IdRef is not a number, and the catch below only shows the
                // error. A null staff list leaves _lstNhanSus as it was.
                var ke = _ikykekhaiService.Getbykey(int.Parse(this.IdRef));
                var lstns = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (lstns != null)
                {
                    // ToList copies into a new list, so later changes to _lstNhanSus don't touch
                    // the list the service returned.
                    _lstNhanSus = (from ns in lstns
                                   select ns).ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }

        }

        /// <summary>
        /// Builds a value list mapping each staff Ma to its Ten; a null list gives an empty value
        /// list.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            ValueList sodochungtuvl = new ValueList();

            if (lstHosonhansus != null)
            {
                foreach (ns_hosonhansu hosonhansu in lstHosonhansus)
                {
                    sodochungtuvl.ValueListItems.Add(hosonhansu.Ma, hosonhansu.Ten);
                }
            }

            return sodochungtuvl;
        }

        #endregion

        /// <summary>
        /// Hàm dùng để mở cửa sổ FrmReadExcel, cho phép lấy dữ liệu từ excel
        /// </summary>
        public void NapDuLIeu()
        {
            // FrmReadExcel is given this grid's columns. The code below copies Excel cells by
            // these same keys, so each key must exist in frm.Table.
            FrmReadExcel frm = new FrmReadExcel("3-TS","");
            if (frm.ShowDialog(GetTable().Columns, 2, ColumnName._ID) == DialogResult.OK)
            {
                try
                {
                    #region khai bao cac bien dung o table
                    // Each entry maps a code found in the Excel STT column to the code of the row
                    // where its block ends; the Excel rows between them are imported as members.
                    // Example: rows after a 120 row, up to the next 130 row, become rows of the
                    // member template that follows the 120 template.
                    Dictionary<C70Enum, C70Enum> keys = new Dictionary<C70Enum, C70Enum>() 
                    {
                        {C70Enum.CDOmDau,C70Enum.BanThanOmElbevo},
                        {C70Enum.BanThanOmDaiNgay,C70Enum.ConOm},
                        {C70Enum.CDThaiSan,C70Enum.KhamThai},
                        {C70Enum.SayThai,C70Enum.SinhCon},
                        {C70Enum.MangThaiHo,C70Enum.NhoMangThaiHo},
                        {C70Enum.VoSinhCon,C70Enum.HuongTroCap},
                        {C70Enum.BienPhapTranhThai,C70Enum.DuongSucPhucHoiSK},
                        {C70Enum.NghiDsOmDau,C70Enum.NghiSauTS},
                        {C70Enum.NghiDSsauTNLĐ_NN,C70Enum.CongTong}
                    };
                    // AddNew picks the mode. True keeps the current named rows after the imported
                    // ones; false queues each saved ID of the old grid for deletion.
                    bool saoChep = frm.AddNew;
                    DataTable dtExcel = frm.Table;
                    #endregion

                    // An empty sheet stops here with a message and leaves the grid unchanged.
                    if (frm.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show(MessageThongBao.KhongCoDuLieuExcel, MessageThongBao.TieuDeThongBao, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    _tableNhanSu = GetTable();
                    if (dtExcel != null)
                    {
                        DataTable dtHsLDTG = (DataTable)ugDanhSach.DataSource;
                        // The templates drive the new table. A member template gathers its Excel
                        // rows and kept rows before its own empty template row is added.
                        var lstsC70BHDPbMuc2959DT = _hsC70BHDPbMuc2959DTSrv.GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(-1);
                        #region lay data hien co
                        if (lstsC70BHDPbMuc2959DT != null && lstsC70BHDPbMuc2959DT.Count > 0)
                        {
                            for (int i = 0; i < lstsC70BHDPbMuc2959DT.Count; i++)
                            {
                                var dsTsEnum = (C70Enum)lstsC70BHDPbMuc2959DT[i].STT;

                                if (CheckEnumC70.IsColumnEdit(dsTsEnum))
                                {
                                    // Import needs a non-empty current grid, a template index
                                    // above 1, and a previous template whose code is a key. Only
                                    // the first matching Excel block is used.
                                    if (dtExcel.Rows.Count > 0 && dtHsLDTG.Rows.Count >= 1 && i > 1 && keys.ContainsKey((C70Enum)lstsC70BHDPbMuc2959DT[i - 1].STT))
                                    {
                                        for (int rowExcelIndex = 0; rowExcelIndex < dtExcel.Rows.Count; rowExcelIndex++)
                                        {
                                            if (string.IsNullOrEmpty(dtExcel.Rows[rowExcelIndex][ColumnName._uiEnum].ToString())) continue;

                                            var C70AHDPhan2EnumExcel = (C70Enum)dtExcel.Rows[rowExcelIndex][ColumnName._uiEnum];

                                            if (keys.ContainsKey(C70AHDPhan2EnumExcel) && (int)C70AHDPhan2EnumExcel == lstsC70BHDPbMuc2959DT[i - 1].STT)
                                            {
                                                // j stops before the last Excel row, so the last
                                                // sheet row is never copied.
                                                for (int j = rowExcelIndex + 1; j < dtExcel.Rows.Count - 1; j++)
                                                {
                                                    if (keys.Any(c => c.Key == C70AHDPhan2EnumExcel && !string.IsNullOrEmpty(dtExcel.Rows[j][ColumnName._uiEnum].ToString()) && c.Value == (C70Enum)dtExcel.Rows[j][ColumnName._uiEnum]))
                                                    {
                                                        // The block ends at the first row carrying the
                                                        // mapped end code, and that row is not imported.
                                                        rowExcelIndex = j - 1;
                                                        break;
                                                    }

                                                    System.Data.DataRow row = _tableNhanSu.NewRow();
                                                    foreach (DataColumn column in row.Table.Columns)
                                                    {
                                                        // Every grid column is copied by key from the Excel
                                                        // row, then STT is forced to the current member
                                                        // code, replacing the Excel value.
                                                        row[column.ColumnName] = dtExcel.Rows[j][column.ColumnName];
                                                    }
                                                    row[ColumnName._uiEnum] = dsTsEnum;
                                                    // Rows with an empty HoTen are dropped.
                                                    if (!string.IsNullOrEmpty(row[ColumnName._hoTenNguoiNhan].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(row, _tableNhanSu.Rows.Count);

                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // nếu là thêm vào thì mới cộng dòng đầu nếu nó là một giá trị đặc trưng
                                    if (saoChep && dtHsLDTG.AsEnumerable().Any(c => string.IsNullOrEmpty(c.Field<C70Enum>(ColumnName._uiEnum).ToString()) == false && c.Field<C70Enum>(ColumnName._uiEnum) == dsTsEnum) && dtHsLDTG.Rows.Count >= 1)
                                    {
                                        // Kept rows are copied with their IDs, so saved ones stay
                                        // updates; rows without HoTen are dropped.
                                        foreach (DataRow sapXepDaTa in dtHsLDTG.AsEnumerable().Where(c => !string.IsNullOrEmpty(c.Field<C70Enum>(ColumnName._uiEnum).ToString()) && c.Field<C70Enum>(ColumnName._uiEnum) == dsTsEnum).CopyToDataTable().Rows)
                                        {
                                            System.Data.DataRow row = _tableNhanSu.NewRow();
                                            foreach (DataColumn column in row.Table.Columns)
                                            {
                                                row[column.ColumnName] = sapXepDaTa[column.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(row[ColumnName._bdcMaSoHoSo].ToString()))
                                                _tableNhanSu.Rows.InsertAt(row, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }
                                // fill value to grid data
                                System.Data.DataRow row1 = DataTableProcess.CreateRow(_tableNhanSu, lstsC70BHDPbMuc2959DT[i]);
                                // The template row is added with ID 0 after any imported and kept
                                // rows for its code.
                                row1[ColumnName._ID] = 0;
                                _tableNhanSu.Rows.Add(row1);
                            }
                        }
                        #endregion
                        // In replace mode, each positive ID of the old grid goes to IdDelete.
                        if (!saoChep)
                        {
                            //add cac ma id xoa di
                            foreach (DataRow cd in dtHsLDTG.Rows)
                            {
                                if (cd[ColumnName._ID] != null && (int)cd[ColumnName._ID] > 0)
                                {
                                    IdDelete.Add((int)cd[ColumnName._ID]);
                                }
                            }
                        }
                        // Rebinding and then Stt restore the numbering and the locked headings.
                        ugDanhSach.DataSource = _tableNhanSu;
                        Stt();

                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);//mo ra neu can thiet
                }
            }
        }

        /// <summary>
        /// Sets Check when any cell other than HoTen changes, which marks a saved row for update in
        /// SaveDetail.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Setting Check raises this event again, but Check is then true, so the second
                // pass changes nothing.
                if (e.Cell != null && e.Cell.Column.Key != ColumnName._hoTenNguoiNhan && !string.IsNullOrEmpty(e.Cell.Row.Cells[ColumnName._bdSoUyQuyenChi].Value.ToString()) && !(bool)e.Cell.Row.Cells[ColumnName._bdSoUyQuyenChi].Value)
                    e.Cell.Row.Cells[ColumnName._bdSoUyQuyenChi].Value = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }
        /// <summary>
        /// After a HoTen cell leaves edit mode, its value is looked up as a staff Ma and the row is
        /// filled from that record through Fill_Data and MapTableName.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e) 
        {
            try
            {
                bool check = false;
                // Only the active cell is checked; leaving edit mode with no active cell does
                // nothing.
                if (ugDanhSach.ActiveCell == null) return;
                //Sự kiện này dùng để lấy ra giá trị vừa chọn từ combobox
                if (ugDanhSach.ActiveCell.Column.Key == ColumnName._hoTenNguoiNhan)
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma == null || string.IsNullOrEmpty(ma.ToString())) return;
                    if (_lstNhanSus != null)
                    {
                        ns_hosonhansu hosonhansu = _lstNhanSus.FirstOrDefault(c => c.Ma == ma.ToString());
                        if (hosonhansu != null)
                        {
                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], hosonhansu, MapTableName);
                        }
                        // Recorded even when no staff record matches, as long as the staff list is
                        // loaded.
                        flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }

        /// <summary>
        /// Hides ID, STT and Check, fixes TT and HoTen at the left, makes TT read only, and
        /// attaches the staff picker.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band0 = e.Layout.Bands[0];
                band0.Columns[ColumnName._ID].Hidden = true;
                band0.Columns[ColumnName._uiEnum].Hidden = true;
                band0.Columns[ColumnName._bdSoUyQuyenChi].Hidden = true;

                band0.Columns[ColumnName._cbdSTT].MinWidth = 50;
                band0.Columns[ColumnName._cbdSTT].MaxWidth = 60;
                band0.Columns[ColumnName._cbdSTT].Header.Fixed = true;
                band0.Columns[ColumnName._hoTenNguoiNhan].MinWidth = 430;
                band0.Columns[ColumnName._hoTenNguoiNhan].MaxWidth = 430;

                band0.Columns[ColumnName._hoTenNguoiNhan].Header.Fixed = true;
                band0.Columns[ColumnName._cbdSTT].CellActivation = Activation.NoEdit;
                band0.Columns[ColumnName._cbdSTT].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band0.Columns[ColumnName._cbdSTT].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                // The column captioned as the phone number is keyed LyDo.
                band0.Columns[ColumnName._dienthoai].MinWidth = 450;
                band0.Columns[ColumnName._dienthoai].MaxWidth = 450;

                // Note : bieu cot
                band0.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band0.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band0.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // add value list 
                AddValueListNhanSu();
                // Row selectors show the grid row index.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }
        /// <summary>
        /// Attaches a combo of staff Ma and HovaTen to the HoTen column, with suggestions that
        /// match on contains. With a null or empty staff list the same combo is built, and each
        /// member row's HoTen cell also gets it.
        /// </summary>
        private void AddValueListNhanSu()
        {
            UltraGridBand band0 = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {
                Dictionary<string, ItemCombo> dicNhanSu = new Dictionary<string, ItemCombo>();
                dicNhanSu.Add(ColumnName._ichMaHoSo, new ItemCombo() { Hidden = false, Caption = "Mã hồ sơ" });
                dicNhanSu.Add(ColumnName._ichHovaTen, new ItemCombo() { Hidden = false, Caption = "Họ và tên người bị ốm" });
                UltraCombo ultracboNhanSu = CaseClass.CreateComboValueList(this, _lstNhanSus, ColumnName._ichMaHoSo, ColumnName._ichMaHoSo, dicNhanSu);

                band0.Columns[ColumnName._hoTenNguoiNhan].ValueList = ultracboNhanSu;
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;


            }
            else
            {
                Dictionary<string, ItemCombo> dicNhanSu = new Dictionary<string, ItemCombo>();
                dicNhanSu.Add(ColumnName._ichMaHoSo, new ItemCombo() { Hidden = false, Caption = "Mã hồ sơ" });
                dicNhanSu.Add(ColumnName._ichHovaTen, new ItemCombo() { Hidden = false, Caption = "Họ và tên người bị ốm" });
                
                UltraCombo ultracboNhanSu = CaseClass.CreateComboValueList(this, _lstNhanSus, ColumnName._ichMaHoSo, ColumnName._ichMaHoSo, dicNhanSu);
               
                band0.Columns[ColumnName._hoTenNguoiNhan].ValueList = ultracboNhanSu;
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                foreach (var item in ugDanhSach.Rows)
                {
                    if (CheckEnumC70.IsColumnEdit(item) && !string.IsNullOrEmpty(item.Cells[ColumnName._uiEnum].Value.ToString()))
                    {
                        C70Enum pbEnum = (C70Enum)item.Cells[ColumnName._uiEnum].Value;
                        // IsColumnEdit has already passed, so one of these member cases matches.
                        switch (pbEnum)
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
                                    item.Cells[ColumnName._hoTenNguoiNhan].ValueList = ultracboNhanSu;                                 
                                }
                                break;
                        } 
                       
                    }                
                }
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band0.Columns[ColumnName._hoTenNguoiNhan].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            }
        }
        /// <summary>
        /// Renumbers like Stt but colours headings Tan. A sub-heading left with no member row below
        /// it gets a new empty member row. Example: deleting the only 121 row under 120 adds a row
        /// with STT 121, numbered as the first row under 120.
        /// </summary>
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                int soluong = ugDanhSach.Rows.Count;
                if (soluong > 0)
                {
                    int _iTT = 0;
                    string _soThuTu = string.Empty;
                    // The bound stops one short of the last row, so Rows[dongCha.Index + 1] below
                    // stays in range and the last row is not renumbered.
                    for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
                    {
                        UltraGridRow dongCha = ugDanhSach.Rows[i];
                        var _thanhVien = dongCha.Cells[ColumnName._cbdSTT].Value.ToString();
                        if (CheckEnumC70.IsColumnEdit(dongCha))
                        {
                            // Unlike Stt, an empty prefix yields a leading dot here, for example
                            // .1.
                            dongCha.Cells[ColumnName._cbdSTT].Value = string.Format("{0}.{1}", _soThuTu, ++_iTT);
                        }
                        else
                        {
                            _iTT = 0;
                            _soThuTu = _thanhVien;
                            foreach (var cell in dongCha.Cells)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = System.Drawing.Color.Tan;
                            }
                            // Top headings 100, 200 and 300 and the 500 total row never get a
                            // member row added.
                            if (!string.IsNullOrEmpty(dongCha.Cells[ColumnName._uiEnum].Value.ToString()) && (C70Enum)dongCha.Cells[ColumnName._uiEnum].Value != C70Enum.CDOmDau && (C70Enum)dongCha.Cells[ColumnName._uiEnum].Value != C70Enum.CDThaiSan && (C70Enum)dongCha.Cells[ColumnName._uiEnum].Value != C70Enum.DuongSucPhucHoiSK && (C70Enum)dongCha.Cells[ColumnName._uiEnum].Value != C70Enum.CongTong)
                            {
                                // A heading in the next row means this sub-heading has no member
                                // rows left.
                                if (!CheckEnumC70.IsColumnEdit(ugDanhSach.Rows[dongCha.Index + 1]))
                                {
                                    UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                                    // Relies on the rule member code = sub-heading code + 1.
                                    row.Cells[ColumnName._uiEnum].Value = (int)dongCha.Cells[ColumnName._uiEnum].Value + 1;
                                    row.Cells[ColumnName._cbdSTT].Value = string.Format("{0}.{1}", _soThuTu, ++_iTT);
                                    // The new row is added at the end of the band and moved under
                                    // its heading; i++ skips it so it is not checked again.
                                    row.ParentCollection.Move(row, dongCha.Index + 1);
                                    i++;
                                }
                            }
                        }

                    }

                    ugDanhSach.Selected.Rows.Clear();

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }

        /// <summary>
        /// All three table handlers forward to BatLoiDongCotSai.
        /// </summary>
        private void OnTableCellValueChanging(Object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }
        private void OnTableRowChanging(Object sender, DataRowChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns[ColumnName._uiEnum]);
        }
        private void table_ColumnChanged(Object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }
        /// <summary>
        /// The sender is the FrmCopyData shown by ShowDialogSaoChep; exceptions from SaoChep
        /// surface here and are shown.
        /// </summary>
        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;

                // Copies only when the copy dialog was accepted.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    this.SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }
        /// <summary>
        /// Replaces grid data-error text by column index. It also turns the value-list rejection
        /// into a message asking for a name from the staff table.
        /// </summary>
        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = "Số ngày sai định dạng dối tượng nên nhập kiểu chỉ số";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = "Ngày sinh sai định dạng , bạn nên nhập kiểu 15/10/2001 nếu bạn nhập dạng chuổi";
                }

                if (e.ErrorText == "Not an element of the valuelist.")
                {
                    e.ErrorText = "Chưa nhập họ và tên người trong bảng nhân sự";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);//mo ra neu can thiet
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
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
        /// Designer layout: a 101-pixel header panel with the form title docked on top, and the
        /// grid filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new UltraLabel();
            this.label1 = new UltraLabel();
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
            this.ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(646, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu C70b-HD";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(219, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(423, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "DANH SÁCH NGƯỜI HƯỞNG CHẾ ĐỘ";
            // 
            // C70B_HD_PB_Muc2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "C70B_HD_PB_Muc2";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
