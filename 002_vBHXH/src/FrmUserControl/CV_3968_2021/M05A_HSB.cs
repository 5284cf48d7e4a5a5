/*
 * Sets up a grid-based user control for a form with a personal details tab (name, insurance
 * number, ID, address, bank) and three grids. The constructor builds the designer controls, then
 * resolves its data services from the IoC container, creates a highlight validator and attaches a
 * layout handler to each grid. Lookup lists for provinces, districts, communes and banks are read
 * from the static CaseClass when each instance is created.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class M05A_HSB : FunctionControlHasGrid
    {
        private readonly Ihs_M05A_HSB_DSBenhNNService ihs_M05A_HSB_DSBenhNNService;
        private readonly Ihs_M05A_HSB_DSDonViService ihs_M05A_HSB_DSDonViService;
        private readonly Ihs_M05A_HSB_DSTaiNanLDService ihs_M05A_HSB_DSTaiNanLDService;
        private readonly Ihs_M05A_HSB_NoiDungService ihs_M05A_HSB_NoiDungService;
        private readonly Idm_tinhService idm_TinhService;
        /// <summary>
        /// Three public id lists, each starting empty.
        /// </summary>
        public List<int> IdDelete1 = new List<int>();
        public List<int> IdDelete2 = new List<int>();
        public List<int> IdDelete3 = new List<int>();
        private List<ns_hosonhansu> _lstNhanSu;
        private ns_hosonhansu ns;

        #region vạch đỏ
        /// <summary>
        /// The suffixes do not follow declaration order: _mapName1 is for the unit list, _mapName2
        /// for labour accidents and _mapName3 for occupational diseases.
        /// </summary>
        private PropertyDefault<hs_M05A_HSB_DSBenhNN> _mapName3 = new PropertyDefault<hs_M05A_HSB_DSBenhNN>();
        private PropertyDefault<hs_M05A_HSB_DSDonVi> _mapName1 = new PropertyDefault<hs_M05A_HSB_DSDonVi>();
        private PropertyDefault<hs_M05A_HSB_DSTaiNanLD> _mapName2 = new PropertyDefault<hs_M05A_HSB_DSTaiNanLD>();
        private readonly ValidateHighlight _validateHighlight;
        #endregion
        bool check = true;
        bool StatusValueChanged = false;
        /// <summary>
        /// Field initializers run before the constructor body, so each of these fields keeps
        /// whatever CaseClass returned when the control was created. A later reassignment of the
        /// CaseClass member is not seen here.
        /// </summary>
        List<dm_huyen> dmhuyen = CaseClass.Lstdm_huyens;
        List<dm_tinh> dmtinh = CaseClass.LstTinhs;
        List<dm_xa> dmxa = CaseClass.Lstdm_xas;
        List<dm_NganHang> dmnh = CaseClass.lstNganHang;
        public event EventMS _event;
        /// <summary>
        /// The pattern has no anchors, so IsMatch succeeds for any run of ten digits inside the
        /// text. "0123456789" matches, "12345678901" also matches through its first ten digits, and
        /// "123456789" does not.
        /// </summary>
        Regex regexMaSoBHXH = new Regex(@"[0-9]{10}");
        bool leave = false;
        bool change = false;
        string NameGridActive = "";

        private System.ComponentModel.IContainer components = null;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel22;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UltraCombo cbbNganHang;
        private UltraTextEditor txtChuTK;
        private System.Windows.Forms.Label label1;
        private UltraTextEditor txtSoTK;
        private UltraCombo cbbHinhThucNhan;
        private UltraCombo cbbXa;
        private UltraCombo cbbTinh;
        private UltraCombo cbbHovaTen;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private UltraTextEditor txtCMND;
        private UltraTextEditor txtNoiCap;
        private UltraTextEditor txtNgheNghiep;
        private UltraTextEditor txtDiaChi;
        private System.Windows.Forms.Label label13;
        private UltraCombo cbbHuyen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private UltraTextEditor txtMaSoBHXH;
        private UltraTextEditor txtDienThoai;
        private UltraDateTimeEditor dtNgayCap;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox ultraGroupBox5;
        private UltraGroupBox ultraGroupBox4;
        private UltraGroupBox ultraGroupBox2;
        private UltraGrid ugDanhSach3;
        private UltraGrid ugDanhSach2;
        private UltraGrid ugDanhSach1;
        private System.Windows.Forms.Label label17;
        private UltraCombo ubbTinhNH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label16;
        private UltraTextEditor txtLyDo;
        private UltraLabel txtDotKeKhai;
        private UltraButton btnXoa;
        private UltraButton btnSaoChep;

        /// <summary>
        /// The order of steps matters: the grids exist only after InitializeComponent, and the
        /// services are resolved before any handler that might use them is attached.
        /// </summary>
        public M05A_HSB()
        {
            // Creates every designer control, including ugDanhSach1 to ugDanhSach3. Subscribing to
            // their events before this call would dereference null fields.
            InitializeComponent();
            // Two of the services assigned here are not declared among this file's fields.
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            ihs_M05A_HSB_DSBenhNNService = IoC.Resolve<Ihs_M05A_HSB_DSBenhNNService>();
            ihs_M05A_HSB_DSDonViService = IoC.Resolve<Ihs_M05A_HSB_DSDonViService>();
            ihs_M05A_HSB_DSTaiNanLDService = IoC.Resolve<Ihs_M05A_HSB_DSTaiNanLDService>();
            ihs_M05A_HSB_NoiDungService = IoC.Resolve<Ihs_M05A_HSB_NoiDungService>();
            idm_TinhService = IoC.Resolve<Idm_tinhService>();
            _validateHighlight = new ValidateHighlight();
            _validateHighlight?.ClearHighlightLstControl();
            // Each grid gets its own layout handler. The first uses ugDanhSach_InitializeLayout,
            // with no TH suffix, while the second and third use the TH2 and TH3 handlers.
            ugDanhSach1.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach2.InitializeLayout += ugDanhSachTH2_InitializeLayout;
            ugDanhSach3.InitializeLayout += ugDanhSachTH3_InitializeLayout;
        }
    }
}
