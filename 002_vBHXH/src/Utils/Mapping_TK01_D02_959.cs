/*
 * Builds one shared lookup that pairs a string for each selected hs_D02TS_959_dt property with a
 * string for a hs_TK01TS_959_dt property, so code can find which TK01 member goes with a given D02
 * member. Both strings come from PropertyDefault<T>.NameProperty applied to a property selector
 * lambda. The static constructor fills the table once, before the class is first used, and callers
 * read it through the public mapping field.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public static class Mapping_TK01_D02_959
    {
        /// <summary>
        /// Keys are the D02 strings and values the TK01 strings. Keys must be distinct, because
        /// Dictionary.Add throws on a repeated key. Every caller shares this one instance.
        /// </summary>
        public static Dictionary<string, string> mapping = new Dictionary<string, string>();
        
        #region PropertyDefault
        /// <summary>
        /// Static field initializers run before the static constructor body, so both helpers exist
        /// by the time the entries below are added.
        /// </summary>
        private static PropertyDefault<hs_D02TS_959_dt> D02_959 = new PropertyDefault<hs_D02TS_959_dt>();
        private static PropertyDefault<hs_TK01TS_959_dt> TK01 = new PropertyDefault<hs_TK01TS_959_dt>();
        #endregion
        /// <summary>
        /// If any Add here throws, type initialization fails and every later access to this class
        /// raises TypeInitializationException.
        /// </summary>
        static Mapping_TK01_D02_959()
        {
            //hs_D02TS_959
            #region hs_D02TS_959
            mapping.Add(D02_959.NameProperty(w => w.CT02), TK01.NameProperty(w => w.HoTen));
            mapping.Add(D02_959.NameProperty(w => w.SoDinhDanh), TK01.NameProperty(w => w.SoDinhDanh));
            mapping.Add(D02_959.NameProperty(w => w.ChiCoNamSinh), TK01.NameProperty(w => w.CCNSBool));
            mapping.Add(D02_959.NameProperty(w => w.NGAYSINH), TK01.NameProperty(w => w.NgaySinh));
            mapping.Add(D02_959.NameProperty(w => w.GIOITINH), TK01.NameProperty(w => w.GioiTinh));
            mapping.Add(D02_959.NameProperty(w => w.SOCMND), TK01.NameProperty(w => w.CMND));
            mapping.Add(D02_959.NameProperty(w => w.DIACHITINH), TK01.NameProperty(w => w.MaTinh_LH));
            mapping.Add(D02_959.NameProperty(w => w.DIACHIQUANHUYEN), TK01.NameProperty(w => w.MaHuyen_LH));
            mapping.Add(D02_959.NameProperty(w => w.DIACHIPHUONGXA), TK01.NameProperty(w => w.MaXa_LH));
            mapping.Add(D02_959.NameProperty(w => w.DIACHI), TK01.NameProperty(w => w.DiaChi_LH));
            mapping.Add(D02_959.NameProperty(w => w.HOKHAUTINH), TK01.NameProperty(w => w.MaTinh_HK));
            mapping.Add(D02_959.NameProperty(w => w.HOKHAUQUANHUYEN), TK01.NameProperty(w => w.MaHuyen_HK));
            mapping.Add(D02_959.NameProperty(w => w.HOKHAUPHUONGXA), TK01.NameProperty(w => w.MaXa_HK));
            mapping.Add(D02_959.NameProperty(w => w.HOKHAU), TK01.NameProperty(w => w.DiaChi_HK));
            mapping.Add(D02_959.NameProperty(w => w.MA_TINH), TK01.NameProperty(w => w.MaTinhBenhVien));
            mapping.Add(D02_959.NameProperty(w => w.MA_BV), TK01.NameProperty(w => w.NoiDangKCBBanDau));
            mapping.Add(D02_959.NameProperty(w => w.QuocTich), TK01.NameProperty(w => w.QuocTich));
            mapping.Add(D02_959.NameProperty(w => w.CT50), TK01.NameProperty(w => w.IDD02));
            mapping.Add(D02_959.NameProperty(w => w.TinhKS), TK01.NameProperty(w => w.MaTinh_KS));
            mapping.Add(D02_959.NameProperty(w => w.HuyenKS), TK01.NameProperty(w => w.MaHuyen_KS));
            mapping.Add(D02_959.NameProperty(w => w.XaKS), TK01.NameProperty(w => w.MaXa_KS));
            mapping.Add(D02_959.NameProperty(w => w.MucDong), TK01.NameProperty(w => w.MucDong));
            mapping.Add(D02_959.NameProperty(w => w.PhuongThuc), TK01.NameProperty(w => w.PhuongThuc));
            mapping.Add(D02_959.NameProperty(w => w.NoiDung), TK01.NameProperty(w => w.NoiDung));
            // Each D02 selector may appear on only one line. A second line with the same left-hand
            // property would make Add throw and break the whole class.
            mapping.Add(D02_959.NameProperty(w => w.TaiLieuKemTheo), TK01.NameProperty(w => w.TaiLieuKemTheo));
            #endregion
           
           
        }
    }
}
