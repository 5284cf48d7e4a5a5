/*
 * Builds, once per process, a lookup from property names of hs_D02TS_dt to property names of
 * hs_TK01TS_dt. The static constructor fills the shared public dictionary with the name each
 * PropertyDefault helper returns for the property its lambda selects. Callers reading mapping
 * therefore see the full table once the class is first touched.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using System.Linq.Expressions;
using qualaza;
using log4net;

namespace vBHXH.Utils
{
    public static class Mapping_D02_TK01
    {
        /// <summary>
        /// Keys are D02 property names and values are TK01 property names, one entry per Add call
        /// below, 22 in all.
        /// </summary>
        public static Dictionary<string, string> mapping = new Dictionary<string, string>();
        /// <summary>
        /// Static field initializers run before the static constructor body, so D02 and TK01
        /// already exist when the constructor uses them.
        /// </summary>
        private static PropertyDefault<hs_D02TS_dt> D02 = new PropertyDefault<hs_D02TS_dt>();
        private static PropertyDefault<hs_TK01TS_dt> TK01 = new PropertyDefault<hs_TK01TS_dt>();
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so two lambdas resolving to the same D02 name
        /// would make the type initializer fail and leave the class unusable.
        /// </summary>
        static Mapping_D02_TK01()
        {
            mapping.Add(D02.NameProperty(x => x.CT02), TK01.NameProperty(x => x.HoTen));
            mapping.Add(D02.NameProperty(x => x.SoDinhDanh), TK01.NameProperty(x => x.SoDinhDanh));
            mapping.Add(D02.NameProperty(x => x.NGAYSINH), TK01.NameProperty(x => x.NgaySinh));
            mapping.Add(D02.NameProperty(x => x.GIOITINH), TK01.NameProperty(x => x.GioiTinh));
            mapping.Add(D02.NameProperty(x => x.SOCMND), TK01.NameProperty(x => x.CMND));
            mapping.Add(D02.NameProperty(x => x.NGAYCMND), TK01.NameProperty(x => x.NgayCap));
            mapping.Add(D02.NameProperty(x => x.NOICAP), TK01.NameProperty(x => x.NoiCap));
            mapping.Add(D02.NameProperty(x => x.NOIKHAITINH), TK01.NameProperty(x => x.NOIKHAITINHTHANH));
            mapping.Add(D02.NameProperty(x => x.NOIKHAIQUANHUYEN), TK01.NameProperty(x => x.NOIKHAIQUANHUYEN));
            mapping.Add(D02.NameProperty(x => x.NOIKHAIPHUONGXA), TK01.NameProperty(x => x.NOIKHAIPHUONGXA));
            mapping.Add(D02.NameProperty(x => x.DANTOC), TK01.NameProperty(x => x.DanToc));
            mapping.Add(D02.NameProperty(x => x.DIACHITINH), TK01.NameProperty(x => x.DiaChiTinhThanh));
            mapping.Add(D02.NameProperty(x => x.DIACHIQUANHUYEN), TK01.NameProperty(x => x.DiaChiQuanHuyen));
            mapping.Add(D02.NameProperty(x => x.DIACHIPHUONGXA), TK01.NameProperty(x => x.DiaChiXaPhuong));
            mapping.Add(D02.NameProperty(x => x.DIACHI), TK01.NameProperty(x => x.DiaChi));
            mapping.Add(D02.NameProperty(x => x.HOKHAUTINH), TK01.NameProperty(x => x.HoKhauTinhThanh));
            mapping.Add(D02.NameProperty(x => x.HOKHAUQUANHUYEN), TK01.NameProperty(x => x.HoKhauQuanHuyen));
            mapping.Add(D02.NameProperty(x => x.HOKHAUPHUONGXA), TK01.NameProperty(x => x.HoKhauPhuongXa));
            mapping.Add(D02.NameProperty(x => x.HOKHAU), TK01.NameProperty(x => x.HoKhau));
            mapping.Add(D02.NameProperty(x => x.MA_TINH), TK01.NameProperty(x => x.DangKyKCBTinhThanh));
            mapping.Add(D02.NameProperty(x => x.MA_BV), TK01.NameProperty(x => x.DangKyKCB));
            // Each pair is set by these explicit calls, not by matching names; CT02 pairs with
            // HoTen above and CT50 with IDD02 here.
            mapping.Add(D02.NameProperty(x => x.CT50), TK01.NameProperty(x => x.IDD02));
        }
    }
}
