/*
 * Sets up the declaration-list user control. The private constructor builds the designer controls,
 * resolves one data service per declaration form and catalogue from the IoC container into fields,
 * and then fills the shared employer header record. Transaction state lives in two grids: dgridD1
 * holds master rows, and GetDataSet960 returns the DataSet behind them, while dgridD3 holds
 * per-transaction rows that GetDataSet020V finds by ID and transaction code. CheckInClient joins
 * the two and writes into the dgridD3 row how many of a transaction's listed files exist on disk.
 * F6 and a double-click on a dgridD1 row both end by setting hsChoose, while InitData and export
 * only copy their arguments into fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using vBHXH.Utils;
using System.Security.Cryptography;
using System.Linq;
using log4net;
using System.Threading;
using nhibernateCor.Domain;
using nhibernateHlp;
using NHibernate;
namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region khởi tạo
        /// <summary>
        /// The constructor is private, so instances come only from code inside the class. Every
        /// step sits in one try, so if InitializeComponent or any Resolve throws, the exception is
        /// shown through FormatProcess.ShowException and not rethrown. The object is still created,
        /// but every later field stays null and CreateCommonIvan does not run.
        /// </summary>
        private DanhSachToKhai()
        {
            
            try
            {
                InitializeComponent();
				//Khởi tạo đối tượng
				_iDanhmucTempbaocaoService = IoC.Resolve<nhibernateCor.IService.Idanhmuc_tempbaocaoService>();
				_danhsachhosoSrv =IoC.Resolve<nhibernateCor.IService.IdanhsachhosoService>();
				_kyKeKhaiSrv = IoC.Resolve<nhibernateCor.IService.IkykekhaiService>();
				_hsPhieugiaonhanSrv = IoC.Resolve<nhibernateCor.IService.Ihs_phieugiaonhanService>(); 
				_hs_01DKBB_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_01DKBB_msService>();
				_hs_D01bTS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D01bTS_msService>();
				_hs_C15aTS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C15aTS_msService>();
				_hs_D02TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_dtService>();
                _hsd02BTsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D02bTS_dtService>();
                _hsD02BTsMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D02bTS_msService>();
                _danhmuc_nganhSrv = IoC.Resolve<nhibernateCor.IService.Idanhmuc_nganhService>();
				_danhmuc_ngheSrv = IoC.Resolve<nhibernateCor.IService.Idanhmuc_ngheService>();
				_ttbhBthBhytHssvSrv = IoC.Resolve<nhibernateCor.IService.Ihs_bth_bhyt_hssvService>();
				_hsA01TsMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_A01TS_msService>();
				_hs_A01aTS_msSrv =  IoC.Resolve<nhibernateCor.IService.Ihs_A01aTS_msService>();
				_hs_A02TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_A02TS_dtService>();
				_giaydenghiSrv = IoC.Resolve<nhibernateCor.IService.IgdnckphttbhytService>();
				_hs_C83hdsrv =  IoC.Resolve<nhibernateCor.IService.Ihs_C83HDService>();
				_hosoSrv = IoC.Resolve<nhibernateCor.IService.IhosoService>();
				_hopdongBaohiemXhSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C04TSService>();
				_hs_A01aTS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_A01aTS_dtService>();
				_thanhphoSrv = IoC.Resolve<nhibernateCor.IService.IthanhphoService>();
				// _tinhSrv must be resolved before CreateCommonIvan runs, because that method
				// looks up the employer's province through it. Moving the CreateCommonIvan call
				// above this line would make it dereference a null field.
				_tinhSrv = IoC.Resolve<nhibernateCor.IService.Idm_tinhService>();
				_dmhuyenSrv = IoC.Resolve<nhibernateCor.IService.Idm_huyenService>();
				_dm_benhvienSrv = IoC.Resolve<nhibernateCor.IService.Idm_benhvienService>();
				_hs_D03TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_dtService>();
				_hs_D03TS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_msService>();
				_hs_BBTT_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_BBTT_dtService>();
                _hs_D07TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D07TS_dtService>();
				_hs_BangKe_959_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_BangKe_959_dtService>();
				_hs_TK03TS_959_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK03TS_959_dtService>();
				_hs_D01TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D01TS_dtService>();
				_hs02DktnService = IoC.Resolve<nhibernateCor.IService.Ihs_02DKTNService>();
				_hsD05TsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D05TS_dtService>();
				_hs_D05TS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D05TS_msService>();
				// _thongtincongtySrv and _ithongtincongtyService resolve the same interface.
				// Whether they end up as one instance depends on how the container registers it.
				_thongtincongtySrv = IoC.Resolve<nhibernateCor.IService.IthongtincongtyService>();
				_hs_07SHB_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_07SHB_dtService>();
				_hs_01XN_THS = IoC.Resolve<nhibernateCor.IService.Ihs_01XNTHS_dtService>();
				_hs_01DS_XNS = IoC.Resolve<nhibernateCor.IService.Ihs_01DSXNS_dtService>();
				_hs_D02TS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_msService>();
				// These two lines repeat the interfaces of _hs_D03TS_dtSrv and _hs_D03TS_msSrv
				// above.
				_hsD03TsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_dtService>();
				_hsD03TsMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_msService>();
				_hs02GcdDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02GCD_dtService>();
				_hsChitietSrv = IoC.Resolve<nhibernateCor.IService.Ihs_chitietService>();
				_hsD06BsbhMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D06BSBH_msService>();
				_hs02XntheDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02XNTHE_dtService>();
				_hs308DtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_308_dtService>();
				_hs01ATbhDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_01aTBH_dtService>();
				_hs01ATbhMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_01aTBH_msService>();
				_hs314SbhDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_314SBH_dtService>();
				_hs04SbhtsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_04SBHTS_dtService>();
				_hsD09aTsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D09aTS_dtService>();
				_hs03BDsclthDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_03b_DSCLTH_dtService>();
				_hs03BDsclthMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_03b_DSCLTH_msService>();
				_hs401ATheDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_401aTHE_dtService>();
				_hs401BTheDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_401bTHE_dtService>();
				_hsC70AHdDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C70aHD_dtService>();
				_hsC70aHdMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C70aHD_msService>();
				_hsC65HdDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C65HD_dtService>();
				_hs11AhsbDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_11AHSB_dtService>();
				_hs05BhsbDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_05BHSB_dtService>();
				_hs11BhsbDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_11BHSB_dtService>();
				_hs05AHSBdtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_05AHSB_dtService>();
				_hs02BhkvDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02BHKV_dtService>();
				_hs02BhkvMsSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02BHKV_msService>();
				_hs_09aHSB_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_09aHSB_dtService>();
				_hs_09aHSB_poSrv = IoC.Resolve<nhibernateCor.IService.Ihs_09aHSB_poService>();
				_hs_01QD52_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_01QD52_dtService>();
				_hs19CbhSrv = IoC.Resolve<nhibernateCor.IService.Ihs_19CBHService>();
				_hs02Qd613DtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02QD613_dtService>();
				_hs01Qd613DtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_01QD613_dtService>();
				_hs_02QD52_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_02QD52_dtService>();
				_hs_XNCD01_Srv = IoC.Resolve<nhibernateCor.IService.Ihs_XNCD01_dtService>();
				_hs_XNCD02_Srv = IoC.Resolve<nhibernateCor.IService.Ihs_XNCD02_dtService>();
				_hs_XNCD03_Srv = IoC.Resolve<nhibernateCor.IService.Ihs_XNCD03_dtService>();
				_hs_D01dTS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_D01dTS_dtService>();
				_bc_sdld_dtSrv = IoC.Resolve<nhibernateCor.IService.Ibc_sdld_dtService>();
				_bc_gld_dtSrv = IoC.Resolve<nhibernateCor.IService.Ibc_gld_dtService>();
				_bc_gld_msSrv = IoC.Resolve<nhibernateCor.IService.Ibc_gld_msService>();
				_bc_dcdvSrv = IoC.Resolve<nhibernateCor.IService.Ibc_dcdvService>();
				_hsA03TSdtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_A03TS_dtService>();
                _hs_A03TS_poSrv = IoC.Resolve<nhibernateCor.IService.Ihs_A03TS_poService>();
				dinhkemSrv = IoC.Resolve<nhibernateCor.IService.Ihs_attachfileService>();
				_hs_C66HDSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C66HDService>();
				_hsTK03TS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_TK03TS_595_dtService>();
                _dmQuocgiaService = IoC.Resolve<nhibernateCor.IService.Idm_quocgiaService>();
				_hs_C65BSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C65BService>();
				_hs_C84BHDSrv = IoC.Resolve<nhibernateCor.IService.Ihs_C84BHDService>();
				_hs_07GDYTSrv = IoC.Resolve<nhibernateCor.IService.Ihs_07GDYTService>();
				_hsTk02TsDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK02TS_dtService>();
				_hs_TK01TS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_dtService>();
				_hs_TK01TS_959_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_959_dtService>();
				_hs_TK01TS_poSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_poService>();
				_ns_dantocSrv = IoC.Resolve<nhibernateCor.IService.Ins_dantocService>();
				_ns_chucvuSrv = IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
				_ns_hopdongSrv = IoC.Resolve<nhibernateCor.IService.Ins_hopdongService>();
				_hs03Qd613DtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_03qd613_dtService>();
				_hs03ADsclthDtSrv = IoC.Resolve<nhibernateCor.IService.Ihs_03a_DSCLTH_dtService>();
				_ns_hosonhansuSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
				_danhmuc_cqquanlyBHXHSrv = IoC.Resolve<nhibernateCor.IService.Idanhmuc_cqquanlyBHXHService>();
				_taikhoanSrv = IoC.Resolve<nhibernateCor.IService.ItaikhoanService>();
				_IttgdBHXHService = IoC.Resolve<nhibernateCor.IService.IttgdBHXHService>();
				_iLichSuGiaoDichService = IoC.Resolve<nhibernateCor.IService.IlichsugiaodichService>();
				// This line resolves the same interface as _ns_dantocSrv. The next two lines
				// repeat the interfaces of _hs_D07TS_dtSrv and _hs_BangKe_959_dtSrv, and further
				// down _ihstk03ts959Service and _ihsD02msService repeat those of
				// _hs_TK03TS_959_dtSrv and _hs_D02TS_msSrv.
				_insDanTocService = IoC.Resolve<nhibernateCor.IService.Ins_dantocService>();
				_ihsD07TSService = IoC.Resolve<nhibernateCor.IService.Ihs_D07TS_dtService>();
				_ihsBangKe959Service = IoC.Resolve<nhibernateCor.IService.Ihs_BangKe_959_dtService>();
                _ihsD03TSDTKService = IoC.Resolve<nhibernateCor.IService.Ihs_D03TSDTK_dtService>();
                _ihstk03ts959Service = IoC.Resolve<nhibernateCor.IService.Ihs_TK03TS_959_dtService>();
                _ihsD02ts959Service = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_959_dtService>();
				_ihsD05ts959Service = IoC.Resolve<nhibernateCor.IService.Ihs_D05TS_959_dtService>();
				_ihsD02ms959Service = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_959_msService>();
				_ihsD02msService = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_msService>();
				_hsDK04Service = IoC.Resolve<nhibernateCor.IService.Ihs_DK04_959_dtService>();
				_hsDK05Service = IoC.Resolve<nhibernateCor.IService.Ihs_DK05TS_959_dtService>();
				_ihsDK04msService = IoC.Resolve<nhibernateCor.IService.Ihs_DK04_959_msService>();
				_ihsDK05msService = IoC.Resolve<nhibernateCor.IService.Ihs_DK05TS_959_msService>();
				_ihsBangKeMsService = IoC.Resolve<nhibernateCor.IService.Ihs_BangKe_959_msService>();
				_ihsBienBanTraTheService = IoC.Resolve<nhibernateCor.IService.Ihs_BienBanTraTheBHYT_dtService>();
				_ihsBienBanTraTheMSService = IoC.Resolve<nhibernateCor.IService.Ihs_BienBanTraTheBHYT_msService>();
				_ihsC65HD959Service = IoC.Resolve<nhibernateCor.IService.Ihs_C65HD_959Service>();
				_ihsTB3950321Service = IoC.Resolve<nhibernateCor.IService.Ihs_TB3950321_959Service>();
				_ihsPGN601Service = IoC.Resolve<nhibernateCor.IService.Ihs_PGN_601Service>();
                
                _ihsPhieuGiaoNhanService = IoC.Resolve<nhibernateCor.IService.Ihs_PhieuGiaoNhan_959Service>();
                _ihsPhieuGiaoNhanMoiService = IoC.Resolve<nhibernateCor.IService.Ihs_PhieuGiaoNhan_959_moiService>();
				_ithongtincongtyService =  IoC.Resolve<nhibernateCor.IService.IthongtincongtyService>();
				_ihsC70AHD_P2_959Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70A_HD_P2_959_dtService>();
				_ihsC70AHD_P1_959Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70A_HD_P1_959_dtService>();

				_ihsC70AHD_P1_959_msService = IoC.Resolve<nhibernateCor.IService.Ihs_C70A_HD_P1_959_msService>();
				_ihsC70BHD_PA1_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PA_Muc1_959_dtService>();
				_ihsC70BHD_PA2_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PA_Muc2_959_dtService>();
				_ihsC70BHD_PB1_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PB_Muc1_959_dtService>();
				_ihsC70BHD_PB2_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PB_Muc2_959_dtService>();
				_ihsC70BHD_PC_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PC_959_dtService>();
				_ihsC70BHD_PE_Service = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PE_959_dtService>();

				_ihsC70BHD_PA_msService = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PA_959_msService>();
				_ihsC70BHD_PB_msService = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PB_959_msService>();
				_ihsC70BHD_PC_msService = IoC.Resolve<nhibernateCor.IService.Ihs_C70B_HD_PC_959_msService>();
				_iHSB_12_dtService = IoC.Resolve<nhibernateCor.IService.IHSB_12_dtService>();
				_iHSB_12_msService = IoC.Resolve<nhibernateCor.IService.IHSB_12_msService>();
				_iHSB_13_dtService = IoC.Resolve<nhibernateCor.IService.IHSB_13_dtService>();
				_iHSB_14_dtService = IoC.Resolve<nhibernateCor.IService.IHSB_14_dtService>();
				_iPGN_606_msService = IoC.Resolve<nhibernateCor.IService.IPGN_606_msService>();
				_ins_phongbanService = IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
				_hsD02TS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_595_dtService>();
				_hsD02MS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_595_msService>();
				_hstk01595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_595_dtService>();
				_thanhvienSv = IoC.Resolve<nhibernateCor.IService.IThanhVien_595Service>();
				_hsD01TS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_D01TS_595_dtService>();
				_hsD01TS595msSv = IoC.Resolve<nhibernateCor.IService.Ihs_D01TS_595_msService>();
				_hsD03TS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_595_dtService>();
				_hsD03TS595msSv = IoC.Resolve<nhibernateCor.IService.Ihs_D03TS_595_msService>();
				_hsD05TS595Sv = IoC.Resolve<nhibernateCor.IService.Ihs_D05TS_595_dtService>();
				_hsD05TS595msSv = IoC.Resolve<nhibernateCor.IService.Ihs_D05TS_595_msService>();
				_nskhoikcbSv = IoC.Resolve<nhibernateCor.IService.Idm_KhoiKCBService>();
				_dmcqqlmapSrv = IoC.Resolve<nhibernateCor.IService.Idm_cqqlmapService>();
				_hsDT01Srv = IoC.Resolve<nhibernateCor.IService.Ihs_BV01_636Service>();
				_hsDT02Srv = IoC.Resolve<nhibernateCor.IService.Ihs_GCN2_636Service>();
				_hsDT03Srv = IoC.Resolve<nhibernateCor.IService.Ihs_GCS_636Service>();
				_hsDT04Srv = IoC.Resolve<nhibernateCor.IService.Ihs_GDYK_636Service>();
				_hsDT05Srv = IoC.Resolve<nhibernateCor.IService.Ihs_XNDT_636Service>();
				_hsDT06Srv = IoC.Resolve<nhibernateCor.IService.Ihs_TTBA_636Service>();
				_hsDT07Srv = IoC.Resolve<nhibernateCor.IService.Ihs_GKSTL_636Service>();
				_hsDT08Srv = IoC.Resolve<nhibernateCor.IService.Ihs_GKTTL_636Service>();
				_hsDT09Srv = IoC.Resolve<nhibernateCor.IService.Ihs_NNC_636Service>();
				_hsDT10Srv = IoC.Resolve<nhibernateCor.IService.Ihs_TTMTH_636Service>();
                _hsDT11Srv = IoC.Resolve<nhibernateCor.IService.Ihs_TDGDT_636Service>();
				_hsC70A_636dtSrv = IoC.Resolve<nhibernateCor.IService.IC70A_636_dtService>();
				_hsC70A_636msSrv = IoC.Resolve<nhibernateCor.IService.IC70A_636_msService>();
				_hsg_02_DSSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_02_DSService>();
				_hsg_01A_DSNS_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_01A_DSNS_dtService>();
				_hsg_01A_DSNS_msSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_01A_DSNS_msService>();
				_hsg16HSBSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_16HSB_dtService>();
				_hsg01BBSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_01_BBService>();
				_hsg16HSBmsSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_16HSB_msService>();
				_hsg_09A_HSB_msSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_09A_HSB_msService>();
				_hsg_09A_HSB_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_09A_HSB_dtService>();
				_hsg_09A_HSB_dt2Srv = IoC.Resolve<nhibernateCor.IService.Ihsg_09A_HSB_dt2Service>();
				_hsg_02A_dtSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_02A_dtService>();
				_hsg_02A_msSrv = IoC.Resolve<nhibernateCor.IService.Ihsg_02A_msService>();
				_hs_M01B_HSB_dt_Srv = IoC.Resolve<nhibernateCor.IService.Ihs_M01_HSB_166_dtService>();
				_hs_M01B_HSB_ms_Srv = IoC.Resolve<nhibernateCor.IService.Ihs_M01_HSB_166_msService>();
				_ihs_DNHDKCBService = IoC.Resolve<nhibernateCor.IService.Ihs_DNHDKCBService>();
				_ihs_M05A_HSB_DSBenhNNService = IoC.Resolve<nhibernateCor.IService.Ihs_M05A_HSB_DSBenhNNService>();
				_ihs_M05A_HSB_DSDonViService = IoC.Resolve<nhibernateCor.IService.Ihs_M05A_HSB_DSDonViService>();
				_ihs_M05A_HSB_DSTaiNanLDService = IoC.Resolve<nhibernateCor.IService.Ihs_M05A_HSB_DSTaiNanLDService>();
				_ihs_M05A_HSB_NoiDungService = IoC.Resolve<nhibernateCor.IService.Ihs_M05A_HSB_NoiDungService>();
                // This runs last because it reads _tinhSrv and the logged-in company. It leaves
                // _CommonDvi unset when no company record is present.
                CreateCommonIvan();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so code that constructs the control gets no
                // exception when setup fails.
                FormatProcess.ShowException(ex, false, "");
            }
          
        }

		//Ivan
		//Ivan
		#endregion
		#region Tờ khai 1A, 1B
		private string _maVach = string.Empty;
		/// <summary>
		/// This only records the export request: the barcode text, an export flag and the account
		/// are stored in fields, and nothing is written or generated here.
		/// </summary>
		void export(string maVach, nhibernateCor.Domain.taikhoan tkhoan)
		{
			try
			{
				// Nothing is cleared first, so a second call overwrites all three fields.
				this._maVach = maVach;
				this._export = true;
				this._taikhoan = tkhoan;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}


		}
		#endregion

		/// <summary>
		/// These are two named log4net loggers. Their output goes wherever the log4net
		/// configuration routes those names, so changing the strings detaches them from their
		/// configured appenders.
		/// </summary>
		private static readonly ILog _log = LogManager.GetLogger("ControlLog");
        private static readonly ILog _logEventCode = LogManager.GetLogger("EventCodeError");
        /// <summary>
        /// Records with an initializer start as empty domain objects. Those declared without one,
        /// such as _hsC70AHdDt, _hsC65HdDt or _hs_01QD52_dt, start null, so reading their members
        /// before assignment throws.
        /// </summary>
        private nhibernateCor.Domain.hs_12HSB_dt _hs_12hsb = new nhibernateCor.Domain.hs_12HSB_dt();
        private nhibernateCor.Domain.hs_01DKBB_ms _hs01Dkbb = new nhibernateCor.Domain.hs_01DKBB_ms();
		private nhibernateCor.Domain.hs_D01bTS_ms hs_D01bTS = new nhibernateCor.Domain.hs_D01bTS_ms();
		private nhibernateCor.Domain.hs_D01TS_dt hs_D01TS = new nhibernateCor.Domain.hs_D01TS_dt();
        private nhibernateCor.Domain.hs_C15aTS_ms _hsC15ATs = new nhibernateCor.Domain.hs_C15aTS_ms();
		private nhibernateCor.Domain.hs_bth_bhyt_hssv _hsBthBhytHssv = new nhibernateCor.Domain.hs_bth_bhyt_hssv();
		private nhibernateCor.Domain.thongtincongty _thongtincty = new nhibernateCor.Domain.thongtincongty();
		private nhibernateCor.Domain.gdnckphttbhyt _gdnckphttbhyt = new nhibernateCor.Domain.gdnckphttbhyt();
		private nhibernateCor.Domain.hs_C83HD _hsC83Hd = new nhibernateCor.Domain.hs_C83HD();
		private nhibernateCor.Domain.hs_C04TS _hsC04Ts = new nhibernateCor.Domain.hs_C04TS();
		private nhibernateCor.Domain.hs_D03TS_ms _hsD03TsMs = new nhibernateCor.Domain.hs_D03TS_ms();
		private nhibernateCor.Domain.hs_01aTBH_ms _hs01ATbhMs = new nhibernateCor.Domain.hs_01aTBH_ms();
		private nhibernateCor.Domain.hs_03b_DSCLTH_ms _hs03BDsclthMs = new nhibernateCor.Domain.hs_03b_DSCLTH_ms();
		private nhibernateCor.Domain.hs_02DKTN _hs02Dktn = new nhibernateCor.Domain.hs_02DKTN();
		private nhibernateCor.Domain.hs_D07TS_dt _hsD07TS = new nhibernateCor.Domain.hs_D07TS_dt();
		private nhibernateCor.Domain.hs_BangKe_959_dt _hsBangKe = new nhibernateCor.Domain.hs_BangKe_959_dt();
		private nhibernateCor.Domain.hs_A01aTS_ms _hsA01aTSms = new nhibernateCor.Domain.hs_A01aTS_ms();
		private nhibernateCor.Domain.dm_tinh _TenThanhPho = new nhibernateCor.Domain.dm_tinh();
		private nhibernateCor.Domain.hs_C70aHD_ms _hsC70aHdMs = new nhibernateCor.Domain.hs_C70aHD_ms();
        //Ivan
        private nhibernateCor.Domain.hs_D02TS_ms _hsD02TSms = new nhibernateCor.Domain.hs_D02TS_ms();
		private nhibernateCor.Domain.hs_D05TS_ms _hsD05TSms = new nhibernateCor.Domain.hs_D05TS_ms();
		private nhibernateCor.Domain.hs_C70aHD_dt _hsC70AHdDt;
		private nhibernateCor.Domain.hs_C65HD_dt _hsC65HdDt;
		private nhibernateCor.Domain.hs_02BHKV_dt _hs02BhkvDt;
		private nhibernateCor.Domain.hs_02BHKV_ms _hs02BhkvMs;
		private nhibernateCor.Domain.hs_01QD52_dt _hs_01QD52_dt;
		private nhibernateCor.Domain.hs_19CBH _hs19Cbh = new nhibernateCor.Domain.hs_19CBH();
		private nhibernateCor.Domain.hs_02QD613_dt _hs02Qd613dt = new nhibernateCor.Domain.hs_02QD613_dt();
		private nhibernateCor.Domain.hs_01QD613_dt _hs01Qd613Dt;
		private nhibernateCor.Domain.hs_02QD52_dt _hs_02QD52_dt;
		private nhibernateCor.Domain.hs_XNCD01_dt _hs_XNCD01_dt;
		private nhibernateCor.Domain.hs_XNCD02_dt _hs_XNCD02_dt;
		private nhibernateCor.Domain.hs_D01dTS_dt _hs_D01dTS_dt;
		private nhibernateCor.Domain.bc_sdld_dt _bc_sdld_dt = new nhibernateCor.Domain.bc_sdld_dt();
        private nhibernateCor.Domain.bc_gld_dt _bc_gld_dt = new nhibernateCor.Domain.bc_gld_dt();
        private nhibernateCor.Domain.bc_gld_ms _bc_gld_ms = new nhibernateCor.Domain.bc_gld_ms();
		private nhibernateCor.Domain.bc_dcdv _bc_dcdv = new nhibernateCor.Domain.bc_dcdv();
		private nhibernateCor.Domain.hs_C66HD _hsc66hd = new nhibernateCor.Domain.hs_C66HD();
		private nhibernateCor.Domain.hs_C65B _hsC65B = new nhibernateCor.Domain.hs_C65B();
		private nhibernateCor.Domain.hs_C84BHD _hsC84BHD = new nhibernateCor.Domain.hs_C84BHD();
		private nhibernateCor.Domain.hs_07GDYT _hs_07GDYT = new nhibernateCor.Domain.hs_07GDYT();
		/// <summary>
		/// _hs_D01TS has the same type as hs_D01TS above, but the two are separate objects.
		/// </summary>
		private nhibernateCor.Domain.hs_D01TS_dt _hs_D01TS = new nhibernateCor.Domain.hs_D01TS_dt();
		private nhibernateCor.Domain.hs_XNCD03_dt _hs_XNCD03 = new nhibernateCor.Domain.hs_XNCD03_dt();
		private nhibernateCor.Domain.hs_TK03TS_959_dt _hs_tk03ts = new nhibernateCor.Domain.hs_TK03TS_959_dt();
        private nhibernateCor.Domain.hs_D02TS_959_ms d02ms959 = new nhibernateCor.Domain.hs_D02TS_959_ms();
		private nhibernateCor.Domain.hs_DK04_959_ms dk04ms959 = new nhibernateCor.Domain.hs_DK04_959_ms();
		private nhibernateCor.Domain.hs_D02TS_ms d02ms = new nhibernateCor.Domain.hs_D02TS_ms();
		private nhibernateCor.Domain.hs_DK05TS_959_dt _hs_dk05ts = new nhibernateCor.Domain.hs_DK05TS_959_dt();
		private nhibernateCor.Domain.hs_DK05TS_959_ms dk05ms959 = new nhibernateCor.Domain.hs_DK05TS_959_ms();
		private nhibernateCor.Domain.hs_C65HD_959 _hs_C65HD959 = new nhibernateCor.Domain.hs_C65HD_959();
        private nhibernateCor.Domain.hs_TB3950321_959 _hs_TB3950321 = new nhibernateCor.Domain.hs_TB3950321_959();
        private nhibernateCor.Domain.hs_PGN_601 _hs_PGN_601 = new nhibernateCor.Domain.hs_PGN_601();
        private nhibernateCor.Domain.thongtincongty thongtincongty = new nhibernateCor.Domain.thongtincongty();
		/// <summary>
		/// This public field backs the Frm property, so both read and write the same reference.
		/// </summary>
		public vBHXH.Frm.FormMainXp frm;
		/// <summary>
		/// These fields hold the context of the open declaration. InitData sets _idhs, _idqt,
		/// _idThread, _maKy, _Para, _tenkythoigiancap, _contentThread and _status together.
		/// </summary>
		private long _idhs;
		private long _idqt;
		private long _idThread;
		private string _maKy;
		private string _contentThread;
		private bool _status; // false: ton tai, ko cho load. True: khong ton tai cho load binh elbevo
		private string _Para;
		private string _tenkythoigiancap;
		private string _maBV;
		private string _tenBV;
		private string _macskcb;
        private string sTen;
        private string sMa;
		private string _ttionNgays;
		/// <summary>
		/// These text fields start as empty strings rather than null, so string operations on them
		/// need no null check unless something assigns null later.
		/// </summary>
		private string tendonvi = "";
		private string mathamgia = "";
		private string tinh_huyen = "";
		private string hanghopdong = "";
		private string masobhxh = "";
		private string _makexuat;
        private nhibernateCor.Domain.hs_BangKe_959_dt bangke_959_dt;
		private nhibernateCor.Domain.hs_BangKe_959_ms bangke_959_ms = new nhibernateCor.Domain.hs_BangKe_959_ms();
		private nhibernateCor.Domain.hs_C70A_HD_P2_959_dt _hs_C70A_HD_P2_959 = new nhibernateCor.Domain.hs_C70A_HD_P2_959_dt();
		private vBHXH.ReportData _reportData;
		private nhibernateCor.Domain.taikhoan _taikhoan;
		private nhibernateCor.Domain.ns_dantoc _ns_dantoc;
		private nhibernateCor.Domain.chucvu _chucvu;
		private nhibernateCor.Domain.hopdong _hopdong;
		private nhibernateCor.Domain.dm_huyen _dmhuyen;
		//Ivan
		private nhibernateCor.Domain.kykekhai _kyKeKhai;
		/// <summary>
		/// These are public fields that callers outside the control can read and write without any
		/// check.
		/// </summary>
		public long _idDs;
		public long _idLoaiHoSo;
		//Ivan
		public vBHXH.Frm.FormMainXp Frm
		{
			get { return frm; }
			set { frm = value; }
		}
        /// <summary>
        /// Gan ten thanh pho duoc luu trong file xml
        /// </summary>
		void TenThanhPho()
		{
			// This replaces the whole _TenThanhPho object with what the loader returns, so the
			// empty record created by the field initializer is discarded.
			_TenThanhPho = vBHXH.ClassLib._LoadXmlTenThanhPho.LayTenThanhPho();
		}

		public long IdThread
		{
			// The setter stores the value directly, and InitData writes the same field.
			get { return this._idThread; }
			set { _idThread = value; }
		}






		/// <summary>
		/// Copies the eight arguments into fields in one step and does nothing else: no validation,
		/// no loading and no grid refresh. The status argument must follow the meaning noted at
		/// _status.
		/// </summary>
		private void InitData(long idhs, long idqt, long idThread, string maKy, string Para, string tenkythoigiancap, string contentThread, bool status)
		{
			this._contentThread = contentThread;
			this._status = status;
			this._idhs = idhs;
			this._idqt = idqt;
			this._idThread = idThread;
			this._maKy = maKy;
			this._Para = Para;
			this._tenkythoigiancap = tenkythoigiancap;
		}



		/// <summary>
		/// Decides from the dgridD1 master row whose iddanhsach equals idDs. It returns false when
		/// no such row exists or when all three counters cThanhC, cKhongTC and cDangXL are among 2,
		/// 3 and 4. Otherwise it refreshes the matching dgridD3 row's cTC and returns true. idDs is
		/// an int here, and it widens implicitly to the long that GetDataSet020V takes.
		/// </summary>
		private bool CheckInClient(int idDs, string group)
		{
			try
			{
				// This call commits pending changes on the first table, so afterwards every
				// remaining row reports RowState Unchanged.
				DataSet ds960 = this.GetDataSet960(true);
				// Only the first match is used, so any further rows with the same iddanhsach are
				// ignored.
				DataRow[] row = ds960.Tables[0].Select(string.Format("iddanhsach = {0}", idDs));

				if (row.Length > 0)
				{
					// int.Parse throws on a DBNull cell (whose text is empty), on blanks and on
					// non-numeric text. Any such exception, or one from a missing table, reaches
					// the catch, which shows it and returns false.
					int macbbhsThanhcong = int.Parse(row[0]["cThanhC"].ToString());
					int macbbhsKhongthanhcong = int.Parse(row[0]["cKhongTC"].ToString());
					int macbbhsCD = int.Parse(row[0]["cDangXL"].ToString());
					int pPMaCBThanhCong = 2;
					int pPMaCBKhongThanhCong = 3;
					int pPMaCBDangXL = 4;

					// This is true when any one counter falls outside 2, 3 and 4. Example: cThanhC
					// 2, cKhongTC 3, cDangXL 0 gives true, because 0 fails all three comparisons
					// for cDangXL. Example: 2, 4, 3 gives false, and the method returns false
					// without touching dgridD3.
					if (
						(macbbhsThanhcong != pPMaCBThanhCong && macbbhsThanhcong != pPMaCBKhongThanhCong && macbbhsThanhcong != pPMaCBDangXL)
						|| (macbbhsKhongthanhcong != pPMaCBThanhCong && macbbhsKhongthanhcong != pPMaCBKhongThanhCong && macbbhsKhongthanhcong != pPMaCBDangXL)
						|| (macbbhsCD != pPMaCBThanhCong && macbbhsCD != pPMaCBKhongThanhCong && macbbhsCD != pPMaCBDangXL)
						)
					{
						// Finds the transaction row by ID equal to idDs and magiaodich equal to
						// group. group is inserted between single quotes, so it is compared as
						// text.
						DataRow rowChosse = this.GetDataSet020V(idDs, group);
						if (rowChosse != null)
						{
							// listFile holds paths separated by '|'. For a.xml||b.xml the split
							// gives a.xml, an empty entry and b.xml. The empty entry is skipped,
							// so cTC becomes 1 if only a.xml exists and 2 if both do.
							string listFile = rowChosse["listFile"].ToString();
							rowChosse["cTC"] = this.GetxResult(listFile.Split('|'));
						}
						// This returns true even when no dgridD3 row matched and nothing was
						// updated.
						return true;
					}
				}
				return false;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return false;
			}
		}

		/// <summary>
		/// This auto-property has no initializer, so it stays null until something sets it.
		/// </summary>
		CreateCommonForm cc { get; set; }


		/// <summary>
		/// Returns the DataSet behind dgridD1's bound DataTable. It returns null when the grid is
		/// not bound to a DataTable or when that table belongs to no DataSet.
		/// </summary>
		public DataSet GetDataSet960(bool chosse)
		{
			try
			{
				DataTable tblMaster = this.dgridD1.DataSource as DataTable;
				if (tblMaster == null)
					return null;
				DataSet ds960 = tblMaster.DataSet;
				if (ds960 == null)
					return null;
				// This commits the set's first table, which need not be tblMaster when the set
				// holds several tables. Rows marked Deleted are removed, edited rows lose their
				// original values and all remaining rows become Unchanged, so code that looks for
				// pending changes afterwards finds none.
				ds960.Tables[0].AcceptChanges();
				return ds960;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return null;
			}
		}
		public DataRow GetDataSet020V(long idDS, string strCode)
		{
			try
			{
				// A grid that is unbound, or bound to anything other than a DataTable, gives null
				// here, and the method then returns null.
				DataTable dtb = dgridD3.DataSource as DataTable;
				DataRow[] row = null;
				if (dtb != null)
				{
					// The filter is applied through Select, so the shared DefaultView of the grid's
					// table is left as it was.
					string filter = string.Format("ID = {0} and magiaodich='{1}'", idDS, strCode);
					// Pending edits on the grid table are committed first. Rows marked Deleted are
					// removed by this, so Select cannot return them.
					dtb.AcceptChanges();
					// Select returns rows of the grid's own table, so values written to them, as
					// CheckInClient does with cTC, reach the grid data.
					row = dtb.Select(filter);
				}
				// Only the first match counts when several rows share the same ID and magiaodich.
				return row != null && row.Length > 0 ? row[0] : null;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return null;
			}
		}

        /// <summary>
        /// The handler below reads only its event arguments, not this field.
        /// </summary>
        DataRow rowMaster;

        /// <summary>
        /// The signature matches DataColumnChangeEventHandler, which serves a DataTable's
        /// ColumnChanging and ColumnChanged events. ProposedValue is the value being written to the
        /// column, so CommonApp.LoaiHoSo960 follows the new value. The name test uses == and is
        /// case-sensitive, so a column named MaLoaiHoSo would not match Maloaihoso.
        /// </summary>
        void rowMaster_ItemChanged(object sender, DataColumnChangeEventArgs e)
        {
            // khong chuyen gia tri trong file xml => se khong cap nhat danh sach to khai => khong the lt gia tri moi vao database
            if (e.Column.ColumnName == "Maloaihoso")
                CommonApp.LoaiHoSo960 = Convert.ToInt32(e.ProposedValue);
        }
		#region loại giao dịch

		/// <summary>
		/// Both branches end with hsChoose set to true. When checkHS holds, every MaLoaiGiaoDich
		/// value (0, 1, 2 or any other) clears the dgridD2 selection if the grid has rows and then
		/// runs the double-click handler, which sets hsChoose. Otherwise hsChoose is set directly.
		/// </summary>
		private void btnF6_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.checkHS)
				{
                    // Parsing happens before any case runs. A missing active row or a non-numeric
                    // MaLoaiGiaoDich therefore throws here, and the catch shows the error with
                    // hsChoose left unchanged.
                    switch (int.Parse(dgridD1.ActiveRow.GetCellValue("MaLoaiGiaoDich").ToString()))
                    {
                        case 0: //cap
                        case 1: //thay doi
                        case 2: // giam
                            if (dgridD2.Rows.Count > 0)
                                dgridD2.Selected.Rows.Clear();
                            // The handler reads neither argument, so passing nulls changes nothing
                            // in what it does.
                            dgridD1_DoubleClickRow(null, null);
                            break;
                        default:
                            if (dgridD2.Rows.Count > 0)
                                dgridD2.Selected.Rows.Clear();
                            dgridD1_DoubleClickRow(null, null);
                            break;
                    }
				}
				else //tron giai doan, ko lay giao dien bieu tk cua thanh phan ho so nào mà phải lấy trong bảng "danh mục template"
				{
					hsChoose = true;
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}
		#endregion

		/// <summary>
		/// Keeps the logged-in employer's details in _CommonDvi, which every Excel writer of this
		/// screen prints in the sheet header; the period month and year are set per export.
		/// </summary>
		private void CreateCommonIvan()
		{
			// This reads static login state. When no company record is present, the method returns
			// early and leaves _CommonDvi as it was.
			var thongtincty = vBHXH.Frm.DangNhap.ThongTinCongTy;
			if (thongtincty == null)
				return;
			// Looks up the province by the company's ThanhPhoId. Only the first result is used,
			// and an empty result gives a blank ThanhPho.
			var tinh = _tinhSrv.layTinh_TheoMa(thongtincty.ThanhPhoId).FirstOrDefault();
			// UserName falls back to empty text when UserLogin is null. NguoiKy and NguoiKyToKhai
			// both take the company's NguoiKyToKhai value.
			_CommonDvi = new CommonDVi
			{
				UserName = vBHXH.Frm.DangNhap.UserLogin == null ? "" : vBHXH.Frm.DangNhap.UserLogin.UserName,
				IdDonVi = thongtincty.ID,
				TenDonVi = thongtincty.TenCongTy,
				MaDonVi = thongtincty.MaDonVi,
				MaSoThue = thongtincty.MaSoThue,
				DienThoai = thongtincty.DienThoai,
				DiaChi = thongtincty.DiaChi,
				Email = thongtincty.Email,
				ThanhPho = tinh == null ? "" : tinh.ten_tinh,
				CoQuanQuanLy = thongtincty.MaCoQuan,
				NguoiKyToKhai = thongtincty.NguoiKyToKhai,
				NguoiKy = thongtincty.NguoiKyToKhai
			};
		}

		/// <summary>
		/// The cTC value of a transaction: how many of its listed files are on disk.
		/// </summary>
		private int GetxResult(string[] files)
		{
			// File.Exists returns false rather than throwing for paths it cannot check, such as
			// invalid or inaccessible ones, so a bad entry counts as missing. Example: three
			// non-empty paths of which two exist give 2. Split never returns null, so
			// CheckInClient always passes an array here.
			return files.Count(f => !string.IsNullOrEmpty(f) && System.IO.File.Exists(f));
		}

		/// <summary>
		/// A double-click on a master row of the transaction grid chooses that row's declaration,
		/// as F6 does for the template list.
		/// </summary>
		private void dgridD1_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			// Ignores sender and e, which is why btnF6_Click can call it with nulls. It does not
			// read the clicked row.
			hsChoose = true;
		}
	}
}
