/*
 * Builds the TK01 Excel export for one declaration period from its D02TS detail rows. Only rows
 * marked "X" for export are kept; their codes and raw values are rewritten into display text, they
 * are numbered, and they are written into the TK01 template through ExcelImpSupport. Fewer than
 * 300 rows produce one file. Larger sets are cut into 300-row batches, each written to its own
 * file, plus an index workbook that lists each batch's row range with a hyperlink to it. The
 * method returns the path to open, or an empty string when nothing is exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using vBHXH.Base;
using System.Threading;
using System.Xml.XPath;
using vBHXH.FrmUserControl;
using Newtonsoft.Json;
using System.Globalization;
using System.Drawing;
using System.Runtime.CompilerServices;
using AppLimit.CloudComputing.SharpBox;
using OfficeOpenXml;
using System.IO;
using OfficeOpenXml.Drawing;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using SD.Ivan.Signning;
using sdenum;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Returns the path of the single export file, or of the index workbook when the rows were
        /// split into batches, or "" when the period has no rows or none is marked for export.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TK01TSMoi_959_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode, bool Kyso)
        {
            // The loading form is shown only when Kyso is false, and each return below closes it
            // under the same condition, so the two must stay paired.
            if (!Kyso)
                ZThreadLoadingFrm.ShowForm("Đang thực hiện xuất tờ khai. Vui lòng chờ...", 0);

            // Rows are fetched by the period's ID and the D02TS type; a null result skips all work
            // and returns "" at the end.
            List<hs_D02TS_959_dt> hs_D02TS_959_list = _ihsD02ts959Service.GetAll_hs_d02ts959dt_ByIDRef(kykekhai.ID, D02TSLoai.D02TS);
            List<hs_D02TS_959_dt> _lsthstscc_export = new List<hs_D02TS_959_dt>();
            // Holds the current batch of at most 300 rows when the large-export branch runs.
            List<hs_D02TS_959_dt> _lstThe_1k = new List<hs_D02TS_959_dt>();
            string PathSaveFile = "";
            // Running number given only to rows that are exported, so skipped rows leave no gaps
            // in the numbering.
            int STT = 1;
            // Turns true on the first row marked "X"; if it stays false the method returns ""
            // before any file is written.
            bool isPrint = false;

            if (hs_D02TS_959_list != null)
            {
                // One array is reused for splitting both the birth date and the ID-card date; its
                // initial contents are never read.
                string[] DateofBirth = new string[3];
                foreach (hs_D02TS_959_dt item in hs_D02TS_959_list)
                {
                    // The fetched objects themselves are overwritten below, so after this block
                    // their code fields hold display names instead of codes.
                    if (item.XuatTK01 == "X")
                    {
                        isPrint = true;
                        item.CT02 = GetHoTen(item.CT02).ToUpper();
                        if (!ConvertProcess.StrIsNullOrEmpty(item.NGAYSINH))
                        {
                            // Year-only birth dates go through ConvertCCNS, and concatenating with
                            // "" turns its result into a string.
                            if (item.ChiCoNamSinh)
                            {
                                item.NGAYSINH = ConvertProcess.ConvertCCNS(item.NGAYSINH) + "";
                            }
                            else
                            {
                                // Pads day and month to two digits, e.g. "5/3/1990" becomes
                                // "05/03/1990"; indexes 0 to 2 are read, so the value needs at
                                // least two slashes.
                                DateofBirth = item.NGAYSINH.Split('/');
                                item.NGAYSINH = (DateofBirth[0].Length == 1 ? "0" + DateofBirth[0] : DateofBirth[0]) + "/" + (DateofBirth[1].Length == 1 ? "0" + DateofBirth[1] : DateofBirth[1]) + "/" + DateofBirth[2];
                            }
                        }
                        if (!String.IsNullOrEmpty(item.NGAYCMND))
                        {
                            DateofBirth = item.NGAYCMND.Split('/');
                            // Same two-digit padding for the ID-card issue date.
                            item.NGAYCMND = (DateofBirth[0].Length == 1 ? "0" + DateofBirth[0] : DateofBirth[0]) + "/" + (DateofBirth[1].Length == 1 ? "0" + DateofBirth[1] : DateofBirth[1]) + "/" + DateofBirth[2];
                        }
                        item.QuocTich = CaseClass.GetTenTheoMa(item.QuocTich);
                        // For province code "01" the ward and district names keep their PHƯỜNG/XÃ
                        // and QUẬN/HUYỆN words; other provinces have them removed. The ward and
                        // district lookups take the province code, so they must run before the
                        // province field is replaced by its name.
                        if (item.DIACHITINH != null && item.DIACHITINH.Equals("01"))
                        {
                            item.DIACHIPHUONGXA = CaseClass.GetTenXa(item.DIACHIPHUONGXA, item.DIACHITINH, item.DIACHIQUANHUYEN);
                            item.DIACHIQUANHUYEN = CaseClass.GetTenHuyen(item.DIACHIQUANHUYEN, item.DIACHITINH);
                        }
                        else
                        {
                            item.DIACHIPHUONGXA = CaseClass.GetTenXa(item.DIACHIPHUONGXA, item.DIACHITINH, item.DIACHIQUANHUYEN).Replace(" PHƯỜNG", "").Replace(" XÃ", "").TrimStart(' ');
                            item.DIACHIQUANHUYEN = CaseClass.GetTenHuyen(item.DIACHIQUANHUYEN, item.DIACHITINH).Replace(" QUẬN", "").Replace(" HUYỆN", "").TrimStart(' ');
                        }
                        // Every province name loses " THÀNH PHỐ" and " TỈNH" wherever a space
                        // precedes them, and TrimStart drops the leading space left behind.
                        item.DIACHITINH = CaseClass.GetTenTinh(item.DIACHITINH).Replace(" THÀNH PHỐ", "").Replace(" TỈNH", "").TrimStart(' ');

                        // Household-registration address, handled with the same "01" rule and the
                        // same order as the residence address above.
                        if (item.HOKHAUTINH != null && item.HOKHAUTINH.Equals("01"))
                        {
                            item.HOKHAUPHUONGXA = CaseClass.GetTenXa(item.HOKHAUPHUONGXA, item.HOKHAUTINH, item.HOKHAUQUANHUYEN);
                            item.HOKHAUQUANHUYEN = CaseClass.GetTenHuyen(item.HOKHAUQUANHUYEN, item.HOKHAUTINH);
                        }
                        else
                        {
                            item.HOKHAUPHUONGXA = CaseClass.GetTenXa(item.HOKHAUPHUONGXA, item.HOKHAUTINH, item.HOKHAUQUANHUYEN).Replace(" PHƯỜNG", "").Replace(" XÃ", "").TrimStart(' ');
                            item.HOKHAUQUANHUYEN = CaseClass.GetTenHuyen(item.HOKHAUQUANHUYEN, item.HOKHAUTINH).Replace(" QUẬN", "").Replace(" HUYỆN", "").TrimStart(' ');
                        }
                        item.HOKHAUTINH = CaseClass.GetTenTinh(item.HOKHAUTINH).Replace(" THÀNH PHỐ", "").Replace(" TỈNH", "").TrimStart(' ');

                        // Birth-registration address, again with the province code replaced only
                        // after the ward and district lookups have used it.
                        if (item.TinhKS != null && item.TinhKS.Equals("01"))
                        {
                            item.XaKS = CaseClass.GetTenXa(item.XaKS, item.TinhKS, item.HuyenKS);
                            item.HuyenKS = CaseClass.GetTenHuyen(item.HuyenKS, item.TinhKS);
                        }
                        else
                        {
                            item.XaKS = CaseClass.GetTenXa(item.XaKS, item.TinhKS, item.HuyenKS).Replace(" PHƯỜNG", "").Replace(" XÃ", "").TrimStart(' ');
                            item.HuyenKS = CaseClass.GetTenHuyen(item.HuyenKS, item.TinhKS).Replace(" QUẬN", "").Replace(" HUYỆN", "").TrimStart(' ');
                        }
                        item.TinhKS = CaseClass.GetTenTinh(item.TinhKS).Replace(" THÀNH PHỐ", "").Replace(" TỈNH", "").TrimStart(' ');

                        // "0" becomes "Nam"; any other non-empty value becomes "Nữ".
                        if (!String.IsNullOrEmpty(item.GIOITINH))
                            item.GIOITINH = item.GIOITINH.Equals("0") ? "Nam" : "Nữ";
                        // Four codes are turned into text and any other value is left as is; once
                        // a code is replaced the later checks no longer match, so at most one
                        // applies.
                        if (!String.IsNullOrEmpty(item.PhuongThuc))
                        {
                            if (item.PhuongThuc.Equals("BH"))
                            {
                                item.PhuongThuc = "Phản hồi bằng Email Bảo hiểm";
                            }
                            if (item.PhuongThuc.Equals("CT"))
                            {
                                item.PhuongThuc = "Phản hồi bằng tài khoản Cổng thông tin";
                            }
                            if (item.PhuongThuc.Equals("KT"))
                            {
                                item.PhuongThuc = "Phản hồi bằng tài khoản Kết nối thông tin";
                            }
                            if (item.PhuongThuc.Equals("MA"))
                            {
                                item.PhuongThuc = "Phản hồi bằng E-Mail người lao động";
                            }
                        }

                        // Contribution amount formatting, traced: "50" becomes "50 đồng"; "0" or
                        // "0đ" becomes "0"; "1500000" (7 characters, no separator) is grouped with
                        // "###,###,###"; "1.500" is kept unchanged; anything longer than 7
                        // characters is always sent to the grouping call.
                        if (!String.IsNullOrEmpty(item.MucDong))
                        {
                            string p = item.MucDong;
                            if (p.Count() <= 7)
                            {
                                int x;
                                // Only integers of one or two characters other than "0" get the "
                                // đồng" suffix.
                                if (int.TryParse(p, out x) && item.MucDong.Length < 3 && !item.MucDong.Equals("0"))
                                {
                                    item.MucDong = x + " đồng";
                                }
                                else if (item.MucDong.Equals("0đ") || item.MucDong.Equals("0"))
                                {
                                    item.MucDong = "0";
                                }
                                else
                                {
                                    // Values that already contain a comma or dot are treated as
                                    // formatted and not grouped again.
                                    if (!item.MucDong.Contains(",") && !item.MucDong.Contains("."))
                                    {
                                        item.MucDong = ConvertProcess.ChuanHoaChuoiDangSo(item.MucDong, "###,###,###");
                                    }
                                    else
                                    {
                                        item.MucDong = item.MucDong.ToString();
                                    }
                                }
                            }
                            else
                            {
                                // Strings over 7 characters go to the grouping call whether or not
                                // they already contain separators.
                                item.MucDong = ConvertProcess.ChuanHoaChuoiDangSo(item.MucDong, "###,###,###");
                            }
                        }
                        // bổ sung lấy tên cơ sở khám chữa
                        item.MA_BV = CaseClass.GetTendm_BenhVien2(item.MA_BV, item.MA_TINH);
                        // The province code is replaced only after the hospital lookup above has
                        // used it.
                        item.MA_TINH = CaseClass.GetTenTinh(item.MA_TINH);
                        // The row number is set before the counter advances, so the first exported
                        // row gets 1.
                        item.STT = STT;
                        _lsthstscc_export.Add(item);
                        STT = STT + 1;
                    }
                }
                // No row was marked for export, so nothing is written.
                if (!isPrint)
                {
                    if (!Kyso)
                        ZThreadLoadingFrm.CloseForm();
                    return "";
                }

                // Pairs each field name with a column and row of the TK01 template, e.g. CT02 at
                // E18; the same list is passed to every writer call below.
                List<DictonaryWriteExcel> Dict = new List<DictonaryWriteExcel>()
				{
					new DictonaryWriteExcel("MA_TINH", CellExcelEpplus.H,11,"MA_TINH"),
					new DictonaryWriteExcel("MA_SO_HO", CellExcelEpplus.G,12,"MA_SO_HO"),
					new DictonaryWriteExcel("MA_SO_THE_CU", CellExcelEpplus.G,13,"MA_SO_THE_CU"),
					new DictonaryWriteExcel("MA_SO_THE_MOI" ,CellExcelEpplus.M,13,"MA_SO_THE_MOI"),
					new DictonaryWriteExcel("MA_SO_BHXH",CellExcelEpplus.U,13,"MA_SO_BHXH"),
					new DictonaryWriteExcel("MA_SO_THE_QUYETDINH",CellExcelEpplus.M,16,"MA_SO_THE_QUYETDINH"),
					new DictonaryWriteExcel("CT02",CellExcelEpplus.E,18,"CT02"),
					new DictonaryWriteExcel("CMND",CellExcelEpplus.M,18,"CMND"),
					new DictonaryWriteExcel("NGAYCMND", CellExcelEpplus.I,21,"NGAYCMND"),
					new DictonaryWriteExcel("NOICUTRU",CellExcelEpplus.N,22,"NOICUTRU"),
					new DictonaryWriteExcel("NGAYSINH",CellExcelEpplus.E,23,"NGAYSINH"),
					new DictonaryWriteExcel("QUOCTICH",CellExcelEpplus.N,23,"QUOCTICH"),
					new DictonaryWriteExcel("DIACHITINH",CellExcelEpplus.E,24,"DIACHITINH"),
					new DictonaryWriteExcel("DIANTINH",CellExcelEpplus.N,25,"DIANTINH"),
					new DictonaryWriteExcel("DIACHIQUANHUYEN",CellExcelEpplus.E,26,"DIACHIQUANHUYEN"),
					new DictonaryWriteExcel("DIANQUANHUYEN",CellExcelEpplus.O,26,"DIANQUANHUYEN"),
					new DictonaryWriteExcel("DIACHIPHUONGXA",CellExcelEpplus.E,27,"DIACHIPHUONGXA"),
					new DictonaryWriteExcel("DIANPHUONGXA",CellExcelEpplus.F,28,"DIANPHUONGXA"),
					new DictonaryWriteExcel("DIACHI",CellExcelEpplus.N,28,"DIACHI"),
					new DictonaryWriteExcel("TenKV",CellExcelEpplus.K,29,"TenKV"),
					new DictonaryWriteExcel("GIOITINH",CellExcelEpplus.J,31,"GIOITINH"),
					new DictonaryWriteExcel("MA_BV",CellExcelEpplus.J,38,"MA_BV")
				};

                // The split starts at 300: 299 rows give one file, while exactly 300 take the
                // batch branch and give one batch file plus an index.
                if (_lsthstscc_export.Count < 300)
                {
                    string NameFileExport = GetNameFileExport(kykekhai, "TSMOI_959");
                    // The final argument 1 matches the i + 1 passed for the first batch below, the
                    // number of the batch's first row.
                    PathSaveFile = ExcelImpSupport.Write_XLSX_ListToSheet_TK01Moi_TS_959_Xuat<hs_D02TS_959_dt>(NameFileExport, TemplateExcel.TK01TS959Xuat, _lsthstscc_export, Dict, _CommonDvi, pathBarcode, 1);
                }
                else
                {
                    string NameFileExport = GetNameFileExport(kykekhai, "TSMOI_959");
                    PathSaveFile = "";
                    // The current thread's culture is set to vi-VN before the index workbook is
                    // filled.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

                    string tempName = "Template_THSV.xlsx";
                    string dateNow = DateTime.Now.ToString("ddMMyyyy");
                    // The index file goes under the application's startup folder in DataExcel/
                    // plus today's date as ddMMyyyy.
                    string PathBase = System.Windows.Forms.Application.StartupPath + "/DataExcel/" + dateNow + "/";
                    string PathFull = PathBase + NameFileExport + ".xlsx";

                    if (!Directory.Exists(Path.GetDirectoryName(PathFull)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(PathFull));
                    }
                    // Copies the embedded Template_THSV.xlsx to PathFull; if the file is then
                    // missing, the sheet is not filled but PathFull is still returned.
                    FormatProcess.SaveFileEmbedded(tempName, PathFull, "", "EMBEDDED_RESOURCE_FOLDER");

                    if (File.Exists(PathFull))
                    {
                        FileInfo exportFile = new FileInfo(PathFull);
                        using (ExcelPackage excelPackage = new ExcelPackage(exportFile))
                        {
                            ExcelWorksheet sheet = excelPackage.Workbook.Worksheets[1];
                            // Unit name goes in B1 and the managing agency in D7 of the index
                            // sheet.
                            sheet.Cells[1, 2].Value = string.Format("{0}", _CommonDvi.TenDonVi);
                            sheet.Cells[7, 4].Value = string.Format("{0}", _CommonDvi.CoQuanQuanLy);
                            // Anchor for the barcode picture on the index sheet, drawn at 180 by
                            // 100 with small offsets.
                            int colBarode = 6;
                            int rowBarcode = 2;
                            int stt = 1;
                            // Index entries start at row 11, one row per batch.
                            int row = 11;
                            if (File.Exists(pathBarcode))
                            {
                                // The image is disposed once it has been added to the sheet's
                                // drawings.
                                System.Drawing.Image img = System.Drawing.Image.FromFile(pathBarcode);
                                var pic = sheet.Drawings.AddPicture("", img);
                                pic.From.Column = colBarode;
                                pic.From.Row = rowBarcode;
                                pic.SetSize(180, 100);
                                pic.From.ColumnOff = 2;
                                pic.From.RowOff = 3;
                                img.Dispose();
                            }

                            // Example with 650 rows: i is 0, 300 and 600, giving batches of 300,
                            // 300 and 50 and index ranges "1 đến 300", "301 đến 600" and "601 đến
                            // 650".
                            for (int i = 0; i < _lsthstscc_export.Count; i += 300)
                            {
                                // Both branches yield the remaining rows up to 300; Take with the
                                // full count simply takes whatever is left after Skip.
                                if ((i + 300) > _lsthstscc_export.Count)
                                {
                                    _lstThe_1k = _lsthstscc_export.Skip(i).Take(_lsthstscc_export.Count).ToList();
                                }
                                else
                                {
                                    _lstThe_1k = _lsthstscc_export.Skip(i).Take(300).ToList();
                                }
                                NameFileExport = GetNameFileExport(kykekhai, "TSMOI_959");
                                // PathSaveFile is overwritten for each batch and is used at once
                                // in that batch's hyperlink row.
                                PathSaveFile = ExcelImpSupport.Write_XLSX_ListToSheet_TK01Moi_TS_959_Xuat<hs_D02TS_959_dt>(NameFileExport, TemplateExcel.TK01TS959Xuat, _lstThe_1k, Dict, _CommonDvi, pathBarcode, i + 1);

                                sheet.Cells[row, 2].Value = stt + "";
                                // The range's upper bound is capped at the total count for the
                                // final, shorter batch.
                                sheet.Cells[row, 3].Value = (i + 1) + " đến " + ((i + 300) < _lsthstscc_export.Count ? (i + 300) + "" : _lsthstscc_export.Count + "");
                                sheet.Cells["D" + row + ":" + "D" + row].Merge = true;
                                // The cell holds a HYPERLINK formula to the batch file, showing
                                // the file name as its text.
                                sheet.Cells[row, 4].Formula = string.Format("HYPERLINK(\"{0}\",\"{1}\")", PathSaveFile, NameFileExport);
                                sheet.Cells[row, 4].Style.Font.Color.SetColor(Color.Blue);
                                sheet.Cells[row, 4].Style.Font.UnderLine = true;
                                sheet.Cells[row, 4].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                sheet.Cells[row, 2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                sheet.Cells[row, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                sheet.Cells["B" + row + ":" + "D" + row].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                sheet.Cells["B" + row + ":" + "D" + row].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                sheet.Cells["B" + row + ":" + "D" + row].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                stt = stt + 1;
                                row = row + 1;
                            }

                            // The filled index workbook is saved back over the copied template
                            // file.
                            File.WriteAllBytes(exportFile.FullName, excelPackage.GetAsByteArray());
                        }
                    }
                    // In the batch branch the index path is returned, not the path of any batch
                    // file.
                    if (!Kyso)
                        ZThreadLoadingFrm.CloseForm();
                    return PathFull;
                }
                // Reached only from the under-300 branch, returning its single file's path.
                if (!Kyso)
                    ZThreadLoadingFrm.CloseForm();
                return PathSaveFile;
            }
            else
            {
                // The query returned null, so there is nothing to export.
                if (!Kyso)
                    ZThreadLoadingFrm.CloseForm();
                return "";
            }
        }
    }
}
