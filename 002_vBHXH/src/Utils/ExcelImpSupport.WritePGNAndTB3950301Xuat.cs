/*
 * Fills two kinds of Excel (.xlsx) forms from embedded templates, one sheet per record, and saves
 * them under the application's Temp folder. Both methods take the same path. They copy the
 * template named by the enum's description to StartupPath\Temp\<yyyy_MM_dd>\<fileOutput>.xlsx and
 * load that copy with NPOI. For each list item they clone the first sheet, write CommonDVi unit
 * details and item fields into fixed cells, and can embed a barcode image. They then drop the
 * source sheet and overwrite the same file. Each returns the written path, or null when the copy
 * is missing, the list is null or an exception is caught and shown.
 */
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using sdenum;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using static vBHXH.Frm.DangNhap;

namespace vBHXH.Utils
{
	public static partial class ExcelImpSupport
	{
		/// <summary>
		/// Tells the JIT not to inline this method. Row and column numbers below are zero-based
		/// NPOI indexes into the PGN601 template.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Write_XLSX_ListToGrid_PGN_601<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_PGN_601> inputObject, List<DictonaryWriteExcel> input,CommonDVi _commonDvi,string pathBarcode)
		{
			try
			{
				// Sets vi-VN on the calling thread, and it stays set after return. The
				// string.Format calls below format numeric and date values with it.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

				var templateName = EnumHelper.GetDescription(enumTemplate);//Template đc chọn

				// The folder name is the current local date as yyyy_MM_dd, so a second call with
				// the same fileOutput on the same day overwrites the earlier file.
				var date = DateTime.Now.ToString("yyyy_MM_dd");
				var path = Application.StartupPath + @"\Temp\" + date + @"\";
				var outputFileName = path + fileOutput + ".xlsx";

				if (!Directory.Exists(Path.GetDirectoryName(outputFileName)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(outputFileName));
				}

				// The copy and the final output share one path, so the template copy is replaced
				// by the filled workbook at the end.
				FormatProcess.SaveFileEmbedded(templateName, outputFileName); // Copy tempalte to output

				// Continues only if the template copy exists on disk; otherwise the method falls
				// through to return null.
				if (File.Exists(outputFileName) == true)
				{
					using (var templateFile = new FileStream(outputFileName, FileMode.Open, FileAccess.Read))
					{
						// The constructor reads the whole workbook into memory, so the same path
						// can then be reopened for writing.
						var wb = new XSSFWorkbook(templateFile);

						if (!Directory.Exists(path))
							Directory.CreateDirectory(path);

						using (var outFile = new FileStream(outputFileName, FileMode.Create, FileAccess.Write))
						{
							// A null list returns null from inside both usings, so both streams
							// are disposed and wb.Write is never reached.
							if (inputObject == null) return null;
							foreach (var item in inputObject)
							{
								// Each record gets its own clone of sheet 0, and every write below
								// targets that clone. Sheet 0 stays untouched as the source for
								// the next clone.
								var sheet = wb.GetSheetAt(0).CopySheet("New Data", true);

								// Cells are filled only for PGN601; for other enum values the
								// clones keep the template text and can only receive the barcode.
								// GetRow must find each row in the template, because a missing row
								// throws and the catch returns null.
								if (enumTemplate == TemplateExcel.PGN601) // Type name templates = enum
								{
									//Dvi so
									if (sheet.GetRow(8).GetCell(1) == null) sheet.GetRow(8).CreateCell(1);
									// The CreateCell guard before each write is needed because
									// GetCell returns null for a cell absent from the template.
									// The same guard-then-set pair repeats for the cells below.
									sheet.GetRow(8).GetCell(1).SetCellValue(string.Format(@"{0}                      Mã số: {1}"
										, _commonDvi.TenDonVi
										, _commonDvi.MaDonVi));

									if (sheet.GetRow(9).GetCell(1) == null) sheet.GetRow(9).CreateCell(1);
									sheet.GetRow(9).GetCell(1).SetCellValue(string.Format(@"Điện thoại:  {0}                                  Email: {1}"
										, _commonDvi.DienThoai
										, _commonDvi.Email));

									if (sheet.GetRow(10).GetCell(1) == null) sheet.GetRow(10).CreateCell(1);
									sheet.GetRow(10).GetCell(1).SetCellValue(string.Format(@"Địa chỉ: {0}"
										, _commonDvi.DiaChi));

									//Hồ sơ số 
									if (sheet.GetRow(2).GetCell(2) == null) sheet.GetRow(2).CreateCell(2);
									sheet.GetRow(2).GetCell(2).SetCellValue(string.Format(@"Số: {0}"
										, _commonDvi.SoHS));

									//Vung: II
									if (sheet.GetRow(13).GetCell(2) == null) sheet.GetRow(13).CreateCell(2);

									// Turns the flags into a cross mark in place: exactly "Đã
									// Chọn" becomes "X" and any other text becomes "". This
									// changes the caller's objects, so exporting the same list
									// again prints blanks, and a null flag throws.
									item.CheckMail = item.CheckMail.Equals("Đã Chọn") ? "X" : "";
									item.CheckUSB = item.CheckUSB.Equals("Đã Chọn") ? "X" : "";
									sheet.GetRow(13).GetCell(2).SetCellValue(string.Format(@"Gửi qua bưu điện (đường thư): {0}                                  Gửi qua USB Token: {1}"
										, item.CheckMail
										, item.CheckUSB));


									if (sheet.GetRow(13).GetCell(3) == null) sheet.GetRow(13).CreateCell(3);
									// Values go through "{0}", so a null property writes an empty
									// string and other values use ToString under the current
									// culture.
									sheet.GetRow(13).GetCell(3).SetCellValue(string.Format(@"{0}", item.A1));

									if (sheet.GetRow(14).GetCell(3) == null) sheet.GetRow(14).CreateCell(3);
									sheet.GetRow(14).GetCell(3).SetCellValue(string.Format(@"{0}", item.A2));

									//Vung: III

									if (sheet.GetRow(17).GetCell(3) == null) sheet.GetRow(17).CreateCell(3);
									// Gaps in the row sequence, such as 19, 21 and 22, are
									// template rows this code leaves unchanged.
									sheet.GetRow(17).GetCell(3).SetCellValue(string.Format(@"{0}", item.B11));

									if (sheet.GetRow(18).GetCell(3) == null) sheet.GetRow(18).CreateCell(3);
									sheet.GetRow(18).GetCell(3).SetCellValue(string.Format(@"{0}", item.B12));

									if (sheet.GetRow(20).GetCell(3) == null) sheet.GetRow(20).CreateCell(3);
									sheet.GetRow(20).GetCell(3).SetCellValue(string.Format(@"{0}", item.B2));

									if (sheet.GetRow(23).GetCell(3) == null) sheet.GetRow(23).CreateCell(3);
									sheet.GetRow(23).GetCell(3).SetCellValue(string.Format(@"{0}", item.C11));

									if (sheet.GetRow(25).GetCell(3) == null) sheet.GetRow(25).CreateCell(3);
									sheet.GetRow(25).GetCell(3).SetCellValue(string.Format(@"{0}", item.C21));

									if (sheet.GetRow(26).GetCell(3) == null) sheet.GetRow(26).CreateCell(3);
									sheet.GetRow(26).GetCell(3).SetCellValue(string.Format(@"{0}", item.C22));

									if (sheet.GetRow(27).GetCell(3) == null) sheet.GetRow(27).CreateCell(3);
									sheet.GetRow(27).GetCell(3).SetCellValue(string.Format(@"{0}", item.C23));

									if (sheet.GetRow(28).GetCell(3) == null) sheet.GetRow(28).CreateCell(3);
									sheet.GetRow(28).GetCell(3).SetCellValue(string.Format(@"{0}", item.C24));

									if (sheet.GetRow(29).GetCell(3) == null) sheet.GetRow(29).CreateCell(3);
									sheet.GetRow(29).GetCell(3).SetCellValue(string.Format(@"{0}", item.C25));

									if (sheet.GetRow(30).GetCell(3) == null) sheet.GetRow(30).CreateCell(3);
									sheet.GetRow(30).GetCell(3).SetCellValue(string.Format(@"{0}", item.C26));

									if (sheet.GetRow(31).GetCell(3) == null) sheet.GetRow(31).CreateCell(3);
									sheet.GetRow(31).GetCell(3).SetCellValue(string.Format(@"{0}", item.C27));

									if (sheet.GetRow(33).GetCell(3) == null) sheet.GetRow(33).CreateCell(3);
									sheet.GetRow(33).GetCell(3).SetCellValue(string.Format(@"{0}", item.C31));

									if (sheet.GetRow(35).GetCell(3) == null) sheet.GetRow(35).CreateCell(3);
									sheet.GetRow(35).GetCell(3).SetCellValue(string.Format(@"{0}", item.C41));
									if (sheet.GetRow(36).GetCell(3) == null) sheet.GetRow(36).CreateCell(3);
									sheet.GetRow(36).GetCell(3).SetCellValue(string.Format(@"{0}", item.C42));
									if (sheet.GetRow(37).GetCell(3) == null) sheet.GetRow(37).CreateCell(3);
									sheet.GetRow(37).GetCell(3).SetCellValue(string.Format(@"{0}", item.C43));

									if (sheet.GetRow(39).GetCell(3) == null) sheet.GetRow(39).CreateCell(3);
									sheet.GetRow(39).GetCell(3).SetCellValue(string.Format(@"{0}", item.C51));
									if (sheet.GetRow(40).GetCell(3) == null) sheet.GetRow(40).CreateCell(3);
									sheet.GetRow(40).GetCell(3).SetCellValue(string.Format(@"{0}", item.C52));

									if (sheet.GetRow(42).GetCell(3) == null) sheet.GetRow(42).CreateCell(3);
									sheet.GetRow(42).GetCell(3).SetCellValue(string.Format(@"{0}", item.C61));
									if (sheet.GetRow(43).GetCell(3) == null) sheet.GetRow(43).CreateCell(3);
									sheet.GetRow(43).GetCell(3).SetCellValue(string.Format(@"{0}", item.C62));
									if (sheet.GetRow(44).GetCell(3) == null) sheet.GetRow(44).CreateCell(3);
									sheet.GetRow(44).GetCell(3).SetCellValue(string.Format(@"{0}", item.C63));
									if (sheet.GetRow(45).GetCell(3) == null) sheet.GetRow(45).CreateCell(3);
									sheet.GetRow(45).GetCell(3).SetCellValue(string.Format(@"{0}", item.C64));
									if (sheet.GetRow(46).GetCell(3) == null) sheet.GetRow(46).CreateCell(3);
									sheet.GetRow(46).GetCell(3).SetCellValue(string.Format(@"{0}", item.C65));
									if (sheet.GetRow(47).GetCell(3) == null) sheet.GetRow(47).CreateCell(3);
									sheet.GetRow(47).GetCell(3).SetCellValue(string.Format(@"{0}", item.C66));

									if (sheet.GetRow(49).GetCell(3) == null) sheet.GetRow(49).CreateCell(3);
									sheet.GetRow(49).GetCell(3).SetCellValue(string.Format(@"{0}", item.C71));
									if (sheet.GetRow(50).GetCell(3) == null) sheet.GetRow(50).CreateCell(3);
									sheet.GetRow(50).GetCell(3).SetCellValue(string.Format(@"{0}", item.C72));
									if (sheet.GetRow(51).GetCell(3) == null) sheet.GetRow(51).CreateCell(3);
									sheet.GetRow(51).GetCell(3).SetCellValue(string.Format(@"{0}", item.C73));
									if (sheet.GetRow(52).GetCell(3) == null) sheet.GetRow(52).CreateCell(3);
									sheet.GetRow(52).GetCell(3).SetCellValue(string.Format(@"{0}", item.C74));
									if (sheet.GetRow(53).GetCell(3) == null) sheet.GetRow(53).CreateCell(3);
									sheet.GetRow(53).GetCell(3).SetCellValue(string.Format(@"{0}", item.C75));

									//Vung: IV

									if (sheet.GetRow(55).GetCell(3) == null) sheet.GetRow(55).CreateCell(3);
									// Section IV puts D71, D72 and D73 four rows apart, at rows
									// 55, 59 and 63.
									sheet.GetRow(55).GetCell(3).SetCellValue(string.Format(@"{0}", item.D71));

									if (sheet.GetRow(59).GetCell(3) == null) sheet.GetRow(59).CreateCell(3);
									sheet.GetRow(59).GetCell(3).SetCellValue(string.Format(@"{0}", item.D72));

									if (sheet.GetRow(63).GetCell(3) == null) sheet.GetRow(63).CreateCell(3);
									sheet.GetRow(63).GetCell(3).SetCellValue(string.Format(@"{0}", item.D73));

									// A null ThanhPho throws at the Contains call below.
									string thanhPho = _commonDvi.ThanhPho;

									// If "TP-" appears anywhere, the first four characters are cut
									// whatever their position: "TP- X" becomes "X". The exact text
									// "TP-" throws, because Substring(4, -1) is out of range.
									if (thanhPho.Contains("TP-"))
									{
										thanhPho = thanhPho.Substring(4, thanhPho.Length - 4);
									}

									// "TP.-" does not contain "TP-", so this is a separate case
									// that drops the first eight characters. Text shorter than
									// eight characters that contains "TP.-" throws.
									if (thanhPho.Contains("TP.-"))
									{
										thanhPho = thanhPho.Substring(8, thanhPho.Length - 8);
									}

									// The signing line uses the local clock's day, month and year.
									// This write has no CreateCell guard, so column 1 of row 71
									// must exist in the template.
									sheet.GetRow(71).GetCell(1).SetCellValue(string.Format(@"{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
									// A null declarant becomes an empty string, so the cell never
									// receives null.
									var userKeKhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;

									if (sheet.GetRow(74).GetCell(9) == null) sheet.GetRow(74).CreateCell(9);
									// Writes the declarant into column 3 of row 74, which must
									// already exist in the template for this write to succeed.
									sheet.GetRow(74).GetCell(3).SetCellValue(string.Format(@"{0}", userKeKhai));

								}								

								//Tao barode
								var row = 3;
								var col = 1;
								var row2 = 4;
								int col2 = 3;

								//Barcode
								if(File.Exists(pathBarcode))
								{
									var drawing = sheet.CreateDrawingPatriarch();
									// In the constructor's order (dx1, dy1, dx2, dy2, col1, row1,
									// col2, row2), these values anchor the picture from column 3,
									// row 1 to column 4, row 3. The start is shifted 150 units
									// right within the first cell.
									var anchor = new XSSFClientAnchor(150, 0, 0, 0, row, col, row2, col2);
									// MoveDontResize lets the picture move with its cells but
									// keeps its size when rows or columns are resized.
									anchor.AnchorType = AnchorType.MoveDontResize;
									int p = 0;
									// The file is read again and added for every record, so each
									// sheet gets its own picture entry. The bytes are registered
									// as JPEG whatever the file's real format, and AddPicture's
									// returned index ties them to the drawing.
									byte[] bytes = System.IO.File.ReadAllBytes(pathBarcode);
									p = wb.AddPicture(bytes, PictureType.JPEG);
									var picture = drawing.CreatePicture(anchor, p);
								}								
							}
							// The source sheet is removed only after all clones are made, because
							// every CopySheet call reads from index 0. Only the per-record sheets
							// are written.
							wb.RemoveSheetAt(0);
							wb.Write(outFile);
						}
					}
					return outputFileName;
				}
				return null;
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing row, a bad city text or an IO error, is shown
				// through ShowException and reaches the caller only as null.
				FormatProcess.ShowException(ex);
				return null;
			}
		}

		/// <summary>
		/// Follows the same flow as the PGN export, but for hs_PhieuGiaoNhan_959 records and the
		/// TB3590301 template, with its own cell positions and barcode anchor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Write_XLSX_ListToGrid_TB3950301_959_Xuat<T>(string fileOutput, TemplateExcel enumTemplate, List<hs_PhieuGiaoNhan_959> inputObject, List<DictonaryWriteExcel> input,CommonDVi _commonDvi,string pathBarcode)
		{
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

				var templateName = EnumHelper.GetDescription(enumTemplate); //Template đc chọn

				var date = DateTime.Now.ToString("yyyy_MM_dd");
				var path = Application.StartupPath + @"\Temp\" + date + @"\";
				var outputFileName = path + fileOutput + ".xlsx";

				if (!Directory.Exists(Path.GetDirectoryName(outputFileName)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(outputFileName));
				}

				FormatProcess.SaveFileEmbedded(templateName, outputFileName); // Copy tempalte to output

				if (File.Exists(outputFileName) == true)
				{
					using (var templateFile = new FileStream(outputFileName, FileMode.Open, FileAccess.Read))
					{

						var wb = new XSSFWorkbook(templateFile);

						if (!Directory.Exists(path))
							Directory.CreateDirectory(path);

						using (var outFile = new FileStream(outputFileName, FileMode.Create, FileAccess.Write))
						{
							if (inputObject == null) return null;
							foreach (var item in inputObject)
							{
								var sheet = wb.GetSheetAt(0).CopySheet("New Data", true);

								// Cells are filled only for TB3590301; clones for any other value
								// keep the template text.
								if (enumTemplate == TemplateExcel.TB3590301) // Type name templates = enum
								{
									// Unit name, code, phone and email go into columns 1 and 9 of
									// rows 11 and 12.
									if (sheet.GetRow(11).GetCell(1) == null) sheet.GetRow(11).CreateCell(1);
									sheet.GetRow(11).GetCell(1).SetCellValue(string.Format(@"Tên người lao động: {0}"
										, _commonDvi.TenDonVi));

									if (sheet.GetRow(11).GetCell(9) == null) sheet.GetRow(11).CreateCell(9);
									sheet.GetRow(11).GetCell(9).SetCellValue(string.Format(@"Mã số: {0}"
										, _commonDvi.MaDonVi));

									if (sheet.GetRow(12).GetCell(1) == null) sheet.GetRow(12).CreateCell(1);
									sheet.GetRow(12).GetCell(1).SetCellValue(string.Format(@"Số điện thoại: {0}"
										, _commonDvi.DienThoai));

									if (sheet.GetRow(12).GetCell(9) == null) sheet.GetRow(12).CreateCell(9);
									sheet.GetRow(12).GetCell(9).SetCellValue(string.Format(@"Email: {0}"
										, _commonDvi.Email));

									//Hồ sơ số 
									if (sheet.GetRow(2).GetCell(1) == null) sheet.GetRow(2).CreateCell(1);
									sheet.GetRow(2).GetCell(1).SetCellValue(string.Format(@"Số: {0}     "
										, _commonDvi.SoHS));

									if (sheet.GetRow(17).GetCell(12) == null) sheet.GetRow(17).CreateCell(12);
									// Loai1 to Loai4 fill column 12 of rows 17 to 20, one value
									// per row.
									sheet.GetRow(17).GetCell(12).SetCellValue(string.Format(@"{0}", item.Loai1));

									if (sheet.GetRow(18).GetCell(12) == null) sheet.GetRow(18).CreateCell(12);
									sheet.GetRow(18).GetCell(12).SetCellValue(string.Format(@"{0}", item.Loai2));

									if (sheet.GetRow(19).GetCell(12) == null) sheet.GetRow(19).CreateCell(12);
									sheet.GetRow(19).GetCell(12).SetCellValue(string.Format(@"{0}", item.Loai3));

									if (sheet.GetRow(20).GetCell(12) == null) sheet.GetRow(20).CreateCell(12);
									sheet.GetRow(20).GetCell(12).SetCellValue(string.Format(@"{0}", item.Loai4));

									string thanhPho = _commonDvi.ThanhPho;

									// Trims the city text exactly as the PGN export does, and
									// throws in the same cases: null, exactly "TP-", or short text
									// containing "TP.-".
									if (thanhPho.Contains("TP-"))
									{
										thanhPho = thanhPho.Substring(4, thanhPho.Length - 4);
									}

									if (thanhPho.Contains("TP.-"))
									{
										thanhPho = thanhPho.Substring(8, thanhPho.Length - 8);
									}

									// Has no CreateCell guard, so column 1 of row 31 must exist in
									// the template.
									sheet.GetRow(31).GetCell(1).SetCellValue(string.Format(@"{0}, ngày {1} tháng {2} năm {3}", thanhPho, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
									var userKeKhai = ThongTinCongTy.NguoiKeKhai == null ? "" : ThongTinCongTy.NguoiKeKhai;

									if (sheet.GetRow(35).GetCell(9) == null) sheet.GetRow(35).CreateCell(9);
									// The declarant goes into column 9 of row 35, with null
									// written as an empty string.
									sheet.GetRow(35).GetCell(9).SetCellValue(string.Format(@"{0}", userKeKhai));

								}								
								//Tao barode
								var row = 12;
								var col = 4;
								var row2 = 14;
								int col2 = 7;
								//Barcode
								if(File.Exists(pathBarcode))
								{
									var drawing = sheet.CreateDrawingPatriarch();
									// By the same constructor order, the barcode spans column 12,
									// row 4 to column 14, row 7, shifted 150 units right in its
									// first cell.
									var anchor = new XSSFClientAnchor(150, 0, 0, 0, row, col, row2, col2);
									anchor.AnchorType = AnchorType.MoveDontResize;
									int p = 0;
									byte[] bytes = System.IO.File.ReadAllBytes(pathBarcode);
									p = wb.AddPicture(bytes, PictureType.JPEG);
									var picture = drawing.CreatePicture(anchor, p);
								}
							}
							// The source sheet is dropped after cloning, leaving one sheet per
							// record in the saved file.
							wb.RemoveSheetAt(0);
							wb.Write(outFile);
						}
					}
					return outputFileName;
				}
				return null;
			}
			catch (Exception ex)
			{
				// Failures are shown to the user, and the caller sees only a null path.
				FormatProcess.ShowException(ex);
				return null;
			}
		}
	}
}
