/*
 * Copies salary and allowance values from a D02 detail row onto a staff-record salary object by
 * matching property names through reflection. Map_HSNS_Luong_D02 builds the name pairs and then
 * hands each value to SetObject_LuongProperty, which converts it to the target property's type.
 * SetObjectProperty does the same conversion for the main staff-record type. Whether the salary
 * amount goes to the coefficient or the money-amount property depends on the amount itself.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using System.Reflection;
using vBHXH.Utils;
using System.Linq.Expressions;
using sdenum;

namespace vBHXH
{
    public partial class D02TS_595 : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Property names in igroneNSProperties are skipped, so the caller can keep those target
        /// fields unchanged.
        /// </summary>
        private void Map_HSNS_Luong_D02(ns_hosonhansu_Luong ns, hs_D02TS_595_dt d02, params string[] igroneNSProperties)
        {
            // Each key is a property name on ns and each value is a property name on d02; the four
            // allowance pairs are always present.
            Dictionary<string, string> _map = new Dictionary<string, string>
            {
               {
                    _mapHSNS_Luong.NameProperty(o => o.PC_CV),
                    _mapName.NameProperty(o => o.PhuCapCV)
               },
               {
                    _mapHSNS_Luong.NameProperty(o => o.PC_TNVK),
                    _mapName.NameProperty(o => o.PhuCapTNVK)
               },
                {
                    _mapHSNS_Luong.NameProperty(o => o.PC_TNN),
                    _mapName.NameProperty(o => o.PhuCapTNNghe)
               },
               {
                    _mapHSNS_Luong.NameProperty(o => o.PC_Luong),
                    _mapName.NameProperty(o => o.PhuCapLuong)
               }
            };
            

            // When TienLuong is null, neither the supplement pair nor the salary pair is added, so
            // those ns properties are left as they were.
            if (d02.TienLuong != null)
            {
                _map.Add(_mapHSNS_Luong.NameProperty(o => o.CacKhoanBoSung), _mapName.NameProperty(o => o.PhuCapBoSung));

                // Because of short-circuiting, double.Parse only runs when there is no comma. For
                // example, "2,34" or 4.5 goes to HSL_CB as a coefficient, while 5000000 goes to
                // MucLuong as an amount.
                if (d02.TienLuong.ToString().Contains(",") || double.Parse(d02.TienLuong.ToString()) < 100)
                {
                    _map.Add(_mapHSNS_Luong.NameProperty(o => o.HSL_CB), _mapName.NameProperty(o => o.TienLuong));
                }
                else _map.Add(_mapHSNS_Luong.NameProperty(o => o.MucLuong), _mapName.NameProperty(o => o.TienLuong));

                
            }
                
            foreach (string key in _map.Keys)
            {
                if (!igroneNSProperties.Contains(key))
                {
                    PropertyInfo p_ns = ns.GetType().GetProperty(key);
                    PropertyInfo p_d02 = d02.GetType().GetProperty(_map[key]);
                    
                    // A name missing on either object is skipped without error.
                    if (p_ns == null || p_d02 == null) continue;
                    SetObject_LuongProperty(ns, key, p_d02.GetValue(d02, null));
                }
            }
        }

        /// <summary>
        /// Converts value to the property's type and assigns it; if the property does not exist,
        /// nothing happens.
        /// </summary>
        private static void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            PropertyInfo p = ns.GetType().GetProperty(propertyName);

            if (p == null) return;
            Type t = Type.GetType(p.PropertyType.FullName);

            // Dates are stored as dd/MM/yyyy text, not as DateTime.
            if (value is DateTime) p.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value) p.SetValue(ns, null, null); // rất ẩn họa vì không phải tất cả thuộc tính của hosonhansu đều nullable
            else if (t == typeof(int?) && value is int) p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (t == typeof(int?) && value is string)
            {
                // A string that cannot be converted to int is swallowed, which leaves the property
                // unchanged.
                try { p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null); }
                catch { }
            }
            else
            {
                try { p.SetValue(ns, Convert.ChangeType(value, t), null); }
                catch { }
            }
        }

        /// <summary>
        /// Applies the same conversion rules as SetObjectProperty, but to the salary object that
        /// Map_HSNS_Luong_D02 fills.
        /// </summary>
        private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
        {
            PropertyInfo p = ns.GetType().GetProperty(propertyName);

            if (p == null) return;
            Type t = Type.GetType(p.PropertyType.FullName);

            if (value is DateTime) p.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value) p.SetValue(ns, null, null); // rất ẩn họa vì không phải tất cả thuộc tính của hosonhansu đều nullable
            else if (t == typeof(int?) && value is int) p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (t == typeof(int?) && value is string)
            {
                try { p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null); }
                catch { }
            }
            else
            {
                try { p.SetValue(ns, Convert.ChangeType(value, t), null); }
                catch { }
            }
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {

        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {

        }

        private void btnXoa_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components only when called from Dispose(), not from a
            // finalizer, and then always defers to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        }
}
