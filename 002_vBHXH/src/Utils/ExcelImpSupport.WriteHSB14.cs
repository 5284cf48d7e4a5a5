/*
 * Fills an embedded Excel template with one form per HSB_14_dt record and returns the saved
 * workbook path, or null on any failure. The template is written to a per-day output folder and
 * opened with EPPlus. With an empty list, the template sheet itself gets only the recipient line,
 * optional barcode and dated signature line. Otherwise the sheet at index 1 is copied once per
 * record, and each copy gets personal data, option markers and delivery details. The original
 * sheet is then deleted and the workbook saved. Errors are reported through
 * FormatProcess.ShowException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.Common;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using System.Drawing;
using System.Threading;
using System.Globalization;
using nhibernateCor.Domain;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
	public static partial class ExcelImpSupport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Write_XLSX_ListToGrid_HSB14<T>(string file_output, TemplateExcel enumTemplate, List<HSB_14_dt> inputObject, CommonDVi _commonDvi, string pathBarcode)
		{
			try
			{
				// The thread culture is set to Vietnamese and stays that way for this thread after
				// the method returns.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
				string source = sdenum.EnumHelper.GetDescription(enumTemplate);
				string str = DateTime.Now.ToString("yyyyMMdd");
				// Output goes to a per-day folder under the application directory, e.g.
				// EXCEL_OUTPUT\20240105\name.xlsx.
				string text = Application.StartupPath + "\\EXCEL_OUTPUT\\" + str + "\\";
				string text2 = text + file_output + ".xlsx";
				if (!Directory.Exists(Path.GetDirectoryName(text2)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(text2));
				}
				// The template is written to the output path first, and it is opened only if a
				// file then exists there; otherwise the method returns null.
				FormatProcess.SaveFileEmbedded(source, text2, "", "");
				if (File.Exists(text2))
				{
					FileInfo inputFile = new FileInfo(text2);
					using (ExcelPackage excelPackage = new ExcelPackage(inputFile))
					{
						ExcelWorksheet excelWorksheet;
						// Column and row anchor for the barcode picture. The same values are
						// reused on every sheet.
						int num = 8;
						int num2 = 3;
						try
						{
							excelWorksheet = excelPackage.Workbook.Worksheets["HSB14_Template"];
						}
						catch (Exception)
						{
							excelWorksheet = excelPackage.Workbook.Worksheets["HSB14_Template"];
						}
						// Empty input keeps the template sheet instead of deleting it, fills only
						// the header and date, and returns early.
						if (inputObject.Count == 0)
						{
							if (File.Exists(pathBarcode))
							{
								Image image = Image.FromFile(pathBarcode);
								ExcelPicture excelPicture = excelWorksheet.Drawings.AddPicture("BarCodeImage", image);
								excelPicture.From.Column = num;
								excelPicture.From.Row = num2;
								// The picture is sized to 220 by 80 pixels and nudged 2 units from
								// its anchor cell.
								excelPicture.SetSize(220, 80);
								excelPicture.From.ColumnOff = 2;
								excelPicture.From.RowOff = 2;
							}
							excelWorksheet.Cells[7, 4].Value = "Kính gủi: BHXH " + _commonDvi.ThanhPho;
							string text3 = _commonDvi.ThanhPho;
							// The province prefix is stripped, e.g. "TP. Hà Nội" becomes "Hà Nội"
							// and "Tỉnh Nghệ An" becomes "Nghệ An". A null ThanhPho throws here,
							// and the general catch then returns null.
							if (text3.Contains("TP. "))
							{
								text3 = text3.Substring(4, text3.Length - 4);
							}
							if (text3.Contains("Tỉnh "))
							{
								text3 = text3.Substring(5, text3.Length - 5);
							}
							excelWorksheet.Cells[38, 8].Value = $"{text3}, ngày {DateTime.Now.Day} tháng {DateTime.Now.Month} năm {DateTime.Now.Year}";
							excelPackage.Save();
							return text2;
						}
						// The counter starts at 1 and prefixes each sheet name and barcode picture
						// name. This keeps names unique when two records share the same HoTen,
						// e.g. "1_<HoTen>" and "2_<HoTen>".
						int num3 = 1;
						foreach (HSB_14_dt item in inputObject)
						{
							object obj = ReflectPropertyValue(item, "HoTen");
							if (obj == null)
							{
								obj = "";
							}
							// Each new sheet is a copy of the sheet at index 1. Copies are
							// appended after it, so that index keeps pointing at the template for
							// every iteration.
							ExcelWorksheet excelWorksheet2 = excelPackage.Workbook.Worksheets.Add(num3 + "_" + item.HoTen, excelPackage.Workbook.Worksheets[1]);
							if (File.Exists(pathBarcode))
							{
								Image image2 = Image.FromFile(pathBarcode);
								ExcelPicture excelPicture2 = excelWorksheet2.Drawings.AddPicture("BarCodeImage" + num3, image2);
								excelPicture2.From.Column = num;
								excelPicture2.From.Row = num2;
								excelPicture2.SetSize(220, 80);
								excelPicture2.From.ColumnOff = 2;
								excelPicture2.From.RowOff = 2;
							}
							excelWorksheet2.Cells[7, 4].Value = "Kính gủi: BHXH " + _commonDvi.ThanhPho;
							excelWorksheet2.Cells[9, 2].Value = "Họ và tên: " + item.HoTen;
							excelWorksheet2.Cells[9, 7].Value = "Ngày sinh: " + item.NgaySinh;
							// A GioiTinh of "1" prints "Nam" and any other non-empty value prints
							// "Nữ". Null or empty leaves the label blank.
							if (!string.IsNullOrEmpty(item.GioiTinh))
							{
								excelWorksheet2.Cells[9, 10].Value = "Giới tính: " + ((item.GioiTinh == "1") ? "Nam" : "Nữ");
							}
							else
							{
								excelWorksheet2.Cells[9, 10].Value = "Giới tính: ";
							}
							excelWorksheet2.Cells[10, 2].Value = "Số định danh: " + item.SoDinhDanh;
							excelWorksheet2.Cells[11, 2].Value = "Số CMND: " + item.SoCMND + " Nơi cấp: " + item.NoiCap;
							excelWorksheet2.Cells[12, 2].Value = "Ngày cấp: " + item.NgayCap;
							excelWorksheet2.Cells[13, 2].Value = "ĐT liên hệ: " + item.SDT;
							excelWorksheet2.Cells[14, 2].Value = "Địa chỉ liên hệ: " + item.DiaChiLH;
							excelWorksheet2.Cells[15, 2].Value = "Họ và tên người đại diện (nếu có): " + item.HoTenUQ;
							excelWorksheet2.Cells[16, 3].Value = "Ngày sinh: " + item.NgaySinhUQ;
							if (!string.IsNullOrEmpty(item.GioiTinhUQ))
							{
								excelWorksheet2.Cells[16, 9].Value = "Giới tính: " + ((item.GioiTinhUQ == "1") ? "Nam" : "Nữ");
							}
							else
							{
								excelWorksheet2.Cells[16, 9].Value = "Giới tính: ";
							}
							excelWorksheet2.Cells[17, 9].Value = "Nội dung yêu cầu giải quyết: " + item.NoiDungYCGQ;
							// Option flags are strings compared case-sensitively with "True". Any
							// other value, including null, leaves that row unmarked. Each chosen
							// option sets the Formula of its column-B cell to the same fixed text.
							if (item.BHXH1Lan == "True")
							{
								excelWorksheet2.Cells[18, 2].Formula = "2D26";
							}
							if (item.LuongHuu == "True")
							{
								excelWorksheet2.Cells[19, 2].Formula = "2D26";
								if (!string.IsNullOrEmpty(item.TuThangLH))
								{
									// The month value is expected as "month/year", e.g. "05/2024"
									// gives "Từ tháng: 05 năm 2024". A value with no '/' throws,
									// and the general catch then returns null.
									string[] array = item.TuThangLH.Split(new char[1]
									{
										'/'
									});
									excelWorksheet2.Cells[19, 5].Value = "Từ tháng: " + array[0] + " năm " + array[1];
								}
								excelWorksheet2.Cells[20, 3].Value = "Địa chỉ nơi nhận: " + item.DiaChiNoiNhan;
								excelWorksheet2.Cells[21, 3].Value = "Nơi khám BHXH: " + item.NoiKCBLH;
							}
							if (item.TroCap1Lan == "True")
							{
								excelWorksheet2.Cells[22, 2].Formula = "2D26";
							}
							if (item.ChuyenNoiNhanLH == "True")
							{
								excelWorksheet2.Cells[23, 2].Formula = "2D26";
								if (!string.IsNullOrEmpty(item.TuThangNhanLH))
								{
									string[] array2 = item.TuThangNhanLH.Split(new char[1]
									{
										'/'
									});
									excelWorksheet2.Cells[23, 8].Value = "Từ tháng: " + array2[0] + " năm " + array2[1];
								}
								excelWorksheet2.Cells[24, 3].Value = "Địa chỉ nơi nhận: " + item.DiaChiNhanLH;
							}
							if (item.ChuyenQLHuongLH == "True")
							{
								excelWorksheet2.Cells[25, 2].Formula = "2D26";
								if (!string.IsNullOrEmpty(item.TuThangQLHuongLH))
								{
									string[] array3 = item.TuThangQLHuongLH.Split(new char[1]
									{
										'/'
									});
									excelWorksheet2.Cells[25, 10].Value = "Từ tháng: " + array3[0] + " năm " + array3[1];
								}
								excelWorksheet2.Cells[26, 3].Value = "Địa chỉ nơi nhận: " + item.DiaChiQLHuongLH;
							}
							if (item.HuongLaiLH == "True")
							{
								excelWorksheet2.Cells[27, 2].Formula = "2D26";
								excelWorksheet2.Cells[28, 3].Value = "Nơi khám BHXH: " + item.NoiKCBHLLH;
							}
							if (item.NhanThangChuaNhan == "True")
							{
								excelWorksheet2.Cells[29, 2].Formula = "2D26";
								excelWorksheet2.Cells[30, 3].Value = "Nơi khám BHXH: " + item.NoiKCBNTCN;
							}
							if (item.YeuCauKhac == "True")
							{
								excelWorksheet2.Cells[31, 5].Value = item.NoiDung ?? "";
								excelWorksheet2.Cells[31, 2].Formula = "2D26";
							}
							// HinhThuc "1" marks row 33 and "3" marks row 34 with the bank
							// details. Any other value marks neither delivery row.
							if (item.HinhThuc == "1")
							{
								excelWorksheet2.Cells[33, 2].Formula = "2D26";
								// NoiNhan decides which of columns 5 and 8 gets the marker
								// formula. The other column gets the "Bưu điện" text.
								if (item.NoiNhan == "1")
								{
									excelWorksheet2.Cells[33, 5].Formula = "2D26";
									excelWorksheet2.Cells[33, 8].Value = "Bưu điện";
								}
								else
								{
									excelWorksheet2.Cells[33, 5].Value = "Bưu điện";
									excelWorksheet2.Cells[33, 8].Formula = "2D26";
								}
							}
							else if (item.HinhThuc == "3")
							{
								excelWorksheet2.Cells[34, 2].Formula = "2D26";
								excelWorksheet2.Cells[34, 4].Value = "Tên chủ TK: " + item.TenChuTK + " CMND: " + item.SoCMND2 + " Số tài khoản: " + item.SoTK + " Ngân hàng: " + item.NganHang + " Chi nhánh: " + item.ChiNhanh;
							}
							string text4 = _commonDvi.ThanhPho;
							if (text4.Contains("TP. "))
							{
								text4 = text4.Substring(4, text4.Length - 4);
							}
							if (text4.Contains("Tỉnh "))
							{
								text4 = text4.Substring(5, text4.Length - 5);
							}
							excelWorksheet2.Cells[38, 8].Value = $"{text4}, ngày {DateTime.Now.Day} tháng {DateTime.Now.Month} năm {DateTime.Now.Year}";
							// The person's name is also written at row 44.
							excelWorksheet2.Cells[44, 8].Value = item.HoTen;
							num3++;
						}
						// The template sheet is deleted only after the loop, because every Add
						// above copies from it.
						excelPackage.Workbook.Worksheets.Delete(1);
						excelPackage.Save();
					}
					// The path is returned once the workbook is saved, including when the input
					// list was non-empty.
					return text2;
				}
				return null;
			}
			catch (OutOfMemoryException ex)
			{
				// OutOfMemoryException must be caught before the general Exception handler. It
				// shows a message asking the user to open fewer files or export them separately.
				FormatProcess.ShowException(ex, true, "Vui lòng mở ít file xls lại hoặc xuất riêng lẻ");
				return null;
			}
			catch (Exception ex2)
			{
				// Any other failure is shown without that extra message, and the method returns
				// null.
				FormatProcess.ShowException(ex2, false, "");
				return null;
			}
		}
	}
}
