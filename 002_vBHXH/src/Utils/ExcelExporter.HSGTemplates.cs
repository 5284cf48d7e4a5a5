/*
 * Writes a unit's name, code, place line and signer names into fixed cells of two worksheet
 * layouts, and builds the row-to-column mappings for two import sheets. Each builder sets the
 * caller's starting row through the ref parameter, records a column range for that row in the
 * shared regPart dictionary, and returns one mapping per property: the property name, its target
 * column and the value 10. Both header fillers get their place line from GetAddressDateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using OfficeOpenXml.Style;
using OfficeOpenXml;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateHlp;
namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        #region template header

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillCommonInfo_HSG_02A(this ExcelWorksheet wSheet, CommonDVi _commonDvi)
        {
            // In this layout the unit name, code and address fill column A of rows 1 to 3.
            wSheet.Cells[1, 1].Value = string.Format("Tên đơn vị: {0}", _commonDvi.TenDonVi);
            wSheet.Cells[2, 1].Value = string.Format("Mã số đơn vị: {0}", _commonDvi.MaDonVi);
            wSheet.Cells[3, 1].Value = string.Format("Địa chỉ: {0}", _commonDvi.DiaChi);
            var address = GetAddressDateTime(_commonDvi);
            // The place line goes to row 15, column 4 (D), and the signer's name two cells below
            // the header block at row 21, column D.
            wSheet.Cells[15, 4].Value = address;
            wSheet.Cells[21, 4].Value = ThongTinCongTy.NguoiKyToKhai;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillCommonInfo_HSG_02_DS(this ExcelWorksheet wSheet, CommonDVi _commonDvi)
        {
            // Unlike the 02A layout, the header starts at row 3, no address line is written, and
            // two names go on row 21: the declarant in column B and the signer in column F.
            wSheet.Cells[3, 1].Value = string.Format("Tên đơn vị: {0}", _commonDvi.TenDonVi);
            wSheet.Cells[4, 1].Value = string.Format("Mã số đơn vị: {0}", _commonDvi.MaDonVi);
            var address = GetAddressDateTime(_commonDvi);
            wSheet.Cells[15, 6].Value = address;
            wSheet.Cells[21, 2].Value = ThongTinCongTy.NguoiKeKhai;
            wSheet.Cells[21, 6].Value = ThongTinCongTy.NguoiKyToKhai;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAddressDateTime(this CommonDVi _commonDvi)
        {
            // Removes every occurrence of "tỉnh" and "thành phố" and trims, so "tỉnh Nam Định"
            // gives "Nam Định Ngày ... tháng ... năm ...". Replace is case-sensitive, so "Tỉnh"
            // stays, and a null ThanhPho throws.
            return
                string.Format(
                    "{0} Ngày ... tháng ... năm ...", _commonDvi.ThanhPho.Replace("tỉnh", "").Replace("thành phố", "").Trim());
        }

        #endregion

        #region template import sheet HSG_01A

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DictonaryWriteExcel> SetTemplate_HSG_01A_DSNS(Dictionary<int, string[]> regPart, ref int indexRow)
        {
            // Data for this sheet begins at row 9. Because regPart.Add throws on a duplicate key,
            // a dictionary that already holds row 9 cannot take this template.
            indexRow = 9;
            // The range covers columns B to D, the first three of the four mapped columns.
            regPart.Add(indexRow, new[] { "B;D" });
            PropertyDefault<hsg_01A_DSNS_dt> dt = new PropertyDefault<hsg_01A_DSNS_dt>();
            return
                new List<DictonaryWriteExcel>()
                    {
                        new DictonaryWriteExcel(dt.NameProperty(u => u.Id), CellExcelEpplus.B, 10,
                            dt.NameProperty(u => u.Id)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.HovaTen), CellExcelEpplus.C, 10,
                            dt.NameProperty(u => u.HovaTen)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.SoSoBHXH), CellExcelEpplus.D, 10,
                            dt.NameProperty(u => u.SoSoBHXH)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.GhiChu), CellExcelEpplus.E, 10,
                            dt.NameProperty(u => u.GhiChu))
                    };
        }


        #endregion

        #region template import sheet HSG_02
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DictonaryWriteExcel> SetTemplate_HSG_02(Dictionary<int, string[]> regPart, ref int indexRow)
        {
            // Data begins at row 11, and the range spans B to F, all five mapped columns,
            // including LyDo in column E.
            indexRow = 11;
            regPart.Add(indexRow, new[] { "B;F" });
            PropertyDefault<hsg_02A_dt> dt = new PropertyDefault<hsg_02A_dt>();
            return
                new List<DictonaryWriteExcel>()
                    {
                        new DictonaryWriteExcel(dt.NameProperty(u => u.Id), CellExcelEpplus.B, 10,
                            dt.NameProperty(u => u.Id)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.HovaTen), CellExcelEpplus.C, 10,
                            dt.NameProperty(u => u.HovaTen)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.SoSoBHXH), CellExcelEpplus.D, 10,
                            dt.NameProperty(u => u.SoSoBHXH)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.LyDo), CellExcelEpplus.E, 10,
                            dt.NameProperty(u => u.LyDo)),
                        new DictonaryWriteExcel(dt.NameProperty(u => u.GhiChu), CellExcelEpplus.F, 10,
                            dt.NameProperty(u => u.GhiChu))
                    };
        }
        #endregion


    }
}
