/*
 * Fills text templates with the fields of several record types by chained string replacement, one
 * method pair per form. Each public Write_HTML_DT0x_636 method passes PrintDocument an output
 * path, a string from RKjsGMCY9, the record list, the CommonDVi and the matching In_DT0x_636
 * method as a callback. That callback takes the content string and one record and returns a filled
 * copy. Several marker keys, such as 1081208, 1081248 and 1079050, recur across forms, so the
 * forms share some fields but fill them differently. In_DT04_636 changes the calling thread's
 * culture, and that change stays in effect for later calls on the thread.
 */
using nhibernateCor;
using nhibernateCor.Domain;
using qualaza;
using sdenum;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using vBHXH.Base;
namespace vBHXH.Utils
{
	public static partial class XmlImpSupport
	{
        /// <summary>
        /// Any exception thrown inside the call is passed to FormatProcess.ShowException with false
        /// and an empty string. The method then returns string.Empty, so callers see an empty
        /// result on failure rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT02_636(string FileOutput, List<hs_GCN2_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_GCN2_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081178), dt, _commonDvi, In_DT02_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
        /// <summary>
        /// Builds the form for one hs_GCN2_636 record. Each field is replaced one after another, so
        /// a field value that happens to contain a later marker's text would also be rewritten by
        /// that later Replace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string In_DT02_636(string content, hs_GCN2_636 dt, CommonDVi Common)
        {
            // Clone on a string returns the same instance. The template is still never changed,
            // because each Replace returns a new string.
            string result = content.Clone().ToString();
            // Field values here are not coalesced, and string.Replace with a null new value
            // removes the marker, so a null HoTen leaves a blank. GioiTinh is boxed before the
            // check, so a null nullable counts as empty and gets the 1081298 text. A value of 1
            // gets the 1033588 text, and any other value, such as 0 or 2, gets the 1033578 text.
            // SoNgayNghi goes through format 967278.
            result = result.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081208), dt.SoKCB).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081224), dt.SoLuuTru).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081248), dt.HoTen).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081270), dt.NgaySinh).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079134), dt.SoTheBHYT).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079050), ConvertProcess.IsNotNullOrEmpty((object)dt.GioiTinh) ? dt.GioiTinh.Value == 1 ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033588) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033578) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081298)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081326), dt.DonViLamViec).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079298), dt.ChanDoan).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081362), string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967278), dt.SoNgayNghi)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081394), dt.TuNgay).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081418), dt.DenNgay).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081444), dt.HoTenCha).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081472), dt.HoTenMe);
            return result;
        }

        /// <summary>
        /// Same wrapper as the other forms: failures are reported through ShowException and yield
        /// string.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT03_636(string FileOutput, List<hs_GCS_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_GCS_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081498), dt, _commonDvi, In_DT03_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
        /// <summary>
        /// Builds the form for one hs_GCS_636 record. It first prepares the birth-time text and the
        /// hospital codes, then applies one replacement chain to a copy of the content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT03_636(string content, hs_GCS_636 dt, CommonDVi commonDVi)
        {
            // The same placeholder key is used by In_DT04_636. In_DT05_636 uses a different one.
            string placeholder = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081528);
            DateTime birthTime = default(DateTime);
            // TryParse uses the thread's current culture and leaves birthTime at default on
            // failure. The check below therefore treats empty and unparsable text alike. A value
            // that parses to exactly DateTime.MinValue would also be treated as missing.
            DateTime.TryParse(dt.ThoiGianSinh, out birthTime);
            string birthTimeText = string.Empty;
            if (birthTime != default(DateTime))
            {
                // For example, "2021-03-05 14:30" (if the culture accepts it) supplies 14, 30, 5,
                // 3 and 2021 as arguments 0 to 4 of format 1078778.
                birthTimeText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1078778), birthTime.Hour, birthTime.Minute, birthTime.Day, birthTime.Month, birthTime.Year);
            }
            else
            {
                // Without a usable time, the same five argument slots are filled with the
                // placeholder under a separate format, 1081580.
                birthTimeText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081580), placeholder, placeholder, placeholder, placeholder, placeholder);
            }
            string hospitalCode = string.Empty;
            string provinceCode = string.Empty;
            if (ConvertProcess.IsNotNullOrEmpty(dt.Ma_BV))
            {
                // Only an exact two-part split is used: "01234_79" gives hospitalCode "01234" and
                // provinceCode "79". Input without an underscore, or with two or more underscores,
                // leaves both empty. GetTenBenhVienTheoDM is still called below with those empty
                // strings.
                string[] parts = dt.Ma_BV.Split('_');
                if (parts.Length == 2)
                {
                    hospitalCode = parts[0];
                    provinceCode = parts[1];
                }
            }
            string result = content.Clone().ToString();
            // The 1081786 and 1081812 markers are blanked outright. GioiTinhCon is matched by
            // exact, case-sensitive Equals against the 3398 string. An empty GioiTinhCon gets the
            // same 1081298 text that In_DT02_636 uses for a missing gender. SoConSinh, CanNangCon
            // and QuyenStr go through format 967278, and marker 1081208 takes So here.
            result = result.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081672), dt.HoTenMe ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081704), dt.NamSinh ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081730), dt.DiaChi ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081766), dt.SoCMND ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081786), "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081812), "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079078), ConvertProcess.IsNotNullOrEmpty(dt.DanToc) ? CaseClass.GetTenDantocByMaDantoc(dt.DanToc) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081836), birthTimeText).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081878), CaseClass.GetTenBenhVienTheoDM(hospitalCode, provinceCode)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081904), string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967278), dt.SoConSinh)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079050), ConvertProcess.IsNotNullOrEmpty(dt.GioiTinhCon) ? dt.GioiTinhCon.Equals(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(3398)) ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033588) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033578) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081298)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081926), string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967278), dt.CanNangCon)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081952), dt.TenConDuKien ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081208), dt.So ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081988), string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(967278), dt.QuyenStr)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079372), dt.GhiChu ?? "");
            return result;
        }
        /// <summary>
        /// Same wrapper pattern: any exception is reported, then string.Empty is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT04_636(string FileOutput, List<hs_GDYK_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_GDYK_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082014), dt, _commonDvi, In_DT04_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
        /// <summary>
        /// Builds the form for one hs_GDYK_636 record from three parsed dates, a place-and-today
        /// line, and record fields. Date parsing and decimal.Parse below both depend on the culture
        /// set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT04_636(string template, hs_GDYK_636 dt, CommonDVi _commonDvi)
        {
            // This must run before the TryParse calls so they parse with this culture. It is not
            // restored on return, so later culture-sensitive work on the same thread is affected,
            // such as ToUpper in In_DT06_636.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            string placeholder = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081528);
            // ThanhPho must be non-null. A null throws here, which the wrapper turns into an empty
            // result. Two strings are removed from it before trimming, and today's day, month and
            // year fill slots 1 to 3.
            string placeAndDate = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1067740), new object[4]
            {
                _commonDvi.ThanhPho.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1026840), "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1026852), "").Trim(),
                DateTime.Now.Day,
                DateTime.Now.Month,
                DateTime.Now.Year
            });
            string documentText = string.Empty;
            string assessmentDateText = string.Empty;
            string birthDateText = string.Empty;
            DateTime documentDate = default(DateTime);
            // Same rule as the birth time in In_DT03_636: an unparsable or empty NgayVanBan falls
            // to the else branch.
            DateTime.TryParse(dt.NgayVanBan, out documentDate);
            if (documentDate != default(DateTime))
            {
                // A valid date gives SoVanBan plus day, month and year. Without one, SoVanBan is
                // kept, or the placeholder is used when it is null, and the three date slots get
                // the placeholder under format 1082142.
                documentText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082044), dt.SoVanBan, documentDate.Day, documentDate.Month, documentDate.Year);
            }
            else
            {
                documentText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082142), (dt.SoVanBan ?? placeholder), placeholder, placeholder, placeholder);
            }
            DateTime assessmentDate = default(DateTime);
            DateTime.TryParse(dt.NgayGDYK, out assessmentDate);
            if (assessmentDate != default(DateTime))
            {
                // The 1082212 and 1082290 formats are reused for the birth date, so both dates
                // share the same day, month and year layout.
                assessmentDateText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082212), assessmentDate.Day, assessmentDate.Month, assessmentDate.Year);
            }
            else
            {
                assessmentDateText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082290), placeholder, placeholder, placeholder);
            }
            DateTime birthDate = default(DateTime);
            DateTime.TryParse(dt.NgaySinh, out birthDate);
            if (birthDate != default(DateTime))
            {
                birthDateText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082212), birthDate.Day, birthDate.Month, birthDate.Year);
            }
            else
            {
                birthDateText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082290), placeholder, placeholder, placeholder);
            }
            // StringBuilder.Replace edits the builder's own buffer, so the template string itself
            // is left as it was.
            StringBuilder stringBuilder = new StringBuilder(template);
            // Marker 1082346 is replaced first with SoGDYK and again at the end with an empty
            // string. Because the first pass has already consumed the template's occurrences, the
            // last pass only removes that marker's text if it was brought in by an inserted value.
            // TyLeSuyGiam is inserted as raw text and also parsed with decimal.Parse under the
            // culture set above. For example, "35" becomes 35m and goes to
            // NumberToTextVN.NumberToText. Text that does not parse throws FormatException, and
            // the wrapper then returns string.Empty.
            return stringBuilder.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082346), dt.SoGDYK ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081208), placeholder).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082374), placeAndDate ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082418), dt.HDGDYK ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082450), assessmentDateText).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081248), dt.HoTen ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081270), birthDateText).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082476), dt.DiaChi ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081766), dt.SoCMND ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081786), placeholder).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081812), "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1075270), dt.SoSoBHXH ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082510), dt.NguoiDeNghi ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082546), documentText).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082588), dt.KhamGiamDinh ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082624), dt.BenhCanGiamDinh ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082650), dt.DangHuongCheDo ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082672), dt.TyLeSuyGiam ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082692), ConvertProcess.IsNotNullOrEmpty(dt.TyLeSuyGiam) ? NumberToTextVN.NumberToText(decimal.Parse(dt.TyLeSuyGiam.ToString())) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082726), dt.GhiChu ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082750), dt.KetLuanGiamDinh ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082346), "")
                .ToString();
        }
        /// <summary>
        /// Same wrapper pattern as the other forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT05_636(string FileOutput, List<hs_XNDT_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_XNDT_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082776), dt, _commonDvi, In_DT05_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
        /// <summary>
        /// Builds the form for one hs_XNDT_636 record. Marker 1081208 gets this method's own
        /// placeholder, 1082806, not the 1081528 one used by In_DT03_636 and In_DT04_636.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT05_636(string template, hs_XNDT_636 dt, CommonDVi _commonDvi)
        {
            string placeholder = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082806);
            // The date is read from DateTime.Now when this record is filled, not taken from the
            // record.
            string todayText = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1026282), DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            StringBuilder stringBuilder = new StringBuilder(template);
            // NgaySinh, TuNgay and DenNgay are inserted as stored text, with no parsing.
            // SoNgayNghi is nullable: a value such as 3 prints as "3", and null leaves the marker
            // blank.
            return stringBuilder.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081208), placeholder).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081248), dt.HoTen ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081270), dt.NgaySinh ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1073580), dt.SoTheBHYT ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081326), dt.DonViLamViec ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082906), dt.ChuanDoan ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082950), dt.SoNgayNghi.HasValue ? dt.SoNgayNghi.Value.ToString() : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081394), dt.TuNgay ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081418), dt.DenNgay ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1082978), todayText)
                .ToString();
        }
        /// <summary>
        /// Same wrapper pattern as the other forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT06_636(string FileOutput, List<hs_TTBA_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_TTBA_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083008), dt, _commonDvi, In_DT06_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
        /// <summary>
        /// Builds the form for one hs_TTBA_636 record with a single replacement chain and no
        /// parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string In_DT06_636(string template, hs_TTBA_636 dt, CommonDVi _commonDvi)
        {
            // Marker 1081208 receives the 1081298 string used elsewhere for a missing gender.
            // HoTen is uppercased with the thread's current culture, so an earlier In_DT04_636
            // call on the same thread changes how letters are mapped. Marker 1081704, which
            // In_DT03_636 fills with NamSinh, is blanked here as the last step.
            StringBuilder stringBuilder = new StringBuilder(template);
            // NgayGioVaoVien and NgayGioRaVien are cut to their first 16 characters. A shorter
            // value, such as the date alone that the screen saves, is printed whole.
            // GioiTinh is compared as a string here, and its label mapping is the reverse of the
            // one in the earlier forms, so check the mapping before sharing the logic. The
            // hospital name is looked up only when Ma_BV is present, using the separate province
            // field.
            return stringBuilder.Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081208), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081298)).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081248), (dt.HoTen ?? "").ToUpper()).Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083038), dt.NoiCongTac ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079050), ConvertProcess.IsNotNullOrEmpty(dt.GioiTinh) ? dt.GioiTinh.Equals(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852)) ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033578) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1033588) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079078), ConvertProcess.IsNotNullOrEmpty(dt.DanToc) ? CaseClass.GetTenDantocByMaDantoc(dt.DanToc) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083074), dt.SoTheBHYT ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1070128), dt.DiaChi ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079102), dt.NgheNghiep ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083104), ConvertProcess.IsNotNullOrEmpty(dt.NgayGioVaoVien) ? dt.NgayGioVaoVien.Substring(0, Math.Min(16, dt.NgayGioVaoVien.Length)) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083138), ConvertProcess.IsNotNullOrEmpty(dt.NgayGioRaVien) ? dt.NgayGioRaVien.Substring(0, Math.Min(16, dt.NgayGioRaVien.Length)) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083170), dt.ChuanDoanLucVao ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083212), dt.ChuanDoanLucRa ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083252), dt.TomTatBenhAn ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1079372), dt.GhiChu ?? "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1078940), ConvertProcess.IsNotNullOrEmpty(dt.Ma_BV) ? CaseClass.GetTenBenhVienTheoDM(dt.Ma_BV, dt.MaTinh_BV) : "").Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1081704), "")
                .ToString();
        }
        /// <summary>
        /// Same wrapper pattern: PrintDocument runs with In_DT07_636 as the callback, and any
        /// exception is reported and turned into string.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Write_HTML_DT07_636(string FileOutput, List<hs_GKSTL_636> dt, CommonDVi _commonDvi)
        {
            try
            {
                return PrintDocument<hs_GKSTL_636>(FileOutput, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1083288), dt, _commonDvi, In_DT07_636);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return string.Empty;
            }
        }
    }
}
