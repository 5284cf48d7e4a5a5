/*
 * Helpers on a shared static partial class that turn department, commune, district, village,
 * relationship and report codes into display names by scanning cached lists. Other helpers bind
 * those lists to Infragistics combos and ValueLists, and parse typed dates into MM/yyyy or
 * dd/MM/yyyy text. Most lookups return an empty string when nothing matches rather than throwing,
 * but the relationship lookup returns the code itself. The date checks catch every parse failure
 * and return ""; only CheckNhapThangNam also shows an error message. The report-template list is
 * loaded from its service on the first read that finds it empty.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// The cache reloads from the service whenever it is empty, so an empty service result is
        /// queried again on every read. Setting an empty list forces a reload. The backing field
        /// must already hold a list, because Count is read before any reload.
        /// </summary>
        public static List<danhmuc_tempbaocao> Lstdanhmuc_tempbaocao
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_lstdanhmuc_tempbaocao.Count == 0)
                    _lstdanhmuc_tempbaocao = Idanhmuc_tempbaocaoService.GetList().ToList();
                return _lstdanhmuc_tempbaocao;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdanhmuc_tempbaocao = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetPhongBanAlls(this UltraCombo ultraCombo, string ID)
        {
            // Binds the department list selected by ID straight to the combo, without filtering
            // anything out.
            ultraCombo.FixUltraComboObjectPB(vlstPhongBan(ID));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetPhongBanAlls(this UltraCombo ultraCombo, string ID, string MaPhongBanRemove)
        {
            // The department to exclude is looked up by code, and only the first record returned
            // is used.
            List<ns_phongban> listParentCreat = InsPhongbanService.Get_ByMaPhongBan(MaPhongBanRemove);
            var lstPhongBan = vlstPhongBan(ID);
            if (listParentCreat != null)
            {
                ns_phongban phbandRemove = listParentCreat.FirstOrDefault();
                if (phbandRemove != null)
                {
                    foreach (var phongban in lstPhongBan)
                    {
                        // Only the first entry with a matching Ma is removed. The break is needed
                        // because the enumerator of a List throws on its next step once the list
                        // has been changed.
                        if (phongban.Ma.Equals(phbandRemove.Ma))
                        {
                            lstPhongBan.Remove(phongban);
                            break;
                        }
                    }
                }
            }
            
            // If the code is not found, or the service returns null, the full list is bound
            // unchanged.
            ultraCombo.FixUltraComboObjectPB(lstPhongBan);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenPhongBan(this string id)
        {
            var re = "";
            if (string.IsNullOrEmpty(id)) return re;
            int k;
            // The id must parse as an int, but matching compares it against the text of each ID.
            // For example, "007" parses, yet it never matches an ID of 7, whose text is "7".
            if (int.TryParse(id, out k))
            {
                var name = LstPhongBan.FirstOrDefault(a => a.ID.ToString().Equals(id));
                if (name != null)
                {
                    re = name.Ten;
                }
                return re;
            }
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenPhongBanbyMa(this string ma)
        {
            var re = "";
            if (string.IsNullOrEmpty(ma)) return re;
            // This is an exact, case-sensitive match on Ma, with no numeric check.
            var name = LstPhongBan.FirstOrDefault(a => a.Ma.Equals(ma));
            if (name != null)
            {
                re = name.Ten;
            }
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMaPhongBan(this string id)
        {
            var re = "";
            if (string.IsNullOrEmpty(id)) return re;
            int k;
            // Uses the same rules as GetTenPhongBan, but returns the code instead of the name.
            if (int.TryParse(id, out k))
            {
                var name = LstPhongBan.FirstOrDefault(a => a.ID.ToString().Equals(id));
                if (name != null)
                {
                    re = name.Ma;
                }
                return re;
            }
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenHoSo(this string id)
        {
            var re = "";
            if (string.IsNullOrEmpty(id)) return re;
            int k;
            if (int.TryParse(id, out k))
            {
                // The id must be numeric, yet it is compared with the template's Ma rather than
                // with an ID.
                var name = Lstdanhmuc_tempbaocao.FirstOrDefault(a => a.Ma.Equals(id));
                if (name != null)
                {
                    re = name.Ten;
                    // Drops the first five characters of the name and trims the rest, so "ABCDE
                    // Report" becomes "Report". A name shorter than five characters makes
                    // Substring throw.
                    re = re.Substring(5, re.Length - 5).Trim();
                }
                return re;
            }
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList VlstDoiTuongThamGia()
        {
            // Each of these builders passes a list to CreateValueList with two property names: the
            // name property first and the code property second.
            return CreateValueList(lstDoiTuongThamGia, "Ten_QuanHe", "Ma_QuanHe");
        }

        #region===========Create ValueList,UltraCombo, UltraDropDownBut====
        // tao danh sach tat ca thon
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_ThonAll()
        {
            return CreateValueList(Lstdm_thons, "TenThon", "MaThon");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList VlstLoaiGiayToAlls()
        {
            return CreateValueList(lstLoaiGiayTo, "Ten_LoaiGiayTo", "Ma_LoaiGiayto");
        }

        // tao danh sach tat ca huyen dua theo Tinh
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_huyenAllbyTinh(List<dm_huyen> Lstdm_huyens)
        {
            return CreateValueList(Lstdm_huyens, "ten_huyen", "ma_huyen");
        }

        // tao danh sach tat ca  xa dua theo huyen
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_xaAllbyHuyen(List<dm_xa> Lstdm_xas)
        {
            return CreateValueList(Lstdm_xas, "ten_xa", "ma_xa");
        }

        // tao danh sach tat ca Thon dua theo xa
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_thonAllbyxa(List<dm_thon> Lstdm_thons)
        {
            return CreateValueList(Lstdm_thons, "TenThon", "MaThon");
        }

        // tao danh sach tat ca benh vien 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_BVAllbyTinh(List<dm_benhvien> Lstdm_BVs)
        {
            return CreateValueList(Lstdm_BVs, "ten_benhvien", "ma_benhvien");
        }

        #endregion

        #region=================Set Time=============
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckNhapThangNam(string dateInput)
        {
            // Formats with a day and formats with only a month and year are both accepted, with
            // dash or slash separators. They are parsed with the vi-VN culture.
            string[] formats = { "dd-MM-yyyy", "d-M-yyyy", "dd/MM/yyyy", "d/M/yyyy", "MM-yyyy", "MM/yyyy", "M-yyyy", "M/yyyy" };
            try
            {
                // A full day, month and year is accepted, for example 5-3-1975 or 05/03/1975,
                // which gives 03/1975; a month and year alone, like 03/1975 or 3/1975, is accepted
                // too.
                var date = DateTime.ParseExact(dateInput.ToString(), formats, new System.Globalization.CultureInfo("vi-VN"), System.Globalization.DateTimeStyles.None);
                // Pads the month to two digits, so 5-3-1975 gives "03/1975".
                var _thang = date.Month.ToString().Length > 1 ? date.Month.ToString() : "0" + date.Month.ToString();
                var re = _thang + "/" + date.Year.ToString();
                // The accepted range is 1900 to 3000 inclusive. For example, 01/01/1899 parses but
                // is rejected with a message and "".
                if (int.Parse(date.Year.ToString()) > 3000 || int.Parse(date.Year.ToString()) < 1900)
                {
                   ZMessageNotify.OkError("Năm nhập chưa đúng định dạng! Ví dụ ngày 01/01/1900", "Thông báo");
                   return "";
                }
                return re;
            }
            catch (Exception)
            {
                // A null input also lands here, because ToString on null throws. The caller gets
                // "" after the message.
                ZMessageNotify.OkError("Gía trị [Thời điểm sử dụng] phải nhập đúng định dang! Ví dụ: \nDạng Ngày=dd/MM/YYYY, dd-MM-YYYY \nDạng Tháng:MM/YYYY, M/YYYY ", "Thông báo");
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckNhapThangNam2(this string dateInput)
        {
            // Adds a bare year and two-digit-year formats to the first checker's set, and shows no
            // messages. A bare "1975" becomes "01/1975" because the missing month defaults to
            // January. The century of a two-digit year is chosen by the vi-VN calendar's
            // two-digit-year rule.
            string[] formats = { "dd-MM-yyyy", "d-M-yyyy", "dd/MM/yyyy", "d/M/yyyy", "yyyy", "dd-MM-yy", "d-M-yy","dd/MM/yy","d/M/yy", "MM-yyyy", "MM/yyyy", "M-yyyy", "M/yyyy" };
            try
            {
                var date = DateTime.ParseExact(dateInput.ToString(), formats, new System.Globalization.CultureInfo("vi-VN"), System.Globalization.DateTimeStyles.None);
                var _thang = date.Month.ToString().Length > 1 ? date.Month.ToString() : "0" + date.Month.ToString();
                var re = _thang + "/" + date.Year.ToString();
                if (int.Parse(date.Year.ToString()) > 3000 || int.Parse(date.Year.ToString()) < 1900)
                {
                    return "";
                }
                return re;
            }
            catch (Exception)
            {
                return "";
            }
        }
        //từ định dạng ngày/tháng/năm hoặc tháng/năm -> dạng ngày/thang/năm. vd: 3/1975->03/01/1975 hoặc 10/1975->01/10/1975
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckEnterDatetime(string dateInput)
        {
            // Only zero-padded, slash-separated input is listed. Month-only input gets day 01, so
            // "10/1975" becomes "01/10/1975".
            string[] formats = { "dd/MM/yyyy", "MM/yyyy"};
            try
            {
                var date = DateTime.ParseExact(dateInput.ToString(), formats, new System.Globalization.CultureInfo("vi-VN"), System.Globalization.DateTimeStyles.None);
                var _thang = date.Month.ToString().Length > 1 ? date.Month.ToString() : "0" + date.Month.ToString();
                // No culture is passed here, so the slashes in the pattern are replaced by the
                // current culture's date separator.
                var re = date.ToString("dd/MM/yyyy");
                if (int.Parse(date.Year.ToString()) > 3000 || int.Parse(date.Year.ToString()) < 1900)
                {
                    return "";
                }
                return re;
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReverseDatetime(this string req)
        {
            string re = "";
            try
            {
                // Dots become slashes, and the parts are rejoined from last to first. The last
                // part is followed by "/", the second part by "." and the first part by nothing.
                // So "01/10/1975" becomes "1975/10.01", and "10/1975" becomes "1975.10". A null
                // input throws inside the try and returns "".
                string[] arr = req.Replace(".","/").Split('/').ToArray();
                for (int i = arr.Length-1; i >=0; i--)
                {
                    if (i == 0) re += arr[i];
                    else if (i==1) re += arr[i]+".";
                    else re += arr[i] + "/";
                }
                return re;
            }
            catch (Exception)
            {
                return re;
            }
        }
        #endregion

        #region======Format Date, Format Sotien==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertStringToInt(string str)
        {
            int num;
            // Returns the original text rather than a reformatted number. Because TryParse allows
            // surrounding whitespace, " 12" comes back with its spaces.
            if (int.TryParse(str, out num))
            {
                return str;
            }
            else
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertStringToDouble(string str)
        {
            double num;
            // Parses with the current culture's number format. A failure returns 0, so callers
            // cannot tell 0 apart from invalid input.
            if (double.TryParse(str, out num))
            {
                return num;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenQuanHe(this string Ma_QuanHe)
        {
            // When no relationship matches, the code itself is shown instead of an empty string.
            var en = lstMoiQuanHe.FirstOrDefault(a => a.Ma_QuanHe.Equals(Ma_QuanHe));
            if (en != null) return en.Ten_QuanHe;
            return Ma_QuanHe;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNoiDangKiKCBBanDau(string MaTinh_BV, string Ma_BV)
        {
            // Passes the hospital code before the province code. The format only turns the result
            // into a string.
            return string.Format("{0}", GetTenBenhVienTheoDM(Ma_BV, MaTinh_BV));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNoiDangKiKhaiSinh(string tinh, string huyen, string xa)
        {
            // Replace removes these words wherever they occur and is case-sensitive, so "Xã An
            // Phú" becomes "An Phú".
            var noi_dangky_khai_sinh = string.Format("{0} - {1} - {2}", GetTenXa(xa).Replace("Xã", "").Replace("Phường", "").Trim(),
                GetTenHuyen(huyen).Replace("Quận", "").Replace("Huyện", "").Trim(),
                GetTenTinh(tinh).Replace("Tỉnh", "").Replace("Thành Phố", "").Trim());
            // Trimming spaces and hyphens hides empty outer parts: an empty commune turns " - X -
            // Y" into "X - Y". An empty middle part still leaves "A -  - C".
            return noi_dangky_khai_sinh.Trim(' ', '-');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNoiDangSinhSong(string diachi, string tinh, string huyen, string xa)
        {
            // The free-text address is placed first, unchanged. The three administrative names are
            // cleaned the same way as in GetNoiDangKiKhaiSinh.
            var noi_dangky_khai_sinh = string.Format("{0} - {1} - {2} - {3}", diachi,
                 GetTenXa(xa).Replace("Xã", "").Replace("Phường", "").Trim(),
                 GetTenHuyen(huyen).Replace("Quận", "").Replace("Huyện", "").Trim(),
                GetTenTinh(tinh).Replace("Tỉnh", "").Replace("Thành Phố", "").Trim());
            return noi_dangky_khai_sinh.Trim(' ', '-');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenXa(this string ma_xa)
        {
            // Gives an empty string when the code is not in the cached commune list.
            var xa = Lstdm_xas.FirstOrDefault(a => a.ma_xa.Equals(ma_xa));
            return xa == null ? "" : xa.ten_xa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenThon(this string MaThon)
        {
            var thon = Lstdm_thons.FirstOrDefault(a => a.MaThon.Equals(MaThon));
            return thon == null ? "" : thon.TenThon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTenHuyen(this string ma_huyen)
        {
            var ten = "";
            // Uses an exact match on the district code, and returns "" when there is no match.
            var huyen = Lstdm_huyens.FirstOrDefault(a => a.ma_huyen.Equals(ma_huyen));
            if (huyen != null) ten = huyen.ten_huyen;
            return ten;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetValue(this UltraGridRow row, string nameColumn, object value)
        {
            // The cell is looked up by its column key on the row's Cells collection.
            row.Cells[nameColumn].Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateCombo(this List<string> list, UltraGridBand band)
        {
            if (list != null)
                list.ForEach(v => band.ValueLists.Add(v).ValueListItems.Add(v, v));
        }
    }
}
