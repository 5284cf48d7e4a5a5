/*
 * Handles the employee-record form's toolbar actions: pulling staff records from a remote service,
 * importing and exporting salary data from Excel, moving staff between departments, SMS template
 * download and import, function-key shortcuts, and grid paging. Most handlers first require a
 * selected department in MaPhongBan, then run a modal form. Afterwards they usually clear
 * ds_cache_DataTable and call LoadGrid for the department's first page of 100 rows. Two import
 * handlers first compare the company's count of active records with its GoiSanPham limit and stop
 * when it is exceeded. The paging buttons only move cbo_selectPage, and its SelectedIndexChanged
 * handler does the actual loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Diagnostics;
using vBHXH.FrmNhanSu;
using Infragistics.Win.UltraWinTree;
using vBHXH.FrmNhanSu.NhanSu;
using System.Xml.Linq;
using vBHXH.ServiceReference;
using vBHXH.Models.HoSoHN.HoSoLaoDong;
using vBHXH.Base;
using NHibernate.Linq;

namespace vBHXH.Frm
{
	public partial class QLNS_HoSoNV : vBHXH.Base.FrmControl
	{
		//-------------------------
		#region Constructor
		//-------------------------

		private void btnImportFromBHXHHN_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Counts the logged-in company's records whose DaNghiViec is not 1. When that
				// exceeds GoiSanPham the import is refused: the user may open FrmFilterHSNS, and
				// the handler returns either way.
				var count = _ns_hosonhansuSrv.Query.Count(x => x.CongTyId == DangNhap.ThongTinCongTy.ID && x.DaNghiViec != 1);
				if (count > DangNhap.ThongTinCongTy.GoiSanPham)
				{
					var result = ZMessageNotify.YesNoWarning("Bạn đã đăng ký quá số lượng trên phần mềm, bạn có muốn dìm thêm số lượng đăng ký hay không?", "Cảnh báo");
					if (result == DialogResult.Yes)
					{
						var frm = new FrmFilterHSNS();
						frm.LoadForm();
						frm.ShowDialog();
					}
					return;
				}
				if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
				{
					ZMessageNotify.OkWarning("Chưa chọn phòng ban", MainResource.textCaption);
					return;
				}
				object[] param = null;
				byte[] msgSignature = new byte[0];
				dangky_dichvu dangky = null;
				ServicesClient client = FormMainXp.Client;
				// First remote call, whose reply arrives in param, and only param[0] is read. If
				// param[0] contains "-1" the reply is parsed. If it contains "-2" a failure
				// message is shown. A null param or any other text ends the handler with no
				// message.
				client.Process("8001", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "DELDK", MauMaXoaHoSo.XOA_DANGKY_DICHVU, DangNhap.ThongTinCongTy.ID.ToString(), msgSignature, ref param);
				if (param != null && !(param[0].ToString().IndexOf("-1") == -1))
				{
					string result = param[0].ToString();
					if (result.Contains(vBHXH.Utils.Const.RETVAL_CODE_SPLIT_CHAR))
					{
						// The reply is cut on RETVAL_CODE_SPLIT_CHAR, and only the second segment
						// is kept. That segment is cut into lines on NEWLINE_SPLIT_CHAR, and only
						// the first line is split into fields. If any separator is missing,
						// control drops to the failure message after these blocks.
						string[] ketquas = result.Split(new[] { vBHXH.Utils.Const.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
						if (ketquas[1].Contains(vBHXH.Utils.Const.SPLIT_CONTENT_MESSAGE_CHAR))
						{
							result = ketquas[1];
							if (result.Contains(vBHXH.Utils.Const.NEWLINE_SPLIT_CHAR))
							{
								ketquas = result.Split(new[] { vBHXH.Utils.Const.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
								if (ketquas[0].Contains(vBHXH.Utils.Const.SPLIT_CONTENT_MESSAGE_CHAR))
								{

									string[] resultStr = ketquas[0].Split(new[] { vBHXH.Utils.Const.SPLIT_CONTENT_MESSAGE_CHAR }, StringSplitOptions.None);

									dangky = new dangky_dichvu();
									// The field at index 12 goes through Convert.ToBoolean. A text
									// other than "True" or "False" throws, and the outer catch
									// reports it through ShowException. A false value shows the
									// failure message in the else branch below.
									dangky.DangHoatDong = Convert.ToBoolean(resultStr[12]);
									if (dangky.DangHoatDong)
									{
										object[] parameters = null;
										ServicesClient clients = FormMainXp.Client;
										byte[] msgSign = new byte[0];
										// Key sent with the second call, built from the unit code
										// and city id; for example MaDonVi "ABC" and ThanhPhoId 7
										// give "ABC-7".
										var nswx = DangNhap.ThongTinCongTy.MaDonVi + "-" + DangNhap.ThongTinCongTy.ThanhPhoId;
										vBHXH.Utils.log2File.WriteLog("Xóa Hồ sơ ở hải hợp");
										clients.Process("8001", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "DELETE_DATA_HSLD", nswx, DangNhap.ThongTinCongTy.ID.ToString(), msgSign, ref parameters);
										// Any non-null reply counts as success. A null reply asks
										// the user to recheck the account name and password.
										if (parameters != null)
										{
											vBHXH.Utils.log2File.WriteLog("Xóa hồ sơ hải hợp thành công");
											try
											{
												string XmlStr = parameters[0].ToString();
												// The XML declaration text is removed first. Then
												// only the text between the first and second ';' is
												// parsed, so the reply must contain at least one ';'
												// before the XML.
												XDocument XDoc = XDocument.Parse(XmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Split(';')[1]);
												List<hoso_laodongVN> datalist = new List<hoso_laodongVN>();
												// Each HSLD child of the root becomes one
												// hoso_laodongVN. A missing child element makes
												// .Value throw, and a non-numeric IsNNTN makes
												// Convert.ToInt32 throw; both land in the catch
												// below. QuocTich, TinhTrangNguoiLoaoDong and
												// TinhTrangBaoHiem are set to empty strings instead
												// of being read.
												datalist = (from c in XDoc.Root.Elements("HSLD")
															select new hoso_laodongVN()
															{
																MaSoBHXH = c.Element("MaSoBHXH").Value,
																HoVaTen = c.Element("HoVaTen").Value,
																GioiTinh = c.Element("GioiTinh").Value,
																NgayThangNamSinh = c.Element("NgayThangNamSinh").Value,
																DanToc = c.Element("DanToc").Value,
																QuocTich = "",
																TonGiao = c.Element("TonGiao").Value,
																NoiDKNKTT = c.Element("NoiDKNKTT").Value,
																SoCMTND = c.Element("SoCMTND").Value,
																NgayCapCMTND = c.Element("NgayCapCMTND").Value,
																NoiCapCMTND = c.Element("NoiCapCMTND").Value,
																TinhTrangNguoiLoaoDong = "",
																TinhTrangBaoHiem = "",
																NoiOHienTai = c.Element("NoiOHienTai").Value,
																SDT = c.Element("SDT").Value,
																Email = c.Element("Email").Value,
																LienLacNgayElbevoA = c.Element("LienLacNgayElbevoA").Value,
																LienLacNgayElbevoB = c.Element("LienLacNgayElbevoB").Value,
																PhonePhong = c.Element("PhonePhong").Value,
																TrinhDoChuyenMon = c.Element("TrinhDoChuyenMon").Value,
																NhomChucDanh = c.Element("NhomChucDanh").Value,
																ChucDanh = c.Element("ChucDanh").Value,
																TinhTrangNhanVien = c.Element("TinhTrangNhanVien").Value,
																NgayVaoLam = c.Element("NgayVaoLam").Value,
																NgayThulamViec = c.Element("NgayThulamViec").Value,
																BacLuong = c.Element("BacLuong").Value,
																GiaTriHeSoLuong = c.Element("GiaTriHeSoLuong").Value,
																MucLuongTheoHDNgay = c.Element("MucLuongTheoHDNgay").Value,
																TroCapChucVu = c.Element("TroCapChucVu").Value,
																TroCapThamNien = c.Element("TroCapThamNien").Value,
																TroCapTrachNhiem = c.Element("TroCapTrachNhiem").Value,
																TroCapDocHai = c.Element("TroCapDocHai").Value,
																TroCapKhac = c.Element("TroCapKhac").Value,
																TenNganHang = c.Element("TenNganHang").Value,
																SoThe = c.Element("SoThe").Value,
																TinhTrangHoSo = c.Element("TinhTrangHoSo").Value,
																MaTinh = c.Element("MaTinh").Value,
																Tentinh = c.Element("Tentinh").Value,
																IsNNTN = Convert.ToInt32(c.Element("IsNNTN").Value)

															}).ToList<hoso_laodongVN>();

												// The parsed list is handed to frmLayDuLieuBHXH for
												// the current department. Once that modal closes,
												// the form is reloaded, the cache is emptied and
												// page one is reloaded.
												frmLayDuLieuBHXH frm = new frmLayDuLieuBHXH();
												frm.MaPhongBan = MaPhongBan;
												frm.Import(datalist);
												frm.ShowDialog();
												LoadForm();
												ds_cache_DataTable.Clear();
												LoadGrid(MaPhongBan, 0, 100, true, "");
											}
											catch (Exception)
											{
												ZMessageNotify.OkError("Lỗi lấy dữ liệu xml", "Thông Báo");
												return;
											}
											return;
										}
										else
										{
											ZMessageNotify.OkInformation("Kiểm tra lại tên danh ngân và mật khẩu", AlertResource.Error_Title);
											return;
										}
									}
									else
									{
										ZMessageNotify.OkInformation("Sao chép đăng ký dịch vụ thất bại. Đăng ký dịch vụ: Tên người dùng chưa được đăng ký hoặc bị khóa trên Cổng dịch vụ điện tử BHXH Việt Nam", AlertResource.Error_Title);
										return;
									}
								}
							}
						}
						// Reached when the reply had the code separator but not the expected
						// content or line separators.
						ZMessageNotify.OkInformation("Sao chép đăng ký dịch vụ thất bại. Đăng ký dịch vụ: Tên người dùng chưa được đăng ký hoặc bị khóa trên Cổng dịch vụ điện tử BHXH Việt Nam", AlertResource.Error_Title);
						return;
					}
				}
				else if (param != null && !(param[0].ToString().IndexOf("-2") == -1))
				{
					ZMessageNotify.OkInformation("Sao chép đăng ký dịch vụ thất bại. Đăng ký dịch vụ: Tên người dùng chưa được đăng ký hoặc bị khóa trên Cổng dịch vụ điện tử BHXH Việt Nam", AlertResource.Error_Title);
					return;
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
				return;
			}
		}

		private void ugDanhSach_BeforeRowFilterDropDown(object sender, BeforeRowFilterDropDownEventArgs e)
		{
			// For the gender column, the generated filter entries are replaced by exactly two
			// fixed values.
			if (e.Column.Key.Equals(colGioiTinh))
			{
				e.ValueList.ValueListItems.Clear();
				e.ValueList.ValueListItems.Add("Nam");
				e.ValueList.ValueListItems.Add("Nữ");
				return;
			}
			// For other columns, at most one item is dropped for each of the three status texts.
			// The index is not advanced after RemoveAt because the next item shifts into the same
			// slot. Example: for [A, "Chờ trả sổ", B, "Chờ trả sổ"], only the first match is
			// removed, so the list becomes [A, B, "Chờ trả sổ"].
			int count = 0;
			List<string> lst = new List<string>() { "Đã đăng ký", "Chờ trả sổ", "Đã trả sổ" };
			while (count <= e.ValueList.ValueListItems.Count - 1 && lst.Count > 0)
			{
				if (lst.Contains(e.ValueList.ValueListItems[count].DisplayText))
				{
					lst.Remove(e.ValueList.ValueListItems[count].DisplayText);
					e.ValueList.ValueListItems.RemoveAt(count);
					continue;
				}
				count++;
			}
		}

		private void btnCapNhatLuong_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
				{
					ZMessageNotify.OkWarning("Chưa chọn phòng ban", MainResource.textCaption);
					return;
				}
				OpenFileDialog openFileDialog1 = new OpenFileDialog()
				{
					InitialDirectory = "E:\\My Documents",
					Title = "Chọn file",
					FileName = "",
					Filter = "All files | *.xls; *.xlsx;"
				};
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The loading indicator covers only Import. It is closed before the result
					// dialog opens and shown again while the grid reloads.
					ShowThreadLoading(null);
					FrmImportExcel_LuongNV frmImportExcel_HoSoNV = new FrmImportExcel_LuongNV()
					{
						FileName = openFileDialog1.FileName,
						MaPhongBan = MaPhongBan
					};
					frmImportExcel_HoSoNV.Import();
					CloseThreadLoading(null);
					frmImportExcel_HoSoNV.ShowDialog();
					ShowThreadLoading(null);
					LoadGrid(MaPhongBan, 0, 100, true, "");
					CloseThreadLoading(null);
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		private void btnXuatLuong_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
				{
					ZMessageNotify.OkWarning("Chưa chọn phòng ban", MainResource.textCaption);
					return;
				}
				// The export form is shown only when LoadDetail returns true. It is disposed
				// afterwards unless closing it already did so.
				FrmExportExcel_LuongNV frm = new FrmExportExcel_LuongNV() { MaPhongBan = MaPhongBan };
				DataTable table = ugDanhSach.DataSource as DataTable;
				if (frm.LoadDetail())
				{
					frm.ShowDialog(this);
				}
				if (!frm.IsDisposed)
				{
					frm.Dispose();
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		private void btnNhapLuong_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
				{
					ZMessageNotify.OkWarning("Chưa chọn phòng ban", MainResource.textCaption);
					return;
				}
				OpenFileDialog openFileDialog1 = new OpenFileDialog()
				{
					InitialDirectory = "E:\\My Documents",
					Title = "Chọn file",
					FileName = "",
					Filter = "All files | *.xls; *.xlsx;",
					RestoreDirectory = true,
					Multiselect = false
				};
				// Any dialog result other than Cancel goes on to the import.
				if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
				{
					FrmImportExcel_LuongNV frm = new FrmImportExcel_LuongNV()
					{
						FileName = openFileDialog1.FileName,
						MaPhongBan = MaPhongBan
					};
					// The result dialog appears only when Import returns true. The cache is
					// cleared and the grid reloaded only if frm.success is set after that dialog
					// closes.
					if (frm.Import())
					{
						frm.ShowDialog(this);

						if (frm.success)
						{
							MessageBox.Show(this,
								string.Format("Nhập lương thành công vào '{0}'", frm.TenPhongBan),
							   MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							ds_cache_DataTable.Clear();
							LoadGrid(MaPhongBan, 0, 100, true, "");
						}
					}
				}
			}
			catch (IOException ex)
			{
				// This test matches the English wording of a locked-file error, so a locked file
				// is shown with the dedicated resource key. Any other IOException is shown without
				// a key.
				if (ex.Message.Contains("because it is being used by another process"))
				{
					vBHXH.Utils.FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
				}
				else
				{
					vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}


		private void btnChuyenPhongBan_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The transfer form starts from the current department. The cache is cleared and
				// the grid reloaded whatever the user did in that form.
				FrmChuyenPB_NSHSNV frm = new FrmChuyenPB_NSHSNV(MaPhongBan);
				frm.LoadDetail();
				frm.ShowDialog(this);
				if (!frm.IsDisposed)
				{
					frm.Dispose();
				}
				ds_cache_DataTable.Clear();
				LoadGrid(MaPhongBan, 0, 100, true, "");
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}


		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// PerformClick runs the matching button's Click handler. Keys that are not listed,
				// such as F7 and F8, do nothing here. In every case the key is still passed to the
				// base class afterwards.
				switch (keyData)
				{
					case Keys.F1:
						btnThem.PerformClick();
						break;
					case Keys.F2:
						btnSua.PerformClick();
						break;
					case Keys.F3:
						btnXoa.PerformClick();
						break;
					case Keys.F4:
						ultraButton3.PerformClick();
						break;
					case Keys.F5:
						btnXuatExcel.PerformClick();
						break;
					case Keys.F6:
						btnImport.PerformClick();
						break;
					case Keys.F9:
						btnTimKiem.PerformClick();
						break;
					case Keys.F10:
						btnXuatLuong.PerformClick();
						break;
					case Keys.F11:
						btnNhapLuong.PerformClick();
						break;
					case Keys.F12:
						btnXoaAll.PerformClick();
						break;
				}

				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
				// Even after an error, the key still goes to the base class so normal key handling
				// continues.
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		private void btnKiemTra_Click(object sender, EventArgs e)
		{
			frmTimKiemTTNS_HUE frm = new frmTimKiemTTNS_HUE();
			frm.ShowDialog();
		}
		private void btnSMSTemplateNew_Click(object sender, EventArgs e)
		{
			try
			{
				vBHXH.Utils.FormatProcess.SaveAndRunFileEmbedded("vBHXH.FrmQuanLyHoSo.FrmQLHSNhanVien.Templates.SMS_NSHSNV.xlsx", "SMS_NSHSNV.xlsx");
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		private void btnImportSMSNew_Click(object sender, EventArgs e)
		{
			try
			{
				var count = _ns_hosonhansuSrv.Query.Count(x => x.CongTyId == DangNhap.ThongTinCongTy.ID && x.DaNghiViec != 1);
				if (count > DangNhap.ThongTinCongTy.GoiSanPham)
				{
					var result = ZMessageNotify.YesNoWarning("Bạn đã đăng ký quá số lượng trên phần mềm, bạn có muốn dìm thêm số lượng đăng ký hay không?", "Cảnh báo");
					if (result == DialogResult.Yes)
					{
						var frm = new FrmFilterHSNS();
						frm.LoadForm();
						frm.ShowDialog();
					}
					return;
				}
				if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
				{
					ZMessageNotify.OkWarning("Chưa chọn phòng ban", MainResource.textCaption);
					return;
				}
				OpenFileDialog openFileDialog1 = new OpenFileDialog()
				{
					InitialDirectory = "E:\\My Documents",
					Title = "Chọn file",
					FileName = "",
					Filter = "All files | *.xls; *.xlsx;"
				};
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					FrmImportSMS_New_NSHSNV frm = new FrmImportSMS_New_NSHSNV()
					{
						FileName = openFileDialog1.FileName,
						ImportFromSMS = true,
						MaPhongBan = MaPhongBan
					};
					DialogResult kq;
					// The finally block closes the loading form even when Import throws. The bare
					// rethrow sends that exception on to the outer catch.
					try
					{
						ZThreadLoadingFrm.ShowForm("Chép dữ liệu từ excel", 0);
						kq = frm.Import();
					}
					catch (Exception)
					{
						throw;
					}
					finally
					{
						ZThreadLoadingFrm.CloseForm();
					}
					// The cache is cleared whatever Import returned. The result dialog and the
					// reload happen only when Import returned OK.
					ds_cache_DataTable.Clear();
					if (kq == DialogResult.OK)
					{
						frm.ShowDialog();
						LoadGrid(MaPhongBan, 0, 100, true, "");
					}

				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		//-------------------------

		#endregion

		//-------------------------
		#region Handle Event
		//-------------------------

		private void btnPagingNext_Click(object sender, EventArgs e)
		{
			try
			{
				// SelectedIndex is -1 when nothing is selected; since -1 is less than totalPage -
				// 1 whenever totalPage is at least 1, Next then selects index 0. With totalPage 5,
				// index 3 moves to 4, and index 4 stays put.
				int selPage = Convert.ToInt32(cbo_selectPage.SelectedIndex);
				if (selPage < totalPage - 1)
				{
					selPage = selPage + 1;
					// Setting a new index raises SelectedIndexChanged, which loads the page; these
					// buttons do no loading themselves.
					cbo_selectPage.SelectedIndex = selPage;
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		private void btnPagingPre_Click(object sender, EventArgs e)
		{
			try
			{
				int selPage = Convert.ToInt32(cbo_selectPage.SelectedIndex);
				// At index 0 nothing changes, so no event fires and no reload happens.
				if (selPage - 1 >= 0)
				{
					selPage = selPage - 1;
					cbo_selectPage.SelectedIndex = selPage;
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
			}
		}

		private void btnPagingLast_Click(object sender, EventArgs e)
		{
			// With an empty list this sets -1, which clears the selection; the change handler then
			// treats -1 as page 1.
			cbo_selectPage.SelectedIndex = cbo_selectPage.Items.Count - 1;
		}

		private void btnPagingFirst_Click(object sender, EventArgs e)
		{
			cbo_selectPage.SelectedIndex = 0;
		}

		private void cbo_selectPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			var page = 0;
			// No selection is treated as page 1; otherwise the zero-based index becomes a
			// one-based page number.
			if (cbo_selectPage.SelectedIndex == -1)
			{
				page = 1;
			}
			else
			{
				page = cbo_selectPage.SelectedIndex + 1;
			}

			// A totalPage of 0 is shown as 1. For example, index 2 with totalPage 7 shows " 3 /
			// 7".
			lblPaging.Text = String.Format(" {0} / {1}", page, totalPage != 0 ? totalPage : 1);

			string keyword = txtTimKiem.Text;


			// In search mode the grid is loaded by keyword with an empty department; otherwise it
			// is loaded by department with an empty keyword. LoadGrid receives the zero-based page
			// index page - 1 and a size of 100, with false in the fourth argument where the button
			// handlers pass true.
			if (_loadPageInSearchMode == true)
			{
				LoadGrid("", page - 1, 100, false, keyword);

			}
			else
			{
				LoadGrid(MaPhongBan, page - 1, 100, false, "");

			}
		}

		#endregion
	}
}
