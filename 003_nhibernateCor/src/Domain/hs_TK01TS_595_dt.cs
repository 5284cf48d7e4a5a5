/*
 * Holds one person's record as plain strings plus integer keys, and turns the stored birth-date
 * text into a display string whose precision follows the CCNS flag. Every property is virtual,
 * which lets NHibernate build proxies. The XML root and type names match the class name.
 */
using System;
using System.Globalization;

namespace nhibernateCor.Domain
{
    [Serializable, System.Xml.Serialization.XmlRoot("hs_TK01TS_595_dt"), System.Xml.Serialization.XmlType("hs_TK01TS_595_dt")]
    public class hs_TK01TS_595_dt
    {
        public virtual int Id { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no reference value, unlike Id, which always has one.
        /// </summary>
        public virtual Nullable<int> IdRef { get; set; }
        public virtual int STT { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string NgaySinh { get; set; }
        public virtual string GioiTinh { get; set; }
        public virtual string QuocTich { get; set; }
        public virtual string DanToc { get; set; }
        public virtual string MaTinh_KS { get; set; }
        public virtual string MaHuyen_KS { get; set; }
        public virtual string MaXa_KS { get; set; }
        public virtual string MaTinh_NN { get; set; }
        public virtual string MaHuyen_NN { get; set; }
        public virtual string MaXa_NN { get; set; }
        public virtual string DiaChi_NN { get; set; }
        public virtual string Ten_ChaMe_GiamHo { get; set; }
        public virtual string MaSoBHXH { get; set; }
        public virtual string DienThoaiLH { get; set; }
        public virtual string CMND { get; set; }
        public virtual string MaHo_GiaDinh { get; set; }
        public virtual string MucDong { get; set; }
        public virtual string PhuongThuc { get; set; }
        public virtual string MaTinh_BV { get; set; }
        public virtual string Ma_BV { get; set; }
        public virtual string NoiDung_ThayDoi { get; set; }
        public virtual string HoSoKemTheo { get; set; }
        public virtual string CCNS { get; set; }
        public virtual string HoTen_ChuHo { get; set; }
        public virtual string DienThoai { get; set; }
        public virtual string SoGiayTo { get; set; }
        public virtual string LoaiGiayTo { get; set; }
        public virtual string MaTinh { get; set; }
        public virtual string MaHuyen { get; set; }
        public virtual string MaXa { get; set; }
        public virtual string MaThon { get; set; }
        public virtual string ID_TK01 { get; set; }
        public virtual string MaNV { get; set; }
        public virtual string PhuLuc { get; set; }
        public virtual string DaCoPhuLuc { get; set; }
        public virtual string CheckChuHo { get; set; }
        /// <summary>
        /// Computed on each read and never stored. For example, NgaySinh "05/03/1990" gives "1990"
        /// when CCNS is "1", "3/1990" when it is "2" (the month is not zero-padded), and
        /// "05/03/1990" otherwise.
        /// </summary>
        public virtual string NgaySinhFormatShortDate
        {
            get
            {
                // Returned unchanged when NgaySinh is null or empty.
                string ngaySinhFormatted = "";
                // Day-first, month/year and year-only text reads the same on every machine; other
                // text is read with the current culture, and non-empty text that cannot be parsed
                // throws FormatException instead of giving an empty result.
                DateTime? ngaySinhDate = string.IsNullOrEmpty(NgaySinh) ? (DateTime?)null : ParseNgaySinh(NgaySinh.ToString());
                if (ngaySinhDate != null)
                {
                    // CCNS is compared as the exact strings "1" and "2", so null or any other
                    // value falls to the full form. Year-only input such as "1990" with such a
                    // CCNS shows as "01/01/1990", because parsing sets the day and month to 1.
                    if (CCNS == "1")
                        ngaySinhFormatted = string.Format("{0}", ngaySinhDate.Value.Year);
                    else if (CCNS == "2")
                        ngaySinhFormatted = string.Format("{0}/{1}", ngaySinhDate.Value.Month, ngaySinhDate.Value.Year);
                    else ngaySinhFormatted = ngaySinhDate.Value.ToString("dd/MM/yyyy");
                }
                return ngaySinhFormatted;
            }
        }
        private static DateTime ParseNgaySinh(string value)
        {
            DateTime result;
            // The "d/M" patterns accept one- or two-digit parts, so "7/12/2001 8:05:00" matches
            // the second format.
            if (DateTime.TryParseExact(value.Trim(), new[] { "d/M/yyyy", "d/M/yyyy H:mm:ss", "M/yyyy", "yyyy" },
                CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return result;
            // Gets the untrimmed text, and the outcome depends on the machine's culture settings.
            return DateTime.Parse(value);
        }
        public virtual string DiaChi_KS { get; set; }
        public virtual string Email_LH { get; set; }
        public virtual string MaSo_HoGiaDinh { get; set; }
        public virtual string DiaChi_HK { get; set; }
    }
}
