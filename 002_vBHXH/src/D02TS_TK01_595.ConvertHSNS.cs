/*
 * Copies one D02 row into a personnel record and its salary record, then rewrites the birth date
 * in the format that CCNS selects.
 */
using System;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH
{
    public partial class D02TS_TK01_595: FunctionControlHasGrid
    {
        void ConvertD02_HSNS(hs_D02TS_595_dt d02, ns_hosonhansu ns, ref ns_hosonhansu_Luong ns_luong)
        {
            DateTime date;
            // A HoTen of exactly 36 characters containing "(" also passes the HovaTen property
            // name to the mapper; any other HoTen passes only Ma.
            if (d02.HoTen.Contains("(") && d02.HoTen.Length == 36)
            {
                Map_HSNS_D02(ns, d02, _mapHSNS.NameProperty(q => q.Ma), _mapHSNS.NameProperty(q => q.HovaTen));

            }
            else
            {
                Map_HSNS_D02(ns, d02, _mapHSNS.NameProperty(q => q.Ma));
            }

            if (ConvertProcess.IsNotNullOrEmpty(d02.NgaySinh) && ConvertProcess.IsNotNullOrEmpty(d02.CCNS) &&
                DateTime.TryParse(d02.NgaySinh, out date))
            {
                // With NgaySinh 1990-05-14, CCNS 1 gives "1990-05-14" and CCNS 2 gives "05-1990";
                // any other CCNS, or an unparsable date, leaves ns.NgaySinh as the mapper set it.
                if (ConvertProcess.ToInt(d02.CCNS) == 1)
                {
                    ns.NgaySinh = date.ToString("yyyy-MM-dd");
                }
                else if (ConvertProcess.ToInt(d02.CCNS) == 2)
                {
                    ns.NgaySinh = date.ToString("MM-yyyy");
                }
            }
            // The salary mapping receives an empty name list.
            Map_HSNS_Luong_D02(ref ns_luong, d02, new string[0]);

        }
    }
}
