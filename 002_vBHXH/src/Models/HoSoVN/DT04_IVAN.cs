/*
 * Pure data model: DT04_IVAN only nests a DT04, which holds ChungTu records in NoiDung plus a Cky
 * string, and the ChungTu record itself; no type has behaviour beyond construction.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoVN
{
    public class DT04_IVAN
    {
        public class DT04
        {
            /// <summary>
            /// Starting both properties non-null lets callers Add to NoiDung and read Cky at once,
            /// though the public setters can still assign null later.
            /// </summary>
            public DT04()
            {
                Cky = String.Empty;
                NoiDung = new List<ChungTu>();
            }

            public List<ChungTu> NoiDung { get; set; }
            public String Cky { get; set; }
        }

        /// <summary>
        /// Every field is a raw string, with no parsing or format check.
        /// </summary>
        public class ChungTu
        {
            public String ID { get; set; }
            public String SoGDYK { get; set; }
            public String HDGDYK { get; set; }
            public String NgayGDYK { get; set; }
            public String HoTen { get; set; }
            public String NgaySinh { get; set; }
            public String DiaChi { get; set; }
            public String DinhDanh { get; set; }
            public String SoSoBHXH { get; set; }
            public String NguoiDeNghi { get; set; }
            public String VanBanDeNghi { get; set; }
            public String KhamGiamDinh { get; set; }
            public String BenhCanGiamDinh { get; set; }
            public String DangHuongCheDo { get; set; }
            public String KetLuanGiamDinh { get; set; }
            public String TyLeSuyGiam { get; set; }
            public String DeNghi { get; set; }
        }
    }
}
