/*
 * Same shape as the DT04 model: DT05_IVAN nests a DT05 container, holding ChungTu records in
 * NoiDung plus a Cky string, and its own separate ChungTu record with a different field set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoVN
{
    public class DT05_IVAN
    {
        public class DT05
        {
            /// <summary>
            /// Both properties start non-null, so a new DT05 can be filled without null checks.
            /// </summary>
            public DT05()
            {
                Cky = String.Empty;
                NoiDung = new List<ChungTu>();
            }

            public List<ChungTu> NoiDung { get; set; }
            public String Cky { get; set; }
        }

        public class ChungTu
        {
            public String ID { get; set; }
            public String HoTen { get; set; }
            public String NgaySinh { get; set; }
            public String SoTheBHYT { get; set; }
            public String DonViLamViec { get; set; }
            public String ChanDoan { get; set; }
            public String SoNgayNghi { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }

        }
    }
}
