/*
 * Lets the user pick a department in a tree to reload the staff grid, and uploads the company's HR
 * data to the web service. A click on a tree node takes that department and the departments
 * returned by TreeViewProcess.DsPhongCon, and reloads the grid for all of those codes. The upload
 * runs on the UI thread and fills a QLNS_HoSoNV_UploadDataToWeb holder with staff, family,
 * latest-salary, contract-type, qualification and department lists. Six background threads then
 * write one XML file each into a fresh temp folder. After all of them finish, the folder is
 * zipped, base64-encoded and posted with the bearer token, and the returned code is shown as a
 * message.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmNhanSu;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXH.Web.Client;
using vBHXH.Web.Client.Ultils;
using vBHXH.Web.Share;
using vBHXH.Web.Share.Domain;

namespace vBHXH.Frm
{
	public partial class QLNS_HoSoNV : FrmControl
	{
		/// <summary>
		/// Uses the active node's key as the department code and looks up that department. A click
		/// with no active node, or a code that matches no department, changes nothing. Exceptions
		/// are shown to the user, not rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ut_DMPB_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.ut_DMPB.ActiveNode != null)
				{
					this.MaPhongBan = this.ut_DMPB.ActiveNode.Key;
					List<ns_phongban> list = this._ns_phongbanSrv.Get_ByMaPhongBan(this.MaPhongBan);
					if (list != null && list.Count > 0)
					{
						ns_phongban ns_phongban = list.FirstOrDefault<ns_phongban>();
						// The import button is enabled only for a department whose MaPBCha is
						// empty, that is, one with no parent department.
						if (ns_phongban != null && ns_phongban.MaPBCha.IsNullOrEmpty())
						{
							this.btnImportFromBHXHHN.Enabled = true;
						}
						else
						{
							this.btnImportFromBHXHHN.Enabled = false;
						}
						// When the grid was last filled by a search, the flag is reset and the
						// cache is cleared, so the grid goes back to being driven by departments.
						if (this._loadPageInSearchMode)
						{
							this._loadPageInSearchMode = false;
							this.ds_cache_DataTable.Clear();
						}
						List<ns_phongban> list2 = TreeViewProcess.DsPhongCon(this.MaPhongBan);
						// An empty code skips the load and binds a blank table from GetTable
						// instead.
						if (this.MaPhongBan.IsNotNullOrEmpty())
						{
							this.ds_cache_DataTable.Clear();
							// The code list starts with the department itself, followed by the
							// codes from DsPhongCon. For example, department Ma 5 with
							// sub-departments 7 and 9 gives ["5","7","9"], which LoadDetail then
							// uses.
							this.DsMaPhongBan = new List<string>
							{
								list[0].Ma.ToString()
							};
							this.DsMaPhongBan.AddRange(from x in list2
							select x.Ma.ToString());
							this.LoadDetail();
							// Delete-all is enabled only when the reload produced at least one
							// row.
							if (this.ugDanhSach.Rows.Count > 0)
							{
								this.btnXoaAll.Enabled = true;
							}
							else
							{
								this.btnXoaAll.Enabled = false;
							}
						}
						else
						{
							this.ugDanhSach.DataSource = this.GetTable();
						}
					}
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lbdmhc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Process.Start hands the resource value to the shell, which opens it with its default
			// handler.
			Process.Start(Resources.textHuongDanDangKyMaHoChieu);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnGetDataFromWeb_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Gathers, packages and posts the HR data after the user confirms. Nothing is gathered
		/// when there is no web token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnUploadDataToWeb_Click(object sender, EventArgs e)
		{
			// The flag records whether the loading form was shown, so the finally block closes it
			// only in that case. The early return for an empty staff list still passes through
			// finally.
			bool flag = false;
			try
			{
				QLNS_HoSoNV.QLNS_HoSoNV_UploadDataToWeb qLNS_HoSoNV_UploadDataToWeb = new QLNS_HoSoNV.QLNS_HoSoNV_UploadDataToWeb();
				qLNS_HoSoNV_UploadDataToWeb.form = this;
				if (DangNhap.WebToken.IsNullOrEmpty())
				{
					ZMessageNotify.OkError(Resources.textKhongTheTruyCapWebsite, Resources.messBaoLoi);
				}
				else if (ZMessageNotify.YesNoInformation(Resources.textUploadNhanSuDataLenWeb, Resources.messThongBao) == DialogResult.Yes)
				{
					ZThreadLoadingFrm.ShowForm(Resources.messVuiLongDoiTrongGiay, 0);
					flag = true;
					qLNS_HoSoNV_UploadDataToWeb.hoSoNhanSuData = (from x in this._ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID)
					select x.ToHoSoNhanSu()).ToList<HoSoNhanSuData>();
					// Only records with a non-empty Id count toward the GoiSanPham limit. For
					// example, with a limit of 50 and 51 such records, nothing is uploaded, and
					// the user may open FrmFilterHSNS instead.
					int num = qLNS_HoSoNV_UploadDataToWeb.hoSoNhanSuData.Count((HoSoNhanSuData q) => !q.Id.IsNullOrEmpty());
					if (num > DangNhap.ThongTinCongTy.GoiSanPham)
					{
						if (ZMessageNotify.YesNoWarning(Resources.textBanDaDuVuotQuaSoLuongNhanVien, Resources.messBaoLoi) == DialogResult.Yes)
						{
							FrmFilterHSNS frmFilterHSNS = new FrmFilterHSNS();
							frmFilterHSNS.LoadForm();
							frmFilterHSNS.ShowDialog();
						}
					}
					else
					{
						// These per-employee lists are reused and cleared at the top of each
						// iteration, so rows from one employee never carry over to the next.
						List<ns_hosonhansu_GiaDinh> list = new List<ns_hosonhansu_GiaDinh>();
						List<ns_hosonhansu_Luong> source = new List<ns_hosonhansu_Luong>();
						qLNS_HoSoNV_UploadDataToWeb.giaDinhAdds = new List<GiaDinhData>();
						qLNS_HoSoNV_UploadDataToWeb.luongAdds = new List<LuongData>();
						qLNS_HoSoNV_UploadDataToWeb.phongBanData = (from q in CaseClass.LstPhongBan
						select q.ToPhongBan()).ToList<PhongBanData>();
						List<ns_hosonhansu_HDLD> source2 = new List<ns_hosonhansu_HDLD>();
						List<ns_hopdong> list2 = new List<ns_hopdong>();
						qLNS_HoSoNV_UploadDataToWeb.hopDongData = new List<HopDongLaoDongData>();
						List<ns_trinhdo> list3 = new List<ns_trinhdo>();
						qLNS_HoSoNV_UploadDataToWeb.trinhDoData = new List<TrinhDoData>();
						if (!qLNS_HoSoNV_UploadDataToWeb.hoSoNhanSuData.Any<HoSoNhanSuData>())
						{
							ZMessageNotify.OkWarning(Resources.textDanhSachNhanSuTrong, Resources.messThongBao);
							return;
						}
						log2File.WriteLog(Resources.textDangQuetDuLieuLenSoBHXH, null);
						foreach (HoSoNhanSuData current in qLNS_HoSoNV_UploadDataToWeb.hoSoNhanSuData)
						{
							list.Clear();
							source.Clear();
							source2.Clear();
							// A null result from a service becomes an empty list, so AddRange
							// never receives null.
							list.AddRange(this._ns_hosonhansu_GiaDinhSrv.Get_ByMaNhanVien(current.Id) ?? new List<ns_hosonhansu_GiaDinh>());
							List<GiaDinhData> collection = (from x in list
							select x.ToGiaDinh()).ToList<GiaDinhData>();
							qLNS_HoSoNV_UploadDataToWeb.giaDinhAdds.AddRange(collection);
							source.AddRange(this._ns_hosonhansuLuongSrv.Get_ByMaNhanVien(current.Id) ?? new List<ns_hosonhansu_Luong>());
							source2.AddRange(this._ns_hosonhansuHDLDSrv.Get_ByMaNhanVien(current.Id) ?? new List<ns_hosonhansu_HDLD>());
							// Only the salary row with the latest Ngay is uploaded for each
							// employee. It is paired with that employee's latest contract row,
							// which may be null. An employee with no salary rows adds nothing to
							// luongAdds.
							ns_hosonhansu_Luong ns_hosonhansu_Luong = (from x in source
							orderby x.Ngay
							select x).LastOrDefault<ns_hosonhansu_Luong>();
							ns_hosonhansu_HDLD ns_hosonhansu_HDLD = (from x in source2
							orderby x.Ngay
							select x).LastOrDefault<ns_hosonhansu_HDLD>();
							if (ns_hosonhansu_Luong != null)
							{
								qLNS_HoSoNV_UploadDataToWeb.luongAdds.Add(ns_hosonhansu_Luong.ToLuong(current.Id, ns_hosonhansu_HDLD));
							}
						}
						// Contract types and qualifications are read in full once, not per
						// employee, and converted with the company ID.
						list2.AddRange(this._ns_hopdongSrv.GetAll());
						if (list2 != null)
						{
							qLNS_HoSoNV_UploadDataToWeb.hopDongData.AddRange(list2.ToHopDongLaoDong(DangNhap.ThongTinCongTy.ID));
						}
						list3.AddRange(this._ns_trinhdoSrv.GetAll());
						if (list3 != null)
						{
							qLNS_HoSoNV_UploadDataToWeb.trinhDoData.AddRange(list3.ToTrinhDo(DangNhap.ThongTinCongTy.ID));
						}
						ZThreadLoadingFrm.UpdateLoading(Resources.textDangDongGoiDuLieu);
						log2File.WriteLog(Resources.textDangDoc, null);
						List<Thread> list4 = new List<Thread>();
						// Loads the referenced assembly named nhibernateDa and asks
						// ProcessData.GetIServices for the services matching the three entity type
						// names.
						AssemblyName assemblyName = (from x in Assembly.GetExecutingAssembly().GetReferencedAssemblies()
						where x.Name == "nhibernateDa"
						select x).FirstOrDefault<AssemblyName>();
						Assembly asm = Assembly.Load(assemblyName);
						Type[] source3 = new Type[]
						{
							typeof(ns_hosonhansu),
							typeof(ns_hosonhansu_Luong),
							typeof(ns_hosonhansu_GiaDinh)
						};
						Dictionary<Type, object> iServices = ProcessData.GetIServices(this, (from x in source3
						select x.Name).ToArray<string>(), new[]
						{
							asm
						});
						// The folder name combines the temp path, a literal and the current time
						// as a file time, so each upload writes into its own folder.
						qLNS_HoSoNV_UploadDataToWeb.pathTempFolder = string.Format(Resources.urlTepBraverixThoi, Path.GetTempPath(), "AppId", DateTime.Now.ToFileTime());
						if (!Directory.Exists(qLNS_HoSoNV_UploadDataToWeb.pathTempFolder))
						{
							Directory.CreateDirectory(qLNS_HoSoNV_UploadDataToWeb.pathTempFolder);
						}
						// Each thread writes a different list to a file named after a different
						// type, so the threads share no output file. They are background threads,
						// so they cannot keep the process alive on exit.
						Thread thread = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadHoSoNhanSu));
						thread.IsBackground = true;
						thread.Start();
						list4.Add(thread);
						Thread thread2 = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadGiaDinh));
						thread2.IsBackground = true;
						thread2.Start();
						list4.Add(thread2);
						Thread thread3 = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadLuong));
						thread3.IsBackground = true;
						thread3.Start();
						list4.Add(thread3);
						Thread thread4 = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadHopDong));
						thread4.IsBackground = true;
						thread4.Start();
						list4.Add(thread4);
						Thread thread5 = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadTrinhDo));
						thread5.IsBackground = true;
						thread5.Start();
						list4.Add(thread5);
						Thread thread6 = new Thread(new ThreadStart(qLNS_HoSoNV_UploadDataToWeb.threadPhongBan));
						thread6.IsBackground = true;
						thread6.Start();
						list4.Add(thread6);
						// Every writer is joined before zipping. Zipping any earlier could miss
						// files that are still being written.
						foreach (Thread current2 in list4)
						{
							current2.Join();
						}
						string text = qLNS_HoSoNV_UploadDataToWeb.pathTempFolder + "\\BackupData.zip";
						qLNS_HoSoNV_UploadDataToWeb.pathTempFolder.ZipFolder(text);
						log2File.WriteLog(Resources.textDongGoiThanhCong, null);
						ZThreadLoadingFrm.UpdateLoading(Resources.textDangDongBoDuLieu);
						// The whole zip is read into memory and sent as a base64 form field next
						// to the company ID.
						string text2 = Convert.ToBase64String(File.ReadAllBytes(text));
						using (WebClient webClient = new WebClient())
						{
							webClient.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + DangNhap.WebToken);
							log2File.WriteLog(Resources.textConnectDongBoDuLieuHCTH, null);
							NameValueCollection nameValueCollection = new NameValueCollection();
							nameValueCollection.Add(APIKey.App_MaCongTy, DangNhap.ThongTinCongTy.ID);
							nameValueCollection.Add(APIKey.File_Data, text2);
							// WebClient form-encodes the values and posts them to WebUrl plus the
							// sync path. The response bytes are decoded as UTF-8, logged and
							// deserialized into a SyncResult.
							byte[] bytes = webClient.UploadValues(DangNhap.WebUrl + Resources.urlSyncNhanSuData, Resources.POST, nameValueCollection);
							string text3 = Encoding.UTF8.GetString(bytes);
							log2File.WriteLog(text3, null);
							SyncResult syncResult = new JavaScriptSerializer().Deserialize<SyncResult>(text3);
							// Each of the four known result codes has its own message. Any other
							// code shows nothing.
							if (syncResult.ResultCode == SyncCode.Success)
							{
								ZMessageNotify.Ok(Resources.textDongBoDataLenWebThanhCong, Resources.messThongBao);
							}
							else if (syncResult.ResultCode == SyncCode.InvalidData)
							{
								ZMessageNotify.OkError(Resources.textDaCoLoiXayRaXinVuiLongKiemTraLogOpera, Resources.messBaoLoi);
							}
							else if (syncResult.ResultCode == SyncCode.Failed)
							{
								ZMessageNotify.OkError(Resources.textDongBoDuLieuHoSoNhanSuThatBai, Resources.messBaoLoi);
							}
							else if (syncResult.ResultCode == SyncCode.Exception)
							{
								ZMessageNotify.OkError(Resources.textCoLoiXayRaDongBoDuLieuHoSoNhanViencho, Resources.messBaoLoi);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while gathering, writing, zipping or posting ends up here and is
				// shown to the user.
				ex.ShowException(false, "");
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
		/// The target file is pathFolder\TypeName, with no extension added here. The six upload
		/// threads call this at the same time, each with a different key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveDataToXml(Type key, IList data, string pathFolder)
		{
			string fileName = string.Format("{0}\\{1}", pathFolder, key.Name);
			ProcessData.WriteDataToXML(data, fileName);
		}

		/// <summary>
		/// What one upload to the web carries: the company's staff, family, salary, contract-type, qualification and
		/// department rows. Each thread method writes one of the lists as XML into pathTempFolder, which is zipped
		/// and posted once all of them have finished.
		/// </summary>
		private sealed class QLNS_HoSoNV_UploadDataToWeb
		{
			/// <summary>
			/// All fields are set on the UI thread before any thread starts, and the thread methods
			/// only read them. The form reference is used only to reach SaveDataToXml.
			/// </summary>
			public QLNS_HoSoNV form;
			public string pathTempFolder;
			public List<HoSoNhanSuData> hoSoNhanSuData;
			public List<GiaDinhData> giaDinhAdds;
			public List<LuongData> luongAdds;
			public List<HopDongLaoDongData> hopDongData;
			public List<TrinhDoData> trinhDoData;
			public List<PhongBanData> phongBanData;

			public void threadHoSoNhanSu() { form.SaveDataToXml(typeof(HoSoNhanSuData), hoSoNhanSuData, pathTempFolder); }
			public void threadGiaDinh() { form.SaveDataToXml(typeof(GiaDinhData), giaDinhAdds, pathTempFolder); }
			public void threadLuong() { form.SaveDataToXml(typeof(LuongData), luongAdds, pathTempFolder); }
			public void threadHopDong() { form.SaveDataToXml(typeof(HopDongLaoDongData), hopDongData, pathTempFolder); }
			public void threadTrinhDo() { form.SaveDataToXml(typeof(TrinhDoData), trinhDoData, pathTempFolder); }
			public void threadPhongBan() { form.SaveDataToXml(typeof(PhongBanData), phongBanData, pathTempFolder); }
		}

		/// <summary>
		/// Releases the designer-created components only when disposing is true, then lets the base
		/// class finish disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
