using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.OpenXML;
using PerpetuumSoft.Reporting.Export.Pdf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Frm;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.ServiceReference;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : UserControl
	{
		private static DanhSachToKhai _instance;
		private static Idanhmuc_tempbaocaoService _iDanhmucTempbaocaoService;
		private readonly IdanhsachhosoService _danhsachhosoSrv;
		private readonly IkykekhaiService _kyKeKhaiSrv;
		private readonly Ihs_01DKBB_msService _hs_01DKBB_msSrv;
		private readonly Ihs_D01bTS_msService _hs_D01bTS_msSrv;
		private readonly Ihs_C15aTS_msService _hs_C15aTS_msSrv;
		private readonly Ihs_D02TS_dtService _hs_D02TS_dtSrv;
		private readonly Ihs_D02TS_msService _hs_D02TS_msSrv;
		private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
		private readonly Ihs_bth_bhyt_hssvService _ttbhBthBhytHssvSrv;
		private readonly Ihs_BBTT_dtService _hs_BBTT_dtSrv;
		private readonly Ihs_D02bTS_msService _hsD02BTsMsSrv;
		private readonly Ihs_D02bTS_dtService _hsd02BTsDtSrv;
		private readonly Ihs_A01TS_msService _hsA01TsMsSrv;
		private readonly Ihs_A02TS_dtService _hs_A02TS_dtSrv;
		private readonly Ihs_A01aTS_dtService _hs_A01aTS_dtSrv;
		private readonly Ihs_A01aTS_msService _hs_A01aTS_msSrv;
		private readonly Idanhmuc_nganhService _danhmuc_nganhSrv;
		private readonly Idanhmuc_ngheService _danhmuc_ngheSrv;
		private readonly IthanhphoService _thanhphoSrv;
		private readonly Idm_tinhService _tinhSrv;
		private readonly Idm_huyenService _dmhuyenSrv;
		private readonly Idm_benhvienService _dm_benhvienSrv;
		private readonly IgdnckphttbhytService _giaydenghiSrv;
		private readonly Ihs_C83HDService _hs_C83hdsrv;
		private readonly IhosoService _hosoSrv;
		private readonly Ihs_C04TSService _hopdongBaohiemXhSrv;
		private readonly Ihs_D03TS_dtService _hs_D03TS_dtSrv;
		private readonly Ihs_D03TS_msService _hs_D03TS_msSrv;
		private readonly Ihs_D07TS_dtService _hs_D07TS_dtSrv;
		private readonly Ihs_TK03TS_959_dtService _hs_TK03TS_959_dtSrv;
		private readonly Ihs_BangKe_959_dtService _hs_BangKe_959_dtSrv;
		private readonly Ihs_D01TS_dtService _hs_D01TS_dtSrv;
		private readonly Ihs_D03TS_dtService _hsD03TsDtSrv;
		private readonly Ihs_D03TS_msService _hsD03TsMsSrv;
		private readonly Ihs_02DKTNService _hs02DktnService;
		private readonly Ihs_D05TS_dtService _hsD05TsDtSrv;
		private readonly Ihs_D05TS_msService _hs_D05TS_msSrv;
		private readonly IthongtincongtyService _thongtincongtySrv;
		private readonly Ihs_07SHB_dtService _hs_07SHB_dtSrv;
		private readonly Ihs_01XNTHS_dtService _hs_01XN_THS;
		private readonly Ihs_01DSXNS_dtService _hs_01DS_XNS;
		private readonly Ihs_02GCD_dtService _hs02GcdDtSrv;
		private readonly Ihs_chitietService _hsChitietSrv;
		private readonly Ihs_D02TS_msService _hsD02TSmsSrv;
		private readonly Ihs_D06BSBH_msService _hsD06BsbhMsSrv;
		private readonly Ihs_02XNTHE_dtService _hs02XntheDtSrv;
		private readonly Ihs_308_dtService _hs308DtSrv;
		private readonly Ihs_01aTBH_dtService _hs01ATbhDtSrv;
		private readonly Ihs_01aTBH_msService _hs01ATbhMsSrv;
		private readonly Ihs_314SBH_dtService _hs314SbhDtSrv;
		private readonly Ihs_04SBHTS_dtService _hs04SbhtsDtSrv;
		private readonly Ihs_D09aTS_dtService _hsD09aTsDtSrv;
		private readonly Ihs_401bTHE_dtService _hs401BTheDtSrv;
		private readonly Ihs_401aTHE_dtService _hs401ATheDtSrv;
		private readonly Ihs_03b_DSCLTH_dtService _hs03BDsclthDtSrv;
		private readonly Ihs_03b_DSCLTH_msService _hs03BDsclthMsSrv;
		private readonly Ihs_C70aHD_dtService _hsC70AHdDtSrv;
		private readonly Ihs_C70aHD_msService _hsC70aHdMsSrv;
		private readonly Ihs_C65HD_dtService _hsC65HdDtSrv;
		private readonly Ihs_11AHSB_dtService _hs11AhsbDtSrv;
		private readonly Ihs_05BHSB_dtService _hs05BhsbDtSrv;
		private readonly Ihs_11BHSB_dtService _hs11BhsbDtSrv;
		private readonly Ihs_05AHSB_dtService _hs05AHSBdtSrv;
		private readonly Ihs_02BHKV_dtService _hs02BhkvDtSrv;
		private readonly Ihs_02BHKV_msService _hs02BhkvMsSrv;
		private readonly Ihs_09aHSB_dtService _hs_09aHSB_dtSrv;
		private readonly Ihs_09aHSB_poService _hs_09aHSB_poSrv;
		private readonly Ihs_01QD52_dtService _hs_01QD52_dtSrv;
		private readonly Ihs_19CBHService _hs19CbhSrv;
		private readonly Ihs_02QD613_dtService _hs02Qd613DtSrv;
		private readonly Ihs_01QD613_dtService _hs01Qd613DtSrv;
		private readonly Ihs_02QD52_dtService _hs_02QD52_dtSrv;
		private readonly Ihs_XNCD01_dtService _hs_XNCD01_Srv;
		private readonly Ihs_XNCD02_dtService _hs_XNCD02_Srv;
		private readonly Ihs_XNCD03_dtService _hs_XNCD03_Srv;
		private readonly Ihs_D01dTS_dtService _hs_D01dTS_dtSrv;
		private readonly Ibc_gld_dtService _bc_gld_dtSrv;
		private readonly Ibc_gld_msService _bc_gld_msSrv;
		private readonly Ibc_sdld_dtService _bc_sdld_dtSrv;
		private readonly Ibc_dcdvService _bc_dcdvSrv;
		private readonly Ihs_A03TS_dtService _hsA03TSdtSrv;
		private readonly Ihs_A03TS_poService _hs_A03TS_poSrv;
		private readonly Ihs_C66HDService _hs_C66HDSrv;
		private readonly Ihs_attachfileService dinhkemSrv;
		private readonly Ihs_C65BService _hs_C65BSrv;
		private readonly Idanhmuc_quocgiaService _danhmuc_quocgiaSrv;
		private readonly Idm_quocgiaService _dmQuocgiaService;
		private readonly Ihs_C84BHDService _hs_C84BHDSrv;
		private readonly Ihs_07GDYTService _hs_07GDYTSrv;
		private readonly Ihs_TK02TS_dtService _hsTk02TsDtSrv;
		private readonly Ihs_TK01TS_dtService _hs_TK01TS_dtSrv;
		private readonly Ihs_TK01TS_959_dtService _hs_TK01TS_959_dtSrv;
		private readonly Ihs_TK01TS_poService _hs_TK01TS_poSrv;
		private readonly Ins_dantocService _ns_dantocSrv;
		private readonly Ins_chucvuService _ns_chucvuSrv;
		private readonly Ins_hopdongService _ns_hopdongSrv;
		private readonly Ihs_03qd613_dtService _hs03Qd613DtSrv;
		private readonly Ihs_03a_DSCLTH_dtService _hs03ADsclthDtSrv;
		private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
		private readonly Idanhmuc_cqquanlyBHXHService _danhmuc_cqquanlyBHXHSrv;
		private readonly ItaikhoanService _taikhoanSrv;
		private readonly IttgdBHXHService _IttgdBHXHService;
		private readonly IlichsugiaodichService _iLichSuGiaoDichService;
		private readonly Ins_dantocService _insDanTocService;
		private readonly Ihs_D07TS_dtService _ihsD07TSService;
		private readonly Ihs_BangKe_959_dtService _ihsBangKe959Service;
		private readonly Ihs_D03TSDTK_dtService _ihsD03TSDTKService;
		private readonly Ihs_TK03TS_959_dtService _ihstk03ts959Service;
		private readonly Ihs_D02TS_959_dtService _ihsD02ts959Service;
		private readonly Ihs_D05TS_959_dtService _ihsD05ts959Service;
		private readonly Ihs_D02TS_959_msService _ihsD02ms959Service;
		private readonly Ihs_D02TS_msService _ihsD02msService;
		private readonly Ihs_DK04_959_dtService _hsDK04Service;
		private readonly Ihs_DK05TS_959_dtService _hsDK05Service;
		private readonly Ihs_DK04_959_msService _ihsDK04msService;
		private readonly Ihs_DK05TS_959_msService _ihsDK05msService;
		private readonly Ihs_BangKe_959_msService _ihsBangKeMsService;
		private readonly Ihs_C65HD_959Service _ihsC65HD959Service;
		private readonly Ihs_C70A_HD_P1_959_dtService _ihsC70AHD_P1_959Service;
		private readonly Ihs_C70A_HD_P2_959_dtService _ihsC70AHD_P2_959Service;
		private readonly Ihs_C70A_HD_P1_959_msService _ihsC70AHD_P1_959_msService;
		private readonly Ihs_C70B_HD_PA_Muc1_959_dtService _ihsC70BHD_PA1_Service;
		private readonly Ihs_C70B_HD_PA_Muc2_959_dtService _ihsC70BHD_PA2_Service;
		private readonly Ihs_C70B_HD_PB_Muc1_959_dtService _ihsC70BHD_PB1_Service;
		private readonly Ihs_C70B_HD_PB_Muc2_959_dtService _ihsC70BHD_PB2_Service;
		private readonly Ihs_C70B_HD_PC_959_dtService _ihsC70BHD_PC_Service;
		private readonly Ihs_C70B_HD_PE_959_dtService _ihsC70BHD_PE_Service;
		private readonly Ihs_C70B_HD_PA_959_msService _ihsC70BHD_PA_msService;
		private readonly Ihs_C70B_HD_PB_959_msService _ihsC70BHD_PB_msService;
		private readonly Ihs_C70B_HD_PC_959_msService _ihsC70BHD_PC_msService;
		private readonly Ihs_TB3950321_959Service _ihsTB3950321Service;
		private readonly Ihs_PhieuGiaoNhan_959Service _ihsPhieuGiaoNhanService;
		private readonly Ihs_PhieuGiaoNhan_959_moiService _ihsPhieuGiaoNhanMoiService;
		private readonly Ihs_PGN_601Service _ihsPGN601Service;
		private readonly IthongtincongtyService _ithongtincongtyService;
		private readonly Ihs_BienBanTraTheBHYT_dtService _ihsBienBanTraTheService;
		private readonly Ihs_BienBanTraTheBHYT_msService _ihsBienBanTraTheMSService;
		private readonly IHSB_12_dtService _iHSB_12_dtService;
		private readonly IHSB_12_msService _iHSB_12_msService;
		private readonly IHSB_13_dtService _iHSB_13_dtService;
		private readonly IHSB_14_dtService _iHSB_14_dtService;
		private readonly IPGN_606_msService _iPGN_606_msService;
		private readonly Ins_phongbanService _ins_phongbanService;
		private readonly Ihs_D02TS_595_dtService _hsD02TS595Sv;
		private readonly Ihs_D02TS_595_msService _hsD02MS595Sv;
		private readonly Ihs_TK01TS_595_dtService _hstk01595Sv;
		private readonly Ihs_TK03TS_595_dtService _hsTK03TS595Sv;
		private readonly IThanhVien_595Service _thanhvienSv;
		private readonly Ihs_D01TS_595_dtService _hsD01TS595Sv;
		private readonly Ihs_D01TS_595_msService _hsD01TS595msSv;
		private readonly Ihs_D03TS_595_dtService _hsD03TS595Sv;
		private readonly Ihs_D03TS_595_msService _hsD03TS595msSv;
		private readonly Ihs_D05TS_595_dtService _hsD05TS595Sv;
		private readonly Ihs_D05TS_595_msService _hsD05TS595msSv;
		private readonly IC70A_636_msService _hsC70A_636msSrv;
		private readonly IC70A_636_dtService _hsC70A_636dtSrv;
		private readonly Idm_KhoiKCBService _nskhoikcbSv;
		private readonly Idm_cqqlmapService _dmcqqlmapSrv;
		private readonly Ihs_BV01_636Service _hsDT01Srv;
		private readonly Ihs_GCN2_636Service _hsDT02Srv;
		private readonly Ihs_GCS_636Service _hsDT03Srv;
		private readonly Ihs_GDYK_636Service _hsDT04Srv;
		private readonly Ihs_XNDT_636Service _hsDT05Srv;
		private readonly Ihs_TTBA_636Service _hsDT06Srv;
		private readonly Ihs_GKSTL_636Service _hsDT07Srv;
		private readonly Ihs_GKTTL_636Service _hsDT08Srv;
		private readonly Ihs_NNC_636Service _hsDT09Srv;
		private readonly Ihs_TTMTH_636Service _hsDT10Srv;
		private readonly Ihs_TDGDT_636Service _hsDT11Srv;
		private readonly Ihsg_02_DSService _hsg_02_DSSrv;
		private readonly Ihsg_01A_DSNS_dtService _hsg_01A_DSNS_dtSrv;
		private readonly Ihsg_01A_DSNS_msService _hsg_01A_DSNS_msSrv;
		private readonly Ihsg_16HSB_dtService _hsg16HSBSrv;
		private readonly Ihsg_01_BBService _hsg01BBSrv;
		private readonly Ihsg_16HSB_msService _hsg16HSBmsSrv;
		private readonly Ihsg_09A_HSB_msService _hsg_09A_HSB_msSrv;
		private readonly Ihsg_09A_HSB_dtService _hsg_09A_HSB_dtSrv;
		private readonly Ihsg_09A_HSB_dt2Service _hsg_09A_HSB_dt2Srv;
		private readonly Ihsg_02A_dtService _hsg_02A_dtSrv;
		private readonly Ihsg_02A_msService _hsg_02A_msSrv;
		private readonly Ihs_M01_HSB_166_dtService _hs_M01B_HSB_dt_Srv;
		private readonly Ihs_M01_HSB_166_msService _hs_M01B_HSB_ms_Srv;
		private readonly Ihs_DNHDKCBService _ihs_DNHDKCBService;
		private readonly Ihs_M05A_HSB_DSBenhNNService _ihs_M05A_HSB_DSBenhNNService;
		private readonly Ihs_M05A_HSB_DSDonViService _ihs_M05A_HSB_DSDonViService;
		private readonly Ihs_M05A_HSB_DSTaiNanLDService _ihs_M05A_HSB_DSTaiNanLDService;
		private readonly Ihs_M05A_HSB_NoiDungService _ihs_M05A_HSB_NoiDungService;
		private bool _export;
		public bool hsChoose;
		public int chooseLoai;


        private Thread _threadLoadGrid;
        private string _idHoSo;
        private int _idRef;
        private string pathHN = Application.StartupPath + "\\Report\\";
        private readonly hs_D02bTS_ms _d02bTSms;
        private List<string> _emailTo;
        private FrmEmailTo _frmEmailTo;
        private PhieuGiaoNhanThamSo _thamSoPhieuGiaoNhan;
        private hs_phieugiaonhan _phieugiaonhan;
        private ServicesClient client;
        private bool checksurvey;
        private byte[] tmpBytes;
        private object[] retObj1;
        private object[] retObj;
        private string Sendtimeout;
        private List<string> _listFile;
        private List<string> _listFileSign = new List<string>();
        public bool checkHS = false;
        private Thread _threadExportReport;
        private FrmLoading _loading;
        private X509Certificate2 cert;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<int> gno;
		public string[] arrayGiam;
		public string[] arrayThayDoi;
		private CommonDVi _CommonDvi;
        private static List<danhmuc_tempbaocao> _lstdanhmuc_tempbaocaos;
        private List<ns_hosonhansu> nsHosonhansus;
        private IContainer components;
        private UltraGrid ugDSToKhai;
        private UltraProgressBar uProcessBar;
        private UltraPanel ultraPanel1;
        private ReportManager reportManager1;
        private FileReportSlot rptPhieuGiaoNhan;
        private FileReportSlot rptPhieuGiaoNhan101_01DKBB;
        private FileReportSlot rptHoSo_D01bTS;
        private FileReportSlot rptHoSo_C15aTS;
        private FileReportSlot rptHS_BTH_BHYT_HSSV;
        private FileReportSlot rptHoSo_D02TS;
        private FileReportSlot rptD02bTS;
        private FileReportSlot rptA01TS;
        private FileReportSlot rptGDNCHPHTT_BHYT;
        private FileReportSlot rptC83_HD;
        private FileReportSlot rptC04_TS;
        private FileReportSlot rptHoSo_A01aTS;
        private FileReportSlot rptD03TS_HS;
        private FileReportSlot rptBBTT_BHYT;
        private FileReportSlot rptHoSo_D07TS;
        private FileReportSlot rptD03TS_DTK;
        private FileReportSlot rptD01TS;
        private ExcelExportFilter excelExportFilter1;
        private PdfExportFilter pdfExportFilter1;
        private FileReportSlot rpt02DKTN;
        private FileReportSlot rptD05TS;
        private FileReportSlot rptA02TS;
        private FileReportSlot rpt07SBH;
        private FileReportSlot rpt01XNTHS;
        private FileReportSlot rpt02GCDSBH;
        private FileReportSlot rpt06bSBH;
        private FileReportSlot rpt02bXNTHE;
        private FileReportSlot rpt308;
        private FileReportSlot rpt01DSXNS;
        private FileReportSlot rpt01aTBH;
        private FileReportSlot rpt04SBH_TS;
        private FileReportSlot rpt314SBH;
        private FileReportSlot rptD09aTS;
        private FileReportSlot rpt401aTHE;
        private FileReportSlot rpt401bTHE;
        private FileReportSlot rpt03bDS_CLTH;
        private FileReportSlot rpt616DSToKhai;
        private FileReportSlot rptC70aHD;
        private FileReportSlot rptC65HD;
        private FileReportSlot rpt5bSHB;
        private FileReportSlot rpt11aSHB;
        private FileReportSlot rpt11bHSB;
        private FileReportSlot rpt5aSHB;
        private FileReportSlot rpt13HSB;
        private FileReportSlot rpt14HSB;
        private FileReportSlot rpt02BHKV;
        private FileReportSlot rpt09aHSB;
        private FileReportSlot rpt12HSB;
        private FileReportSlot rpt01QD52;
        private FileReportSlot rpt02QD52;
        private FileReportSlot rpt01QD613;
        private FileReportSlot rptXNCD01;
        private FileReportSlot rptXNCD02;
        private FileReportSlot rpt02QD613;
        private FileReportSlot rpt19CBH;
        private FileReportSlot rptD01dTS;
        private UltraButton btnSendMail;
        private FileReportSlot rptSDLD;
        private FileReportSlot rptBCGLD;
        private FileReportSlot rptBCDCDV;
        private UltraButton btnSign;
        private FolderBrowserDialog fbdSaveFileSgin;
        private FileReportSlot rptA03TS;
        private FileReportSlot rptC66HD;
        private FileReportSlot rptD03TS_TN;
        private FileReportSlot rptC65bHD;
        private FileReportSlot rptC84bHD;
        private FileReportSlot rpt03QT;
        private FileReportSlot rpt07GDYT;
        private FileReportSlot rpttk02ts;
        private FileReportSlot rptTK01TS;
        private FileReportSlot rptD03TS_New;
        private FileReportSlot rpt03qd613;
        private FileReportSlot rptXNCD03;
        private FileReportSlot rpt03adscls;
        private int TongSoTo_A01aTS;
        private int SoTheBHXH_A01aTS;
        private int SoTheBHYT_A01aTS;
        private string TongSoBHXHMoi_A01aTS;
		/// <summary>Grids of the transaction view (master, detail and result lists) that the F6 and check helpers read; this screen shows none of them.</summary>
		private UltraGrid dgridD1, dgridD2, dgridD3;

		/// <summary>
		/// Lays out the declaration list: the send-by-mail and sign buttons with the progress bar in a
		/// panel above, the list grid below, and the report slots that the print and export methods fill.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ugDSToKhai = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.uProcessBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.btnSendMail = new Infragistics.Win.Misc.UltraButton();
			this.btnSign = new Infragistics.Win.Misc.UltraButton();
			this.fbdSaveFileSgin = new System.Windows.Forms.FolderBrowserDialog();
			this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
			this.pdfExportFilter1 = new PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter();
			this.rptPhieuGiaoNhan = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptPhieuGiaoNhan101_01DKBB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHoSo_D01bTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHoSo_C15aTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHS_BTH_BHYT_HSSV = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHoSo_D02TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD02bTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptA01TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptGDNCHPHTT_BHYT = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC83_HD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC04_TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHoSo_A01aTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD03TS_HS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptBBTT_BHYT = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptHoSo_D07TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD03TS_DTK = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD01TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02DKTN = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD05TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptA02TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt07SBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt01XNTHS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02GCDSBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt06bSBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02bXNTHE = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt308 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt01DSXNS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt01aTBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt04SBH_TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt314SBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD09aTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt401aTHE = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt401bTHE = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt03bDS_CLTH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt616DSToKhai = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC70aHD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC65HD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt5bSHB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt11aSHB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt11bHSB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt5aSHB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt13HSB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt14HSB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02BHKV = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt09aHSB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt12HSB = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt01QD52 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02QD52 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt01QD613 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptXNCD01 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptXNCD02 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt02QD613 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt19CBH = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD01dTS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptSDLD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptBCGLD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptBCDCDV = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptA03TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC66HD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD03TS_TN = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC65bHD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptC84bHD = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt03QT = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt07GDYT = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpttk02ts = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptTK01TS = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptD03TS_New = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt03qd613 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rptXNCD03 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.rpt03adscls = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
				this.rptPhieuGiaoNhan,
				this.rptPhieuGiaoNhan101_01DKBB,
				this.rptHoSo_D01bTS,
				this.rptHoSo_C15aTS,
				this.rptHS_BTH_BHYT_HSSV,
				this.rptHoSo_D02TS,
				this.rptD02bTS,
				this.rptA01TS,
				this.rptGDNCHPHTT_BHYT,
				this.rptC83_HD,
				this.rptC04_TS,
				this.rptHoSo_A01aTS,
				this.rptD03TS_HS,
				this.rptBBTT_BHYT,
				this.rptHoSo_D07TS,
				this.rptD03TS_DTK,
				this.rptD01TS,
				this.rpt02DKTN,
				this.rptD05TS,
				this.rptA02TS,
				this.rpt07SBH,
				this.rpt01XNTHS,
				this.rpt02GCDSBH,
				this.rpt06bSBH,
				this.rpt02bXNTHE,
				this.rpt308,
				this.rpt01DSXNS,
				this.rpt01aTBH,
				this.rpt04SBH_TS,
				this.rpt314SBH,
				this.rptD09aTS,
				this.rpt401aTHE,
				this.rpt401bTHE,
				this.rpt03bDS_CLTH,
				this.rpt616DSToKhai,
				this.rptC70aHD,
				this.rptC65HD,
				this.rpt5bSHB,
				this.rpt11aSHB,
				this.rpt11bHSB,
				this.rpt5aSHB,
				this.rpt13HSB,
				this.rpt14HSB,
				this.rpt02BHKV,
				this.rpt09aHSB,
				this.rpt12HSB,
				this.rpt01QD52,
				this.rpt02QD52,
				this.rpt01QD613,
				this.rptXNCD01,
				this.rptXNCD02,
				this.rpt02QD613,
				this.rpt19CBH,
				this.rptD01dTS,
				this.rptSDLD,
				this.rptBCGLD,
				this.rptBCDCDV,
				this.rptA03TS,
				this.rptC66HD,
				this.rptD03TS_TN,
				this.rptC65bHD,
				this.rptC84bHD,
				this.rpt03QT,
				this.rpt07GDYT,
				this.rpttk02ts,
				this.rptTK01TS,
				this.rptD03TS_New,
				this.rpt03qd613,
				this.rptXNCD03,
				this.rpt03adscls});
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			this.btnSendMail.Location = new System.Drawing.Point(8, 6);
			this.btnSendMail.Size = new System.Drawing.Size(110, 25);
			this.btnSendMail.Text = "Gửi email";
			this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
			this.btnSign.Location = new System.Drawing.Point(126, 6);
			this.btnSign.Size = new System.Drawing.Size(110, 25);
			this.btnSign.Text = "Ký số";
			this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
			this.uProcessBar.Location = new System.Drawing.Point(250, 8);
			this.uProcessBar.Size = new System.Drawing.Size(300, 21);
			this.ultraPanel1.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnSendMail, this.btnSign, this.uProcessBar });
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel1.Size = new System.Drawing.Size(800, 37);
			// 
			// ugDSToKhai
			// 
			this.ugDSToKhai.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDSToKhai.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDSToKhai_InitializeLayout);
			this.ugDSToKhai.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.ugDSToKhai_InitializeGroupByRow);
			this.ugDSToKhai.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDSToKhai_ClickCell);
			this.ugDSToKhai.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDSToKhai_CellChange);
			// 
			// DanhSachToKhai
			// 
			this.Controls.Add(this.ugDSToKhai);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "DanhSachToKhai";
			this.Size = new System.Drawing.Size(800, 500);
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
