/*
 * Fills HTML form templates for the DT07 to DT11 records: each Write_HTML_* wrapper passes an
 * output path, a template file name, the record list, the unit info and its matching In_* filler
 * to PrintDocument, and if that throws, it shows the exception and returns "". Each filler copies
 * the template into a StringBuilder and replaces "#" marks with record values. Most fillers map a
 * null field to "" so the mark is removed. Date fields go through DateTime.TryParse, and an
 * unparsed date is detected by comparing against default(DateTime), which leaves the derived text
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using vBHXH.Base;
using nhibernateCor.Domain;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        /// <summary>
        /// Puts one DT07 record into the template; the birth date appears twice, once raw through
        /// "#NS_TEXT" and once spelled out in words through "#NS_TEXT1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT07_636(string template, hs_GKSTL_636 dt, CommonDVi commonDVi)
        {
            string ngaySinh = "";
            DateTime d;
            // When parsing fails, TryParse leaves d at default(DateTime), which is the same value
            // as new DateTime(), so ngaySinh stays "". Parsing follows the current thread culture,
            // which In_DT10_636 changes.
            DateTime.TryParse(dt.NgaySinh, out d);
            if (d != new DateTime())
            {
                // NumberToText takes a decimal, so each date part is turned into a string and
                // parsed back; a day of 5 becomes "5" and then 5m.
                ngaySinh = string.Format("ngày {0} tháng {1} năm {2}",
                    NumberToTextVN.NumberToText(decimal.Parse(d.Day.ToString())),
                    NumberToTextVN.NumberToText(decimal.Parse(d.Month.ToString())),
                    NumberToTextVN.NumberToText(decimal.Parse(d.Year.ToString())));
            }

            var output = new StringBuilder(template);
            // Placeholders are matched as plain substrings, in the order of this chain. A shorter
            // key that runs first would also consume any longer key that begins with it, so
            // "#NS_TEXT1" runs before "#NS_TEXT", and the "Me"/"Cha" forms run before "#HoVaTen",
            // "#DanToc" and "#QuocTich". Keep this in mind when renaming keys or reordering.
            var str1 = output.Replace("#SoGKSTL", dt.So ?? "")
                .Replace("#NS_TEXT1", ngaySinh).Replace("#NS_TEXT", dt.NgaySinh ?? "")
                .Replace("#GioiTinh", ConvertProcess.IsNotNullOrEmpty(dt.GioiTinh) ? dt.GioiTinh.Equals("N") ? "Nam" : "Nữ" : "")
                .Replace("#NoiSinh", dt.NoiSinh ?? "").Replace("#QueQuan", dt.QueQuan ?? "")
                .Replace("#SoSo", dt.SoSoBHXH ?? "").Replace("#HoVaTenMe", dt.HoTenMe ?? "")
                .Replace("#NamSinhMe", dt.NamSinhMe ?? "")
                .Replace("#DanTocMe", ConvertProcess.IsNotNullOrEmpty(dt.DanTocMe) ? CaseClass.GetTenDantocByMaDantoc(dt.DanTocMe) : "")
                .Replace("#QuocTichMe", ConvertProcess.IsNotNullOrEmpty(dt.QuocTichMe) ? CaseClass.GetTenTheoMa(dt.QuocTichMe) : "")
                .Replace("#NoiSongMe", dt.NoiCuTruMe ?? "").Replace("#HoVaTenCha", dt.HoTenCha ?? "")
                .Replace("#NamSinhCha", dt.NamSinhCha ?? "")
                .Replace("#DanTocCha", ConvertProcess.IsNotNullOrEmpty(dt.DanTocCha) ? CaseClass.GetTenDantocByMaDantoc(dt.DanTocCha) : "")
                .Replace("#QuocTichCha", ConvertProcess.IsNotNullOrEmpty(dt.QuocTichCha) ? CaseClass.GetTenTheoMa(dt.QuocTichCha) : "")
                .Replace("#NoiSongCha", dt.NoiCuTruCha ?? "")
                .Replace("#HoVaTen", dt.HoTen ?? "")
                .Replace("#DanToc", ConvertProcess.IsNotNullOrEmpty(dt.DanToc) ? CaseClass.GetTenDantocByMaDantoc(dt.DanToc) : "")
                .Replace("#QuocTich", ConvertProcess.IsNotNullOrEmpty(dt.QuocTich) ? CaseClass.GetTenTheoMa(dt.QuocTich) : "")
                .Replace("#DiaChi", "")
                .ToString();

            return str1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT08_636(string FileOutput, List<hs_GKTTL_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                // The filler is passed as a method group, so its parameters (template string, one
                // record, CommonDVi) must match what PrintDocument expects.
                return PrintDocument(FileOutput, "DT08_HSGKTTL_2017.html", dt, _commonDvi, In_DT08_636);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT08_636(string template, hs_GKTTL_636 dt, CommonDVi commonDVi)
        {
            // Unlike DT07, this form spells out the time of death rather than the birth date, and
            // "#NS_TEXT" below receives the raw NgaySinh string.
            string ngay = "";
            DateTime d;
            DateTime.TryParse(dt.ThoiGiamChet, out d);
            if (d != new DateTime())
            {
                // Hour and minute go in as plain numerals without padding, and the day is
                // formatted as dd-MM-yyyy; hour 14 and minute 5 give "vào 14 giờ 5 phút", and day
                // 9 of month 1 starts "ngày 09-01-". The words in brackets then repeat each part
                // through NumberToText.
                ngay = String.Format("vào {0} giờ {1} phút, ngày {2} ({3} giờ, {4} phút ngày {5} tháng {6} năm {7})", d.Hour, d.Minute, d.ToString("dd-MM-yyyy"), NumberToTextVN.NumberToText(decimal.Parse(d.Hour.ToString())),
                     NumberToTextVN.NumberToText(decimal.Parse(d.Minute.ToString())), NumberToTextVN.NumberToText(decimal.Parse(d.Day.ToString())), NumberToTextVN.NumberToText(decimal.Parse(d.Month.ToString())), NumberToTextVN.NumberToText(decimal.Parse(d.Year.ToString())));

            }

            var output = new StringBuilder(template);
            // No other key in this chain starts with "#HoVaTen", "#DanToc" or "#QuocTich", so here
            // their order does not matter the way it does in DT07.
            var str1 = output.Replace("#HoSo", dt.So ?? "")
               .Replace("#HoVaTen", dt.HoTen ?? "")
               .Replace("#NS_TEXT", dt.NgaySinh ?? "")
               .Replace("#GioiTinh", ConvertProcess.IsNotNullOrEmpty(dt.GioiTinh) ? dt.GioiTinh == "N" ? "Nam" : "Nữ" : "")
               .Replace("#DanToc", ConvertProcess.IsNotNullOrEmpty(dt.DanToc) ? CaseClass.GetTenDantocByMaDantoc(dt.DanToc) : "")
               .Replace("#QuocTich", ConvertProcess.IsNotNullOrEmpty(dt.QuocTich) ? CaseClass.GetTenTheoMa(dt.QuocTich) : "")
               .Replace("#SoCMTND", dt.SoDinhDanh ?? "")
               .Replace("#DongGg", dt.GiayToTuyThan ?? "")
               .Replace("#ThoiGainChet", ngay)
               .Replace("#NoiChet", dt.NoiChet ?? "")
               .Replace("#NguyenNhan", dt.NguyenNhanChet ?? "")
               .Replace("#MaSoGBT", dt.MaSoGBT ?? "")
               .Replace("#CoQuan", dt.CoQuanCapGBT ?? "")
               .Replace("#NgayCap", dt.NgayCapGBT ?? "")
               .Replace("#NguoiTGTT", dt.NguoiDiKhaiTu ?? "")
                .Replace("#DongGg", dt.GiayToTuyThan ?? "")
               .ToString();

            return str1;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT09_636(string FileOutput, List<hs_NNC_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument(FileOutput, "DT09_THAQD_2017.html", dt, _commonDvi, In_DT09_636);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT09_636(string template, hs_NNC_636 dt, CommonDVi commonDVi)
        {

            // nam is empty, so every mark replaced with it is cleared from the output and not left
            // as a visible "#" tag.
            var nam = "";

            // "#HoVaTenCha" and "#HoVaTenMe" are replaced before any shorter key that could match
            // their prefix. Keys such as "#NamSinhCha" must stay ahead of any future "#NamSinh"
            // key.
            var str1 = new StringBuilder(template)
               .Replace("#SoQDung", string.Format("Số {0} TrichLucTuSoDK {1} Ngày", dt.SoQuyetDinh ?? "", dt.TrichLucTuSoDK ?? ""))
               .Replace("#Ngay_quyet_dinh", nam)
               .Replace("#HoVaTenCha", dt.TenChaNuoi ?? "")
               .Replace("#NamSinhCha", nam)
               .Replace("#DanTocCha", nam)
               .Replace("#NDCha", nam)
               .Replace("#NghuNdCha", nam)
               .Replace("#QuocTichCha", nam)
               .Replace("#NoiDKNhanNuoiCha", nam)
               .Replace("#SoCMTND_Cha", dt.SoCMND_ChaNuoi ?? "")
               .Replace("#HoVaTenMe", dt.TenMeNuoi ?? "")
               .Replace("#SoCMTND_Me", dt.SoCMND_MeNuoi ?? "")
               .Replace("#NamSinhME", nam)
               .Replace("#DanTocME", nam)
               .Replace("#NDMe", nam)
               .Replace("#NghuNdMe", nam)
               .Replace("#QuocTichMe", nam)
               .Replace("#NoiDKNhanNuoiMe", nam)
               .Replace("#HoVaTenCN", string.Format("{0} Giới tính {1}", dt.TenConNuoi ?? "", nam))
               .Replace("#SoCmndCN", nam)
               .Replace("#NgaySinhCN", dt.NgaySinhConNuoi ?? "")
               .Replace("#GioSinh", nam)
               .Replace("#DanTocCN", nam)
               .Replace("#QuocTichCN", nam)
               .Replace("#NDCN", nam)
               .Replace("#NghuNdCN", nam)
               .Replace("#NoiSinhCN", nam)
               .Replace("#NoiDKNhanNuoiCN", dt.NoiDKNhanNuoi ?? "")
               .ToString();

            return str1;
        }

        /// <summary>
        /// Hàm xuất biểu mẫu DT10
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT10_636(string FileOutput, List<hs_TTMTH_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument(FileOutput, "DT10_Mautreemoisinh.html", dt, _commonDvi, In_DT10_636);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return "";
            }
        }

        /// <summary>
        /// Hàm binh du lieu vao tong
        /// </summary>
        /// <param name="TemplateContent">Noi dung cua file template</param>
        /// <param name="dt">Thong tin du lieu can binh vao template</param>
        /// <param name="_commonDvi">Thong tin don vi</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string In_DT10_636(string TemplateContent, hs_TTMTH_636 dt, CommonDVi _commonDvi)
        {
            // The culture is set on the thread itself, not restored, so it stays vi-VN for every
            // later TryParse and format call on this thread, including the one just below.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            var nam = string.Empty;
            DateTime d;
            DateTime.TryParse(dt.NgayLap, out d);
            string hanhchinh = string.Empty;
            if (d != new DateTime())
            {
                hanhchinh = string.Format(
               "Hành chính: Ngày tháng {0} năm {1} ",
               _commonDvi.ThanhPho.Replace("Thành phố ", "").Replace("TP. ", "").Trim(),
               d.Day,
               d.Month,
               d.Year
               );
            }
            else
            {
                hanhchinh = string.Format(
               "Hành chính: Ngày tháng {0} năm {1} ",
               _commonDvi.ThanhPho.Replace("Thành phố ", "").Replace("TP. ", "").Trim(),
               nam,
               nam,
               nam);
            }

            // These values are passed without "?? """. StringBuilder.Replace treats a null new
            // value as empty, so a null field still removes its mark.
            var str1 = new StringBuilder(TemplateContent)
               .Replace("#CuChaMe", hanhchinh)
               .Replace("#CMT_ChuyenNoPhu", dt.TenVoNMTH)
               .Replace("#TinhTP_ChuyenNoPhu", "")
               .Replace("#QuanHuyen_ChuyenNoPhu", "")
               .Replace("#PhuongXa_ChuyenNoPhu", "")
               .Replace("#CMT_ChuyenNoPhu", dt.CMNDVoNMTH)
               .Replace("#NamSinh_ChuyenNoPhu", dt.TenChongNMTH)
               .Replace("#NgheNghiep_ChuyenNoPhu", "")
               .Replace("#Tinh_ChuyenNoPhu", "")
               .Replace("#Huyen_ChuyenNoPhu", "")
               .Replace("#Huyen_ChuyenNoPhu", dt.CMNDChongNMTH)
               .Replace("#CMT_ChuyenNoMe", dt.TenVoMTH)
               .Replace("#TinhTP_ChuyenNoMe", "")
               .Replace("#QuanHuyen_ChuyenNoMe", "")
               .Replace("#PhuongXa_ChuyenNoMe", "")
               .Replace("#CMT_ChuyenNoMe", dt.CMNDVoMTH)
               .Replace("#NamSinh_ChuyenNoMe", dt.TenChongMTH)
               .Replace("#NgheNghiep_ChuyenNoMe", "")
               .Replace("#Tinh_ChuyenNoMe", "")
               .Replace("#Huyen_ChuyenNoMe", "")
               .Replace("#Huyen_ChuyenNoMe", dt.CMNDChongMTH)
               .ToString();

            return str1;
        }


        /// <summary>
        /// One DT11 record into the template's repeated block: each "#Name" mark gets the
        /// record's property of that name (longer names first, so none cuts another).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string In_DT11_636(string TemplateContent, hs_TDGDT_636 dt, CommonDVi _commonDvi)
        {
            var sb = new StringBuilder(TemplateContent);
            // Property names of equal length cannot be prefixes of one another, so the unspecified
            // order among ties does not change the result. Type.GetProperties() returns public
            // properties, both instance and static.
            foreach (var p in typeof(hs_TDGDT_636).GetProperties().OrderByDescending(p => p.Name.Length))
                sb.Replace("#" + p.Name, Convert.ToString(p.GetValue(dt, null)));
            return sb.ToString();
        }

        /// <summary>
        /// Hàm xuất biểu mẫu DT11
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT11_636(string FileOutput, List<hs_TDGDT_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                // The DT11 template file is filled by In_DT11_636 through the same PrintDocument
                // path as the other forms.
                return PrintDocument(FileOutput, "DT11_Taidinhcugiadinh.html", dt, _commonDvi, In_DT11_636);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return "";
            }
        }
    }


}
