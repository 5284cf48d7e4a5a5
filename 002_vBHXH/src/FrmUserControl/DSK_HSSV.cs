/*
 * Edits a two-part declaration for the record identified by IdRef: a master record holding
 * semester and school year, and a grid of detail rows grouped into sections by the numeric type
 * codes of DSK_HSSVEnum. The section skeleton comes from the detail rows stored under IdRef -1.
 * LoadDetail, the Excel import in NapDuLIeu and the copy in SaoChep each rebuild _tableHSSV from
 * that skeleton, place detail rows under their section, rebind the grid, attach per-row hospital
 * lists and call Stt to number the rows and lock the header rows. A name cell holds a staff code
 * chosen from the company's staff records, and leaving the cell fills the row from the matching
 * record. Removed or replaced rows put their record ids into IdDelete, which SaveDetail passes to
 * the service together with the rows to add and update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using Action = System.Action;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.FrmUserControl
{
    public partial class DSK_HSSV : FunctionControlHasGrid
    {
        /// <summary>
        /// Service for detail rows. Besides loading by IdRef, it is asked for IdRef -1 to get the
        /// section skeleton, and its session factory opens the stateless session used in
        /// LoadDetail.
        /// </summary>
        private readonly Ihs_DSK_HSSV_959_dtService _hs_DSK_HSSV_959_dtSrv;
        /// <summary>
        /// Service for the master record that holds semester and school year for each IdRef.
        /// </summary>
        private readonly Ihs_DSK_HSSV_959_msService _hs_DSK_HSSV_959_msSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        /// <summary>
        /// Service for the staff records of the company in ThongTinCongTy.ID; it feeds _lstNhanSu
        /// and the id list checked in LoadDetail.
        /// </summary>
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Detail rows of the current IdRef as last read from the database; LoadDetail reads them
        /// again after its cleanup commit.
        /// </summary>
        IList<hs_DSK_HSSV_959_dt> _lst_hs_DSK_HSSV_959_dt = new List<hs_DSK_HSSV_959_dt>();
        /// <summary>
        /// Detail rows of the declaration chosen as the copy source in SaoChep.
        /// </summary>
        IList<hs_DSK_HSSV_959_dt> _lst_hs_DSK_HSSV_959_dtSaoChep = new List<hs_DSK_HSSV_959_dt>();
        /// <summary>
        /// Master rows for the current IdRef; LoadMaster shows the last one.
        /// </summary>
        IList<hs_DSK_HSSV_959_ms> _lst_hs_DSK_HSSV_959_ms = new List<hs_DSK_HSSV_959_ms>();
        /// <summary>
        /// Staff records offered in the name column. The list stays null until LocDuLieu gets a
        /// non-null result, and AfterExitEditMode fills nothing while it is null.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSu;
        /// <summary>
        /// Maps a grid row index to the staff code last entered in that row's name cell; a later
        /// entry for the same index overwrites the earlier one.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

        /// <summary>
        /// DataTable bound to the grid. Load, import, insert and copy replace it or read it again,
        /// and SaveDetail reads it back from DataSource so that grid edits are included.
        /// </summary>
        private DataTable _tableHSSV = new DataTable();
        /// <summary>
        /// Used only to turn property expressions on hs_DSK_HSSV_959_dt into column key strings.
        /// </summary>
        private PropertyDefault<hs_DSK_HSSV_959_dt> _mapName = new PropertyDefault<hs_DSK_HSSV_959_dt>();
        /// <summary>
        /// Province list for the province column, built once when the control is constructed.
        /// </summary>
        private readonly ValueList _vlst_Tinh = CaseClass.VlstTinhsAll();
        /// <summary>
        /// Full hospital list, used as the column default and for rows that have no province.
        /// </summary>
        private readonly ValueList _vlst_Benhvien = CaseClass.VlstBenhvienAlls();
        /// <summary>
        /// Hospital lists keyed by province code; each code is fetched once and then reused for the
        /// life of the control.
        /// </summary>
        private Dictionary<string, ValueList> _dic_ListBenhVien_Cache = new Dictionary<string, ValueList>();
        /// <summary>
        /// Row type codes. The hundreds digit picks the section and the tens digit a sub-section
        /// under 200; a code ending in 0 is a header row, one ending in 1 is a student row under
        /// that header, and 400 is the total row. Example: 221 is the student row under header 220,
        /// which sits in section 200. Each Description attribute repeats the same number.
        /// </summary>
        public enum DSK_HSSVEnum
        {
            /// <summary>
            /// STT tiêu đề tỉnh khác
            /// </summary>
            [System.ComponentModel.Description("100")]
            TinhKhac_TieuDe = 100,

            /// <summary>
            /// STT học sinh sinh viên tĩnh khác
            /// </summary>
            [System.ComponentModel.Description("101")]
            TinhKhac_HSSV = 101,

            /// <summary>
            /// STT tiêu đề ngân sách nhà nước
            /// </summary>
            [System.ComponentModel.Description("200")]
            NSNN_TieuDe = 200,

            /// <summary>
            /// tiêu đề ngân sách nhà nước trung ương
            /// </summary>
            [System.ComponentModel.Description("210")]
            NSNN_TTN_TieuDe = 210,

            /// <summary>
            /// STT học sinh sinh viên trung ương
            /// </summary>
            [System.ComponentModel.Description("211")]
            NSNN_TTNT_HSSV = 211,


            /// <summary>
            /// STT tiêu đề ngân sách nhà nước nhân nhân
            /// </summary>
            [System.ComponentModel.Description("220")]
            NSNN_NN_TieuDe = 220,

            /// <summary>
            /// STT học sinh sinh viên ngan sách nhà nước nhân nhà
            /// </summary>
            [System.ComponentModel.Description("221")]
            NSNN_NN_HSSV = 221,


            /// <summary>
            /// STT tiêu đề ngân sách nhà nước cáp huyện
            /// </summary>
            [System.ComponentModel.Description("230")]
            NSNN_CN_TieuDe = 230,

            /// <summary>
            /// STT học sinh sinh viên NSNN cấp tỉnh
            /// </summary>
            [System.ComponentModel.Description("231")]
            NSNN_CN_HSSV = 231,

            /// <summary>
            /// STT tiêu đề dân tự khác
            /// </summary>
            [System.ComponentModel.Description("240")]
            NSNN_DTK_TieuDe = 240,

            /// <summary>
            /// STT học sinh sinh viên dân tự khác
            /// </summary>
            [System.ComponentModel.Description("241")]
            NSNN_DTK_HSSV = 241,

            /// <summary>
            /// STT tiêu đề hộ gia đình
            /// </summary>
            [System.ComponentModel.Description("300")]
            HGD_TieuDe = 300,

            /// <summary>
            /// STT học sinh sinh viên hộ gia đình
            /// </summary>
            [System.ComponentModel.Description("301")]
            HGD_HSSV = 301,

            /// <summary>
            /// STT tổng cộng 
            /// </summary>
            [System.ComponentModel.Description("400")]
            TongCong = 400,
        }

        /// <summary>
        /// Sorts a row type into an editable student row (true) or a fixed header or total row
        /// (false). The grid, save, insert and delete paths all use it to keep header rows out of
        /// editing.
        /// </summary>
        public static class CheckEnumDSK_HSSV
        {
           
            /// <summary>
            /// Phân biệt dòng tiêu đề với dòng học sinh sinh viên
            /// </summary>
            public static bool IsColumnEdit(DSK_HSSVEnum stt)
            {
                // A value outside the enum, such as 999 read from stored data, matches no case and
                // reaches the final false, so unknown rows are treated as headers.
                switch (stt)
                {
                    case DSK_HSSVEnum.TinhKhac_TieuDe:
                    case DSK_HSSVEnum.NSNN_TieuDe:
                    case DSK_HSSVEnum.NSNN_TTN_TieuDe:
                    case DSK_HSSVEnum.NSNN_NN_TieuDe:
                    case DSK_HSSVEnum.NSNN_CN_TieuDe:
                    case DSK_HSSVEnum.NSNN_DTK_TieuDe:
                    case DSK_HSSVEnum.HGD_TieuDe:
                    case DSK_HSSVEnum.TongCong:
                        return false;
                    case DSK_HSSVEnum.TinhKhac_HSSV:
                    case DSK_HSSVEnum.NSNN_TTNT_HSSV:
                    case DSK_HSSVEnum.NSNN_NN_HSSV:
                    case DSK_HSSVEnum.NSNN_CN_HSSV:
                    case DSK_HSSVEnum.NSNN_DTK_HSSV:
                    case DSK_HSSVEnum.HGD_HSSV:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Phân biệt dòng tiêu đề với dòng học sinh sinh viên
            /// </summary>
            /// <param name="objectRow">Row Grid</param>
            public static bool IsColumnEdit(object objectRow)
            {
                // Starts from a header code, so a row with an empty type cell, or an object that
                // is neither a DataRow nor an UltraGridRow, returns false.
                DSK_HSSVEnum dsTsEnum = DSK_HSSVEnum.TinhKhac_TieuDe;
                UltraGridRow row = objectRow as UltraGridRow;
                DataRow dataRow = objectRow as DataRow;
                // A DataRow is checked first; an UltraGridRow is read only when the object is not
                // a DataRow. The cell value is cast straight to the enum, so it must hold a boxed
                // int. Example: a type cell holding 231 gives NSNN_CN_HSSV and returns true, while
                // an empty cell keeps TinhKhac_TieuDe and returns false.
                if (dataRow != null && !string.IsNullOrEmpty(dataRow[CaseClass._nDSK_HSSV_HIEN_LOAI].ToString()))
                    dsTsEnum = (DSK_HSSVEnum)dataRow[CaseClass._nDSK_HSSV_HIEN_LOAI];
                else if (row != null && !string.IsNullOrEmpty(row.Cells[CaseClass._nDSK_HSSV_HIEN_LOAI].Value.ToString()))
                    dsTsEnum = (DSK_HSSVEnum)row.Cells[CaseClass._nDSK_HSSV_HIEN_LOAI].Value;

                // Same split as the overload above: header and total codes give false, student
                // codes give true.
                switch (dsTsEnum)
                {
                    case DSK_HSSVEnum.TinhKhac_TieuDe:
                    case DSK_HSSVEnum.NSNN_TieuDe:
                    case DSK_HSSVEnum.NSNN_TTN_TieuDe:
                    case DSK_HSSVEnum.NSNN_NN_TieuDe:
                    case DSK_HSSVEnum.NSNN_CN_TieuDe:
                    case DSK_HSSVEnum.NSNN_DTK_TieuDe:
                    case DSK_HSSVEnum.HGD_TieuDe:
                    case DSK_HSSVEnum.TongCong:
                        return false;

                    case DSK_HSSVEnum.TinhKhac_HSSV:
                    case DSK_HSSVEnum.NSNN_TTNT_HSSV:
                    case DSK_HSSVEnum.NSNN_NN_HSSV:
                    case DSK_HSSVEnum.NSNN_CN_HSSV:
                    case DSK_HSSVEnum.NSNN_DTK_HSSV:
                    case DSK_HSSVEnum.HGD_HSSV:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The designer layout has to exist before the grid events are attached. The services are
        /// resolved from the IoC container rather than passed in.
        /// </summary>
        public DSK_HSSV()
        {
            InitializeComponent();
            _hs_DSK_HSSV_959_dtSrv = IoC.Resolve<Ihs_DSK_HSSV_959_dtService>();
            _hs_DSK_HSSV_959_msSrv = IoC.Resolve<Ihs_DSK_HSSV_959_msService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();

            // InitializeLayout fires when a DataSource is bound, so the column setup is applied
            // again after every rebind in load, import, insert and copy.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
        }

        /// <summary>
        /// When a province is picked from its drop-down, the row gets that province's hospital list
        /// and the hospital cell is emptied, because the old hospital may not belong to the new
        /// province. The test uses the active cell's column, not e.Cell.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            if (ugDanhSach.ActiveCell == null)
                return;
            if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.MaTinhKCB))
            {
                LoadValueListToRow(e.Cell.Row);
                e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaBenhVienKCB)].Value = "";
            }
        }

        /// <summary>
        /// Applies the hospital list again when the province cell's value is committed some other
        /// way, such as by typing. Unlike a list pick, it leaves the hospital value as it is.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (ugDanhSach.ActiveCell == null)
                return;
            if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.MaTinhKCB))
            {
                LoadValueListToRow(e.Cell.Row);
            }
        }

        /// <summary>
        /// Closed handler of the copy dialog. The copy runs only when the dialog's isSaoChep flag
        /// is set, and any exception from it is shown to the user instead of escaping the close.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) &&
                    !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    this.SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #region Event
        /// <summary>
        /// On leaving the name cell, its value is a staff code from the name value list. A matching
        /// record in _lstNhanSu fills the row's mapped columns through Fill_Data and MapTableName.
        /// The hospital list is then refreshed, because the filled province may differ. The code is
        /// stored in flagHoSoNS even when no record matches.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveCell == null)
                    return;
                if (ugDanhSach.ActiveCell.Column.Key == CaseClass._nDSK_HSSV_HoTen)
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_lstNhanSu != null)
                        {
                            // If codes repeat in the staff list, the first matching record is
                            // used.
                            var hoso = _lstNhanSu.FirstOrDefault(c => c.Ma == ma.ToString());
                            if (hoso != null)
                            {
                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(hoso, MapTableName);
                                LoadValueListToRow(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index]);
                            }
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on every bind. It hides the bookkeeping columns, sets widths and input limits, and
        /// puts DropDownValidate lists on the province and hospital columns so only list entries
        /// are accepted. It also formats the three date columns and pins the leading columns so
        /// they stay visible while scrolling sideways.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[CaseClass._nDSK_HSSV_ISGHICT].Hidden = true;
            band.Columns[CaseClass._nDSK_HSSV_HIEN_LOAI].Hidden = true;
            band.Columns[CaseClass._nDSK_HSSV_ISDELETE].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MANV)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.CT01)].MinWidth = 50;
            band.Columns[_mapName.NameProperty(x => x.CT01)].Width = 65;
            band.Columns[_mapName.NameProperty(x => x.CT01)].MaxWidth = 100;
            band.Columns[CaseClass._nDSK_HSSV_HoTen].MinWidth = 150;
            band.Columns[CaseClass._nDSK_HSSV_HoTen].Width = 250;
            band.Columns[CaseClass._nDSK_HSSV_HoTen].MaxWidth = 400;
            // The CT01 column is locked and shaded like header rows, so it cannot be typed into.
            band.Columns[_mapName.NameProperty(x => x.CT01)].CellActivation = Activation.NoEdit;
            band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.BackColor = Color.LightCyan;

            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

            // These limits apply while typing. SaveDetail still trims text and cuts it to 150
            // characters, which is what bounds Lop despite its 250 limit here.
            band.Columns[_mapName.NameProperty(x => x.SoDinhDanh)].MaxLength = 50;
            band.Columns[_mapName.NameProperty(x => x.SoTheBHYT)].MaxLength = 50;
            band.Columns[CaseClass._nDSK_HSSV_HoTen].MaxLength = 150;
            band.Columns[_mapName.NameProperty(x => x.Lop)].MaxLength = 250;

            // The column-level hospital list is the full list; LoadValueListToRow overrides it
            // cell by cell for rows that have a province.
            band.Columns[_mapName.NameProperty(x => x.MaTinhKCB)].ValueList = _vlst_Tinh;
            band.Columns[_mapName.NameProperty(x => x.MaBenhVienKCB)].ValueList = _vlst_Benhvien;

            band.Columns[_mapName.NameProperty(x => x.MaTinhKCB)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty(x => x.MaTinhKCB)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty(x => x.MaTinhKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[_mapName.NameProperty(x => x.MaBenhVienKCB)].Style = ColumnStyle.DropDownValidate;
            band.Columns[_mapName.NameProperty(x => x.MaBenhVienKCB)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty(x => x.MaBenhVienKCB)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            band.Columns[_mapName.NameProperty(x => x.NgaySinh)].FormatNgayThangNam();
            band.Columns[_mapName.NameProperty(x => x.NgayCapTheBHYT)].FormatNgayThangNam();
            band.Columns[_mapName.NameProperty(x => x.NgayHetHanBHYT)].FormatNgayThangNam();

            // Fixed headers keep the CT01, name and ID-number columns in place during horizontal
            // scrolling; the button indicator lets the user pin or unpin columns.
            e.Layout.UseFixedHeaders = true;
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            band.Columns[_mapName.NameProperty(x => x.CT01)].Header.Fixed = true;
            band.Columns[CaseClass._nDSK_HSSV_HoTen].Header.Fixed = true;
            band.Columns[_mapName.NameProperty(x => x.SoDinhDanh)].Header.Fixed = true;

            // Attaches the staff picker to the name column on every bind, using whatever
            // _lstNhanSu holds at that moment.
            AddValueListNhanSu();

            //Số dòng Grid
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
        }


        #endregion
        #region Base

        /// <summary>
        /// Defines the grid schema in display order. The delete paths read ISGHICT as the stored
        /// record id, with 0 meaning nothing to delete. HIEN_LOAI holds the DSK_HSSVEnum code that
        /// IsColumnEdit reads. Map_Property pairs columns with staff record properties for
        /// Fill_Data, and AddValidate registers the name column for the NhapSai check used by
        /// ValidateData. The Excel reader receives the same schema, so imported columns line up.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            DataColumn dataColumn = table.Columns.Add(CaseClass._nDSK_HSSV_ISGHICT, typeof(int));
            dataColumn.DefaultValue = 0;
            table.Columns.Add(CaseClass._nDSK_HSSV_HIEN_LOAI, typeof(int));
            dataColumn = table.Columns.Add(CaseClass._nDSK_HSSV_STT, typeof(String));
            dataColumn.Caption = @"STT";
            dataColumn = table.Columns.Add(CaseClass._nDSK_HSSV_HoTen, typeof(String));
            dataColumn.Caption = @"Họ tên";
            dataColumn.Map_Property(Map_Column, c => c.HovaTen);
            dataColumn.AddValidate(Add_Validate, InputType.NhapSai);
            dataColumn = table.Columns.Add(_mapName.NameProperty(x => x.SoDinhDanh), typeof(String));
            dataColumn.Caption = @"Số định danh";
            dataColumn.Map_Property(Map_Column, c => c.SoSoBHXH);
            dataColumn = table.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            dataColumn.Caption = @"Ngày sinh";
            dataColumn.Map_Property(Map_Column, c => c.NgaySinh);
            table.Columns.Add(_mapName.NameProperty(x => x.Lop), typeof(String)).Caption = @"Lớp";
            dataColumn = table.Columns.Add(_mapName.NameProperty(x => x.SoTheBHYT), typeof(String));
            dataColumn.Caption = @"Số thẻ BHYT";
            dataColumn.Map_Property(Map_Column, c => c.SoTheBHYT);
            table.Columns.Add(_mapName.NameProperty(x => x.NgayCapTheBHYT), typeof(DateTime)).Caption =
                @"Ngày cấp thẻ";
            table.Columns.Add(_mapName.NameProperty(x => x.NgayHetHanBHYT), typeof(DateTime)).Caption =
                @"Ngày thẻ hết hạn";
            dataColumn = table.Columns.Add(_mapName.NameProperty(x => x.MaTinhKCB), typeof(String));
            dataColumn.Map_Property(Map_Column, c => c.TinhThanhNoiKCB);
            dataColumn.Caption = @"Tỉnh";
            dataColumn = table.Columns.Add(_mapName.NameProperty(x => x.MaBenhVienKCB), typeof(String));
            dataColumn.Map_Property(Map_Column, c => c.NoiKhamChuaBenh);
            dataColumn.Caption = @"Nơi nhận";

            table.Columns.Add(_mapName.NameProperty(x => x.MANV), typeof(String));

            // ISDELETE defaults to false. SaveDetail does not update an existing row whose flag is
            // true, and imported rows get true.
            table.Columns.Add(CaseClass._nDSK_HSSV_ISDELETE, typeof(Boolean)).DefaultValue = false;

            return table;
        }
        /// <summary>
        /// Builds the grid for IdRef in this order: remove stale staff-linked rows, lay the stored
        /// rows into the section skeleton, load the staff list, bind, then number. Any exception is
        /// shown to the user.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // IdRef must parse as an integer; otherwise the exception reaches the catch at the
                // end.
                _lst_hs_DSK_HSSV_959_dt = _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(Int32.Parse(IdRef));
                bool isHoSoNS = false;
                // The cleanup runs in one stateless-session transaction, so either all stale rows
                // are deleted or, on error, the rollback undoes them all.
                using (var ss = _hs_DSK_HSSV_959_dtSrv.SessonFactory.OpenStatelessSession())
                {
                    using (var t = ss.BeginTransaction())
                    {
                        try
                        {
                            if (_lst_hs_DSK_HSSV_959_dt != null)
                            {
                                var lstHoso = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                foreach (var hsdt in _lst_hs_DSK_HSSV_959_dt)
                                {
                                    if (hsdt.HoTen != null)
                                    {
                                        // A 36-character name containing a hyphen is treated as a
                                        // staff record id rather than a typed name. Such a row is
                                        // deleted when that id is not in the company's current id
                                        // list.
                                        if (hsdt.HoTen.Contains("-") && hsdt.HoTen.Length == 36)
                                        {
                                            if (lstHoso != null && lstHoso.Count > 0)
                                            {
                                                isHoSoNS = lstHoso.Contains(hsdt.HoTen);
                                            }
                                            if (!isHoSoNS)
                                            {
                                                _hs_DSK_HSSV_959_dtSrv.DeleteByMa(ss, hsdt.HoTen);
                                            }
                                        }
                                    }
                                }
                                // The rows are read again after the commit, so the grid reflects
                                // the deletions.
                                t.Commit();
                                _lst_hs_DSK_HSSV_959_dt = _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(Int32.Parse(IdRef));
                            }
                        }
                        catch (Exception)
                        {
                            t.Rollback();
                            throw;
                        }
                    }
                }
                // A fresh table on every load, so rows from an earlier load, import or copy are
                // dropped.
                _tableHSSV = GetTable();

                // Rows stored under IdRef -1 form the skeleton, one row per section code in
                // display order. For each code, the declaration's own rows with that STT take the
                // skeleton row's place; if there are none, the skeleton row itself is shown with
                // record id 0. Example: with two stored rows of 211 and none of 221, section 220
                // shows the 221 skeleton row as its one blank student row.
                IList<hs_DSK_HSSV_959_dt> lstdm =
                    _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(-1);
                if (lstdm != null && lstdm.Count > 0)
                    foreach (hs_DSK_HSSV_959_dt dm in lstdm)
                    {
                        var dsTsEnum = (DSK_HSSVEnum)dm.STT;
                        if (_lst_hs_DSK_HSSV_959_dt != null && _lst_hs_DSK_HSSV_959_dt.Count > 0 &&
                            _lst_hs_DSK_HSSV_959_dt.Where(c => c.STT == (int)dsTsEnum).ToList().Count > 0)
                        {
                            foreach (var dm1 in _lst_hs_DSK_HSSV_959_dt.Where(c => c.STT == (int)dsTsEnum).ToList())
                            {
                                DataRow row = _tableHSSV.CreateRow(dm1, CaseClass._nDSK_HSSV_ISDELETE);
                                // Rows loaded from storage are marked as not deleted, so
                                // SaveDetail updates them.
                                row[CaseClass._nDSK_HSSV_ISDELETE] = false;

                                _tableHSSV.Rows.Add(row);
                            }
                        }
                        else
                        {
                            DataRow row = _tableHSSV.CreateRow(dm, CaseClass._nDSK_HSSV_ISDELETE);
                            row[CaseClass._nDSK_HSSV_ISDELETE] = false;
                            row[CaseClass._nDSK_HSSV_ISGHICT] = 0;

                            _tableHSSV.Rows.Add(row);
                        }
                    }

                // The staff list has to be loaded before binding, because binding triggers
                // InitializeLayout, which builds the name picker from _lstNhanSu.
                LocDuLieu();
                ugDanhSach.DataSource = _tableHSSV;
                // Student rows get their per-province hospital list; the STT cell value, cast to
                // the enum, decides which rows qualify.
                foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
                {
                    if (
                        DSK_HSSV.CheckEnumDSK_HSSV.IsColumnEdit(
                            (DSK_HSSVEnum)ultraRow.Cells[_mapName.NameProperty(x => x.STT)].Value))
                    {
                        LoadValueListToRow(ultraRow);
                    }
                }
                // Numbering runs last because it writes into the bound grid cells.
                Stt();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Shows the last master row stored for IdRef; when there is none, the two text boxes keep
        /// whatever they held.
        /// </summary>
        protected override void LoadMaster()
        {
            _lst_hs_DSK_HSSV_959_ms = _hs_DSK_HSSV_959_msSrv.GetAllByIDRef(Int32.Parse(IdRef));
            if (_lst_hs_DSK_HSSV_959_ms != null && _lst_hs_DSK_HSSV_959_ms.Count > 0)
            {
                var hs = _lst_hs_DSK_HSSV_959_ms.LastOrDefault();
                if (hs != null)
                {
                    txtHocKy.Text = hs.HocKy;
                    txtNamHoc.Text = hs.NamHoc;
                }
            }
        }

        /// <summary>
        /// Walks the grid from top to bottom and numbers the student rows within each section. A
        /// header row resets the counter, its STT text becomes the prefix, and all its cells are
        /// locked, bolded and shaded. Each student row then gets the prefix plus a running number,
        /// and rows with no prefix yet get Nhóm plus the number. Example: header text A followed by
        /// three student rows gives A 1, A 2, A 3, and the next header starts again at 1.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int iSoDong = ugDanhSach.Rows.Count;
                if (iSoDong > 0)
                {
                    int b = 0;
                    string a = "";
                    foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
                    {
                        string loaitieude = ultraRow.Cells[CaseClass._nDSK_HSSV_STT].Value.ToString();
                        if (DSK_HSSV.CheckEnumDSK_HSSV.IsColumnEdit(ultraRow))
                        {
                            b++;
                            ultraRow.Cells[CaseClass._nDSK_HSSV_STT].Value = !string.IsNullOrEmpty(a)
                                ? string.Format("{0} {1}", a, b.ToString())
                                : string.Format("Nhóm {0}", b.ToString());
                        }
                        else
                        {
                            b = 0;
                            a = loaitieude;
                            foreach (UltraGridCell item in ultraRow.Cells)
                            {
                                item.Activation = Activation.NoEdit;
                                item.Appearance.FontData.Bold = DefaultableBoolean.True;
                                item.Appearance.BackColor = Color.LightCyan;
                            }
                        }
                    }
                    // Clears any selection left on the grid, so the selected-rows branch of
                    // DeleteUltraGridRow sees none until the user selects again.
                    ugDanhSach.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Writes semester and school year to the master record for IdRef. It updates when the
        /// lookup returns a record with ID &gt; 0 and adds a record otherwise. After showing any
        /// exception it returns false, so the caller can stop the save.
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {
                string namhoc = txtNamHoc.Text.Trim();
                string hocky = txtHocKy.Text.Trim();
                // A missing master record is replaced by a new, unsaved one.
                hs_DSK_HSSV_959_ms hs = _hs_DSK_HSSV_959_msSrv.Get(IdRef) ?? new hs_DSK_HSSV_959_ms();
                hs.IdRef = Int32.Parse(IdRef);
                hs.NamHoc = namhoc;
                hs.HocKy = hocky;

                if (hs.ID > 0)
                {
                    _hs_DSK_HSSV_959_msSrv.Update_hs_DSK_HSSV_959_ms(hs);
                }
                else
                {
                    _hs_DSK_HSSV_959_msSrv.Add(hs);
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Turns grid rows into detail entities and saves them in one service call together with
        /// IdDelete. Header rows and rows with an empty name are skipped, so a blank student row
        /// never creates a record.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_DSK_HSSV_959_dt> lstAdd = new List<hs_DSK_HSSV_959_dt>();
                List<hs_DSK_HSSV_959_dt> lstUpdate = new List<hs_DSK_HSSV_959_dt>();
                // Reads the bound table back, so pending grid edits and rows added by insert,
                // import or copy are included.
                _tableHSSV = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in _tableHSSV.Rows)
                {
                    if (!DSK_HSSV.CheckEnumDSK_HSSV.IsColumnEdit(row) ||
                        string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                        continue;

                    // Each entity gets the IdRef of this declaration; the STT and ISDELETE columns
                    // are left out of the mapping.
                    PropertyDefault<hs_DSK_HSSV_959_dt> p = new PropertyDefault<hs_DSK_HSSV_959_dt>();
                    p.Add(c => c.IdRef, int.Parse(IdRef));
                    var entityPublic1 = row.CreateEntity<hs_DSK_HSSV_959_dt>(p, null, CaseClass._nDSK_HSSV_STT, CaseClass._nDSK_HSSV_ISDELETE);
                    // Text fields are trimmed and cut to 150 characters. Example: a 160-character
                    // value keeps its first 150 characters, while a 40-character value is stored
                    // trimmed and whole.
                    if (row[_mapName.NameProperty(x => x.HoTen)] != DBNull.Value && !string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                    {
                        if (row[_mapName.NameProperty(x => x.HoTen)].ToString().Trim().Length <= 150)
                            entityPublic1.HoTen = row[_mapName.NameProperty(x => x.HoTen)].ToString().Trim();
                        else
                            entityPublic1.HoTen = (row[_mapName.NameProperty(x => x.HoTen)].ToString().Trim()).Substring(0, 150);
                    }
                    if (row[_mapName.NameProperty(x => x.SoDinhDanh)] != DBNull.Value && !string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.SoDinhDanh)].ToString()))
                    {
                        if (row[_mapName.NameProperty(x => x.SoDinhDanh)].ToString().Trim().Length <= 150)
                            entityPublic1.SoDinhDanh = row[_mapName.NameProperty(x => x.SoDinhDanh)].ToString().Trim();
                        else
                            entityPublic1.SoDinhDanh = (row[_mapName.NameProperty(x => x.SoDinhDanh)].ToString().Trim()).Substring(0, 150);
                    }
                    if (row[_mapName.NameProperty(x => x.SoTheBHYT)] != DBNull.Value && !string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.SoTheBHYT)].ToString()))
                    {
                        if (row[_mapName.NameProperty(x => x.SoTheBHYT)].ToString().Trim().Length <= 150)
                            entityPublic1.SoTheBHYT = row[_mapName.NameProperty(x => x.SoTheBHYT)].ToString().Trim();
                        else
                            entityPublic1.SoTheBHYT = (row[_mapName.NameProperty(x => x.SoTheBHYT)].ToString().Trim()).Substring(0, 150);
                    }
                    if (row[_mapName.NameProperty(x => x.Lop)] != DBNull.Value && !string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Lop)].ToString()))
                    {
                        if (row[_mapName.NameProperty(x => x.Lop)].ToString().Trim().Length <= 150)
                            entityPublic1.Lop = row[_mapName.NameProperty(x => x.Lop)].ToString().Trim();
                        else
                            entityPublic1.Lop = (row[_mapName.NameProperty(x => x.Lop)].ToString().Trim()).Substring(0, 150);
                    }
                    // ID > 0 with ISDELETE false goes to update, an ID of 0 or less goes to add,
                    // and ID > 0 with ISDELETE true is neither added nor updated.
                    if (entityPublic1.ID > 0 && !(bool)row[CaseClass._nDSK_HSSV_ISDELETE])
                        lstUpdate.Add(entityPublic1);
                    else if (!(entityPublic1.ID > 0))
                        lstAdd.Add(entityPublic1);
                }
                // Adds and updates go in one list, which the service receives along with IdDelete
                // for removals.
                lstAdd.AddRange(lstUpdate);
                _hs_DSK_HSSV_959_dtSrv.AddUpdateDelete(lstAdd, IdDelete);
            }
            catch (Exception f)
            {
                f.ShowException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when errors are found, the reverse of a success flag. UltraGridError
        /// highlights the invalid cells registered with AddValidate. With no registered validation
        /// nothing is checked, and an exception also counts as an error.
        /// </summary>
        public override bool ValidateData()
        {
            var dtb = (DataTable)ugDanhSach.DataSource;
            bool isCoLoi = false;
            try
            {
                if (InputValidate != null)
                {
                    bool isLoiInvalid = ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
                    if (isLoiInvalid)
                        isCoLoi = true;
                }
                return isCoLoi;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }

        /// <summary>
        /// Removes every detail row stored under IdRef; the master record is not touched here. It
        /// returns false after showing any exception.
        /// </summary>
        protected override bool Delete()
        {
            var flag = true;
            try
            {
                _hs_DSK_HSSV_959_dtSrv.DeleteByIdRef(Int32.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                flag = false;
            }
            return flag;
        }
        #endregion

        #region function

        /// <summary>
        /// Loads all staff records of the company into _lstNhanSu; a null result keeps the previous
        /// list.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                kykekhai kkkhai = _ikykekhaiService.Getbykey(Int32.Parse(IdRef));
                var result = _nsHosonhansuSrv.Get_Alls( ThongTinCongTy.ID);

                if (result != null)
                {
                    _lstNhanSu = result.ToList();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Inserts a student row after the active one, then sends F4, which opens the drop-down of
        /// the name cell that is now active. Errors are shown, but the method still returns true.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                SendKeys.Send("{F4}");
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }

        /// <summary>
        /// Keyboard entry point with the same result as InsertRow.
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
        /// Deletes the active or selected student rows; errors are shown, and true is returned
        /// either way.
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

        #region Deletet and InsertRow Grid

        /// <summary>
        /// An active cell on a student row takes priority, and only that row is deleted. Otherwise
        /// the selected rows are filtered down to student rows, the selection is replaced by that
        /// subset, and those rows are deleted, so header rows are never removed. Each deleted row
        /// with a positive ISGHICT id goes into IdDelete for SaveDetail. The delete calls pass
        /// false, so no confirmation is asked.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int lastindex = 0;
            if (grid.ActiveCell != null && CheckEnumDSK_HSSV.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                string id = grid.Rows[grid.ActiveCell.Row.Index].Cells[CaseClass._nDSK_HSSV_ISGHICT].Value.ToString();
                // An empty id cell counts as 0, meaning the row was never saved.
                int idrow = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                if (idrow > 0)
                    IdDelete.Add(idrow);

                lastindex = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> lstRows = new List<UltraGridRow>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    string id = row.Cells[CaseClass._nDSK_HSSV_ISGHICT].Value.ToString();
                    int idrow = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (CheckEnumDSK_HSSV.IsColumnEdit(row))
                    {
                        if (idrow > 0)
                            IdDelete.Add(idrow);
                        lstRows.Add(row);
                        lastindex = row.Index;
                    }
                }

                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(lstRows.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // Focus then moves to the name cell of a neighbouring student row. The row at
            // lastindex - 1 is tried first if it is above index 0, then the row at lastindex + 1,
            // which wins when both qualify. Example: with lastindex 5, rows 4 and 6 of the grid as
            // it stands after the delete are checked.
            if (lastindex < grid.Rows.Count)
            {
                if (lastindex - 1 > 0 && CheckEnumDSK_HSSV.IsColumnEdit(grid.Rows[lastindex - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[lastindex - 1].Cells[CaseClass._nDSK_HSSV_HoTen];
                    grid.Rows[lastindex - 1].Cells[CaseClass._nDSK_HSSV_HoTen].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (lastindex + 1 < grid.Rows.Count && CheckEnumDSK_HSSV.IsColumnEdit(grid.Rows[lastindex + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[lastindex + 1].Cells[CaseClass._nDSK_HSSV_HoTen];
                    grid.Rows[lastindex + 1].Cells[CaseClass._nDSK_HSSV_HoTen].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Acts only when the active row, or the active cell's row, is a student row, so nothing
        /// can be inserted on a header. The new row copies the row type from the active row and
        /// goes right after it in the table, which relies on the grid row index matching the table
        /// position. After rebinding, Stt renumbers and the name picker is attached again. Example:
        /// active row 3 gives a new row at index 4, which gets the focus.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if (ugDanhSach.ActiveRow != null && CheckEnumDSK_HSSV.IsColumnEdit(ugDanhSach.ActiveRow) ||
                (ugDanhSach.ActiveCell != null && CheckEnumDSK_HSSV.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                int index = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index :
                    ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (index == -1) return;

                UltraGridRow husActiveRow = ugDanhSach.Rows[index];

                _tableHSSV = (DataTable)ugDanhSach.DataSource;
                DataRow newRow = _tableHSSV.NewRow();

                newRow[CaseClass._nDSK_HSSV_HIEN_LOAI] = husActiveRow.Cells[CaseClass._nDSK_HSSV_HIEN_LOAI].Value;
                _tableHSSV.Rows.InsertAt(newRow, index + 1);

                ugDanhSach.DataSource = _tableHSSV;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                this.Stt();

                this.AddValueListNhanSu();

                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells[CaseClass._nDSK_HSSV_HoTen];
                ugDanhSach.Rows[index + 1].Cells[CaseClass._nDSK_HSSV_HoTen].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Builds a combo value list from _lstNhanSu with Mã and Họ tên columns, using the name as
        /// display text and the staff code as the stored value. With staff loaded, the list goes on
        /// the name column with Append completion. Otherwise it is built from the empty or null
        /// staff list, set with SuggestAppend, and also assigned cell by cell on every student row.
        /// </summary>
        private void AddValueListNhanSu()
        {
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            PropertyDefault<ns_hosonhansu> mapNhanSu = new PropertyDefault<ns_hosonhansu>();
            if (_lstNhanSu != null && _lstNhanSu.Count > 0)
            {
                Dictionary<string, ItemCombo> itemChecksLists = new Dictionary<string, ItemCombo>
                {
                    { mapNhanSu.NameProperty(x => x.Ma), new ItemCombo { Hidden = false, Caption = @"Mã"} },
                    { mapNhanSu.NameProperty(x => x.HovaTen), new ItemCombo { Hidden = false, Caption = @"Họ tên"} }
                };
                var cbo = CaseClass.CreateComboValueList(this, _lstNhanSu, mapNhanSu.NameProperty(x => x.HovaTen), mapNhanSu.NameProperty(x => x.Ma), itemChecksLists);
                band.Columns[CaseClass._nDSK_HSSV_HoTen].ValueList = cbo;
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoCompleteMode = AutoCompleteMode.Append;
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                Dictionary<string, ItemCombo> itemChecksLists = new Dictionary<string, ItemCombo>
                {
                    { mapNhanSu.NameProperty(x => x.Ma), new ItemCombo { Hidden = false, Caption = @"Mã"} },
                    { mapNhanSu.NameProperty(x => x.HovaTen), new ItemCombo { Hidden = false, Caption = @"Họ tên"} }
                };
                var cbo = CaseClass.CreateComboValueList(this, _lstNhanSu, mapNhanSu.NameProperty(x => x.HovaTen), mapNhanSu.NameProperty(x => x.Ma), itemChecksLists);
                band.Columns[CaseClass._nDSK_HSSV_HoTen].ValueList = cbo;
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                var vlst_NhanSu = cbo;
                foreach (var row in ugDanhSach.Rows)
                {
                    // Header rows and rows with an empty type cell are skipped before the enum
                    // cast below.
                    if (!CheckEnumDSK_HSSV.IsColumnEdit(row) || string.IsNullOrEmpty((row.Cells[CaseClass._nDSK_HSSV_HIEN_LOAI].Value).ToString()))
                        continue;
                    switch ((DSK_HSSVEnum)row.Cells[CaseClass._nDSK_HSSV_HIEN_LOAI].Value)
                    {
                        case DSK_HSSVEnum.TinhKhac_HSSV:
                        case DSK_HSSVEnum.NSNN_TTNT_HSSV:
                        case DSK_HSSVEnum.NSNN_NN_HSSV:
                        case DSK_HSSVEnum.NSNN_CN_HSSV:
                        case DSK_HSSVEnum.NSNN_DTK_HSSV:
                        case DSK_HSSVEnum.HGD_HSSV:
                            row.Cells[CaseClass._nDSK_HSSV_HoTen].ValueList = vlst_NhanSu;
                            break;

                        case DSK_HSSVEnum.TinhKhac_TieuDe:
                        case DSK_HSSVEnum.NSNN_TieuDe:
                        case DSK_HSSVEnum.NSNN_TTN_TieuDe:
                        case DSK_HSSVEnum.NSNN_NN_TieuDe:
                        case DSK_HSSVEnum.NSNN_CN_TieuDe:
                        case DSK_HSSVEnum.NSNN_DTK_TieuDe:
                        case DSK_HSSVEnum.HGD_TieuDe:
                        case DSK_HSSVEnum.TongCong:
                            break;
                    }
                }
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[CaseClass._nDSK_HSSV_HoTen].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        /// <summary>
        /// Nạp Dữ Liệu Từ File Excel
        /// </summary>
        public void NapDuLIeu()
        {
            // Opens the Excel reader with the grid schema and the record id column name; nothing
            // changes unless the dialog returns OK.
            FrmReadExcel f = new FrmReadExcel(tTenCotGrid.TenCotGrid);

            if (f.ShowDialog(GetTable().Columns, 2, new[] { CaseClass._nDSK_HSSV_ISGHICT }) == DialogResult.OK)
            {
                try
                {
                    var dtExcel = f.Table;
                    // Maps each header code to the header code that ends its section in the sheet:
                    // HGD to TinhKhac, TinhKhac to NSNN, NSNN_TTN to NN, NN to CN, CN to DTK, and
                    // DTK to HGD.
                    Dictionary<DSK_HSSVEnum, DSK_HSSVEnum> dkstt = new Dictionary<DSK_HSSVEnum, DSK_HSSVEnum>
                    {
                        { DSK_HSSVEnum.HGD_TieuDe, DSK_HSSVEnum.TinhKhac_TieuDe },
                        { DSK_HSSVEnum.TinhKhac_TieuDe, DSK_HSSVEnum.NSNN_TieuDe },

                        { DSK_HSSVEnum.NSNN_TTN_TieuDe, DSK_HSSVEnum.NSNN_NN_TieuDe },
                        { DSK_HSSVEnum.NSNN_NN_TieuDe, DSK_HSSVEnum.NSNN_CN_TieuDe },
                        { DSK_HSSVEnum.NSNN_CN_TieuDe, DSK_HSSVEnum.NSNN_DTK_TieuDe },
                        { DSK_HSSVEnum.NSNN_DTK_TieuDe, DSK_HSSVEnum.HGD_TieuDe },

                    };
                    // AddNew keeps the rows already in the grid next to the imported ones. Without
                    // it, every stored id in the old grid is queued for deletion.
                    Boolean isAddnew = f.AddNew;
                    if (dtExcel.Rows.Count > 0)
                    {
                        _tableHSSV = GetTable();
                        if (dtExcel != null)
                        {
                            var dataSource = (DataTable)ugDanhSach.DataSource;
                            IList<hs_DSK_HSSV_959_dt> lst =
                                _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(-1);
                            if (lst != null && lst.Count > 0)
                            {
                                // Rebuilds the table from the skeleton. For a student code whose
                                // previous skeleton row is a mapped header, the sheet is searched
                                // for that header row. The rows after it, up to the next header
                                // named in dkstt, are copied in with this student code and
                                // ISDELETE set to true. Example: skeleton rows 100 then 101 find
                                // the sheet row typed 100 and copy rows until one typed 200.
                                for (int i = 0; i < lst.Count; i++)
                                {
                                    var do10 = lst[i];
                                    var dsTsEnum = (DSK_HSSVEnum)do10.STT;
                                    if (CheckEnumDSK_HSSV.IsColumnEdit(dsTsEnum))
                                    {
                                        // ID is cleared so the skeleton row appended below stays a
                                        // new, unsaved row.
                                        do10.ID = 0;

                                        // Needs a non-empty grid and a previous skeleton row, so
                                        // the first skeleton row can never start a section copy.
                                        if (dtExcel.Rows.Count > 0 && dataSource.Rows.Count >= 1 && i >= 1 && dkstt.ContainsKey((DSK_HSSVEnum)lst[i - 1].STT))
                                        {
                                            for (int j = 0; j < dtExcel.Rows.Count; j++)
                                            {
                                                // Sheet rows with an empty type cell are skipped
                                                // before the enum cast.
                                                if (string.IsNullOrEmpty(dtExcel.Rows[j][CaseClass._nDSK_HSSV_HIEN_LOAI].ToString()))
                                                    continue;
                                                var DSK_HSSVEnumExcel = (DSK_HSSVEnum)dtExcel.Rows[j][CaseClass._nDSK_HSSV_HIEN_LOAI];
                                                if (dkstt.ContainsKey(DSK_HSSVEnumExcel) && (int)DSK_HSSVEnumExcel == lst[i - 1].STT)
                                                {
                                                    // The scan stops before the sheet's last row, so
                                                    // that row is never copied.
                                                    for (int k = j + 1; k < dtExcel.Rows.Count - 1; k++)
                                                    {
                                                        if (dkstt.Any(c => c.Key == DSK_HSSVEnumExcel && !string.IsNullOrEmpty(dtExcel.Rows[k][CaseClass._nDSK_HSSV_HIEN_LOAI].ToString()) &&
                                                            c.Value == ((DSK_HSSVEnum)dtExcel.Rows[k][CaseClass._nDSK_HSSV_HIEN_LOAI])))
                                                        {
                                                            // Sets j to just before the next header and stops;
                                                            // the outer break then ends the search for this
                                                            // section.
                                                            j = k - 1;
                                                            break;
                                                        }
                                                        DataRow dtrowEx = _tableHSSV.NewRow();

                                                        foreach (DataColumn col in dtrowEx.Table.Columns)
                                                        {
                                                            dtrowEx[col.ColumnName] = dtExcel.Rows[k][col.ColumnName];
                                                        }

                                                        dtrowEx[CaseClass._nDSK_HSSV_HIEN_LOAI] = dsTsEnum;
                                                        dtrowEx[CaseClass._nDSK_HSSV_ISDELETE] = true;
                                                        // Only rows with a name are kept, the same rule
                                                        // SaveDetail uses.
                                                        if (!string.IsNullOrEmpty(dtrowEx[CaseClass._nDSK_HSSV_HoTen].ToString()))
                                                            _tableHSSV.Rows.InsertAt(dtrowEx, _tableHSSV.Rows.Count);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        // With AddNew, existing grid rows of the same type are
                                        // copied back in after the rows added so far.
                                        if (isAddnew && dataSource.AsEnumerable().Any(c => !string.IsNullOrEmpty(c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI).ToString()) && c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI) == dsTsEnum))
                                        {
                                            if (dataSource.Rows.Count < 1)
                                                continue;
                                            foreach (DataRow row in dataSource.AsEnumerable().Where(c => !string.IsNullOrEmpty(c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI).ToString()) && c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI) == dsTsEnum).CopyToDataTable().Rows)
                                            {
                                                DataRow dtrowEx = _tableHSSV.NewRow();
                                                foreach (DataColumn col in dtrowEx.Table.Columns)
                                                {
                                                    dtrowEx[col.ColumnName] = row[col.ColumnName];
                                                }
                                                if (!string.IsNullOrEmpty(dtrowEx[CaseClass._nDSK_HSSV_HoTen].ToString()))
                                                    _tableHSSV.Rows.InsertAt(dtrowEx, _tableHSSV.Rows.Count);
                                            }
                                        }
                                    }
                                    // Every skeleton row is appended after its section's imported
                                    // and kept rows. Each section therefore reads header, imported
                                    // rows, kept rows, then one blank student row.
                                    DataRow dtrow = _tableHSSV.CreateRow(do10);
                                    dtrow[CaseClass._nDSK_HSSV_ISGHICT] = 0;
                                    _tableHSSV.Rows.Add(dtrow);
                                }
                            }
                            // When the data is replaced, all stored ids from the old grid are
                            // queued for deletion on the next save.
                            if (!isAddnew)
                            {
                                foreach (DataRow dtrow in dataSource.Rows)
                                {
                                    // Only saved rows, those with an id above 0, are queued.
                                    if (dtrow[CaseClass._nDSK_HSSV_ISGHICT] != null && (int)dtrow[CaseClass._nDSK_HSSV_ISGHICT] > 0)
                                    {
                                        IdDelete.Add((int)dtrow[CaseClass._nDSK_HSSV_ISGHICT]);
                                    }
                                }
                            }
                            // Binding the new table runs InitializeLayout again; hospital lists
                            // and numbering follow as in LoadDetail.
                            ugDanhSach.DataSource = _tableHSSV;
                            foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
                            {
                                if (
                                    DSK_HSSV.CheckEnumDSK_HSSV.IsColumnEdit(
                                        (DSK_HSSVEnum)ultraRow.Cells[_mapName.NameProperty(x => x.STT)].Value))
                                {
                                    LoadValueListToRow(ultraRow);
                                }
                            }

                            Stt();
                        }
                    }
                    else
                    {
                        // An empty sheet leaves the grid untouched and only shows a warning.
                        MessageBox.Show(@"Không có dữ liệu cần nhập !", MainResource.textCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// Gives the row's hospital cell the list for its province. A non-empty code is looked up
        /// in _dic_ListBenhVien_Cache and loaded through Vlstdm_benhvienByma_tinh only on first
        /// use; an empty code gets the full hospital list. Example: two rows with the same province
        /// share one cached ValueList object.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            var nMaBenhVien = _mapName.NameProperty(x => x.MaBenhVienKCB);
            var nMaTinhKCB = _mapName.NameProperty(x => x.MaTinhKCB);
            ValueList vlBenhVien;
            string maTinh = ultraRow.Cells[nMaTinhKCB].Value.ToString();
            if (!string.IsNullOrEmpty(maTinh))
            {
                if (!_dic_ListBenhVien_Cache.ContainsKey(maTinh))
                {
                    ValueList vlBenhVien2 =
                                          CaseClass.Vlstdm_benhvienByma_tinh(maTinh);
                    _dic_ListBenhVien_Cache.Add(maTinh, vlBenhVien2);
                }
                vlBenhVien = _dic_ListBenhVien_Cache[maTinh];
                ultraRow.Cells[nMaBenhVien].ValueList = vlBenhVien;
            }
            else
            {
                ultraRow.Cells[nMaBenhVien].ValueList = _vlst_Benhvien;
            }
        }

        /// <summary>
        /// Builds a code-to-name list from staff records; a null list gives an empty ValueList.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            ValueList valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var hsns in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(hsns.Ma, hsns.Ten);
                }
            }
            return valueList;
        }
        #endregion

        #endregion

        #region Training
        /// <summary>
        /// An exception in LoadMaster is shown and skips LoadDetail; LoadDetail shows its own
        /// errors.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadMaster();
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        /// <summary>
        /// Tải File mẫu về
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.NapDuLieu.mau_danhsachHSSV.xlsx", "mau_danhsachHSSV.xlsx", "", null);
        }

        /// <summary>
        /// Opens the copy dialog modally; the copy itself runs in frm_Closed once the dialog
        /// closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the grid from declaration IdRefSaoChep, taking semester and year from its last
        /// master row. With no source detail rows, a warning is shown and the grid stays as it is.
        /// Otherwise each skeleton student code gets the named source rows with record id 0. With
        /// khongXoa, the current rows of that code follow them; without it, their ids go to
        /// IdDelete and a blank skeleton row follows. Header codes add their skeleton row.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            var lstsaochep = _hs_DSK_HSSV_959_msSrv.GetAllByIDRef(IdRefSaoChep);
            if (lstsaochep != null && lstsaochep.Count > 0)
            {
                txtHocKy.Text = lstsaochep.ToList().LastOrDefault().HocKy;
                txtNamHoc.Text = lstsaochep.ToList().LastOrDefault().NamHoc;
            }
            _tableHSSV = GetTable();
            _lst_hs_DSK_HSSV_959_dtSaoChep = _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(IdRefSaoChep);
            if (_lst_hs_DSK_HSSV_959_dtSaoChep != null && _lst_hs_DSK_HSSV_959_dtSaoChep.Count > 0)
            {
                var dataSource = (DataTable)ugDanhSach.DataSource;
                IList<hs_DSK_HSSV_959_dt> lst =
                    _hs_DSK_HSSV_959_dtSrv.GetAllByIDRef(-1);
                if (lst != null && lst.Count > 0)
                {
                    foreach (var do10 in lst)
                    {
                        var dsTsEnum = (DSK_HSSVEnum)do10.STT;
                        if (CheckEnumDSK_HSSV.IsColumnEdit(dsTsEnum))
                        {
                            do10.ID = 0;
                            // The row-count test on _tableHSSV passes once a header row has been
                            // added, so source rows are copied only for student codes that follow
                            // a header.
                            if (_lst_hs_DSK_HSSV_959_dtSaoChep.Count > 0 && _lst_hs_DSK_HSSV_959_dtSaoChep.Where(c => c.STT == (int)dsTsEnum).ToList().Count > 0 && _tableHSSV.Rows.Count > 0)
                            {
                                foreach (var do10SaoChep in _lst_hs_DSK_HSSV_959_dtSaoChep.Where(c => c.STT == (int)dsTsEnum && !string.IsNullOrEmpty(c.HoTen)).ToList())
                                {
                                    DataRow rowSaoCHep = _tableHSSV.CreateRow(do10SaoChep);
                                    // Record id 0 makes the copy a new row for this declaration,
                                    // so deleting it later queues no id.
                                    rowSaoCHep[CaseClass._nDSK_HSSV_ISGHICT] = 0;
                                    _tableHSSV.Rows.Add(rowSaoCHep);
                                }
                            }
                            if (khongXoa && dataSource.AsEnumerable().Any(c => c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI) == dsTsEnum) && _tableHSSV.Rows.Count > 0)
                            {
                                foreach (DataRow row in dataSource.AsEnumerable().Where(c => c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI) == dsTsEnum).CopyToDataTable().Rows)
                                {
                                    DataRow dtrowEx = _tableHSSV.NewRow();
                                    foreach (DataColumn col in dtrowEx.Table.Columns)
                                    {
                                        dtrowEx[col.ColumnName] = row[col.ColumnName];
                                    }
                                    _tableHSSV.Rows.Add(dtrowEx);
                                }
                            }
                            else
                            {
                                foreach (DataRow row in dataSource.AsEnumerable().Where(c => c.Field<DSK_HSSV.DSK_HSSVEnum>(CaseClass._nDSK_HSSV_HIEN_LOAI) == dsTsEnum).ToList())
                                {
                                    if ((int)row[CaseClass._nDSK_HSSV_ISGHICT] > 0)
                                        IdDelete.Add((int)row[CaseClass._nDSK_HSSV_ISGHICT]);
                                }
                                DataRow rowtt = _tableHSSV.CreateRow(do10);
                                _tableHSSV.Rows.Add(rowtt);
                            }
                        }
                        else
                        {
                            DataRow dtrow = _tableHSSV.CreateRow(do10);
                            dtrow[CaseClass._nDSK_HSSV_ISGHICT] = 0;
                            _tableHSSV.Rows.Add(dtrow);
                        }
                    }
                }
                ugDanhSach.DataSource = _tableHSSV;
                foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
                {
                    if (DSK_HSSV.CheckEnumDSK_HSSV.IsColumnEdit((DSK_HSSVEnum)ultraRow.Cells[_mapName.NameProperty(x => x.STT)].Value))
                    {
                        LoadValueListToRow(ultraRow);
                    }
                }
                Stt();
            }
            else
            {
                // Semester and year may already have been changed above when this warning shows.
                ZMessageNotify.Ok(AlertResource.Warning_EmptyData);
                return;
            }
            // Last step, on the table now bound to the grid. With khongXoa, that table is merged
            // into _tableHSSV; otherwise every positive ISGHICT id in it is queued in IdDelete.
            // The grid is then rebound.
            if (khongXoa)
            {
                var khongxoa = (DataTable)ugDanhSach.DataSource;
                _tableHSSV.Merge(khongxoa);
            }
            else
            {
                var khongxoa = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow khongxoarow in khongxoa.Rows)
                {
                    if ((int)khongxoarow[CaseClass._nDSK_HSSV_ISGHICT] > 0)
                        IdDelete.Add((int)khongxoarow[CaseClass._nDSK_HSSV_ISGHICT]);
                }
            }
            ugDanhSach.DataSource = _tableHSSV;
        }
        #endregion
    }
}
