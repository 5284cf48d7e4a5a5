/*
 * Builds the grid-based entry control for D03-TS(595) declarations. The constructor fills the
 * lookup value lists and property mappers and reads the unit's base salary into MucluongCS. It
 * then builds the designer controls, resolves its data services from the IoC container and hooks
 * the grid's cell events. Finally it loads the catalogue that fills the group picker, binds the
 * grid to GetTable() and loads staff data. FileMau writes out and starts the embedded form
 * program, and CoDuLieuTK01 reports whether any grid row already holds entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Each service here is readonly and is resolved once in the constructor from the IoC
        /// container, so each instance keeps the same service objects for its lifetime.
        /// </summary>
        readonly Ihs_D03TS_595_dtService _dtService;
        readonly Ihs_D03TS_595_msService _msService;
        readonly Idm_KhoiKCBService _nskhoikcbSv;
        readonly Ins_phongbanService _nsPhongBanSrv;
        readonly IkykekhaiService _iKykekhaiService;
        ns_hosonhansu_Luong _Luong;
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        List<dm_benhvien> dmBenhVien;
        ns_hosonhansu ns;

        #region Khai bao
        /// <summary>
        /// Each value list is built once per instance in the constructor through CaseClass.
        /// </summary>
        public IValueList _vlst_MucHuongBHYTAll;

        public IValueList _vlst_dmTinhAll;

        public IValueList _vlst_dmHuyenAll;

        public IValueList _vlst_dmXaAll;

        /// <summary>
        /// Mappers for the grid row type, the staff record and the salary record. All three are
        /// created in the constructor before any data is loaded.
        /// </summary>
        PropertyDefault<hs_D03TS_595_dt> _mapName;

        PropertyDefault<ns_hosonhansu> _mapHSNS;
        PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        List<hs_D03TS_595_dt> listData;
        public event EventMS _event;

        private bool _daSuaSoBHYT;
        #endregion
        string keyThanhVien;
        string key_TK01;
        string key2;

        string _valueMucHuong;
        List<dm_KhoiKCB> listDT;

        public D03TS_595()
        {
            #region
            _vlst_MucHuongBHYTAll = CaseClass.Vlstdm_muchuongBHYTAlls();
            _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
            _vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls2();
            _vlst_dmXaAll = CaseClass.Vlstdm_xaAlls2();
            _mapName = new PropertyDefault<hs_D03TS_595_dt>();
            _mapHSNS = new PropertyDefault<ns_hosonhansu>();
            _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();

            listData = new List<hs_D03TS_595_dt>();
            #endregion
            // No handler is attached until a subscriber adds one, so the event stays null on a new
            // instance.
            _event = null;
            _valueMucHuong = string.Empty;
            check = true;
            // When the unit's salary is unset, CaseClass.MucLuongCS is used. Otherwise the text
            // before the first comma is converted to int; for example, text "1800000,5" becomes
            // 1800000.
            MucluongCS =
                (ConvertProcess.IsNullOrEmpty(ThongTinCongTy.MucLuongDonVi)
                   ? (object)CaseClass.MucLuongCS
                   : ThongTinCongTy.MucLuongDonVi.ToString().Split(',')[0]).ToInt();

            // Must run before the lines below, because ugDanhSach, ultraCBNhomDoiTuong and
            // txtLuongCoSo are created here and would be null before it.
            InitializeComponent();

            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _msService = IoC.Resolve<Ihs_D03TS_595_msService>();
            _dtService = IoC.Resolve<Ihs_D03TS_595_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _nskhoikcbSv = IoC.Resolve<Idm_KhoiKCBService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            ugDanhSach.AfterCellUpdate += uG_D03TS_595_AfterCellUpdate;
            ugDanhSach.CellListSelect += uG_D03TS_595_CellListSelect;
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            // Loaded before LoadComBoBox, which reads listDT to fill the group picker; with the
            // order reversed the picker would stay empty.
            listDT = _nskhoikcbSv.GetAll();
            this.LoadComBoBox();
            ugDanhSach.DataSource = GetTable();
            // Unlike MucluongCS, the text box takes the unit's value as it is, without splitting
            // text, and falls back to 1490000 when no value is set.
            txtLuongCoSo.Value= (ThongTinCongTy.MucLuongDonVi.HasValue ? ThongTinCongTy.MucLuongDonVi.Value : 1490000);
            GetDataNhanSu();
        }

        #region shipped methods

        #region Public  
        /// <summary>
        /// load file mẫu
        /// </summary>
        public void FileMau()
        {
            // Writes the embedded resource named by En_D03TS_595 out as an executable named
            // New_D03TS and starts it with the template document's file name as its argument.
            FormatProcess.SaveAndRunFileEmbedded(D03TS_595.En_D03TS_595, FormatProcess.Extension.EXE, "New_D03TS",
                   new[] { "Mấu Tờ khai số D03-TS(595).docx" });
        }
        #endregion

        /// <summary>Name of the embedded program that writes the blank D03-TS form.</summary>
        public const string En_D03TS_595 = "D03TS_595";

        #region Override funtion
        protected void LoadComBoBox()
        {
            // The picker lists the groups of the participant-kind catalogue (listDT), one item per
            // group number (MaNhomKCB), which the participant list and the amounts read. When the
            // lookup returns null or no rows, the picker stays empty.
            if (listDT != null && listDT.Count > 0)
            {
                // The first catalogue row of each group supplies the shown name. For example, rows
                // with MaNhomKCB 1, 1, 2 give two items, labelled from the first and third rows.
                CaseClass.CreateUltraComboEditer(ultraCBNhomDoiTuong, listDT.GroupBy(x => x.MaNhomKCB).Select(g => g.First()).ToList(), "TenNhomKCB", "MaNhomKCB");
                // Suggest-append with a Contains filter lets a user find a group by typing any
                // part of its name.
                this.ultraCBNhomDoiTuong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                this.ultraCBNhomDoiTuong.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }
        }
        /// <summary>
        /// Returns true as soon as one grid row has ThangTKKhocGiaDinh above zero, a non-blank
        /// NgayThaiSan, or SoThangBHYT_GiamDinh above zero. A grid with no rows gives false, and a
        /// row with 0, blank and 0 does not count.
        /// </summary>
        public bool CoDuLieuTK01()
        {
            // The null-coalescing guard and Trim make a missing or whitespace-only date count as
            // blank.
            if (ugDanhSach.Rows.Any(p => p.Cells["ThangTKKhocGiaDinh"].Value.ToInt() > 0 ||
                    !string.IsNullOrEmpty((p.Cells["NgayThaiSan"].Text ?? string.Empty).Trim()) ||
                p.Cells["SoThangBHYT_GiamDinh"].Value.ToInt() > 0))
                return true;
            return false;
        }
        #endregion

        #endregion

        #region Private Methods

        #region Help Methods
        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label1;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel label14;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnXoa;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnSaoChep;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Component Designer generated field.
        /// </summary>
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel txtDotKeKhai;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCBNhomDoiTuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCBDoiTuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtLuongCoSo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoTheBHYT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCBHinhThucTinh;
        private Infragistics.Win.Misc.UltraLabel ultraHuongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraNguonDong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNSNN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        #endregion

        #region Private Methods

        #region Help Methods
        /// <summary>
        /// The constructor sets check to true; change starts false.
        /// </summary>
        bool check;
        bool change;
        decimal sothang;
        decimal tyleNSDP;
        decimal tyleKhac;
        decimal tienluong, tienkhac, mucdongbhyt;
        /// <summary>
        /// tylemd starts at 0.045, and miengiam at the decimal default of zero.
        /// </summary>
        decimal tylemd = (decimal)0.045, miengiam;
        /// <summary>
        /// Created at declaration, so the list is never null on a new instance.
        /// </summary>
        List<int> listID = new List<int>();

        #endregion

        string value = "";

        /// <summary>
        /// Static, so one table is shared by every instance of this control rather than held per
        /// form.
        /// </summary>
        public static DataTable _tableNhanSu;

        /// <summary>
        /// Set once in the constructor from the unit's salary or the CaseClass default.
        /// </summary>
        private int MucluongCS
        {
            get;
            set;
        }
        #endregion

        #endregion
    }
}
