/*
 * Copies salary and allowance values from a D02 record into a personnel salary record by
 * reflection. Map_HSNS_Luong_D02 builds a table from target property names to source property
 * names, which it gets from the _mapHSNS_Luong and _mapName name helpers. It then reads each
 * source value and hands it to SetObject_LuongProperty, which converts the value to the target
 * property's type. SetObjectProperty applies the same conversion rules to a personnel record
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;   

using NHibernate.Util;
using vBHXH.Base;
using vBHXH.Utils;
namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
      
        private void Map_HSNS_Luong_D02(ns_hosonhansu_Luong ns, hs_D02TS_959_dt d02, params string[] igroneNSProperties)
        {
            // Keys are ns property names and values are d02 property names; Add throws if two
            // entries resolve to the same key.
            var d2ns = new Dictionary<string, string>();
            var PC_CV = _mapName.NameProperty(x => x.PhuCapCV);
            var PC_TNVK = _mapName.NameProperty(x => x.PhuCapTNVK);
            var PC_TNN = _mapName.NameProperty(x => x.PhuCapTNN);
            var PC_Luong =_mapName.NameProperty(x => x.PhuCapKhac);   
            d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.PC_CV), PC_CV);
            d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.PC_TNVK),PC_TNVK);
            d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.PC_TNN), PC_TNN);
            d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.PC_Luong), PC_Luong);
            if (d02.MucDong != null)
            {
                d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.CacKhoanBoSung), _mapName.NameProperty(x => x.CT40));
                // A MucDong that contains a comma or is under three characters is treated as
                // HSL_CB, and any other as MucLuong; for example "4,32" or "3" goes to HSL_CB,
                // while "4500000" goes to MucLuong.
                if (d02.MucDong.Contains(',') || d02.MucDong.ToString().Length < 3)
                {
                    d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.HSL_CB), _mapName.NameProperty(x => x.MucDong));
                }
                else
                    d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.MucLuong), _mapName.NameProperty(x => x.MucDong));
            }
            else
            {
                // With no MucDong, both MucLuong and HSL_CB are mapped to it, so both are fed the
                // same null value read from d02.
                d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.MucLuong), _mapName.NameProperty(x => x.MucDong));
                d2ns.Add(_mapHSNS_Luong.NameProperty(x => x.HSL_CB), _mapName.NameProperty(x => x.MucDong));
            }
            foreach (string propertyName in d2ns.Keys)
            {
                // Target names listed in igroneNSProperties are left untouched on ns.
                if (!igroneNSProperties.Contains(propertyName))
                {
                    System.Reflection.PropertyInfo p = ns.GetType().GetProperty(propertyName);
                    System.Reflection.PropertyInfo pd02 = d02.GetType().GetProperty(d2ns[propertyName]);
                    // Entries whose target or source property does not exist on the runtime types
                    // are skipped silently.
                    if (p == null || pd02 == null) continue;
                    SetObject_LuongProperty(ns, propertyName, pd02.GetValue(d02, null));
                }
            }
        }      
       
        private void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            System.Reflection.PropertyInfo p = ns.GetType().GetProperty(propertyName);
            if (p == null) return;
            // The branches below choose a conversion from the runtime type of value, checked in
            // order, with pt as the target type.
            Type pt = Type.GetType(p.PropertyType.FullName);
            // Dates are written as day/month/year text rather than as DateTime.
            if (value is DateTime)
                p.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                p.SetValue(ns, null, null);
            else if (pt == typeof(Nullable<int>) && value is int)
                p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (pt == typeof(Nullable<int>) && value is string)
            {
                // A string that does not parse as an int is dropped, and the property keeps its
                // previous value.
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch 
                {
                }
            }
            else
            {
                // Any conversion or assignment failure is swallowed, so the property keeps its
                // previous value.
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, pt), null);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same conversion rules as SetObjectProperty, applied to a salary record;
        /// Map_HSNS_Luong_D02 calls it once per mapped property.
        /// </summary>
        private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
        {
            System.Reflection.PropertyInfo p = ns.GetType().GetProperty(propertyName);
            if (p == null) return;
            Type pt = Type.GetType(p.PropertyType.FullName);
            if (value is DateTime)
                p.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                p.SetValue(ns, null, null);
            else if (pt == typeof(Nullable<int>) && value is int)
                p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (pt == typeof(Nullable<int>) && value is string)
            {
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, pt), null);
                }
                catch
                {
                }
            }
        }
    }
}
