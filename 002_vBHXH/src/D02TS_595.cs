/*
 * A grid-based WinForms control for the D02TS 595 declaration. It resolves its services through
 * IoC, binds ugDanhSach to a DataTable and fills that table from stored records. LoadMaster copies
 * the period (Dot, Nam, Thang) and three counts from the master record into the header editors.
 * LoadDetail rebuilds the grid table from the rows stored under IdRef -1, putting the saved detail
 * rows that share an STT in place of each such row. ValidateData commits pending grid edits and
 * runs a per-row check on the name column; these three are overrides, so FunctionControlHasGrid
 * decides when they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using qualaza;
using nhibernateHlp;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Infragistics.Documents.Excel;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        #region Khai báo Khởi tạo Và Load Dữ Liệu
        /// <summary>
        /// The detail service supplies both the saved rows of the current IdRef and the rows stored
        /// under IdRef -1 that LoadDetail uses as its line list.
        /// </summary>
        readonly Ihs_D02TS_595_dtService _hsD02Ts595DTSrv;
        readonly Ihs_D02TS_595_msService _hsD02Ts595MsSrv;
        readonly Ins_chucvuService _chucvuSrv;

        private List<ns_hosonhansu> _lstNhanSus;
        private DataTable _tableNhanSu = new DataTable();

        #region new
        /// <summary>
        /// Saved detail rows of the current IdRef. LoadDetail refills this list on each call and
        /// uses it to stand in for template rows with the same STT.
        /// </summary>
        private List<hs_D02TS_595_dt> _lstHsD02Ts595DTSaoChep = new List<hs_D02TS_595_dt>();
        Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        public string PhuongAn { get; set; }
        private D02TSLoai _loai;
        private List<dm_phuongan> _lstPhuongAn;
        private readonly Idm_phuonganService _ns_phuonganService;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        public Infragistics.Win.IValueList _vlst_dmBenhVienAll = CaseClass.GetVlstdm_benhvienAlls2(null);
        private ns_phongban _PhongBan;
        private ns_hosonhansu_Luong _Luong;
        #endregion
        private ns_hosonhansu ns;
        public List<nhibernateCor.Domain.ThanhVien_595> DanhSachTVAdd = new List<nhibernateCor.Domain.ThanhVien_595>();
        private string key;
        private bool dasua = false, daSuaToBia = false, daSuaToRoi = false;

        /// <summary>
        /// Gives hs_D02TS_595_dt property names from lambdas, and those names are used as DataTable
        /// column names, so grid columns are addressed by property name rather than by literal
        /// strings.
        /// </summary>
        PropertyDefault<hs_D02TS_595_dt> _mapName = new PropertyDefault<hs_D02TS_595_dt>();
        PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();
        PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();

        private System.ComponentModel.IContainer components = null;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel lnkFileMauTH;
        private System.Windows.Forms.LinkLabel lnkFileMauTachRoi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Button btnLayDuLieu_HSNS;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtsotheBHYT;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtToBia;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtToRoi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;

        public D02TS_595(D02TSLoai loai = D02TSLoai.ThungSan)
        {
            InitializeComponent();
            _hsD02Ts595DTSrv = IoC.Resolve<Ihs_D02TS_595_dtService>();
            _hsD02Ts595MsSrv = IoC.Resolve<Ihs_D02TS_595_msService>();
            _chucvuSrv = IoC.Resolve<Ins_chucvuService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _ns_phuonganService = IoC.Resolve<Idm_phuonganService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            // Created before the data-loading calls below, so they can use it.
            DanhSachTVDelete = new List<int>();
            GetDataPhuongAn();
            GetDataNhanSu();

            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.KeyDown += ugDanhSach_KeyDown;
            // The event handlers are attached first, so ugDanhSach_InitializeLayout already runs
            // when this first table is bound.
            ugDanhSach.DataSource = GetTable();

            // Assigned last, so GetDataPhuongAn, GetDataNhanSu and the first InitializeLayout see
            // the enum's default value rather than loai.
            _loai = loai;
        }
        #region D02TS595//D02_TS_595
        public override bool ValidateData()
        {
            // Commits the cell being edited, so the DataTable holds what the user typed before the
            // checks read it.
            ugDanhSach.UpdateData();
            // Returns true at once when no row has a non-empty HoTen, which includes a grid with
            // no rows.
            if (ugDanhSach.Rows.Where(r => r.Cells[D02TSFileds.HoTen] != null && !string.IsNullOrEmpty("" + r.Cells[D02TSFileds.HoTen].Value)).Count() == 0)
                return true;
            DataTable tableSource = (DataTable)ugDanhSach.DataSource;
            bool Flag = false;
            try
            {
                // Only an empty table is accepted without the per-row name check. The
                // count includes rows whose name is blank.
                if (tableSource.Rows.Count == 0) return true;
                // Flag turns true as soon as BatLoiDongCotSai returns false for any row. If every
                // row returns true, the method returns false. For example, three rows where only
                // the second returns false give true.
                foreach (DataRow src in ((DataTable)ugDanhSach.DataSource).Rows)
                    if (!BatLoiDongCotSai(src, src.Table.Columns[_mapName.NameProperty(r => r.HoTen)]))
                        Flag = true;
                return Flag;
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
                // Any exception during the row checks is shown and yields true.
                return true;
            }
        }
        protected override void LoadMaster()
        {
            try
            {
                // IdRef is also given to int.Parse in LoadDetail, so it holds the numeric key as
                // text; the lookup uses that text as is.
                string s = IdRef.ToString(CultureInfo.InvariantCulture);
                // With no stored master, a fresh instance stands in, so the three count editors
                // show whatever its properties convert to through ToInt.
                hs_D02TS_595_ms tsD02Ts595Ms = _hsD02Ts595MsSrv.Get(s) ?? new hs_D02TS_595_ms();
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                txtsotheBHYT.Value = tsD02Ts595Ms.SoTheBHYT.ToInt();
                txtToBia.Value = tsD02Ts595Ms.SoToBiaSoBHXH.ToInt();
                txtToRoi.Value = tsD02Ts595Ms.SoToRoiSoBHXH.ToInt();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }
        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef. The catch then shows the error, and the
                // grid keeps its previous data source because the rebinding below is skipped.
                _lstHsD02Ts595DTSaoChep = _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef));
                _tableNhanSu = GetTable();
                // Rows stored under IdRef -1 set which lines appear and in what order.
                List<hs_D02TS_595_dt> lstHsD02Ts595Dt = _hsD02Ts595DTSrv.GetAll_ByIDRef(-1);
                if (lstHsD02Ts595Dt != null && lstHsD02Ts595Dt.Count > 0)
                {
                    DataRow row;
                    foreach (hs_D02TS_595_dt p in lstHsD02Ts595Dt)
                    {
                        D02TS595Enum dsTsEnum = (D02TS595Enum)p.STT;
                        // Template rows are replaced by saved rows with the same STT. For example,
                        // template STT 1, 2, 3 and two saved rows with STT 2 give: template 1,
                        // both saved 2 rows, template 3.
                        if (_lstHsD02Ts595DTSaoChep != null && _lstHsD02Ts595DTSaoChep.Count > 0 &&
                            _lstHsD02Ts595DTSaoChep.Where(u=>(D02TS595Enum)u.STT==dsTsEnum).ToList().Count>0)
                        {
                            foreach (hs_D02TS_595_dt dtSaoChep in _lstHsD02Ts595DTSaoChep.Where(u => (D02TS595Enum)u.STT == dsTsEnum).ToList())
                            {
                                row = _tableNhanSu.CreateRow(dtSaoChep,_mapName.NameProperty(u=>u.TienDongQuy));
                                // TienDongQuy starts as false on every row added, whether it is a
                                // saved row or a template row.
                                row[_mapName.NameProperty(u => u.TienDongQuy)] = false;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            row = _tableNhanSu.CreateRow(p, _mapName.NameProperty(u => u.TienDongQuy));
                            row[_mapName.NameProperty(u => u.TienDongQuy)] = false;
                            // Only template rows get DaCoSo set, and only when IsColumnEdit
                            // returns true. The count column is also set to 0 only on template
                            // rows.
                            if (row.IsColumnEdit())
                                row[_mapName.NameProperty(u=>u.DaCoSo)] = true;
                            row["count"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }
                // Rebinding fires InitializeLayout again for the new table; CustomGrid then runs
                // on the bound layout.
                ugDanhSach.DataSource = _tableNhanSu;
                CustomGrid();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }
        #endregion
        #endregion
    }
}
