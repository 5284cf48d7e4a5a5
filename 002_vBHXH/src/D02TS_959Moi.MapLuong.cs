/*
 * Copies salary-related values from a D02 detail row onto a personnel salary record by reflection.
 * Map_HSNS_Luong_D02 builds a map from destination property names to source property names, picks
 * the target for MucDong from its text, and drops names listed in the ignore array. It passes each
 * remaining source value to SetObject_LuongProperty, which converts it to the destination
 * property's type. SetObjectProperty applies the same conversion rules to a ns_hosonhansu object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959Moi : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// igroneNSProperties holds destination property names on ns that must be left untouched.
        /// </summary>
        private void Map_HSNS_Luong_D02(ns_hosonhansu_Luong ns, hs_D02TS_959_dt d02, params string[] igroneNSProperties)
        {
            // Keys are property names on ns_hosonhansu_Luong and values are property names on
            // hs_D02TS_959_dt, produced from the lambdas by NameProperty.
            Dictionary<string, string> mapping = new Dictionary<string, string>();
            mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.PC_CV), this._mapName.NameProperty(t => t.PhuCapCV));
            mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.PC_TNVK), this._mapName.NameProperty(t => t.PhuCapTNVK));
            mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.PC_TNN), this._mapName.NameProperty(t => t.PhuCapTNN));
            mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.PC_Luong), this._mapName.NameProperty(t => t.PhuCapKhac));
            mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.CacKhoanBoSung), this._mapName.NameProperty(t => t.CT20));

            if (d02.MucDong != null)
            {
                // Text with a comma or shorter than three characters goes to HSL_CB, and anything
                // else goes to MucLuong. For example, "2,34" and "5" go to HSL_CB, while "4500000"
                // goes to MucLuong.
                if (d02.MucDong.Contains(',') || d02.MucDong.ToString().Length < 3)
                {
                    mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.HSL_CB), this._mapName.NameProperty(t => t.MucDong));
                }
                else
                {
                    mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.MucLuong), this._mapName.NameProperty(t => t.MucDong));
                }
            }
            else
            {
                // With no MucDong, both MucLuong and HSL_CB are offered the same null source
                // value.
                mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.MucLuong), this._mapName.NameProperty(t => t.MucDong));
                mapping.Add(this._mapHSNS_Luong.NameProperty(f => f.HSL_CB), this._mapName.NameProperty(t => t.MucDong));
            }

            foreach (string desProperty in mapping.Keys)
            {
                // The check is on the destination name, so an ignored field is skipped whatever
                // source it maps from.
                if (!igroneNSProperties.Contains(desProperty))
                {
                    PropertyInfo pidest = ns.GetType().GetProperty(desProperty);
                    PropertyInfo remover = d02.GetType().GetProperty(mapping[desProperty]);

                    // A name that is missing on either object is skipped rather than treated as an
                    // error.
                    if (pidest == null || remover == null)
                        continue;

                    this.SetObject_LuongProperty(ns, desProperty, remover.GetValue(d02, null));
                }
            }
        }

        private static void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            PropertyInfo pi = ns.GetType().GetProperty(propertyName);

            if (pi == null)
                return;

            Type dataType = Type.GetType(pi.PropertyType.FullName);

            // DateTime values are stored as year-month-day text, and DBNull becomes null. Both are
            // set outside any try, so errors from these two cases are not caught here.
            if (value is DateTime)
                pi.SetValue(ns, ((DateTime)value).ToString("yyyy-MM-dd"), null);
            else if (value == DBNull.Value)
                pi.SetValue(ns, null, null);
            else if (dataType == typeof(int?) && value is int)
                pi.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (dataType == typeof(int?) && value is string)
            {
                // A string that cannot be parsed as an int leaves the property unchanged because
                // the exception is swallowed.
                try
                {
                    pi.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                // Any other conversion failure also leaves the property at its previous value.
                try
                {
                    pi.SetValue(ns, Convert.ChangeType(value, dataType), null);
                }
                catch { }
            }
        }

        /// <summary>
        /// Uses the same conversion order as SetObjectProperty, but acts on ns_hosonhansu_Luong and
        /// is the setter that Map_HSNS_Luong_D02 calls.
        /// </summary>
        private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
        {
            PropertyInfo pi = ns.GetType().GetProperty(propertyName);

            if (pi == null)
                return;

            Type dataType = Type.GetType(pi.PropertyType.FullName);

            if (value is DateTime)
                pi.SetValue(ns, ((DateTime)value).ToString("yyyy-MM-dd"), null);
            else if (value == DBNull.Value)
                pi.SetValue(ns, null, null);
            else if (dataType == typeof(int?) && value is int)
                pi.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (dataType == typeof(int?) && value is string)
            {
                try
                {
                    pi.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    pi.SetValue(ns, Convert.ChangeType(value, dataType), null);
                }
                catch { }
            }
        }
    }
}
