/*
 * Copies an hs_MS1_595_dt row into an ns_hosonhansu record through Map_HSNS_D02, then rewrites the
 * birth date according to the CCNS code.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        #region GetHoSoNhanSu
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConvertMS1_HSNS(hs_MS1_595_dt ms1, ns_hosonhansu ns)
        {
            // Ma's property name is always passed; HovaTen's is added only when HoTen contains
            // "CCCD" and is exactly 36 characters long.
            if (ms1.HoTen.Contains("CCCD") && ms1.HoTen.Length == 36)
            {
                Map_HSNS_D02(ns, ms1, _mapHSNS.NameProperty(p => p.Ma),
                                    _mapHSNS.NameProperty(p => p.HovaTen));
            }
            else
            {
                Map_HSNS_D02(ns, ms1, _mapHSNS.NameProperty(p => p.Ma));
            }
            if (!(ms1.NgaySinh).StrIsNullOrEmpty())
            {
                // For "01/02/1990", code 595 gives "XXXXX/02/1990" and 034 gives "XXXXXXXX/1990".
                // Other codes leave NgaySinh as mapped. A value too short for the taken range
                // makes Substring throw.
                if (ms1.CCNS == "595")
                    ns.NgaySinh = string.Format("XXXXX/{0}", ms1.NgaySinh.Substring(3, 7));
                else if (ms1.CCNS == "034")
                    ns.NgaySinh = string.Format("XXXXXXXX/{0}", ms1.NgaySinh.Substring(6, 4));
            }
        }
        #endregion
    }
}
