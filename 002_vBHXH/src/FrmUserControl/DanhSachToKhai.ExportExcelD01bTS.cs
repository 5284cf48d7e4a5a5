/*
 * Exports one D01b-TS record from the current declaration period to an Excel file built from the
 * D01b template, returning what the Excel writer returns, or an empty string when no record
 * exists. Both methods follow the same path: build a lookup key from loaiHoSo and loaiKeKhai, load
 * the record, prefix KinhGui, map record fields to template cells, then pass a target path from
 * GetNameFileExport to an ExcelImpSupport writer. They differ only in how that path is built and
 * which writer they call.
 */
using vBHXH.Utils;
using NHibernate;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using HtmlAgilityPack;
using log4net;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        /// <summary>
        /// Writes into a per-key subfolder under "D01-TS" and uses Write_XLSX_ListToSheet.
        /// </summary>
        private string D01bTS_ExportExcel(nhibernateCor.Domain.kykekhai kykekhai, string loaiHoSo, int loaiKeKhai, string pathBarcode)
        {
            // The key is loaiHoSo alone only when it is exactly three characters, since only then
            // does it equal the first three characters of loaiHoSo plus loaiKeKhai. For example,
            // "ABC" with 2 gives "ABC", while "AB" with 2 gives "AB_2". The joined string must be
            // at least three characters long, or Substring throws.
            var cshoc = _hs_D01bTS_msSrv.Load_ThongTinHoSo(kykekhai.ID,
                (loaiHoSo == (loaiHoSo + loaiKeKhai).Substring(0, 3))
                    ? loaiHoSo : loaiHoSo + "_" + loaiKeKhai);


            // The label is prepended before the mapping below reads the record, so the exported
            // KinhGui value carries it.
            if (cshoc != null)
                cshoc.KinhGui = "Gửi cơ quan BHXH: " + cshoc.KinhGui;
            // The writer takes a list, so the single record is wrapped in one.
            List<nhibernateCor.Domain.hs_D01bTS_ms> lstTT = new List<nhibernateCor.Domain.hs_D01bTS_ms>();
            if (cshoc != null)
            {
                lstTT.Add(cshoc);

                // Each entry pairs a field name with a template column and a number. HO_TEN
                // appears twice, so the name is written to both M14 and D3.
                List<DictonaryWriteExcel> lstIndexColumnWriteToExcel = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel(
                    "Gửi cơ quan BHXH: ",
                    CellExcel.D, 5,
                    "Gửi cơ quan BHXH: "),
                    new DictonaryWriteExcel(
                    "HO_TEN",
                    CellExcel.M, 14,
                    "HO_TEN"),
                     new DictonaryWriteExcel(
                    "HO_TEN",
                    CellExcel.D, 3,
                    "HO_TEN"),
                    new DictonaryWriteExcel(
                    "DiaChi",
                    CellExcel.H, 16,
                    "DiaChi"),
                    new DictonaryWriteExcel(
                    "DtDd",
                    CellExcel.E, 18,
                    "DtDd"),
                    new DictonaryWriteExcel(
                    "MA_SO_BHXH",
                    CellExcel.C, 21,
                    "MA_SO_BHXH"),
                    new DictonaryWriteExcel(
                    "CMND_SO",
                    CellExcel.C, 29,
                    "CMND_SO"),
                    new DictonaryWriteExcel(
                    "Ngay_Nop",               
                    CellExcel.C, 36,
                    "Ngay_Nop"),
                    new DictonaryWriteExcel(
                    "TenCMKH",
                    CellExcel.B, 12,
                    "TenCMKH"),
                };

                // The folder name uses the same key rule as the lookup and ends in a backslash,
                // for example "D01-TS\ABC\".
                var filePathTarget = GetNameFileExport(kykekhai,
                    "D01-TS\\" +
                    ((loaiHoSo == (loaiHoSo + loaiKeKhai).Substring(0, 3))
                        ? loaiHoSo + "\\" : loaiHoSo + "_" + loaiKeKhai + "\\"));
                return ExcelImpSupport.Write_XLSX_ListToSheet(filePathTarget,
                    TemplateExcel.D01b, lstTT, lstIndexColumnWriteToExcel, "HO_TEN", "", (List<DictonaryWriteExcel>)null, 0, _CommonDvi, pathBarcode);
            }
            // An empty string signals that nothing was exported because no record was found.
            return "";
        }
        /// <summary>
        /// Same load and cell mapping as D01bTS_ExportExcel, but the path and the writer differ.
        /// </summary>
        private string D01bTS_ExportExcel_Xuat(nhibernateCor.Domain.kykekhai kykekhai, string loaiHoSo, int loaiKeKhai, string pathBarcode)
        {
            // Same key rule as above: only a three-character loaiHoSo is used without the "_" +
            // loaiKeKhai suffix.
            var cshoc = _hs_D01bTS_msSrv.Load_ThongTinHoSo(kykekhai.ID,
                (loaiHoSo == (loaiHoSo + loaiKeKhai).Substring(0, 3))
                    ? loaiHoSo : loaiHoSo + "_" + loaiKeKhai);


            if (cshoc != null)
                cshoc.KinhGui = "Gửi cơ quan BHXH: " + cshoc.KinhGui;
            List<nhibernateCor.Domain.hs_D01bTS_ms> lstTT = new List<nhibernateCor.Domain.hs_D01bTS_ms>();
            if (cshoc != null)
            {
                lstTT.Add(cshoc);

                List<DictonaryWriteExcel> lstIndexColumnWriteToExcel = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel(
                    "Gửi cơ quan BHXH: ",
                    CellExcel.D, 5,
                    "Gửi cơ quan BHXH: "),
                    new DictonaryWriteExcel(
                    "HO_TEN",
                    CellExcel.M, 14,
                    "HO_TEN"),
                     new DictonaryWriteExcel(
                    "HO_TEN",
                    CellExcel.D, 3,
                    "HO_TEN"),
                    new DictonaryWriteExcel(
                    "DiaChi",
                    CellExcel.H, 16,
                    "DiaChi"),
                    new DictonaryWriteExcel(
                    "DtDd",
                    CellExcel.E, 18,
                    "DtDd"),
                    new DictonaryWriteExcel(
                    "MA_SO_BHXH",
                    CellExcel.C, 21,
                    "MA_SO_BHXH"),
                    new DictonaryWriteExcel(
                    "CMND_SO",
                    CellExcel.C, 29,
                    "CMND_SO"),
                    new DictonaryWriteExcel(
                    "Ngay_Nop",
                    CellExcel.C, 36,
                    "Ngay_Nop"),
                    new DictonaryWriteExcel(
                    "TenCMKH",
                    CellExcel.B, 12,
                    "TenCMKH"),
                };

                // The key is appended directly to "_D01-TS" with no separator and no trailing
                // backslash, for example "_D01-TSABC", rather than forming a subfolder.
                var filePathTarget = GetNameFileExport(kykekhai,
                    "_D01-TS" +
                    ((loaiHoSo == (loaiHoSo + loaiKeKhai).Substring(0, 3))
                        ? loaiHoSo : loaiHoSo + "_" + loaiKeKhai ));
                // Calls the _Xuat writer with the same template, row list and mapping arguments as
                // the other method.
                return ExcelImpSupport.Write_XLSX_ListToSheet_Xuat(filePathTarget,
                    TemplateExcel.D01b, lstTT, lstIndexColumnWriteToExcel, "HO_TEN", "", null, 0, _CommonDvi, pathBarcode);
            }
            return "";
        }
    }
}
