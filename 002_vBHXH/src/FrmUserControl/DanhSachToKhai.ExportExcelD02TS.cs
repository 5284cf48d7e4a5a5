/*
 * Exports the detail rows of one declaration period as a D02-TS Excel file and returns what the
 * shared Excel writer returns, or an empty string when the row query gives null. Each row is
 * reshaped in place before writing: code fields are replaced by display names, address parts are
 * joined, and a contribution amount is picked or computed. Rows are then split by STT into a main
 * list and an overflow list. The period's month and year are copied into _CommonDvi and d02ms is
 * loaded before the rows are processed, so the writer receives both alongside the rows. A separate
 * helper writes a one-node XML file to a given path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Frm;
using NHibernate.Linq;
using vBHXH.Base;
using log4net;
using System.Xml.Linq;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private XElement creatfile(string duongdan, XElement xel)
        {
            // File.Create makes or truncates the file; GetBytes of an empty string yields zero
            // bytes, so nothing is written here before the XML save below overwrites the file.
            using (FileStream fs = File.Create(duongdan))
            {
                Byte[] info = new UTF8Encoding(true).GetBytes("");
                fs.Write(info, 0, info.Length);
            }
            // The element passed in is not read; the returned element is always this Data/Node
            // document built here.
            xel = new XElement("Data", (new XElement("Node", "Lỗi!")));
            xel.Save(duongdan);
            return xel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string D02TS_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
            // Only rows of kind CapMoiGiamMoi are fetched for this period's ID.
            IList<hs_D02TS_dt> list_d02TS_dt = _hs_D02TS_dtSrv.GetAll_hs_d02tsdt_ByIDRef(kykekhai.ID, sdenum.D02TSLoai.CapMoiGiamMoi);
            List<hs_D02TS_dt> list_INPutToEmpty = new List<hs_D02TS_dt>();
            List<hs_D02TS_dt> listOther = new List<hs_D02TS_dt>();
            this._CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            this._CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            d02ms = _ihsD02msService.GetDot(kykekhai.Thang.ToString(), kykekhai.Nam.ToString(), kykekhai.ID);
            if (list_d02TS_dt != null)
            {
                int stt = 1;

                foreach (var item in list_d02TS_dt)
                {
                    // The job-title list is fetched again on every iteration.
                    var listChucVu = _ns_chucvuSrv.Get_All();
                    if (listChucVu != null && listChucVu.Count > 0)
                    {
                        int m = 0;
                        // CT04 is replaced only when it parses as an int that matches exactly one
                        // title ID; zero or several matches leave the raw value.
                        if (!string.IsNullOrEmpty(item.CT04) && int.TryParse(item.CT04, out m) &&
                            listChucVu.Count(x => x.ID == m) == 1)
                        {
                            item.CT04 = listChucVu.Single(x => x.ID == m).Ten;
                        }
                    }
                    var so_CCCD = string.Empty;
                    // Drops the first three characters; null or empty becomes an empty string, and
                    // a value shorter than three characters makes Substring throw.
                    if (!string.IsNullOrEmpty(item.CT10)) so_CCCD = item.CT10.Substring(3);
                    item.CT10 = so_CCCD;
                    var so_The = string.Empty;
                    if (!string.IsNullOrEmpty(item.CT13)) so_The = item.CT13.Substring(3);
                    item.CT13 = so_The;
                    // Read the ID-issue place code before the code below replaces NOICAP with a province
                    // name, or the code lookup gets a name instead of a code.
                    item.MA_TINHCMT = CaseClass.GetMaThanhPhoCMND(item.NOICAP);
                    // When no province name is found for the code, NOICAP keeps its original
                    // value.
                    if (string.IsNullOrEmpty(CaseClass.GetTenTinh(item.NOICAP)))
                    {
                        item.NOICAP = item.NOICAP;
                    }
                    else
                    {
                        item.NOICAP = CaseClass.GetTenTinh(item.NOICAP);
                    }
                    // Parts are joined as province.district.ward, with the street detail appended
                    // for DIACHI and HOKHAU; a lookup that finds nothing still leaves its dot in
                    // place.
                    item.NOIKHAIPHUONGXA = CaseClass.GetTenThanhPho(item.NOIKHAITINH) + "." + CaseClass.GetTenQuanHuyen(item.NOIKHAIQUANHUYEN) + "." + CaseClass.GetTenPhuongXa(item.NOIKHAIPHUONGXA);
                    item.DIACHI = CaseClass.GetTenThanhPho(item.DIACHITINH) + "." + CaseClass.GetTenQuanHuyen(item.DIACHIQUANHUYEN) + "." + CaseClass.GetTenPhuongXa(item.DIACHIPHUONGXA) + "." + item.DIACHI;
                    item.HOKHAU = CaseClass.GetTenThanhPho(item.HOKHAUTINH) + "." + CaseClass.GetTenQuanHuyen(item.HOKHAUQUANHUYEN) + "." + CaseClass.GetTenPhuongXa(item.HOKHAUPHUONGXA) + "." + item.HOKHAU;
                    item.MA_TINH = CaseClass.GetMaThanhPhoBHXH(item.MA_TINH);
                    item.MA_BV = CaseClass.GetMaDM_BenhVienBHXH(item.MA_BV);
                    // The amount is computed only when CT05 is zero or less and a positive salary
                    // coefficient exists; CT05 above zero, or a coefficient of zero or less, takes
                    // the else branch and uses MucDong.
                    if (item.CT05.ConvertToDouble() <= 0d && item.HeSoLuong.ConvertToDouble() > 0d)
                    {
                        // If no salary row matches the company's region or the unit salary is
                        // missing or not positive, CT50 is left unchanged.
                        if (CaseClass.lstLuong.FirstOrDefault(i => i.Khu == DangNhap.ThongTinCongTy.MaVung) != null
                            && DangNhap.ThongTinCongTy.MucLuongDonVi.HasValue
                            && DangNhap.ThongTinCongTy.MucLuongDonVi.Value > 0m)
                        {
                            double tien = CaseClass.lstLuong.FirstOrDefault(i => i.Khu == DangNhap.ThongTinCongTy.MaVung).Tien;
                            // For example, coefficient 2.34 times unit salary 1,800,000 gives
                            // 4,212,000, which is rounded to whole units and then formatted.
                            decimal luongSoSanh = (decimal)item.HeSoLuong.ConvertToDouble() * DangNhap.ThongTinCongTy.MucLuongDonVi.Value;
                            item.CT50 = LamTron(luongSoSanh.ToString()).ChuanHoaChuoiDangSo("#,###,##0.000");
                        }
                    }
                    else
                    {
                        item.CT50 = item.MucDong.ChuanHoaChuoiDangSo("#,###,##0.000");
                    }
                    if (!string.IsNullOrEmpty(item.TyleDong)) item.TyleDong = item.TyleDong.ChuanHoaChuoiDangSo("#,###,##0.000");
                    // CT01 numbers every row from 1 in query order, independent of STT, so rows in
                    // both lists share one sequence.
                    item.CT01 = stt.ToString(); if (item.STT > 200) { listOther.Add(item); }
                    // Rows with STT of 200 or below go to the main list.
                    if (item.STT <= 200) { list_INPutToEmpty.Add(item); }
                    stt++;
                }
                // Maps template cell addresses to CellExcel columns for the writer.
                var listPrint = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("B8", CellExcel.A, 12, ""),
                    new DictonaryWriteExcel("G8", CellExcel.C, 12, ""),
                    new DictonaryWriteExcel("I8", CellExcel.D, 12, ""),
                    new DictonaryWriteExcel("B12", CellExcel.G, 12, ""),
                    new DictonaryWriteExcel("B17", CellExcel.O, 12, ""),
                    new DictonaryWriteExcel("B18", CellExcel.P, 12, ""),
                    new DictonaryWriteExcel("B19", CellExcel.Q, 12, ""),
                    new DictonaryWriteExcel("B20", CellExcel.R, 12, ""),
                    new DictonaryWriteExcel("B21", CellExcel.S, 12, ""),
                    new DictonaryWriteExcel("B27", CellExcel.T, 12, ""),
                    new DictonaryWriteExcel("B31", CellExcel.X, 12, ""),
                    new DictonaryWriteExcel("B33", CellExcel.Y, 12, ""),
                    new DictonaryWriteExcel("B35", CellExcel.Z, 12, ""),
                    new DictonaryWriteExcel("B42", CellExcel.AA, 12, ""),
                    new DictonaryWriteExcel("B43", CellExcel.AB, 12, ""),
                    new DictonaryWriteExcel("B44", CellExcel.AC, 12, ""),
                    new DictonaryWriteExcel("B45", CellExcel.AD, 12, ""),
                    new DictonaryWriteExcel("B46", CellExcel.AE, 12, ""),
                    new DictonaryWriteExcel("B48", CellExcel.AF, 12, ""),
                    new DictonaryWriteExcel("I15", CellExcel.AG, 12, ""),
                    new DictonaryWriteExcel("I37", CellExcel.AH, 12, ""),
                };
                // The path is built from the period and an .xls filter.
                string duongDan = GetNameFileExport(kykekhai, "Excel Document (*.xls)|*.xls");
                // The arrayGiam check comes first, so a type listed in both arrays uses the first
                // call.
                int check_2 = Array.IndexOf(this.arrayGiam, kykekhai.Loai.ToString());
                int check_4 = Array.IndexOf(this.arrayThayDoi, kykekhai.Loai.ToString());
                if (check_2 > -1)
                {
                    return ExcelImpSupport.Write_XLSX_ListToGrid(d02ms,
                    duongDan, TemplateExcel.D02, list_INPutToEmpty,
                    listOther, listPrint, 0, 23,
                    _CommonDvi, pathBarcode);
                }
                else if (check_4 > -1)
                {
                    return ExcelImpSupport.Write_XLSX_ListToGrid(d02ms,
                    duongDan, TemplateExcel.D02, list_INPutToEmpty,
                    listOther, listPrint, 12, 23,
                    _CommonDvi, pathBarcode);
                }
                else return ExcelImpSupport.Write_XLSX_ListToGrid(d02ms,
                        duongDan, TemplateExcel.D02, list_INPutToEmpty,
                        listOther, listPrint, 12, 0,
                        _CommonDvi, pathBarcode);
            }
            // Reached only when the query returns null; an empty list still goes through the
            // writer.
            return "";
        }

        /// <summary>
        /// Rounds an amount given as text to whole units; text that is no number counts as 0.
        /// </summary>
        private static string LamTron(string soTien)
        {
            // Math.Round on a decimal rounds midpoints to even, so 2.5 gives 2 and 3.5 gives 4;
            // ToString uses the current culture.
            return Math.Round(soTien.ToDecimal(), 0).ToString();
        }
    }
}
