/*
 * Helper extensions for Infragistics grids, data rows, code-to-text conversion and EPPlus row
 * sizing. CreateCombo looks up a grid column key, ignoring case, and hands the column to a
 * FormatProcess routine that attaches its drop-down list. CreateComboHSNS builds a multi-column
 * personnel combo for one named band column. The text helpers turn stored codes into display
 * strings; GetHinhThucNhan calls GetTenNganHang, which reads the shared lstNganHang list.
 * ReflectPropertyValue follows dotted property paths recursively, and the Add/SetValue pair
 * records a (i, j) pair for each value that is not in an allowed list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using vBHXH.Utils;
using nhibernateCor.Domain;
using System.Drawing;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateCombo(this UltraGridColumn column)
        {
            // A null column or a column without a key is left untouched.
            if (column != null && column.Key != null)
            {
                // Keys are lowercased, so "GioiTinh" and "gioitinh" both match. Keys not listed
                // here fall through, and the column keeps whatever ValueList it already has.
                switch (column.Key.ToLower())
                {
                    case "lydonghithai":
                        FormatProcess.CreateComboMoiQuanHe(column, 1);
                        break;
                    // Several cases list more than one key so that different column names share
                    // the same list builder.
                    case "manhomhuongc2":
                    case "manhomhuong":
                        FormatProcess.CreateComboMaNhomHuongC2(column, 1);
                        break;
                    case "macbhx":
                    case "macbhxxn":
                        FormatProcess.GetValueListCCNS(column, false);
                        break;
                    case "gioitinh":
                        FormatProcess.CreateComboGioiTinh(column, 2);
                        break;
                    case "macskcb":
                    case "macsyt":
                    case "tenbv":
                    case "mabv":
                        FormatProcess.CreateComboBenhVien(column, 3);
                        break;
                    case "phathien":
                        FormatProcess.CreateComboGiamDinhYKhoa(column, 1);
                        break;
                    case "matinh":
                    case "maquanhuyen":
                    case "maphuongxa":
                        FormatProcess.CreateComboTinh(column, 3);
                        break;
                    case "dantoc":
                        FormatProcess.CreateComboDanToc(column, 3);
                        break;
                    case "mahinhthuckhamthai":
                        FormatProcess.CreateComboKhamGiamDinh(column, 1);
                        break;
                    case "tuyenbenhvien":
                        FormatProcess.CreateComboTuyenBenhVien(column, 2);
                        break;
                    case "hinhthucnhan":
                        FormatProcess.CreateComboHinhThucNhan(column, 2);
                        break;
                    case "dieukienkhamthai":
                        FormatProcess.CreateComboDieuKienKhamThai(column, 2);
                        break;
                    case "bienphaptranhthai":
                        FormatProcess.CreateComboBienPhapTranhThai(column, 2);
                        break;
                    case "dieukiensinhcon":
                        FormatProcess.CreateComboDieuKienSinhCon(column, 2);
                        break;
                    case "hinhthucsinh":
                        FormatProcess.CreateComboHinhThucSinh(column, 2);
                        break;
                    case "dieukienlamviec":
                        FormatProcess.CreateComboDieuKienLamViec(column, 1);
                        break;
                    case "quoctich":
                        FormatProcess.CreateComboQuocTich(column, 3);
                        break;
                    case "phatsinh_dieuchinh":
                        FormatProcess.CreateComboPhatSinh_DieuChinh(column, 2);
                        break;
                    case "maphauthuat12":
                        FormatProcess.CreateComboPhauThuatThai32(column, 2);
                        break;
                    case "changhichamcon":
                    case "changhi":
                        FormatProcess.CreateComboChaNghiChamCon(column, 2);
                        break;
                    case "nghiduongthai":
                        FormatProcess.CreateComboNghiDuongThai(column, 2);
                        break;
                    case "maphuongangiaiquyet":
                    case "maphanloaidon":
                        FormatProcess.CreateComboMangThaiHo(column, 2);
                        break;
                    case "tentatbenh":
                        FormatProcess.CreateComboBenhDaiNgay(column, 3);
                        break;
                    case "manganhang":
                        // The bank column is the one case that builds its list here from the
                        // shared lstNganHang, rather than delegating to a FormatProcess routine.
                        column.ValueList = LoadValueListForCellNganhangCelect(lstNganHang);
                        break;
                    case "mahuyen":
                        FormatProcess.CreateComboHuyen(column, 3);
                        break;
                    case "maxa":
                        FormatProcess.CreateComboXa(column, 3);
                        break;
                }

            }
        }

        #region IEnumerable extensions

        /// <summary>
        /// Returns elements lazily, in source order, keeping only the first element seen for each
        /// key. For keys [a, b, a, c] it yields the 1st, 2nd and 4th elements. Nothing is read from
        /// source until the result is enumerated.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var knownKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                // HashSet.Add returns false for a key already present, which is what skips later
                // duplicates.
                if (knownKeys.Add(keySelector(element)))
                    yield return element;
            }
        }
        #endregion

        /// <summary>
        /// Reads a public property by name. A dotted path such as "A.B.C" reads A, then calls
        /// itself on that value with "B.C". Any exception, including a NullReferenceException when
        /// a property name does not exist, is passed to FormatProcess.ShowException and the method
        /// returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object ReflectPropertyValue(this object source, string property)
        {
            try
            {
                string[] parts = property.Split('.');
                if (parts.Length == 1)
                {
                    // For a single-segment path, a null property value comes back as null.
                    var pi = source.GetType().GetProperty(property);
                    return pi.GetValue(source, null);
                }
                else
                {
                    var pi = source.GetType().GetProperty(parts[0]);
                    var v = pi.GetValue(source, null);
                    if (v != null)
                    {
                        // Rejoins the remaining segments with dots; parts [A, B, C] give "B.C".
                        string secondPart = "";
                        for (int i = 1; i < parts.Length; i++)
                        {
                            if (i == parts.Length - 1)
                            {
                                secondPart = secondPart + parts[i];
                            }
                            else
                            {
                                secondPart = secondPart + parts[i] + ".";
                            }
                        }
                        return v.ReflectPropertyValue(secondPart);
                    }
                    else
                    {
                        // A null value partway along the path yields an empty string, not null.
                        // Callers can therefore get either result for a missing value.
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenNganHang(this string MaNganHang)
        {
            // Exact match on Ci_MaSo, taking the first bank found. An unknown or null code gives
            // an empty string.
            dm_NganHang Select = lstNganHang.FirstOrDefault(i => i.Ci_MaSo == MaNganHang);
            if (Select != null)
            {
                return Select.Ci_Name;
            }
            return string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHinhThucNhan(this string HinhThucNhan, string ChuTaiKhoan, string SoTaiKhoan, string NganHang)
        {
            // A code that IsNullOrEmpty reports as empty gives an empty string, so nothing is
            // shown.
            if (HinhThucNhan.IsNullOrEmpty())
            {
                return string.Empty;
            }
            else if (HinhThucNhan == "1")
            {
                // Code "1" describes the account: holder, account number, and the bank name
                // resolved from the code through lstNganHang.
                return string.Format("TK: {0} - STK: {1} - NH: {2}", ChuTaiKhoan, SoTaiKhoan, NganHang.GetTenNganHang());
            }
            else if (HinhThucNhan == "6")
            {
                return "Nhận tại Cơ quan BHXH";
            }
            else
            {
                // Any other non-empty code, including unrecognised ones, gets the payment-slip
                // text.
                return "Chuyển bằng phiếu chi";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMaNhomHuong(this string MaNhomHuong, string NghiDuongThai)
        {
            // Only N0 and N2 are translated; every other code, including null, is returned
            // unchanged.
            switch (MaNhomHuong)
            {
                case "N0":
                    return "Không thuộc C1 & C2";
                case "N2":
                    // The comparison is exact and case-sensitive. Only "CÓ" selects the inpatient
                    // text; null, "có" or anything else gives the outpatient text.
                    if (NghiDuongThai != "CÓ")
                    {
                        return "C2 điều trị ngoại trú (sẩy thai)";
                    }
                    return "C2 điều trị nội trú (sẩy thai)";
                default:
                    return MaNhomHuong;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double MeasureTextHeight(this string text, ExcelRange range, int width)
        {
            // Empty text keeps the worksheet's default row height.
            if (String.IsNullOrEmpty(text))
                return range.Worksheet.DefaultRowHeight;
            using (var bitmap = new Bitmap(1, 1))
            {
                // Only the font name and size are copied into the drawing font, so bold or italic
                // styling does not affect the measurement.
                ExcelFont excelFont = range.Style.Font;
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // Converts the column width from Excel width units to pixels at 7.5 pixels per
                    // unit. For example, a width of 20 gives 150 pixels.
                    int pixelWidth = Convert.ToInt32(width * 7.5);
                    using (var drawingFont = new Font(excelFont.Name, excelFont.Size))
                    {
                        // MeasureString wraps the text at that pixel width, and the height is
                        // converted from pixels to points by 72/96. For example, 48 pixels becomes
                        // 36 points. The result is capped at 409, Excel's maximum row height in
                        // points.
                        return Math.Min(Convert.ToDouble(graphics.MeasureString(text, drawingFont, pixelWidth).Height) * 72 / 96, 409);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetTinhTrangCongViecByPA(string phuongAn)
        {
            // Matches whole Vietnamese phrases exactly. The three termination or embryo-reduction
            // phrases share 1, and any other text, including null, gives 0.
            switch (phuongAn)
            {
                case "Phá thai theo nguyện vọng":
                case "Phá thai do chỉ định":
                case "Giảm thiểu tối đa phôi":
                    return 1;
                case "Nghỉ dưỡng thai":
                    return 3;
                case "Điều trị":
                    return 2;
                case "Từ trần":
                    return 6;
                default:
                    return 0;
            }
        }

        #region Tạo List Without

        /// <summary>
        /// Overload that lets callers write errors.Add(i, j) instead of building a KeyValuePair.
        /// The list's own Add takes a single argument, so the two do not clash.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Add(this List<KeyValuePair<int, int>> list, int i, int j)
        {
            list.Add(new KeyValuePair<int, int>(i, j));
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetValue<T>(this DataRow row, string key, List<T> list,
            T item, List<KeyValuePair<int, int>> errors, int i, int j)
        {
            // List.Contains compares using Equals. When the item is allowed it is written to the
            // row's column named key.
            if (list.Contains(item))
            {
                row[key] = item;
            }
            else
            {
                // When the item is not allowed, the row cell is left unchanged and the (i, j) pair
                // is recorded so the caller can report that position.
                errors.Add(i, j);
            }
        }
        #endregion


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateComboHSNS(this UltraGridBand band, List<ns_hosonhansu> _lstNhanSu, string field)
        {
            // A null or empty personnel list leaves the column's existing ValueList in place.
            if (_lstNhanSu != null && _lstNhanSu.Count > 0)
            {
                // Keys are ns_hosonhansu property names, and each maps to the caption and
                // visibility of a combo column. The three entries are ng_MaHSNS, ng_TenNS and
                // d_Catruc.
                Dictionary<string, ItemCombo> _dicListValue = new Dictionary<string, ItemCombo>();
                _dicListValue.Add("ng_MaHSNS", new ItemCombo { Hidden = false, Caption = "Mã hồ sơ" });
                _dicListValue.Add("ng_TenNS", new ItemCombo { Hidden = false, Caption = "Tên cán bộ" });
                _dicListValue.Add("d_Catruc", new ItemCombo { Hidden = false, Caption = "Tên cá trực" });
                // ng_MaHSNS is passed as both the value and display member, so the cell stores and
                // shows the record code.
                Infragistics.Win.UltraWinGrid.UltraCombo combo = CreateComboValueList(_lstNhanSu, "ng_MaHSNS", "ng_MaHSNS", _dicListValue, 150);
                band.Columns[field].ValueList = combo;
                band.Columns[field].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                // Suggest-append with Contains filtering means typing any part of a value narrows
                // the list, not just its beginning.
                band.Columns[field].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }
        }

    }
}
