/*
 * Builds Excel exports for one declaration period (kykekhai) from detail rows loaded through
 * services. Each method rewrites fields of the returned row objects in place, collects them into a
 * list and passes that list to an ExcelImpSupport writer. Along with the list go a map from row
 * properties to columns and the shared _CommonDvi. The two 03b methods run the same row loop and
 * differ in how dates are trimmed, in the file-name suffix and in the writer. D03TS_ExportExcel
 * merges rows of kinds 5, 6 and 7 with a header record. Each method returns the writer's string,
 * or "" when nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String _03b_DLSCL_ExportExcel(kykekhai kykekhai, String pathBarcode)
        {
            // The period ID is passed as a string. A null result skips the export entirely and the
            // method returns "".
            var lsths = _hs03BDsclthDtSrv.GetList(kykekhai.ID.ToString());
            var lst = new List<hs_03b_DSCLTH_dt>();

            if (lsths != null)
            {
                // stt numbers rows from 1 in the order the service returns them. It overwrites
                // CT07 only after CT07 has been used in the lookups.
                int stt = 1;
                foreach (var dt in lsths)
                {
                    // CT04 is replaced by GetHoTen's result before it is written.
                    dt.CT04 = GetHoTen(dt.CT04);
                    // The birth date goes to one of two columns by gender text, and any CT05 other
                    // than "Nam" or "Nữ" leaves both empty. Replace removes every "01/", so
                    // "15/01/1980" becomes "15/1980".
                    if (dt.CT05.Equals("Nam"))
                        dt.NgaysinhNam = dt.CT06.Replace("01/", "").TrimStart(' ');
                    else dt.NgaysinhNam = "";
                    if (dt.CT05.Equals("Nữ"))
                        dt.NgaysinhNu = dt.CT06.Replace("01/", "").TrimStart(' ');

                    else dt.NgaysinhNu = "";
                    // The same lookup runs again below with unchanged inputs. It must happen
                    // before CT08 and CT07 are overwritten, because it reads their stored values.
                    dt.CT09 = CaseClass.GetTendm_BenhVien2(dt.CT08, dt.CT07);

                    string TuNgay = string.Empty;
                    if (!string.IsNullOrEmpty(dt.CT10))
                        TuNgay = dt.CT10.Substring(3).Replace("01/", "").TrimStart(' ');
                    string DenNgay = string.Empty;
                    if (!string.IsNullOrEmpty(dt.CT11))
                        DenNgay = dt.CT11.Substring(3).Replace("01/", "").TrimStart(' ');
                    dt.CT10 = TuNgay;
                    dt.CT11 = DenNgay;
                    dt.CT09 = CaseClass.GetTendm_BenhVien2(dt.CT08, dt.CT07);
                    // CT09 has already taken the stored CT08, so CT08 can now become the code from
                    // GetMaDM_BenhVienBHXH.
                    dt.CT08 = CaseClass.GetMaDM_BenhVienBHXH(dt.CT08);
                    dt.CT07 = stt.ToString();
                    lst.Add(dt);
                    stt++;
                }

                // Each entry names a row property, including NgaysinhNam and NgaysinhNu filled
                // above, and pairs it with a column letter. The 12 matches the value passed to the
                // writer.
                var lstDictionaryWriteExcel = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("CT01", CellExcel.A, 12, "C"),
                    new DictonaryWriteExcel("CT02", CellExcel.B, 12, "A"),
                    new DictonaryWriteExcel("CT03", CellExcel.C, 12, "B"),
                    new DictonaryWriteExcel("CT04", CellExcel.D, 12, "D"),
                    new DictonaryWriteExcel("NgaysinhNam", CellExcel.E, 12, "E"),
                    new DictonaryWriteExcel("NgaysinhNu", CellExcel.F, 12, "F"),
                    new DictonaryWriteExcel("CT07", CellExcel.G, 12, "G"),
                    new DictonaryWriteExcel("CT08", CellExcel.H, 12, "H"),
                    new DictonaryWriteExcel("CT09", CellExcel.I, 12, "I"),
                    new DictonaryWriteExcel("CT10", CellExcel.J, 12, "J"),
                    new DictonaryWriteExcel("CT11", CellExcel.K, 12, "K"),
                };
                // The file name comes from the period plus the "03B-TS_DC" suffix and is written
                // with the B03TS template.
                var name = GetNameFileExport(kykekhai, "03B-TS_DC");
                return ExcelImpSupport.Write_XLSX_ListToGrid(name, TemplateExcel.B03TS, lst, lstDictionaryWriteExcel,
                    12, _CommonDvi, pathBarcode);
            }
            // This is reached only when the service returned null. An empty list still goes to the
            // writer.
            return "";
        }

        /// <summary>
        /// The loop matches _03b_DLSCL_ExportExcel except that dates skip Substring(3). The file
        /// suffix and the writer method also differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String _03b_DLSCL_ExportExcel_Xuat(kykekhai kykekhai, String pathBarcode)
        {
            var lsths = _hs03BDsclthDtSrv.GetList(kykekhai.ID.ToString());
            var lst = new List<hs_03b_DSCLTH_dt>();

            if (lsths != null)
            {
                int stt = 1;
                foreach (var dt in lsths)
                {
                    dt.CT04 = GetHoTen(dt.CT04);
                    if (dt.CT05.Equals("Nam"))
                        dt.NgaysinhNam = dt.CT06.Replace("01/", "").TrimStart(' ');
                    else dt.NgaysinhNam = "";
                    if (dt.CT05.Equals("Nữ"))
                        dt.NgaysinhNu = dt.CT06.Replace("01/", "").TrimStart(' ');
                    else dt.NgaysinhNu = "";
                    dt.CT09 = CaseClass.GetTendm_BenhVien2(dt.CT08, dt.CT07);

                    string TuNgay = string.Empty;
                    if (!string.IsNullOrEmpty(dt.CT10))
                        TuNgay = dt.CT10.Replace("01/", "").TrimStart(' ');
                    string DenNgay = string.Empty;
                    if (!string.IsNullOrEmpty(dt.CT11))
                        DenNgay = dt.CT11.Replace("01/", "").TrimStart(' ');
                    dt.CT10 = TuNgay;
                    dt.CT11 = DenNgay;
                    dt.CT09 = CaseClass.GetTendm_BenhVien2(dt.CT08, dt.CT07);
                    dt.CT08 = CaseClass.GetMaDM_BenhVienBHXH(dt.CT08);
                    dt.CT07 = stt.ToString();
                    lst.Add(dt);
                    stt++;
                }

                var lstDictionaryWriteExcel = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("CT01", CellExcel.A, 12, "C"),
                    new DictonaryWriteExcel("CT02", CellExcel.B, 12, "A"),
                    new DictonaryWriteExcel("CT03", CellExcel.C, 12, "B"),
                    new DictonaryWriteExcel("CT04", CellExcel.D, 12, "D"),
                    new DictonaryWriteExcel("NgaysinhNam", CellExcel.E, 12, "E"),
                    new DictonaryWriteExcel("NgaysinhNu", CellExcel.F, 12, "F"),
                    new DictonaryWriteExcel("CT07", CellExcel.G, 12, "G"),
                    new DictonaryWriteExcel("CT08", CellExcel.H, 12, "H"),
                    new DictonaryWriteExcel("CT09", CellExcel.I, 12, "I"),
                    new DictonaryWriteExcel("CT10", CellExcel.J, 12, "J"),
                    new DictonaryWriteExcel("CT11", CellExcel.K, 12, "K"),
                };
                // The "03B-TS_XUAT" suffix and Write_XLSX_ListToGrid_Xuat replace the ones used in
                // the first method.
                var name = GetNameFileExport(kykekhai, "03B-TS_XUAT");
                return ExcelImpSupport.Write_XLSX_ListToGrid_Xuat(name, TemplateExcel.B03TS, lst,
                    lstDictionaryWriteExcel, 12, _CommonDvi, pathBarcode);
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private String D03TS_ExportExcel(kykekhai kykekhai, String pathBarcode)
        {
            // Kinds 5, 6 and 7 are loaded separately. The ?? operator turns a null result into an
            // empty list, so the null checks below always pass.
            var lsths5 = _hsD03TsDtSrv.GetList(kykekhai.ID.ToString(), 5) ??
                         new List<hs_D03TS_dt>();
            var lsths6 = _hsD03TsDtSrv.GetList(kykekhai.ID.ToString(), 6) ??
                         new List<hs_D03TS_dt>();
            var lsths7 = _hsD03TsDtSrv.GetList(kykekhai.ID.ToString(), 7) ??
                         new List<hs_D03TS_dt>();
            var ms = _hsD03TsMsSrv.Get(kykekhai.ID.ToString());

            var lst = new List<hs_D03TS_dt>();

            // These values are stored on the shared _CommonDvi, which the writer receives, so they
            // stay on that field after the call.
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();

            if (lsths5 != null)
            {
                foreach (var dt in lsths5)
                {
                    dt.CT08 = GetHoTen(dt.CT08);
                    if (!string.IsNullOrEmpty(dt.GioiTinh))
                    {
                        // Only kind 5 rows get this step. "Nam" becomes "", any other non-empty
                        // value becomes "X", and a null or empty value is left unchanged.
                        dt.GioiTinh = dt.GioiTinh.Equals("Nam") ? "" : "X";
                    }
                    lst.Add(dt);
                }
            }

            // Kinds 6 and 7 only have their name reformatted. lst holds all kind 5 rows first,
            // then kind 6, then kind 7.
            if (lsths6 != null)
            {
                foreach (var dt in lsths6)
                {
                    dt.CT08 = GetHoTen(dt.CT08);
                    lst.Add(dt);
                }
            }

            if (lsths7 != null)
            {
                foreach (var dt in lsths7)
                {
                    dt.CT08 = GetHoTen(dt.CT08);
                    lst.Add(dt);
                }
            }

            // CT01, CT02 and CT03 each appear twice, so they are written to two columns.
            var lstDictionaryWriteExcel = new List<DictonaryWriteExcel>
            {
                new DictonaryWriteExcel("CT08", CellExcel.C, 17, "D"),
                new DictonaryWriteExcel("CT02", CellExcel.D, 17, "C"),
                new DictonaryWriteExcel("CT03", CellExcel.E, 17, "D"),
                new DictonaryWriteExcel("CT04", CellExcel.F, 17, "E"),
                new DictonaryWriteExcel("CT06", CellExcel.G, 17, "F"),
                new DictonaryWriteExcel("CT10", CellExcel.H, 17, "G"),
                new DictonaryWriteExcel("CT01", CellExcel.I, 17, "K"),
                new DictonaryWriteExcel("CT02", CellExcel.J, 17, "CT02"),
                new DictonaryWriteExcel("NoiDangKy5", CellExcel.K, 17, "NoiDangKy5"),
                new DictonaryWriteExcel("CT13", CellExcel.L, 17, "CT13"),
                new DictonaryWriteExcel("CT12", CellExcel.M, 17, "CT12"),
                new DictonaryWriteExcel("CT03", CellExcel.N, 17, "CT03"),
                new DictonaryWriteExcel("CT11", CellExcel.O, 17, "CT11"),
                new DictonaryWriteExcel("CT09", CellExcel.P, 17, "CT09"),
                new DictonaryWriteExcel("CT01", CellExcel.Q, 17, "CT01"),
                new DictonaryWriteExcel("STT5", CellExcel.R, 17, "STT5"),
            };
            // lst is never null here. The file is written only when at least one row of any kind
            // exists; otherwise the method returns "".
            if ((lst != null) && (lst.Count > 0))
            {
                var name = GetNameFileExport(kykekhai, "D03TS_DC");
                return ExcelImpSupport.Write_XLSX_ListToGrid_D03TS(name, TemplateExcel.D03TS, lst, ms,
                    lstDictionaryWriteExcel, 17, _CommonDvi, pathBarcode);
            }
            return "";

        }
    }
}
