/*
 * Uploads a company's locally stored records to a cloud server. The constructor first resolves its
 * data services from the IoC container. It then chooses between two server endpoint pairs, reads
 * the company's sync status and loads the declaration periods. When the sync button is pressed,
 * the handler authenticates, asks the server whether a sync may run, and gathers per-period
 * declaration tables and staff tables into typed lists. It then writes each non-empty list to its
 * own XML file in a fresh temp folder on a separate thread, zips the folder, uploads the archive
 * and confirms the sync on the account API. The periods, endpoints and organization data set
 * during construction are the state the button handler relies on.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Ionic.Zip;
using log4net;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using vBHXH;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Frm.Controls;
using vBHXH.FrmNhanSu;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXH.Web.Client.Ultils;
using vBHXH.Web.Share.Domain;

namespace vBHXH.FrmHeThong
{
	/// <summary>
	/// Apart from the sync button's Enabled flag, the form's data state is fixed when it is built:
	/// the endpoint pair, organizationInformation and lstKyKeKhai do not change after the
	/// constructor.
	/// </summary>
	public class FrmSynchronize : Form
	{
		/// <summary>
		/// Each service below is resolved once in the constructor and never reassigned. Most of
		/// them are queried in btnDongBo_Click once per declaration period, using the period's ID.
		/// </summary>
		private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

		private readonly ItaikhoanService _taikhoanSrv;

		private readonly Ilichsugiaodich_dtService _lichsugiaodichSer;

		private readonly Ihs_attachfileService _hs_attachfileSer;

		private readonly IkykekhaiService _ikykekhaiService;

		private readonly Ins_hosonhansu_LuongService _ns_hosonhansuLuongSrv;

		private readonly Ins_hosonhansu_HDLDService _ns_hosonhansuHDLDSrv;

		private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhSrv;

		private readonly Ins_hopdongService _ns_hopdongSrv;

		private readonly Ins_trinhdoService _ns_trinhdoSrv;

		private readonly IdanhsachhosoService _idanhsachhosoService;

		private readonly Ihs_D02TS_595_dtService _ihs_D02TS_595_DtService;

		private readonly Ihs_D02TS_595_msService _ihs_D02TS_595_MsService;

		private readonly Ihs_D05TS_595_dtService _ihs_D05TS_595_dtService;

		private readonly Ihs_D05TS_595_msService _ihs_D05TS_595_msService;

		private readonly Ihs_TK03TS_595_dtService _ihs_TK03TS_595_dtService;

		private readonly Ihs_M01_HSB_166_dtService _ihs_M01_HSB_166_dtService;

		private readonly Ihs_M01_HSB_166_msService _ihs_M01_HSB_166_msService;

		private readonly Ihs_M05A_HSB_NoiDungService _ihs_M05A_HSB_NoiDungService;

		private readonly Ihsg_01A_DSNS_dtService _ihsg_01A_DSNS_dtService;

		private readonly Ihsg_01A_DSNS_msService _ihsg_01A_DSNS_msService;

		private readonly Ihsg_01_BBService _ihsg_01_BBService;

		private readonly Ihsg_02A_dtService _ihsg_02A_dtService;

		private readonly Ihsg_02A_msService _ihsg_02A_msService;

		private readonly Ihsg_02_DSService _ihsg_02_DSService;

		private readonly Ihsg_09A_HSB_dt2Service _ihsg_09A_HSB_dt2Service;

		private readonly Ihsg_09A_HSB_dtService _ihsg_09A_HSB_dtService;

		private readonly Ihsg_09A_HSB_msService _ihsg_09A_HSB_msService;

		private readonly Ihsg_16HSB_dtService _ihsg_16HSB_dtService;

		private readonly Ihsg_16HSB_msService _ihsg_16HSB_msService;

		private readonly IHSB_12_dtService _iHSB_12_dtService;

		private readonly IHSB_12_msService _iHSB_12_msService;

		private readonly IHSB_13_dtService _iHSB_13_dtService;

		private readonly IHSB_14_dtService _iHSB_14_dtService;

		private readonly IPGN_606_msService _iPGN_606_msService;

		private readonly Ihs_TK01TS_595_dtService _ihs_TK01TS_595_dtService;

		private readonly Ihs_D03TS_595_dtService _ihs_D03TS_595_dtService;

		private readonly Ihs_D03TS_595_msService _ihs_D03TS_595_msService;

		private readonly IThanhVien_595Service _iThanhVien_595Service;

		private readonly Ihs_DNHDKCBService _ihs_DNHDKCBService;

		private readonly Ihs_D01TS_595_dtService _ihs_D01TS_595_dtService;

		private readonly Ihs_D01TS_595_msService _ihs_D01TS_595_msService;

		private readonly Ihs_M05A_HSB_DSDonViService _ihs_M05A_HSB_DSDonViService;

		private readonly Ihs_M05A_HSB_DSTaiNanLDService _ihs_M05A_HSB_DSTaiNanLDService;

		private readonly Ihs_M05A_HSB_DSBenhNNService _ihs_M05A_HSB_DSBenhNNService;

		/// <summary>
		/// Filled by GetInfomation when the form opens. btnDongBo_Click iterates this list, so a
		/// click uploads the periods read at construction, not a fresh query.
		/// </summary>
		private IList<kykekhai> lstKyKeKhai;

		private List<ns_hosonhansu> lstHoSoNhanSu;

		/// <summary>
		/// Set only when the information lookup returns code "400" with a non-empty result. It
		/// stays null otherwise.
		/// </summary>
		private OrganizationInformation organizationInformation;

		/// <summary>
		/// Starts as DangNhap.Uri and may be switched to DangNhap.Uri2 by CheckCum2. It serves the
		/// information, user-check and confirm calls.
		/// </summary>
		private string uri;

		/// <summary>
		/// Paired with uri and switched together with it. It serves the authenticate, check-sync
		/// and upload calls.
		/// </summary>
		private string webUrl;

		/// <summary>
		/// A format string that takes webUrl as its argument. It is shown when authentication
		/// replies with "400".
		/// </summary>
		private readonly string _rateLimitMessage;

		private IContainer components = null;

		private Label lblThongTin;

		private Label label2;

		private Infragistics.Win.Misc.UltraButton btnDongBo;

		private Infragistics.Win.Misc.UltraButton btnClose;

		private ModalPanelManager modalPanelManager1;

		private Label lblTrangThai;

		/// <summary>
		/// Order matters. InitializeComponent must run before GetInfomation, because that method
		/// writes to lblTrangThai, lblThongTin and btnDongBo. CheckCum2 must run before
		/// GetInfomation, so the information lookup goes to the endpoint it picks.
		/// </summary>
		public FrmSynchronize()
		{
			_rateLimitMessage = Resources.FrmSynchronize_FrmSynchronize_Yêu_cầu_của_bạn_đã_đạt_giới_hạn_đồng_bộ__Vui_lòng_đợi_1_phút_và_thử_lại;
			_ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
			_lichsugiaodichSer = IoC.Resolve<Ilichsugiaodich_dtService>();
			_hs_attachfileSer = IoC.Resolve<Ihs_attachfileService>();
			_taikhoanSrv = IoC.Resolve<ItaikhoanService>();
			_ikykekhaiService = IoC.Resolve<IkykekhaiService>();
			_ns_trinhdoSrv = IoC.Resolve<Ins_trinhdoService>();
			_ns_hosonhansuLuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
			_ns_hosonhansuHDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
			_ns_hosonhansu_GiaDinhSrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
			_ns_hopdongSrv = IoC.Resolve<Ins_hopdongService>();
			_idanhsachhosoService = IoC.Resolve<IdanhsachhosoService>();
			_ihs_D02TS_595_DtService = IoC.Resolve<Ihs_D02TS_595_dtService>();
			_ihs_D02TS_595_MsService = IoC.Resolve<Ihs_D02TS_595_msService>();
			_ihs_D05TS_595_dtService = IoC.Resolve<Ihs_D05TS_595_dtService>();
			_ihs_D05TS_595_msService = IoC.Resolve<Ihs_D05TS_595_msService>();
			_ihs_TK03TS_595_dtService = IoC.Resolve<Ihs_TK03TS_595_dtService>();
			_ihs_M01_HSB_166_dtService = IoC.Resolve<Ihs_M01_HSB_166_dtService>();
			_ihs_M01_HSB_166_msService = IoC.Resolve<Ihs_M01_HSB_166_msService>();
			_ihs_M05A_HSB_NoiDungService = IoC.Resolve<Ihs_M05A_HSB_NoiDungService>();
			_ihsg_01A_DSNS_dtService = IoC.Resolve<Ihsg_01A_DSNS_dtService>();
			_ihsg_01A_DSNS_msService = IoC.Resolve<Ihsg_01A_DSNS_msService>();
			_ihsg_01_BBService = IoC.Resolve<Ihsg_01_BBService>();
			_ihsg_02A_dtService = IoC.Resolve<Ihsg_02A_dtService>();
			_ihsg_02A_msService = IoC.Resolve<Ihsg_02A_msService>();
			_ihsg_02_DSService = IoC.Resolve<Ihsg_02_DSService>();
			_ihsg_09A_HSB_dt2Service = IoC.Resolve<Ihsg_09A_HSB_dt2Service>();
			_ihsg_09A_HSB_dtService = IoC.Resolve<Ihsg_09A_HSB_dtService>();
			_ihsg_09A_HSB_msService = IoC.Resolve<Ihsg_09A_HSB_msService>();
			_ihsg_16HSB_dtService = IoC.Resolve<Ihsg_16HSB_dtService>();
			_ihsg_16HSB_msService = IoC.Resolve<Ihsg_16HSB_msService>();
			_iHSB_12_dtService = IoC.Resolve<IHSB_12_dtService>();
			_iHSB_12_msService = IoC.Resolve<IHSB_12_msService>();
			_iHSB_13_dtService = IoC.Resolve<IHSB_13_dtService>();
			_iHSB_14_dtService = IoC.Resolve<IHSB_14_dtService>();
			_iPGN_606_msService = IoC.Resolve<IPGN_606_msService>();
			_ihs_TK01TS_595_dtService = IoC.Resolve<Ihs_TK01TS_595_dtService>();
			_ihs_D03TS_595_dtService = IoC.Resolve<Ihs_D03TS_595_dtService>();
			_ihs_D03TS_595_msService = IoC.Resolve<Ihs_D03TS_595_msService>();
			_iThanhVien_595Service = IoC.Resolve<IThanhVien_595Service>();
			_ihs_DNHDKCBService = IoC.Resolve<Ihs_DNHDKCBService>();
			_ihs_D01TS_595_dtService = IoC.Resolve<Ihs_D01TS_595_dtService>();
			_ihs_D01TS_595_msService = IoC.Resolve<Ihs_D01TS_595_msService>();
			_ihs_M05A_HSB_DSDonViService = IoC.Resolve<Ihs_M05A_HSB_DSDonViService>();
			_ihs_M05A_HSB_DSTaiNanLDService = IoC.Resolve<Ihs_M05A_HSB_DSTaiNanLDService>();
			_ihs_M05A_HSB_DSBenhNNService = IoC.Resolve<Ihs_M05A_HSB_DSBenhNNService>();
			InitializeComponent();
			// These assignments happen before CheckCum2, which may overwrite both. Reordering them
			// would undo its choice.
			uri = DangNhap.Uri;
			webUrl = DangNhap.WebUrl;
			CheckCum2();
			GetInfomation();
		}

		/// <summary>
		/// Posts the trimmed user name and the trimmed password, hashed and then encrypted with
		/// CONST.PrivateKey, to the user-check API on DangNhap.Uri2. Only a reply with code "400"
		/// switches both uri and webUrl to the second pair. An empty reply, any other code or an
		/// exception keeps the defaults. An exception is shown to the user and not rethrown, so
		/// construction continues.
		/// </summary>
		private void CheckCum2()
		{
			try
			{
				Users_BHXH users_BHXH = new Users_BHXH();
				users_BHXH.userName = DangNhap.TenTaiKhoan.Trim();
				string text = DangNhap.MatKhauText.Trim();
				string text2 = PasswordHasher.GenerateHash(text);
				users_BHXH.passWord = EncryptionHelper.Encrypt(text2, CONST.PrivateKey);
				string text3 = RestSharpAPI.ApiCallWithRestSharp(DangNhap.Uri2, Resources.ApiCheckUser, JsonConvert.SerializeObject(users_BHXH), null, null, Method.POST);
				if (text3.IsNotNullOrEmpty())
				{
					resultAPI resultAPI = JsonConvert.DeserializeObject<resultAPI>(text3);
					if (resultAPI.code == "400")
					{
						uri = DangNhap.Uri2;
						webUrl = DangNhap.WebUrl2;
					}
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		/// <summary>
		/// Shows whether the company was already synced. The sync button stays enabled in every
		/// case except a confirmed synchronized state or a failed lookup. It also loads the declaration periods that
		/// btnDongBo_Click later uploads.
		/// </summary>
		private void GetInfomation()
		{
			try
			{
				Dictionary<string, string> param = new Dictionary<string, string>
				{
					{
						Resources.Guid,
						DangNhap.IDCongTy
					}
				};
				// The company ID is sent as a parameter keyed by Resources.Guid. Every outcome
				// except a synchronized organization ends in the same "not yet on cloud" text with
				// the button enabled.
				resultTraCuu resultTraCuu = JsonConvert.DeserializeObject<resultTraCuu>(RestSharpAPI.ApiCallWithRestSharp(uri, Resources.ApiGetInformation, "", param, null, Method.GET));
				if (resultTraCuu.IsNotNullOrEmpty() && resultTraCuu.code == "400")
				{
					if (resultTraCuu.result.IsNotNullOrEmpty())
					{
						// The loosely typed result is serialized back to JSON and deserialized
						// again to convert it into OrganizationInformation.
						organizationInformation = JsonConvert.DeserializeObject<OrganizationInformation>(JsonConvert.SerializeObject(resultTraCuu.result));
						if (organizationInformation.IsNotNullOrEmpty())
						{
							// This is the only branch that disables the button. The message shows
							// CreateTime as the moment of the earlier sync.
							if (organizationInformation.IsSynchronized)
							{
								lblTrangThai.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_đã_được__0__lên_Cloud_, Resources.FrmSynchronize_GetInfomation_đồng_bộ, organizationInformation.CreateTime);
								btnDongBo.Enabled = false;
							}
							else
							{
								lblTrangThai.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_chưa__0__lên_Cloud_, Resources.FrmSynchronize_GetInfomation_nt);
								btnDongBo.Enabled = true;
							}
						}
						else
						{
							lblTrangThai.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_chưa__0__lên_Cloud_, Resources.FrmSynchronize_GetInfomation_nt);
							btnDongBo.Enabled = true;
						}
					}
					else
					{
						lblTrangThai.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_chưa__0__lên_Cloud_, Resources.FrmSynchronize_GetInfomation_nt);
						btnDongBo.Enabled = true;
					}
				}
				else
				{
					lblTrangThai.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_chưa__0__lên_Cloud_, Resources.FrmSynchronize_GetInfomation_nt);
					btnDongBo.Enabled = true;
				}
				// The declarations are fetched with the fixed arguments 3 and 2022. lstKyKeKhai
				// stays null if this throws, and the sync button is then disabled.
				lstKyKeKhai = _ikykekhaiService.GetDataBySynchronize(3, 2022, DangNhap.IDCongTy);
				// Shows 0 when the period lookup returned null or an empty list. If the lookup
				// throws, this label keeps its designer text.
				lblThongTin.Text = string.Format(Resources.FrmSynchronize_GetInfomation_Dữ_liệu_này_hiện_đang_có__0__kỳ_kê_khai_, lstKyKeKhai.IsNotNullOrEmpty() ? lstKyKeKhai.Count() : 0);
			}
			catch (Exception ex)
			{
				ex.ShowException();
				btnDongBo.Enabled = false;
			}
		}

		/// <summary>
		/// Runs the whole upload on the UI thread, in this order: authenticate, confirm with the
		/// user, check that a sync is allowed, gather the data, enforce the staff quota, write the
		/// XML files in parallel, zip, upload, then confirm with the account server. Each early
		/// return skips every later step. flag records whether the loading form was shown, so
		/// finally closes it only in that case.
		/// </summary>
		private void btnDongBo_Click(object sender, EventArgs e)
		{
			bool flag = false;
			// Captured once, so every converted record in this run carries the same company ID.
			string iDCongTy = DangNhap.IDCongTy;
			try
			{
				// Sends the user name and plain password as parameters. The reply string itself is
				// used as the token for the check-sync call.
				string token = RestSharpAPI.ApiCallWithRestSharp(webUrl, Resources.ApiAuthenticate, "", new Dictionary<string, string>
				{
					{
						Resources.Username,
						DangNhap.TenTaiKhoan
					},
					{
						Resources.Password,
						DangNhap.MatKhauText
					}
				}, null, Method.POST);
				if (token.IsNullOrEmpty())
				{
					ZMessageNotify.OkError(Resources.FrmSynchronize_btnDongBo_Click_Máy_chủ_trên_đám_mây_đang_bảo_trì__Vui_lòng_thử_lại_sau_ + webUrl, Resources.Messone);
					return;
				}
				// The user can still cancel here, before any folder is created or any data is
				// read.
				if (ZMessageNotify.YesNoInformation(Resources.FrmSynchronize_btnDongBo_Click_Bạn_chắc_chắn_đồng_bộ_lên_Cloud_ + webUrl + Resources.FrmSynchronize_btnDongBo_Click_Hãy_chú_ý_việc_này_có_thể_mất_vài_phút__và_ghi_đè_dữ_liệu_cũ_nếu_Doanh_nghiệp_đã_từng_đồng_bộ_lên_Cloud_trước_đây_, Resources.Message) != DialogResult.Yes)
				{
					return;
				}
				// ToFileTime returns a count of 100-nanosecond ticks, so each click gets its own
				// folder name. For example, two clicks a second apart differ by about 10,000,000.
				string pathTempFolder = Path.GetTempPath() + $"BHXH_Sync_{DateTime.Now.ToFileTime()}";
				if (!Directory.Exists(pathTempFolder))
				{
					Directory.CreateDirectory(pathTempFolder);
				}
				ZThreadLoadingFrm.ShowForm(Resources.FrmSynchronize_btnDongBo_Click_Tiến_hành_chuẩn_bị__, 0);
				log2File.WriteLog(Resources.FrmSynchronize_btnDongBo_Click_Tiến_hành_chuẩn_bị_dữ_liệu);
				flag = true;
				// This rate-limit test comes after the loading form is shown. flag is already
				// true, so finally closes the form.
				if (token == "400")
				{
					ZMessageNotify.OkError(string.Format(_rateLimitMessage, webUrl), Resources.Messone);
					return;
				}
				string checkText = RestSharpAPI.ApiCallWithRestSharp(webUrl, Resources.ApiCheckSynchronize, "", new Dictionary<string, string>
				{
					{
						Resources.Guid,
						DangNhap.IDCongTy
					}
				}, null, Method.POST, token);
				// The sync goes on only when the server answers with SyncCode.Success. Otherwise
				// the server's message is shown, or a fallback text when the message is empty.
				SyncResult checkResult = JsonConvert.DeserializeObject<SyncResult>(checkText);
				if (checkText.IsNullOrEmpty() || checkResult.IsNullOrEmpty())
				{
					ZMessageNotify.OkError(string.Format(Resources.FrmSynchronize_btnDongBo_Click_CheckSync_NoResponse, webUrl), Resources.Messone);
					return;
				}
				if (checkResult.ResultCode != SyncCode.Success)
				{
					ZMessageNotify.OkError(string.Format(Resources.FrmSynchronize_btnDongBo_Click_CheckSync_Failed, checkResult.Message.IsNullOrEmpty() ? Resources.FrmSynchronize_btnDongBo_Click_CheckSync_UnknownError : checkResult.Message), Resources.Messone);
					return;
				}
				// The four lists set to null here are assigned after the quota check. All the
				// other lists start empty, so the per-period loop can append to them.
				List<HoSoNhanSuData> hoSoNhanSuData = null;
				List<PhongBanData> phongBanData = null;
				List<HopDongLaoDongData> hopDongData = null;
				List<TrinhDoData> trinhDoData = null;
				List<DanhSachHoSoData> danhSachHoSoDatas = new List<DanhSachHoSoData>();
				List<HsD02ts595DtData> hsD02Ts595DtDatas = new List<HsD02ts595DtData>();
				List<HsD02ts595MsData> hsD02Ts595MsDatas = new List<HsD02ts595MsData>();
				List<KyKeKhaiData> kyKeKhaiData = new List<KyKeKhaiData>();
				List<HsD05ts595DtData> hsD05ts595DtDatas = new List<HsD05ts595DtData>();
				List<HsD05ts595MsData> hsD05ts595MsDatas = new List<HsD05ts595MsData>();
				List<HsTk03ts595DtData> hsTk03ts595DtDatas = new List<HsTk03ts595DtData>();
				List<HsDSM01Hsb166DtData> hsDSM01Hsb166DtDatas = new List<HsDSM01Hsb166DtData>();
				List<HsM01Hsb166MsData> hsM01Hsb166MsDatas = new List<HsM01Hsb166MsData>();
				List<HsM05AHSBdtData> hsM05AHSBdtDatas = new List<HsM05AHSBdtData>();
				List<Hsg01ADsnsDtData> hsg01ADsnsDtDatas = new List<Hsg01ADsnsDtData>();
				List<Hsg01ADsnsMsData> hsg01ADsnsMsDatas = new List<Hsg01ADsnsMsData>();
				List<Hsg01BBData> hsg01BBDatas = new List<Hsg01BBData>();
				List<Hsg02ADtData> hsg02ADtDatas = new List<Hsg02ADtData>();
				List<Hsg02AMsData> hsg02AMsDatas = new List<Hsg02AMsData>();
				List<Hsg02DSData> hsg02DSDatas = new List<Hsg02DSData>();
				List<Hsg09AHsbDt2Data> hsg09AHsbDt2Datas = new List<Hsg09AHsbDt2Data>();
				List<Hsg09AHsbDtData> hsg09AHsbDtDatas = new List<Hsg09AHsbDtData>();
				List<Hsg09AHsbMsData> hsg09AHsbMsDatas = new List<Hsg09AHsbMsData>();
				List<Hsg16HsbDtData> hsg16HsbDtDatas = new List<Hsg16HsbDtData>();
				List<Hsg16HsbMsData> hsg16HsbMsDatas = new List<Hsg16HsbMsData>();
				List<HsgHsb12DtData> hsgHsb12DtDatas = new List<HsgHsb12DtData>();
				List<HsgHsb12MsData> hsgHsb12MsDatas = new List<HsgHsb12MsData>();
				List<HsgHsb13DtData> hsgHsb13DtDatas = new List<HsgHsb13DtData>();
				List<HsgHsb14DtData> hsgHsb14DtDatas = new List<HsgHsb14DtData>();
				List<HsgPgn606MsData> hsgPgn606MsDatas = new List<HsgPgn606MsData>();
				List<HsTk01ts595DtData> hsTk01ts595DtDatas = new List<HsTk01ts595DtData>();
				List<LichSuGiaoDichDtData> lichSuGiaoDichDtDatas = new List<LichSuGiaoDichDtData>();
				List<LichSuGiaoDichMapData> lichSuGiaoDichMapDatas = new List<LichSuGiaoDichMapData>();
				List<HsD03ts595DtData> hsD03ts595DtDatas = new List<HsD03ts595DtData>();
				List<HsD03ts595MsData> hsD03ts595MsDatas = new List<HsD03ts595MsData>();
				List<ThanhVienData> thanhVienDatas = new List<ThanhVienData>();
				List<HsODM01Hsb166DtData> hsODM01Hsb166DtDatas = new List<HsODM01Hsb166DtData>();
				List<HsTSM01Hsb166DtData> hsTSM01Hsb166DtDatas = new List<HsTSM01Hsb166DtData>();
				List<DNHDKCBData> dNHDKCBDatas = new List<DNHDKCBData>();
				List<HsD01ts595DtData> hsD01ts595DtDatas = new List<HsD01ts595DtData>();
				List<HsD01ts595MsData> hsD01ts595MsDatas = new List<HsD01ts595MsData>();
				List<HsDSDonViData> hsDSDonViDatas = new List<HsDSDonViData>();
				List<HsDSTaiNanLDData> hsDSTaiNanLDDatas = new List<HsDSTaiNanLDData>();
				List<HsDSBenhNNData> hsDSBenhNNDatas = new List<HsDSBenhNNData>();
				// With no periods, every per-period list stays empty and SaveDataToXml writes no
				// file for it. Staff, department, contract and education data are still gathered
				// and uploaded.
				if (lstKyKeKhai != null && lstKyKeKhai.Count > 0)
				{
					foreach (kykekhai item2 in lstKyKeKhai)
					{
						// For a period whose Loai is one of these four values, the M01 detail rows
						// are split by their own Loai: values 1, 2 and 3 go to three separate
						// lists. Rows with any other Loai are left out.
						if (item2.Loai == 89634 || item2.Loai == 89619 || item2.Loai == 89620 || item2.Loai == 89621)
						{
							List<hs_M01_HSB_166_dt> list = _ihs_M01_HSB_166_dtService.GetAll_ByIDRef(item2.ID)?.ToList();
							hsODM01Hsb166DtDatas.AddRange(list.Where((hs_M01_HSB_166_dt c) => c.Loai == 1).ToList().ToM01_HSB_OD_166_dt(iDCongTy));
							hsTSM01Hsb166DtDatas.AddRange(list.Where((hs_M01_HSB_166_dt c) => c.Loai == 2).ToList().ToM01_HSB_TS_166_dt(iDCongTy));
							hsDSM01Hsb166DtDatas.AddRange(list.Where((hs_M01_HSB_166_dt c) => c.Loai == 3).ToList().ToM01_HSB_DS_166_dt(iDCongTy));
						}
						// Each line below loads one table by the period ID and converts it with an
						// extension method that stamps iDCongTy on the records.
						dNHDKCBDatas.AddRange(_ihs_DNHDKCBService.GetAll_ByIDRef(item2.ID)?.ToList().ToDNHDKCB(iDCongTy));
						// The period's attachment list, the period itself and the temp folder path
						// are passed to the conversion along with the company ID.
						danhSachHoSoDatas.AddRange(_idanhsachhosoService.GetAll_HoSo_ByIDRef(item2.ID)?.ToList().ToDanhSachHoSo(_hs_attachfileSer.GetAll_hs_attachfile_ByIDRef(item2.ID)?.ToList(), iDCongTy, item2, pathTempFolder));
						hsD02Ts595MsDatas.AddRange(_ihs_D02TS_595_MsService.GetAll_D02TS595_ByIDRef(item2.ID)?.ToList().ToD02TS_595_ms(iDCongTy));
						// The D02 detail conversion also receives the period's year, Nam.
						hsD02Ts595DtDatas.AddRange(_ihs_D02TS_595_DtService.GetAll_ByIDRef(item2.ID)?.ToList().ToD02TS_595_dt(iDCongTy, item2.Nam));
						hsD05ts595DtDatas.AddRange(_ihs_D05TS_595_dtService.GetAllByIDRef(item2.ID)?.ToList().ToD05TS_595_dt(iDCongTy));
						hsD05ts595MsDatas.AddRange(_ihs_D05TS_595_msService.GetAllByIDRef(item2.ID)?.ToList().ToD05TS_595_ms(iDCongTy));
						hsTk03ts595DtDatas.AddRange(_ihs_TK03TS_595_dtService.GetAllByIdRef(item2.ID)?.ToList().ToTK03TS_595_dt(iDCongTy));
						hsM01Hsb166MsDatas.AddRange(_ihs_M01_HSB_166_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToM01_HSB_166_ms(iDCongTy));
						hsM05AHSBdtDatas.AddRange(_ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(item2.ID)?.ToList().ToM05AHSBdt(iDCongTy));
						hsg01ADsnsDtDatas.AddRange(_ihsg_01A_DSNS_dtService.GetAllByIdref(item2.ID)?.ToList().ToHsg01ADsnsDt(iDCongTy));
						hsg01ADsnsMsDatas.AddRange(_ihsg_01A_DSNS_msService.GetAllByIdref(item2.ID)?.ToList().ToHsg01ADsnsMs(iDCongTy));
						hsg01BBDatas.AddRange(_ihsg_01_BBService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsg01BB(iDCongTy));
						hsg02ADtDatas.AddRange(_ihsg_02A_dtService.GetAllByIdref(item2.ID)?.ToList().ToHsg02ADt(iDCongTy));
						hsg02AMsDatas.AddRange(_ihsg_02A_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsg02AMs(iDCongTy));
						hsg02DSDatas.AddRange(_ihsg_02_DSService.GetAllByIdref(item2.ID)?.ToList().ToHsg02DS(iDCongTy));
						hsg09AHsbDt2Datas.AddRange(_ihsg_09A_HSB_dt2Service.GetAllByIdref(item2.ID)?.ToList().ToHsg09AHsbDt2(iDCongTy));
						hsg09AHsbDtDatas.AddRange(_ihsg_09A_HSB_dtService.GetAllByIdref(item2.ID)?.ToList().ToHsg09AHsbDt(iDCongTy));
						hsg09AHsbMsDatas.AddRange(_ihsg_09A_HSB_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsg09AHsbMs(iDCongTy));
						hsg16HsbDtDatas.AddRange(_ihsg_16HSB_dtService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsg16HsbDt(iDCongTy));
						hsg16HsbMsDatas.AddRange(_ihsg_16HSB_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsg16HsbMs(iDCongTy));
						hsgHsb12DtDatas.AddRange(_iHSB_12_dtService.GetAll_Hsb12_ByIdRef(item2.ID)?.ToList().ToHsgHsb12Dt(iDCongTy));
						hsgHsb12MsDatas.AddRange(_iHSB_12_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsgHsb12Ms(iDCongTy));
						hsgHsb13DtDatas.AddRange(_iHSB_13_dtService.GetAll_Hsb13_ByIdRef(item2.ID)?.ToList().ToHsgHsb13Dt(iDCongTy));
						hsgHsb14DtDatas.AddRange(_iHSB_14_dtService.GetAll_Hsb14_ByIdRef(item2.ID)?.ToList().ToHsgHsb14Dt(iDCongTy));
						hsgPgn606MsDatas.AddRange(_iPGN_606_msService.GetAll_ByIDRef(item2.ID)?.ToList().ToHsgPgn606Ms(iDCongTy));
						hsTk01ts595DtDatas.AddRange(_ihs_TK01TS_595_dtService.GetAll_hs_TK01TS_595_dt_ByIDRef(item2.ID)?.ToList().ToTK01TS_595_dt(iDCongTy));
						// Transaction history is read twice from the same service for each period.
						// One pass converts it to detail records with the period's attachments,
						// the other to map records.
						lichSuGiaoDichDtDatas.AddRange(_lichsugiaodichSer.GetAll_ByIDRef(item2.ID)?.ToList().ToLichSuGiaoDichDt(iDCongTy, item2, _hs_attachfileSer.GetAll_hs_attachfile_ByIDRef(item2.ID)?.ToList()));
						lichSuGiaoDichMapDatas.AddRange(_lichsugiaodichSer.GetAll_ByIDRef(item2.ID)?.ToList().ToLichSuGiaoDichMap(iDCongTy, item2));
						hsD03ts595DtDatas.AddRange(_ihs_D03TS_595_dtService.GetAllByIDRef(item2.ID)?.ToList().ToD03TS_595_dt(iDCongTy));
						hsD03ts595MsDatas.AddRange(_ihs_D03TS_595_msService.GetAllByIDRef(item2.ID)?.ToList().ToD03TS_595_ms(iDCongTy));
						// Members with an empty HoTen are dropped before conversion.
						thanhVienDatas.AddRange(_iThanhVien_595Service.GetListByIdRef(item2.ID)?.Where((ThanhVien_595 c) => c.HoTen.IsNotNullOrEmpty()).ToList().ToThanhVien_595(iDCongTy));
						hsD01ts595DtDatas.AddRange(_ihs_D01TS_595_dtService.GetAllByIDRef(item2.ID)?.ToList().ToD01TS_595_dt(iDCongTy));
						hsD01ts595MsDatas.AddRange(_ihs_D01TS_595_msService.GetAllByIDRef(item2.ID)?.ToList().ToD01TS_595_ms(iDCongTy));
						hsDSDonViDatas.AddRange(_ihs_M05A_HSB_DSDonViService.GetAll_ByIDRef(item2.ID)?.ToList().ToM05A_HSB_DSDonVi(iDCongTy));
						hsDSTaiNanLDDatas.AddRange(_ihs_M05A_HSB_DSTaiNanLDService.GetAll_ByIDRef(item2.ID)?.ToList().ToM05A_HSB_DSTaiNanLD(iDCongTy));
						hsDSBenhNNDatas.AddRange(_ihs_M05A_HSB_DSBenhNNService.GetAll_ByIDRef(item2.ID)?.ToList().ToM05A_HSB_DSBenhNN(iDCongTy));
					}
					// The periods themselves are converted after the loop, all of them, including
					// periods that produced no rows.
					kyKeKhaiData.AddRange(lstKyKeKhai.ToList().ToKyKeKhai(iDCongTy));
				}
				// Staff are read by the company's database ID, ThongTinCongTy.ID, rather than by
				// iDCongTy. Records with a null HovaTen are excluded.
				hoSoNhanSuData = (from c in _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID)
					where c.HovaTen != null
					select c).ToList().Select((ns_hosonhansu c) => c.ToHoSoNhanSu()).ToList();
				// Counts every staff record whose TrangThaiCongTac is not equal to 1. For example,
				// 12 records with 2 of them at 1 give 10.
				int num = hoSoNhanSuData.Count((HoSoNhanSuData c) => (!(c.TrangThaiCongTac == 1)));
				// If that count exceeds GoiSanPham, the click ends here, whatever the user
				// answers. A count of 10 with a limit of 10 passes, 11 stops. Answering Yes opens
				// FrmFilterHSNS, and the user must press sync again afterwards.
				if (num > DangNhap.ThongTinCongTy.GoiSanPham)
				{
					DialogResult dialogResult = ZMessageNotify.YesNoWarning(Resources.FrmSynchronize_btnDongBo_Click_Số_lương_nhân_sự_lớn_hơn_gói_đang_sử_dụng_Bạn_có_muốn_lọc_bớt_danh_sách_nhân_sự_QD, Resources.MessageWarning);
					if (dialogResult == DialogResult.Yes)
					{
						FrmFilterHSNS frmFilterHSNS = new FrmFilterHSNS();
						frmFilterHSNS.LoadForm();
						frmFilterHSNS.ShowDialog();
					}
					return;
				}
				// list2, list3 and listHdld are buffers cleared for each employee. giaDinhAdds and
				// luongAdds keep growing across all employees.
				List<ns_hosonhansu_GiaDinh> list2 = new List<ns_hosonhansu_GiaDinh>();
				List<ns_hosonhansu_Luong> list3 = new List<ns_hosonhansu_Luong>();
				List<GiaDinhData> giaDinhAdds = new List<GiaDinhData>();
				List<LuongData> luongAdds = new List<LuongData>();
				// Departments come from the cached CaseClass.LstPhongBan rather than from a
				// service call.
				phongBanData = (from x in CaseClass.LstPhongBan
					select x.ToPhongBan()).ToList();
				List<ns_hosonhansu_HDLD> listHdld = new List<ns_hosonhansu_HDLD>();
				List<ns_hopdong> list4 = new List<ns_hopdong>();
				hopDongData = new List<HopDongLaoDongData>();
				List<ns_trinhdo> list5 = new List<ns_trinhdo>();
				trinhDoData = new List<TrinhDoData>();
				if (hoSoNhanSuData.Any())
				{
					foreach (HoSoNhanSuData hds in hoSoNhanSuData)
					{
						list2.Clear();
						list3.Clear();
						listHdld.Clear();
						// A null service result becomes an empty list, so an employee without
						// relatives, salary rows or contracts adds nothing and raises no error.
						list2.AddRange(_ns_hosonhansu_GiaDinhSrv.Get_ByMaNhanVien(hds.Id) ?? new List<ns_hosonhansu_GiaDinh>());
						giaDinhAdds.AddRange((from x in list2
							where x.HoTen != null
							select x).Select((ns_hosonhansu_GiaDinh x) => x.ToGiaDinh()).ToList());
						list3.AddRange(_ns_hosonhansuLuongSrv.Get_ByMaNhanVien(hds.Id) ?? new List<ns_hosonhansu_Luong>());
						listHdld.AddRange(_ns_hosonhansuHDLDSrv.Get_ByMaNhanVien(hds.Id) ?? new List<ns_hosonhansu_HDLD>());
						// Only the salary row and the labour contract with the highest ID are
						// kept. For example, salary IDs 4, 7 and 9 give row 9. With no salary row,
						// the employee gets no LuongData even if a contract exists.
						ns_hosonhansu_Luong luongbh = (from c in list3
							orderby c.ID
							select c).LastOrDefault();
						ns_hosonhansu_HDLD hdld = (from c in listHdld
							orderby c.ID
							select c).LastOrDefault();
						if (luongbh != null)
						{
							luongAdds.Add(luongbh.ToLuong(hds.Id, hdld));
						}
					}
				}
				// Contracts and education levels are loaded in full, not per employee, and stamped
				// with the company's database ID.
				IList<ns_hopdong> all = _ns_hopdongSrv.GetAll();
				list4.AddRange(all);
				if (list4 != null)
				{
					hopDongData.AddRange(list4.ToHopDongLaoDong(DangNhap.ThongTinCongTy.ID));
				}
				IList<ns_trinhdo> all2 = _ns_trinhdoSrv.GetAll();
				list5.AddRange(all2);
				if (list5 != null)
				{
					trinhDoData.AddRange(list5.ToTrinhDo(DangNhap.ThongTinCongTy.ID));
				}
				ZThreadLoadingFrm.UpdateLoading(Resources.FrmSynchronize_btnDongBo_Click_Hoàn_thành_chuẩn_bị_dữ_liệu);
				log2File.WriteLog(Resources.FrmSynchronize_btnDongBo_Click_Hoàn_thành_chuẩn_bị_dữ_liệu);
				// Each delegate writes one list to its own file named after the list's type. This
				// method no longer changes the captured lists after this point, so the threads
				// only hand them to SaveDataToXml.
				IList<ThreadStart> list6 = new List<ThreadStart>
			{
				delegate
				{
					SaveDataToXml(typeof(HoSoNhanSuData), hoSoNhanSuData, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(LuongData), luongAdds, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(GiaDinhData), giaDinhAdds, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(PhongBanData), phongBanData, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HopDongLaoDongData), hopDongData, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(TrinhDoData), trinhDoData, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(DanhSachHoSoData), danhSachHoSoDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD02ts595DtData), hsD02Ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD02ts595MsData), hsD02Ts595MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(KyKeKhaiData), kyKeKhaiData, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD05ts595DtData), hsD05ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD05ts595MsData), hsD05ts595MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsTk03ts595DtData), hsTk03ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsDSM01Hsb166DtData), hsDSM01Hsb166DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsM01Hsb166MsData), hsM01Hsb166MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsM05AHSBdtData), hsM05AHSBdtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg01ADsnsDtData), hsg01ADsnsDtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg01ADsnsMsData), hsg01ADsnsMsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg01BBData), hsg01BBDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg02ADtData), hsg02ADtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg02AMsData), hsg02AMsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg02DSData), hsg02DSDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg09AHsbDt2Data), hsg09AHsbDt2Datas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg09AHsbDtData), hsg09AHsbDtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg09AHsbMsData), hsg09AHsbMsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg16HsbDtData), hsg16HsbDtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(Hsg16HsbMsData), hsg16HsbMsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsgHsb12DtData), hsgHsb12DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsgHsb12MsData), hsgHsb12MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsgHsb13DtData), hsgHsb13DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsgHsb14DtData), hsgHsb14DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsgPgn606MsData), hsgPgn606MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsTk01ts595DtData), hsTk01ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(LichSuGiaoDichDtData), lichSuGiaoDichDtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(LichSuGiaoDichMapData), lichSuGiaoDichMapDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD03ts595DtData), hsD03ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD03ts595MsData), hsD03ts595MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(ThanhVienData), thanhVienDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsODM01Hsb166DtData), hsODM01Hsb166DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsTSM01Hsb166DtData), hsTSM01Hsb166DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(DNHDKCBData), dNHDKCBDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD01ts595DtData), hsD01ts595DtDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsD01ts595MsData), hsD01ts595MsDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsDSDonViData), hsDSDonViDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsDSTaiNanLDData), hsDSTaiNanLDDatas, pathTempFolder);
				},
				delegate
				{
					SaveDataToXml(typeof(HsDSBenhNNData), hsDSBenhNNDatas, pathTempFolder);
				}
			};
				// Loads the referenced assembly whose name equals Resources.Web_service_DLL. An
				// exception here, or in GetIServices, reaches the outer catch before any file is
				// written.
				Assembly serviceAssembly = Assembly.Load(Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault((AssemblyName r) => r.Name.Equals(Resources.Web_service_DLL)));
				Type[] source = new Type[3]
				{
					typeof(ns_hosonhansu),
					typeof(ns_hosonhansu_Luong),
					typeof(ns_hosonhansu_GiaDinh)
				};
				// Service objects are looked up by the names of these three entity types in the
				// loaded assembly.
				Dictionary<Type, object> iServices = ProcessData.GetIServices(this, source.Select((Type x) => x.Name).ToArray(), new Assembly[] { serviceAssembly });
				// One background thread per delegate, all started before any is joined, so the
				// files are written concurrently. The Join loop blocks the UI thread until every
				// file exists. Background threads do not keep the process alive on exit.
				List<Thread> list7 = new List<Thread>();
				foreach (ThreadStart item3 in list6)
				{
					Thread thread = new Thread(item3);
					thread.IsBackground = true;
					thread.Start();
					list7.Add(thread);
				}
				foreach (Thread item4 in list7)
				{
					item4.Join();
				}
				// The archive path is the temp folder path with a resource suffix appended.
				// ZipFolder packs the folder's contents into that path.
				string text = pathTempFolder + Resources.FrmSynchronize_btnDongBo_Click__vBHXH_download_;
				ProcessData.ZipFolder(pathTempFolder, text);
				log2File.WriteLog(Resources.DangKy_NguoiDaiDien_TuDongDangKy_Hoan_thanh_nen_database_);
				ZThreadLoadingFrm.UpdateLoading(Resources.DangKy_NguoiDaiDien_TuDongDangKy_Hoanthanhcacbuoc);
				Dictionary<string, string> param = new Dictionary<string, string>
				{
					{
						Resources.Username,
						DangNhap.TenTaiKhoan
					},
					{
						Resources.Password,
						DangNhap.MatKhauText
					}
				};
				// A second token is requested just before the upload and passed to it as the
				// token.
				string token2 = RestSharpAPI.ApiCallWithRestSharp(webUrl, Resources.ApiAuthenticate, "", param, null, Method.POST);
				// The company GUID and the unit code from the login go in as header values. The
				// archive path goes in as the FileIn parameter.
				Dictionary<string, string> headerParameter = new Dictionary<string, string>
				{
					{
						Resources.Guid,
						DangNhap.IDCongTy
					},
					{
						Resources.Servername,
						DangNhap.OrgLogin.ma_don_vi
					}
				};
				Dictionary<string, string> param2 = new Dictionary<string, string>
				{
					{
						Resources.FileIn,
						text
					}
				};
				SyncResult syncResult = JsonConvert.DeserializeObject<SyncResult>(RestSharpAPI.ApiCallWithRestSharp(webUrl, Resources.ApiSynchronize, "", headerParameter, param2, Method.POST, token2));
				// Only a SyncCode.Success reply continues to the confirm step. Any other reply,
				// including null, shows the server's message and writes it to the log.
				if (syncResult.IsNotNullOrEmpty() && syncResult.ResultCode == SyncCode.Success)
				{
					Synchronize synchronize = new Synchronize();
					synchronize.idCompany = DangNhap.IDCongTy;
					synchronize.isSynchronized = true;
					// appSize is the archive's length in bytes, read after the upload has
					// finished.
					synchronize.appSize = new FileInfo(text).Length;
					Users_BHXH users_BHXH = new Users_BHXH();
					users_BHXH.userName = DangNhap.TenTaiKhoan.Trim();
					string text3 = DangNhap.MatKhauText.Trim();
					// Here the trimmed password is encrypted directly, without the hashing step
					// that CheckCum2 applies first.
					users_BHXH.passWord = EncryptionHelper.Encrypt(text3, CONST.PrivateKey);
					string text4 = RestSharpAPI.ApiCallWithRestSharp(uri, Resources.CheckUserAndCompany, JsonConvert.SerializeObject(users_BHXH), null, null, Method.POST);
					text4 = (text4 ?? string.Empty);
					resultAPI resultAPI = JsonConvert.DeserializeObject<resultAPI>(text4);
					// On this API, as in GetInfomation and in the confirm response below, code
					// "400" is treated as success.
					if (resultAPI == null || resultAPI.code != "400")
					{
						ZMessageNotify.OkError(string.Format(Resources.FrmSynchronize_btnDongBo_Click_Máy_chủ_trên_đám_mây__0__đang_bảo_trì__Vui_lòng_thử_lại_sau_, uri), Resources.Messone);
					}
					else
					{
						// The result of the user check is passed as the auth token for the confirm
						// call.
						resultTraCuu resultTraCuu = JsonConvert.DeserializeObject<resultTraCuu>(RestSharpAPI.ApiCallWithRestSharp(uri, Resources.ApiSynchronizeconfirm, JsonConvert.SerializeObject(synchronize), null, null, Method.POST, resultAPI?.result));
						// On confirmation, the button is disabled so this form cannot start a
						// second sync. A failed confirm leaves it enabled even though the upload
						// itself succeeded.
						if (resultTraCuu.IsNotNullOrEmpty() && resultTraCuu.code == "400")
						{
							ZMessageNotify.Ok(string.Format(Resources.FrmSynchronize_btnDongBo_Click_Đã_thành_công_đồng_bộ_lên_Cloud__Mọi_thiết_bị_đã_đăng_nhập_sẽ_truy_cập_và_được_dùng_chung_bộ_dữ_liệu_này_, webUrl), Resources.Message);
							log2File.WriteLog(Resources.FrmSynchronize_btnDongBo_Click_Đã_thành_công_đồng_bộ_lên_Cloud__Mọi_thiết_bị_đã_đăng_nhập_sẽ_truy_cập_và_được_dùng_chung_bộ_dữ_liệu_này_and_confirm);
							btnDongBo.Enabled = false;
						}
						else
						{
							ZMessageNotify.OkError(string.Format(Resources.FrmSynchronize_btnDongBo_Click_Máy_chủ_trên_đám_mây__0__đang_bảo_trì__Vui_lòng_thử_lại_sau_, uri), Resources.Messone);
						}
					}
				}
				else
				{
					ZMessageNotify.OkError(string.Format(Resources.FrmSynchronize_btnDongBo_Click_Có_lỗi_trong_quá_trình_xử_lý__Chi_tiết___0_, syncResult?.Message), Resources.Messone);
					log2File.WriteLog(string.Format(Resources.FrmSynchronize_btnDongBo_Click_Có_lỗi_trong_quá_trình_xử_lý__Chi_tiết___0_, syncResult?.Message));
				}
			}
			catch (Exception ex)
			{
				// Any exception from the steps above is shown to the user and not rethrown.
				ex.ShowException();
			}
			finally
			{
				if (flag)
				{
					ZThreadLoadingFrm.CloseForm();
				}
			}
		}

		/// <summary>
		/// The form has no control box, so this button is the only close control on the form
		/// itself.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Builds the file name from the folder and the type's simple name through a resource
		/// format string. An empty list produces no file at all. The method runs on the worker
		/// threads, once per list.
		/// </summary>
		private void SaveDataToXml(Type key, IList data, string pathFolder)
		{
			string fileName = string.Format(Resources.FrmSynchronize_SaveDataToXml___0__01, pathFolder, key.Name);
			if (data.Count > 0)
			{
				ProcessData.WriteDataToXML(data, fileName);
			}
		}

		/// <summary>
		/// Variant for a service object. It finds a parameterless method whose name is
		/// Resources.GetAll, invokes it by reflection and casts the result with as IList. For the
		/// file name, TrimStart removes every leading 'I' from the key's name, so IIFooService
		/// becomes FooService, and then the ServicePostfix text is removed.
		/// </summary>
		private void SaveDataToXml(Type key, object service, string pathFolder)
		{
			MethodInfo method = service.GetType().GetMethod(Resources.GetAll, new Type[0]);
			object target = method.Invoke(service, null);
			IList iList = target as IList;
			if (iList.Count != 0)
			{
				string fileName = string.Format(Resources.FrmSynchronize_SaveDataToXml___0__01, pathFolder, key.Name.TrimStart('I').Replace(Resources.ServicePostfix, ""));
				ProcessData.WriteDataToXML(iList, fileName);
			}
		}

		/// <summary>
		/// Copies the XmlData folder next to the executable, with subfolders, into
		/// pathParentFolder. Then, in each copied subfolder whose path contains the File_Mau text,
		/// it deletes TIF and PNG files whose paths contain any of four resource markers. Other
		/// subfolders are left as copied.
		/// </summary>
		private void CopyFolder(string pathParentFolder)
		{
			string text = string.Format(Resources.FrmSynchronize_10, pathParentFolder, Resources.XmlData);
			string sourceDirName = string.Format(Resources.FrmSynchronize_10, Path.GetDirectoryName(Application.ExecutablePath), Resources.XmlData);
			ProcessData.DirectoryCopy(sourceDirName, text, copySubDirs: true);
			string[] directories = Directory.GetDirectories(text);
			foreach (string path in directories)
			{
				if (!path.Contains(Resources.File_Mau))
				{
					continue;
				}
				// Both file lists are read before any deletion, so each delete loop walks a fixed
				// snapshot of the folder.
				string[] files = Directory.GetFiles(path, Resources.Image_Tif);
				string[] files2 = Directory.GetFiles(path, Resources.Image_Png);
				foreach (string text2 in files2)
				{
					if (text2.Contains(Resources.summoi) || text2.Contains(Resources.erroi) || text2.Contains(Resources.warningoi) || text2.Contains(Resources.questionoi))
					{
						File.Delete(text2);
					}
				}
				foreach (string text3 in files)
				{
					if (text3.Contains(Resources.summoi) || text3.Contains(Resources.erroi) || text3.Contains(Resources.warningoi) || text3.Contains(Resources.questionoi))
					{
						File.Delete(text3);
					}
				}
			}
		}

		/// <summary>
		/// Copies the executable's images folder, with subfolders, into pathParentFolder. The
		/// variable named sourceDirName holds the destination here, and sourceDirName2 holds the
		/// source.
		/// </summary>
		private void CopyDinhKem(string pathParentFolder)
		{
			string sourceDirName = string.Format(Resources.FrmSynchronize_10, pathParentFolder, Resources.FrmSynchronize_CopyDinhKem_Images);
			string sourceDirName2 = string.Format(Resources.FrmSynchronize_10, Path.GetDirectoryName(Application.ExecutablePath), Resources.FrmSynchronize_CopyDinhKem_Images);
			ProcessData.DirectoryCopy(sourceDirName2, sourceDirName, copySubDirs: true);
		}

		/// <summary>
		/// Copies the temp folder's XmlData into the XmlData folder next to the executable,
		/// creating the target first. The source is left in place, so the operation is a copy, not
		/// a move.
		/// </summary>
		private void MoveFolder(string pathTempFolder)
		{
			string sourceDirName = string.Format(Resources.FrmSynchronize_10, pathTempFolder, Resources.XmlData);
			string text = string.Format(Resources.FrmSynchronize_10, Path.GetDirectoryName(Application.ExecutablePath), Resources.XmlData);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			ProcessData.DirectoryCopy(sourceDirName, text, copySubDirs: true);
		}

		/// <summary>
		/// Same copy pattern for the images folder, from the temp folder into the executable's
		/// folder, creating the target when it is absent.
		/// </summary>
		private void MoveDinhKem(string pathTempFolder)
		{
			string sourceDirName = string.Format(Resources.FrmSynchronize_10, pathTempFolder, Resources.FrmSynchronize_CopyDinhKem_Images);
			string text = string.Format(Resources.FrmSynchronize_10, Path.GetDirectoryName(Application.ExecutablePath), Resources.FrmSynchronize_CopyDinhKem_Images);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			ProcessData.DirectoryCopy(sourceDirName, text, copySubDirs: true);
		}

		/// <summary>
		/// Disposes the designer's component container, which owns modalPanelManager1, before the
		/// base class releases the controls.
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
		/// Builds a fixed-size dialog and wires the two buttons to their handlers. The texts of
		/// lblThongTin and lblTrangThai set here are replaced by GetInfomation when its lookups
		/// succeed. label2's text comes from the form's resource file.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(vBHXH.FrmHeThong.FrmSynchronize));
			lblThongTin = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			btnDongBo = new Infragistics.Win.Misc.UltraButton();
			btnClose = new Infragistics.Win.Misc.UltraButton();
			lblTrangThai = new System.Windows.Forms.Label();
			modalPanelManager1 = new vBHXH.Frm.Controls.ModalPanelManager(components);
			SuspendLayout();
			lblThongTin.AutoSize = true;
			lblThongTin.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblThongTin.ForeColor = System.Drawing.Color.Black;
			lblThongTin.Location = new System.Drawing.Point(76, 55);
			lblThongTin.Name = "lblThongTin";
			lblThongTin.Size = new System.Drawing.Size(60, 13);
			lblThongTin.TabIndex = 46;
			lblThongTin.Text = "QL_LOGIN";
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			label2.ForeColor = System.Drawing.Color.Red;
			label2.Location = new System.Drawing.Point(76, 117);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(481, 65);
			label2.TabIndex = 45;
			label2.Text = componentResourceManager.GetString("label2.Text");
			btnDongBo.Location = new System.Drawing.Point(178, 220);
			btnDongBo.Name = "btnDongBo";
			btnDongBo.Size = new System.Drawing.Size(107, 30);
			btnDongBo.TabIndex = 39;
			btnDongBo.Text = "&Đồng bộ";
			btnDongBo.Click += new System.EventHandler(btnDongBo_Click);
			btnClose.Location = new System.Drawing.Point(291, 219);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(94, 30);
			btnClose.TabIndex = 38;
			btnClose.Text = "&Đóng";
			btnClose.Click += new System.EventHandler(btnClose_Click);
			lblTrangThai.AutoSize = true;
			lblTrangThai.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblTrangThai.ForeColor = System.Drawing.Color.Black;
			lblTrangThai.Location = new System.Drawing.Point(76, 87);
			lblTrangThai.Name = "lblTrangThai";
			lblTrangThai.Size = new System.Drawing.Size(116, 13);
			lblTrangThai.TabIndex = 47;
			lblTrangThai.Text = "Dữ liệu chưa đồng bộ";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(593, 288);
			base.ControlBox = false;
			base.Controls.Add(lblTrangThai);
			base.Controls.Add(lblThongTin);
			base.Controls.Add(label2);
			base.Controls.Add(btnDongBo);
			base.Controls.Add(btnClose);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSynchronize";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Chuyển dữ liệu lên đám mây";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
