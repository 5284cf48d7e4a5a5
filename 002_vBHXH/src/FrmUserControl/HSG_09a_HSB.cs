/*
 * A partial Windows Forms user control built on a grid-hosting base control. The constructor first
 * creates the empty deletion list and default-value maps, then lets InitializeComponent build the
 * controls. It then resolves its data services from the IoC container and hooks the layout setup
 * of its two grids. The remaining fields hold the grids, editors, combos and labels the control is
 * made of.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXHSig;


namespace vBHXH.FrmUserControl
{
    public partial class HSG_09a_HSB : FunctionControlHasGrid

    {
        /// <summary>
        /// These are readonly, so each service is fixed for the control's lifetime once the
        /// constructor resolves it.
        /// </summary>
        private readonly Ihsg_09A_HSB_msService _msService;
        private readonly Ihsg_09A_HSB_dtService _dtService;
        private readonly Ihsg_09A_HSB_dt2Service _dt2Service;
        private readonly IkykekhaiService _iKykekhaiService;
        private readonly Ins_hosonhansu_GiaDinhService _Ins_hosonhansu_GiaDinhService;
        /// <summary>
        /// This list is public and created empty in the constructor, so callers can add to it
        /// straight away without a null check.
        /// </summary>
        public List<int> IdDelete2;
        /// <summary>
        /// The logger is static, so every instance of this control writes through the same log4net
        /// logger named ControlLog.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("ControlLog");
        private List<ns_hosonhansu> _lstNhanSu;

        public string Loai { get; set; }
        private ns_hosonhansu ns;
        /// <summary>
        /// Both maps are built in the constructor before InitializeComponent, so they already exist
        /// while the designer code runs.
        /// </summary>
        PropertyDefault<hsg_09A_HSB_dt> _mapName;
        PropertyDefault<hsg_09A_HSB_dt2> _mapName2;

        public HSG_09a_HSB()
        {
            IdDelete2 = new List<int>();
            _mapName = new PropertyDefault<hsg_09A_HSB_dt>();
            _mapName2 = new PropertyDefault<hsg_09A_HSB_dt2>();
            // This call must come before the two event subscriptions below, since it is what gives
            // ugDanhSach and ugDanhSachTH2 their instances.
            InitializeComponent();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _dt2Service = IoC.Resolve<Ihsg_09A_HSB_dt2Service>();
            _dtService = IoC.Resolve<Ihsg_09A_HSB_dtService>();
            _msService = IoC.Resolve<Ihsg_09A_HSB_msService>();
            _Ins_hosonhansu_GiaDinhService = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _validateHighlight = new ValidateHighlight();
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            // The handlers are attached after InitializeComponent; attaching them earlier would
            // dereference a null grid and throw.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSachTH2.InitializeLayout += ugDanhSachTH2_InitializeLayout;
        }
        /// <summary>
        /// The highlighter is readonly and assigned once in the constructor, where it is cleared so
        /// the control starts with no highlighted controls.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;
        private bool check = true;
        private bool leave = false;
        private bool change = false;
        private string NameGridActive = "";
        public void FileMau()
        {
        }

        /// <summary>
        /// This is the Windows Forms designer container for non-visual components; it starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These controls are given instances by InitializeComponent and stay null before that
        /// call.
        /// </summary>
        private UltraPanel ultraPanel1;
        private UltraGrid ugDanhSach;
        private UltraLabel ultraLabel19;
        private UltraLabel ultraLabel18;
        private UltraTextEditor txtNoiDongBHXH;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel15;
        private UltraDateTimeEditor dtNgayChet;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtSoBHXH;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel12;
        private UltraTextEditor txtSoDinhDanh;
        private UltraLabel ultraLabel11;
        private UltraDateTimeEditor dtNgayCap;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel7;
        private UltraTextEditor txtCMND;
        private UltraLabel ultraLabel6;
        private UltraTextEditor txtNoiCuTru;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel3;
        private UltraComboEditor cbGioiTinhNguoiKhai;
        private UltraLabel ultraLabel2;
        private UltraDateTimeEditor dtNgaySinhNguoiKhai;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private UltraLabel ultraLabel21;
        private UltraGrid ugDanhSachTH2;
        private UltraLabel ultraLabel20;
        private UltraCombo cbPhuongAnTroCapTuat;
        private UltraLabel ultraLabel22;
        private UltraTextEditor txtQuanHeVoiNguoiChet;
        private UltraCombo cbbHovaTenNguoiKhai;
        private UltraCombo cbbHovaTenNguoiChet;
        private UltraCombo cbbNoiCap;
        private UltraCombo cbbCCNS;

    }
}
