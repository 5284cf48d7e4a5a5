/*
 * Builds a salary record for an employee from a D02 declaration row. A table pairs each
 * salary-record property with a property of the row, and values are copied by reflection into a
 * fresh record that takes only the ID from the old one. The caller's record is swapped for the new
 * one when Equals reports a difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region Method Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Map_HSNS_Luong_D02(ref ns_hosonhansu_Luong ns, hs_D02TS_595_dt d02, params String[] igroneNSProperties)
        {
            // Keys are salary-record property names and values are the matching row property
            // names; keys listed in igroneNSProperties are skipped during copying.
            Dictionary<String, String> compareKeys = new Dictionary<String, String>();
            compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.PC_CV), _mapName.NameProperty(h => h.PhuCapCV));
            compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.PC_TNVK), _mapName.NameProperty(h => h.PhuCapTNVK));
            compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.PC_TNN), _mapName.NameProperty(h => h.PhuCapTNNghe));
            compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.PC_Luong), _mapName.NameProperty(h => h.PhuCapLuong));
            bool heSoLuong = false;
            double giaTriLuong;
            // Without TienLuong, neither the supplementary allowance nor either salary field is
            // mapped.
            if (d02.TienLuong != null)
            {
                compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.CacKhoanBoSung), _mapName.NameProperty(h => h.PhuCapBoSung));
                // The comma test runs first, so Double.TryParse only sees comma-free text: "2,34"
                // maps to HSL_CB, "4500000" to MucLuong.
                heSoLuong = d02.TienLuong.Contains(',') || (Double.TryParse(d02.TienLuong, out giaTriLuong) && giaTriLuong < 100);
                if (heSoLuong)
                    compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.HSL_CB), _mapName.NameProperty(h => h.TienLuong));
                else
                    compareKeys.Add(_mapHSNS_Luong.NameProperty(h => h.MucLuong), _mapName.NameProperty(h => h.TienLuong));
            }
            // Only ID comes from ns, so every field not copied below keeps its default in newRec.
            var newRec = new ns_hosonhansu_Luong { ID = ns.ID };
            foreach (String s in compareKeys.Keys)
            {
                if (!igroneNSProperties.Contains(s))
                {
                    var xx = newRec.GetType().GetProperty(s);
                    var xxy = d02.GetType().GetProperty(compareKeys[s]);
                    // A name missing on either type is skipped without copying.
                    if (xx == null || xxy == null)
                        continue;
                    else
                        SetObjectProperty(newRec, s, xxy.GetValue(d02, null));
                }

            }
            if (d02.TienLuong != null)
            {
                // Forces the salary field not chosen above to null; for "2,34", MucLuong is
                // cleared.
                if (heSoLuong)
                    newRec.MucLuong = null;
                else
                    newRec.HSL_CB = null;
            }
            // True when MucLuong is empty, not a number or not above zero.
            newRec.TuyChonMucDong = (!ConvertProcess.IsNotNullOrEmpty(newRec.MucLuong) || !(Double.TryParse(newRec.MucLuong, out giaTriLuong) && giaTriLuong > 0));
            // ns keeps the caller's reference when Equals finds no difference.
            ns = !ns.Equals(newRec) ? newRec : ns;
        }

       
        #endregion
    }
}
