/*
 * Builds the Excel printout for one declaration period (kykekhai) from its hs_TK01TS_959_dt rows.
 * It first turns the stored codes into display text: names, dates, nationality, three sets of
 * province/district/commune addresses, gender, payment method, contribution level and hospital.
 * With fewer than 300 rows it writes one file from the TK01TS959Xuat template and returns what the
 * writer returns. With more, it writes one such file per 300-row chunk and builds an index
 * workbook from the embedded "tktaikhoan" template, with one hyperlinked row per chunk, and
 * returns the index's path. The loading form is shown only when Kyso is false, and each return
 * path closes it in that case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using System.Threading;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {

        /// <summary>
        /// Kyso appears to mark a call made during signing, so it gates only the loading form. The
        /// return value is a file path, or "" when the service returns no list.
        /// </summary>
        private string TK01TS_959_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode,bool Kyso)
        {
            if (!Kyso)
            {
                ZThreadLoadingFrm.ShowForm("Đang in dữ liệu! Xin vui lòng chờ...", 0);
            }
            // Rows are fetched by the period's ID as a string, and each row object is changed in
            // place before it is exported.
            var lst = _hs_TK01TS_959_dtSrv.GetList(kykekhai.ID.ToString());
            List<hs_TK01TS_959_dt> lstAfter = new List<hs_TK01TS_959_dt>();
            List<hs_TK01TS_959_dt> hs_Ds = new List<hs_TK01TS_959_dt>();
            // iSTT numbers rows from 1 in fetch order, so STT is the row's 1-based position in the
            // export.
            int iSTT = 1;
            if (lst != null)
            {
                foreach (hs_TK01TS_959_dt item in lst)
                {
                    item.HoTen = GetHoTen(item.HoTen).ToUpper();
                    if (!ConvertProcess.StrIsNullOrEmpty(item.NgaySinh))
                    {
                        // When CCNSBool is set only the first four characters of NgaySinh are
                        // kept, otherwise the first ten.
                        if (item.CCNSBool)
                        {
                            item.NgaySinh = item.NgaySinh.ToString().Substring(0, 4);
                        }
                        else
                        {
                            item.NgaySinh = item.NgaySinh.ToString().Substring(0, 10);
                        }
                    }

                    item.QuocTich = CaseClass.GetTenTheoMa(item.QuocTich);

                    // Province code "000" keeps the commune and district names exactly as looked
                    // up. Any other code has the leading "Xã"/"Phường" and "Huyện"/"Quận" words
                    // removed.
                    if (item.MaTinh_LH.Equals("000"))
                    {
                        item.MaXa_LH = CaseClass.GetTenXa(item.MaXa_LH, item.MaTinh_LH, item.MaHuyen_LH);
                        item.MaHuyen_LH = CaseClass.GetTenHuyen(item.MaHuyen_LH, item.MaTinh_LH);
                    }
                    else
                    {
                        item.MaXa_LH = CaseClass.GetTenXa(item.MaXa_LH, item.MaTinh_LH, item.MaHuyen_LH).Replace("Xã", "").Replace("Phường", "").TrimStart(' ');
                        item.MaHuyen_LH = CaseClass.GetTenHuyen(item.MaHuyen_LH, item.MaTinh_LH).Replace("Huyện", "").Replace("Quận", "").TrimStart(' ');
                    }

                    item.MaTinh_LH = CaseClass.GetTenTinh(item.MaTinh_LH).Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' ');

                    // The permanent-residence (HK) address follows the same order and "000" rule
                    // as the LH address above.
                    if (item.MaTinh_HK.Equals("000"))
                    {
                        item.MaXa_HK = CaseClass.GetTenXa(item.MaXa_HK, item.MaTinh_HK, item.MaHuyen_HK);
                        item.MaHuyen_HK = CaseClass.GetTenHuyen(item.MaHuyen_HK, item.MaTinh_HK);
                    }
                    else
                    {
                        item.MaXa_HK = CaseClass.GetTenXa(item.MaXa_HK, item.MaTinh_HK, item.MaHuyen_HK).Replace("Xã", "").Replace("Phường", "").TrimStart(' '); ;
                        item.MaHuyen_HK = CaseClass.GetTenHuyen(item.MaHuyen_HK, item.MaTinh_HK).Replace("Huyện", "").Replace("Quận", "").TrimStart(' '); ;
                    }
                    item.MaTinh_HK = CaseClass.GetTenTinh(item.MaTinh_HK).Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' ');

                    // The KS address repeats the same pattern, so a change to one address block
                    // usually belongs in all three.
                    if (item.MaTinh_KS.Equals("000"))
                    {
                        item.MaXa_KS = CaseClass.GetTenXa(item.MaXa_KS, item.MaTinh_KS, item.MaHuyen_KS);
                        item.MaHuyen_KS = CaseClass.GetTenHuyen(item.MaHuyen_KS, item.MaTinh_KS);
                    }
                    else
                    {
                        item.MaXa_KS = CaseClass.GetTenXa(item.MaXa_KS, item.MaTinh_KS, item.MaHuyen_KS).Replace("Xã", "").Replace("Phường", "").TrimStart(' '); ;
                        item.MaHuyen_KS = CaseClass.GetTenHuyen(item.MaHuyen_KS, item.MaTinh_KS).Replace("Huyện", "").Replace("Quận", "").TrimStart(' '); ;
                    }
                    item.MaTinh_KS = CaseClass.GetTenTinh(item.MaTinh_KS).Replace("Thành phố", "").Replace("Tỉnh", "").TrimStart(' ');

                    if (!String.IsNullOrEmpty(item.GioiTinh))
                    {
                        // Any non-empty gender other than "1" is shown as "Nữ".
                        item.GioiTinh = item.GioiTinh.Equals("1") ? "Nam" : "Nữ";
                    }

                    if (!String.IsNullOrEmpty(item.PhuongThuc))
                    {
                        // The checks run one after another on the same field. After "01"/"CK"
                        // become "Chuyển khoản" and "TM"/"02" become "Tiền mặt", no later check
                        // matches, and any other code is left unchanged.
                        if (item.PhuongThuc.Equals("01"))
                        {
                            item.PhuongThuc = "Chuyển khoản";
                        }
                        if (item.PhuongThuc.Equals("CK"))
                        {
                            item.PhuongThuc = "Chuyển khoản";
                        }
                        if (item.PhuongThuc.Equals("TM"))
                        {
                            item.PhuongThuc = "Tiền mặt";
                        }
                        if (item.PhuongThuc.Equals("02"))
                        {
                            item.PhuongThuc = "Tiền mặt";
                        }
                    }

                    if (!String.IsNullOrEmpty(item.MucDong))
                    {

                        // Count() on a string counts its characters, so this is the same as Length
                        // <= 7.
                        if (item.MucDong.Count() <= 7)
                        {
                            int myInt;
                            // A numeric value shorter than three characters other than "1" gets a
                            // trailing dash, e.g. "5" → "5-" and "32" → "32-".
                            if (Int32.TryParse(item.MucDong, out myInt) && item.MucDong.Length < 3 && !item.MucDong.Equals("1"))
                            {
                                item.MucDong = myInt.ToString() + "-";
                            }
                            else if (item.MucDong.Equals("Hộ gia đình") || item.MucDong.Equals("1"))
                            {
                                item.MucDong = "1";
                            }
                            else
                            {
                                // Short values with no "." or "," go through ChuanHoaChuoiDangSo
                                // with "." as the separator. Values that already contain one are
                                // kept as they are.
                                if (!item.MucDong.Contains(".") && !item.MucDong.Contains(","))
                                {
                                    item.MucDong = ConvertProcess.ChuanHoaChuoiDangSo(item.MucDong, ".");
                                }
                                else
                                {
                                    item.MucDong = item.MucDong.ToString();
                                }
                            }
                        }
                        else
                        {
                            // Values longer than seven characters always go through
                            // ChuanHoaChuoiDangSo, whether or not they already contain separators.
                            item.MucDong = ConvertProcess.ChuanHoaChuoiDangSo(item.MucDong, ".");
                        }
                    }

                    item.NoiDangKCBBanDau = CaseClass.GetTendm_BenhVien2(item.NoiDangKCBBanDau, item.MaTinhBenhVien);
                    item.MaTinhBenhVien = CaseClass.GetTenTinh(item.MaTinhBenhVien);
                    item.STT = iSTT;
                    lstAfter.Add(item);
                    iSTT++;
                }

                // Each entry pairs a source field with a template column letter and row number.
                // This list is handed to the writer together with the rows, e.g. DVGiaoDich is
                // written to column H, row 11.
                List < DictonaryWriteExcel > lstFromSource = new List<DictonaryWriteExcel>
                    {
                        new DictonaryWriteExcel("DVGiaoDich", CellExcelEpplus.H,11, "DVGiaoDich"),
                        new DictonaryWriteExcel("IDNguoiNop", CellExcelEpplus.G, 12, "IDNguoiNop"),
                        new DictonaryWriteExcel("DChiNguoiNop", CellExcelEpplus.G, 13, "DChiNguoiNop"),
                        new DictonaryWriteExcel("TinhGiaoDich", CellExcelEpplus.M, 13, "TinhGiaoDich"),
                        new DictonaryWriteExcel("DienThoai", CellExcelEpplus.U, 13, "DienThoai"),
                        new DictonaryWriteExcel("NgayThangNopTK", CellExcelEpplus.M,16, "NgayThangNopTK"),
                        new DictonaryWriteExcel("TuNgayDonVi", CellExcelEpplus.E, 18, "TuNgayDonVi"),
                        new DictonaryWriteExcel("DenNgayDonVi", CellExcelEpplus.M, 18, "DenNgayDonVi"),
                        new DictonaryWriteExcel("SoDaKy", CellExcelEpplus.I, 21, "SoDaKy"),
                        new DictonaryWriteExcel("MaSoBHXH", CellExcelEpplus.N, 22, "MaSoBHXH"),
                        new DictonaryWriteExcel("Ho", CellExcelEpplus.E, 23, "Ho"),
                        new DictonaryWriteExcel("Ten", CellExcelEpplus.N, 23, "Ten"),
                        new DictonaryWriteExcel("SNha", CellExcelEpplus.E, 24, "SNha"),
                        new DictonaryWriteExcel("NgaySinh", CellExcelEpplus.N, 25, "NgaySinh"),
                        new DictonaryWriteExcel("GioiTinh", CellExcelEpplus.E, 26, "GioiTinh"),
                        new DictonaryWriteExcel("SoDienThoai", CellExcelEpplus.O,26, "SoDienThoai"),
                        new DictonaryWriteExcel("DanToc", CellExcelEpplus.E, 27, "DanToc"),
                        new DictonaryWriteExcel("MaTinh_PX", CellExcelEpplus.F,28, "MaTinh_PX"),
                        new DictonaryWriteExcel("MaHuyen_PX", CellExcelEpplus.N, 28, "MaHuyen_PX"),
                        new DictonaryWriteExcel("MaXa_PX", CellExcelEpplus.K, 29, "MaXa_PX"),
                        new DictonaryWriteExcel("MaDoiTuong", CellExcelEpplus.J, 31, "MaDoiTuong"),
                        new DictonaryWriteExcel("MaTinh",CellExcelEpplus.J,38,"MaTinh")
                    };
                List < DictonaryWriteExcel > lstFromListData = new List<DictonaryWriteExcel>
                    {
                        new DictonaryWriteExcel("MaSoBHXH",CellExcelEpplus.C,11,"MaSoBHXH"),
                        new DictonaryWriteExcel("HoTen",CellExcelEpplus.E,12,"HoTen"),
                        new DictonaryWriteExcel("NgaySinh",CellExcelEpplus.H,12,"NgaySinh"),
                        new DictonaryWriteExcel("SoSoBHXH",CellExcelEpplus.P,12,"SoSoBHXH"),
                        new DictonaryWriteExcel("SoTheBHYT",CellExcelEpplus.P,12,"SoTheBHYT"),
                        new DictonaryWriteExcel("MaHoGiaDinh",CellExcelEpplus.P,12,"MaHoGiaDinh")
                    };
                string fileName;
                string returnPass;
                // 300 is the chunk size. Lists of up to 299 rows go into a single file, and every
                // larger list goes through the chunked index below.
                if (lstAfter.Count < 300)
                {
                    fileName = GetNameFileExport(kykekhai, "tktaikhoan");
                    returnPass = ExcelImpSupport.Write_XLSX_ListToSheet_TK01_TS_959_Xuat<hs_TK01TS_959_dt>(fileName, TemplateExcel.TK01TS959Xuat, lstAfter, lstFromSource, _CommonDvi, pathBarcode, 1);
                }
                else
                {
                    fileName = GetNameFileExport(kykekhai, "tktaikhoan");
                    returnPass = "";

                    // This sets the culture of the calling thread to vi-VN, so it stays in effect
                    // for later code on that thread.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
                    var tempFile = "tktaikhoan";
                    var strDate = DateTime.Now.ToString("ddMMyyyy");
                    var STARTUP_PATH = Application.StartupPath + "\\TMP\\" + strDate + "\\";
                    var pa = STARTUP_PATH + fileName + ".xlsx";
                    if (!Directory.Exists(System.IO.Path.GetDirectoryName(pa)))
                    {
                        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(pa));
                    }

                    // The embedded tktaikhoan.xlsx template is copied to pa. If the copy does not
                    // appear, the block below is skipped and pa is still returned.
                    FormatProcess.SaveFileEmbedded(tempFile, pa, "", "tktaikhoan.xlsx");

                    if (System.IO.File.Exists(pa))
                    {
                        FileInfo newFile = new FileInfo(pa);

                        using (var package = new OfficeOpenXml.ExcelPackage(newFile))
                        {
                            // The index sheet's header cells get the unit name and the managing
                            // agency's name from _CommonDvi.
                            var ws = package.Workbook.Worksheets[1];
                            ws.Cells[1, 2].Value = $"ĐƠN VỊ: {_CommonDvi.TenDonVi}";
                            ws.Cells[7, 4].Value = $"{_CommonDvi.CoQuanQuanLy} GIẢI QUYẾT";
                            var picCol = 6;
                            var picRow = 2;
                            int iSTTFinal = 1;
                            int iStart = 11;
                            // The barcode image is added only when pathBarcode names an existing
                            // file. It is anchored at column 6, row 2 and scaled to 180 × 100 with
                            // small offsets.
                            if (System.IO.File.Exists(pathBarcode))
                            {
                                using (System.Drawing.Image img = System.Drawing.Image.FromFile(pathBarcode))
                                {
                                    var pic = ws.Drawings.AddPicture("", img);
                                    pic.From.Column = picCol;
                                    pic.From.Row = picRow;
                                    pic.SetSize(180,100);
                                    pic.From.ColumnOff = 2;
                                    pic.From.RowOff = 3;
                                }
                            }
                            // Each pass takes the next slice of 300 rows. For example, 650 rows
                            // give j = 0, 300 and 600, which is three chunk files and three index
                            // rows.
                            for (int j = 0; j < lstAfter.Count; j += 300)
                            {
                                if (j + 300 > lstAfter.Count)
                                {
                                    // Take(lstAfter.Count) simply takes what remains after Skip,
                                    // e.g. the last 50 rows when j = 600 and there are 650 rows.
                                    hs_Ds = lstAfter.Skip(j).Take(lstAfter.Count).ToList();
                                }
                                else
                                {
                                    hs_Ds = lstAfter.Skip(j).Take(300).ToList();
                                }

                                fileName = GetNameFileExport(kykekhai, "tktaikhoan");
                                returnPass = ExcelImpSupport.Write_XLSX_ListToSheet_TK01_TS_959_Xuat<hs_TK01TS_959_dt>(fileName, TemplateExcel.TK01TS959Xuat, hs_Ds, lstFromSource, _CommonDvi, pathBarcode, j + 1);



                                // Index rows start at row 11, one per chunk. Column 2 holds the
                                // chunk number, column 3 the row range and column 4 the link.
                                ws.Cells[iStart, 2].Value = iSTTFinal.ToString();
                                // The range text caps at the total count, e.g. with 650 rows the
                                // labels are "1 đến 300", "301 đến 600" and "601 đến 650".
                                // lst.Count equals lstAfter.Count because every fetched row is
                                // added.
                                ws.Cells[iStart, 3].Value = (j + 1).ToString() + " đến " + (j + 300 < lst.Count ? (j + 300).ToString() : lst.Count.ToString());
                                ws.Cells["E" + iStart.ToString() + ":D" + iStart.ToString()].Merge = true;
                                // The HYPERLINK formula links to the chunk file's returned path
                                // and shows that chunk's file name as its text.
                                ws.Cells[iStart, 4].Formula = String.Format("HYPERLINK(\"{0}\",\"{1}\")", returnPass, fileName);
                                ws.Cells[iStart, 4].Style.Font.Color.SetColor(System.Drawing.Color.Blue);
                                ws.Cells[iStart, 4].Style.Font.UnderLine = true;
                                ws.Cells[iStart, 4].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                ws.Cells[iStart, 2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                ws.Cells[iStart, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                                // Thin borders on columns B to D give each index row its table
                                // outline.
                                ws.Cells["B" + iStart.ToString() + ":D" + iStart.ToString()].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                ws.Cells["B" + iStart.ToString() + ":D" + iStart.ToString()].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                ws.Cells["B" + iStart.ToString() + ":D" + iStart.ToString()].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                                iSTTFinal++;
                                iStart++;
                            }

                            System.IO.File.WriteAllBytes(newFile.FullName, package.GetAsByteArray());
                        }
                    }
                    // The loading form is closed whether or not the template copy exists.
                    if (!Kyso)
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                    return pa;
                }
                if (!Kyso)
                {
                    ZThreadLoadingFrm.CloseForm();
                }

                // For the single-file case, the writer's return value is passed straight to the
                // caller.
                return returnPass;
            }

            if (!Kyso)
            {
                ZThreadLoadingFrm.CloseForm();
            }
            // Reached only when the service returned null, so the caller gets an empty path.
            return "";
        }

    }
}
