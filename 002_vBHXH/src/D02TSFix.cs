/*
 * A WinForms grid control for editing D02TS rows bound to a DataTable, built on
 * FunctionControlHasGrid. The constructor builds the designer layout, resolves its data services
 * through IoC and attaches the grid and link-label handlers. LoadValueListToRow gives each row its
 * cascading dropdowns: a province code picks the district list and a district picks the ward list,
 * for three address groups, and a province picks the hospital list. ValidateData runs a per-row
 * MUCDONG check across every row, then the table-level KiemTraRong check, and returns true when
 * either one fails.
 */
using static vBHXH.D02TS_959_Moi;
namespace vBHXH
{
    using Base;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using sdenum;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Utils;

    public partial class D02TSFix : FunctionControlHasGrid
    {
        /// <summary>
        /// Each service field is assigned once in the constructor from IoC.Resolve and is readonly
        /// afterwards.
        /// </summary>
        private readonly Ihs_D02TS_dtService _hsD02TsDTSrv;
        private readonly Ihs_D02TS_msService _hsD02TsMsSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private List<ns_hosonhansu> _lstNhanSus = null;
        private List<ns_hosonhansu> _lstNhanSuBenGiams = null;
        private List<ns_hosonhansu> _lstNhanSuBenTang = null;
        private DataTable _tableNhanSu = new DataTable();
        private List<hs_D02TS_dt> _lstHsD02TsDTSaoChep = new List<hs_D02TS_dt>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

        private D02TSLoai _loai;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private ns_hosonhansu_Luong _Luong;
        private DataChangeEventArgs d02Change = new DataChangeEventArgs();
        /// <summary>
        /// Turns a lambda over hs_D02TS_dt into the property name, which this class uses as the
        /// grid cell key and DataTable column name.
        /// </summary>
        private PropertyDefault<hs_D02TS_dt> _mapName = new PropertyDefault<hs_D02TS_dt>();
        private List<ns_hosonhansu> _lstnhasu = new List<ns_hosonhansu>();
        private IContainer components = null;
        private LinkLabel lnkFileMauTH;
        private LinkLabel lnkFileMauTachRoi;
        private Panel panel2;
        private LinkLabel linkLabel1;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel label2;
        private Panel panel3;
        public UltraGrid ugDanhSach;

        public int Thang { get; set; }

        public int Nam { get; set; }

        public event CustomHandler ChangeData;

        /// <summary>
        /// InitializeComponent must run first, because ugDanhSach and linkLabel1 are only created
        /// there and the handler wiring below dereferences them.
        /// </summary>
        public D02TSFix(D02TSLoai loai = D02TSLoai.TS)
        {
            InitializeComponent();
            _hsD02TsDTSrv = IoC.Resolve<Ihs_D02TS_dtService>();
            _hsD02TsMsSrv = IoC.Resolve<Ihs_D02TS_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
            ugDanhSach.AfterRowsDeleted += new EventHandler(ugDanhSach_AfterRowsDeleted);
            ugDanhSach.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(ugDanhSach_Error);
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            ((Control)ugDanhSach).KeyDown += new KeyEventHandler(ugDanhSach_KeyDown);
            ugDanhSach.AfterRowInsert += new RowEventHandler(ugDanhSach_AfterRowInsert);
            // Stores the variant passed in; when no argument is given it is D02TSLoai.TS.
            _loai = loai;
            ugDanhSach.CellListSelect += new CellEventHandler(ugDanhSach_CellListSelect);
        }

        /// <summary>
        /// Each dependent list is filled only when its parent cell has a value, so a row with no
        /// province keeps whatever district list it already had.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            // If the cell holds DBNull, ToString gives an empty string and the branch is skipped.
            var valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.NOIKHAITINH)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(valueOfCell.ToString());
            }

            // The district is read after its list is set, so the ward list comes from the district
            // value the row actually holds.
            valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)].ValueList = CaseClass.VlsPhuongXaIDQuanHuyen(valueOfCell.ToString());
            }

            valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.HOKHAUTINH)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(valueOfCell.ToString());
            }

            valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].ValueList = CaseClass.VlsPhuongXaIDQuanHuyen(valueOfCell.ToString());
            }

            valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.DIACHITINH)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(valueOfCell.ToString());
            }

            valueOfCell = ultraRow.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Value.ToString();
            if (!string.IsNullOrEmpty(valueOfCell.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].ValueList = CaseClass.VlsPhuongXaIDQuanHuyen(valueOfCell.ToString());
            }

            //// Nơi KCB
            string IDTinh = ultraRow.Cells[_mapName.NameProperty(p => p.MA_TINH)].Value.ToString();
            // When a province code exists, the hospital list is filtered by it. When it is empty,
            // CaseClass.GetTinhThanhBenhVien receives the row and both column keys and fills the
            // pair itself.
            if (!string.IsNullOrEmpty(IDTinh.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(p => p.MA_BV)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(IDTinh.ToString());
            }
            else
            {
                CaseClass.GetTinhThanhBenhVien(ultraRow, _mapName.NameProperty(p => p.MA_TINH), _mapName.NameProperty(p => p.MA_BV));
            }
        }

        /// <summary>
        /// Here true means invalid. For example, if one row fails BatLoiDongCotSai and KiemTraRong
        /// passes, the result is still true.
        /// </summary>
        public override bool ValidateData()
        {
            var dataSource = (DataTable)ugDanhSach.DataSource;
            bool validateIsVal = false;
            try
            {
                // Every row is checked, even after a failure, so one failing row is enough to set
                // the flag.
                foreach (DataRow dr in ((DataTable)ugDanhSach.DataSource).Rows)
                {
                    if (!BatLoiDongCotSai(dr, dr.Table.Columns["MUCDONG"])) validateIsVal = true;
                }
                // KiemTraRong returning false also sets the flag. That includes any table with
                // fewer than 10 rows, because KiemTraRong returns false for those.
                if (!KiemTraRong(dataSource))
                {
                    validateIsVal = true;
                }
                return validateIsVal;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                // Any exception is shown to the user and yields true, the same result as data
                // where a check tripped.
                return true;
            }
        }

        /// <summary>
        /// Returns true only for a table of at least 10 rows that has a row whose STT starts with
        /// "~" or a row with a non-empty MucDong. Example: 12 rows with MucDong "500" in row 3 give
        /// true, while 9 rows give false whatever they hold.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool check = false;
            if (dt.Rows.Count >= 10)
            {
                for (int r = 0; r <= dt.Rows.Count - 1; r++)
                {
                    // The column index j is never used in the body, so each pass tests the same
                    // row r again.
                    for (int j = 0; j <= dt.Columns.Count - 1; j++)
                    {
                        // An STT starting with "~" ends the whole scan at once with true.
                        if (dt.Rows[r][_mapName.NameProperty(p => p.STT)].ToString().StartsWith("~"))
                        {
                            return true;
                        }
                        else
                        {
                            // A non-empty MucDong sets the result to true and breaks out to the
                            // next row. Later rows are still scanned, but they can only return
                            // true early through the "~" test.
                            if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[r][_mapName.NameProperty(p => p.MucDong)].ToString()))
                            {
                                check = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Stays false when there are fewer than 10 rows, or when no row has a "~" STT or a
            // non-empty MucDong.
            return check;
        }
    }
}
