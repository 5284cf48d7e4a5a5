/*
 * Windows Forms control, built on a grid-based function-control base, that edits a list of insured
 * people in an Infragistics grid. The constructor resolves its data services from the IoC
 * container, binds the grid to a table and attaches the calculation manager, so everything else
 * assumes the grid is already bound. Loading fills the detail part before the master part.
 * CoDuLieuTK01 reads the bound grid rows to tell whether any entry holds data. GetDataNhanSu
 * caches the current company's personnel records, and FileMau writes out and opens an embedded
 * blank template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using System.Data;
using System.Runtime.CompilerServices;

using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using static vBHXH.Frm.DangNhap;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinCalcManager;
using nhibernateHlp;
using Infragistics.Excel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region khoi tao
        readonly Ihs_D05TS_595_dtService _dtService;
        readonly Ihs_D05TS_595_msService _msService;
        readonly IkykekhaiService _iKykekhaiService;
        readonly Ins_phongbanService _nsPhongBanSrv;
        readonly IdanhsachhosoService _dsHoSoSrv;
        readonly Ins_chucvuService _chucvuSrv;
        ns_hosonhansu_Luong _Luong;
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        List<dm_benhvien> dmBenhVien;
        ns_hosonhansu ns;
        #region property default
        readonly PropertyDefault<hs_D05TS_595_dt> _mapName = new PropertyDefault<hs_D05TS_595_dt>();
        readonly PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();
        readonly PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();
        List<hs_D05TS_595_dt> listData = new List<hs_D05TS_595_dt>();
        /// <summary>
        /// Field initializers run before the constructor body, so each instance builds these
        /// province, district and commune value lists before InitializeComponent.
        /// </summary>
        public IValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
        public IValueList _vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls2();
        public IValueList _vlst_dmXaAll = CaseClass.Vlstdm_xaAlls2();
        string keyThanhVien;
        string key;
        string key2;
        #endregion
        bool check = true;
        private bool _daSuaSoBHXH;
        List<Int32> listID = new List<Int32>();

        public event EventMS _event;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public D05TS_595()
        {
            InitializeComponent();

            // The services are resolved before the grid is bound, so handlers triggered by binding
            // or editing can already use them.
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _msService = IoC.Resolve<Ihs_D05TS_595_msService>();
            _dtService = IoC.Resolve<Ihs_D05TS_595_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _dsHoSoSrv = IoC.Resolve<IdanhsachhosoService>();
            // The CellChange handler is subscribed before DataSource is assigned.
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            ugDanhSach.DataSource = GetTable();
            // The calculation manager is attached after the data source is set, so it sees the
            // bound table's columns.
            ugDanhSach.CalcManager = ultraCalcManager1;
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FileMau()
        {
            // The four template constants are passed straight to the helper; changing any of them
            // changes which embedded resource is written and under what name.
            FormatProcess.SaveAndRunFileEmbedded(_MauTo_D05TS, _D05TS_NameFile, _D05TS_FileDir, new string[]
            {
                _D05TSExt
            });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean CoDuLieuTK01()
        {
            // A row counts as empty only when every listed cell is null or DBNull; one filled cell
            // makes it non-empty. Returns true if at least one non-empty row exists, so an empty
            // grid returns false.
            if (ugDanhSach.Rows.Any(p => !((p.Cells["HoTen"].Value == DBNull.Value || p.Cells["HoTen"].Value == null) &&
                                          (p.Cells["MasoBHXH"].Value == DBNull.Value || p.Cells["MasoBHXH"].Value == null) &&
                                          (p.Cells["NgaySinh"].Value == DBNull.Value || p.Cells["NgaySinh"].Value == null) &&
                                          (p.Cells["GioiTinh"].Value == DBNull.Value || p.Cells["GioiTinh"].Value == null) &&
                                          (p.Cells["DanToc"].Value == DBNull.Value || p.Cells["DanToc"].Value == null) &&
                                          (p.Cells["Ma_BV"].Value == DBNull.Value || p.Cells["Ma_BV"].Value == null) &&
                                          (p.Cells["CMND"].Value == DBNull.Value || p.Cells["CMND"].Value == null) &&
                                          (p.Cells["MucTien"].Value == DBNull.Value || p.Cells["MucTien"].Value == null))))
                return true;

            return false;
        }
        /// <summary>
        /// Fills _lstNhanSu with every personnel record for ThongTinCongTy.ID. Callers must ensure
        /// the company is set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GetDataNhanSu()
        {
            try
            {
                // ToList materialises the records at once, so later edits to the source do not
                // show up in the cached list.
                _lstNhanSu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID).ToList();
            }
            catch (Exception ex)
            {
                // On failure the error is shown without rethrowing, and _lstNhanSu keeps whatever
                // value it had before the call.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            // A single try covers both loads. If LoadDetail throws, LoadMaster is skipped and only
            // the exception message is shown, so the view can be left with partial data.
            try
            {
                // Detail rows load before the master record.
                LoadDetail();
                LoadMaster();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Static, so one table is shared by every instance of this control rather than held per
        /// form.
        /// </summary>
        public static DataTable _tableNhanSu;
        private double tyletinh = 0.22;

        /// <summary>The embedded blank D05-TS template that FileMau saves: resource name, extension, prefix, and the form beside it.</summary>
        private const string _MauTo_D05TS = "D05TS_595", _D05TS_NameFile = ".xlsx", _D05TS_FileDir = "vBHXH.Template.", _D05TSExt = "Mẫu Tờ khai số D05-TS(595).docx";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Main entry grid: bound in the constructor and read row by row by CoDuLieuTK01 through
        /// its named columns.
        /// </summary>
        private UltraGrid ugDanhSach;
        private UltraLabel ultraLabel2;
        private UltraNumericEditor txtSoSoBHXH;
        private UltraCalcManager ultraCalcManager1;
        private UltraLabel label14;
        private UltraLabel ultraLabel1;
        private UltraLabel txtDotKeKhai;
        private UltraButton btnNapDuLieu;
        private UltraButton btnXoa;
        private UltraButton btnSaoChep;
        private UltraButton ultraButton1;
        private UltraLabel ultraLabel3;
        private UltraNumericEditor txtMucChuanNgheo;
    }
}
