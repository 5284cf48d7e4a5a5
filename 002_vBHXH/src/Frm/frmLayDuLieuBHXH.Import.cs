/*
 * Copies a list of hoso_laodongVN records into a DataTable, binds it to the ugDanhSach grid, runs
 * a duplicate check and loads value lists into each grid row. The two SetObjectProperty overloads
 * write one value by property name into an ns_hosonhansu or ns_hosonhansu_Luong through
 * reflection. A DateTime becomes a short-date string, DBNull becomes null, and a value for an int?
 * property is converted to int. Conversion failures are swallowed, so the property keeps its old
 * value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Models.HoSoHN.HoSoLaoDong;
using System.Text.RegularExpressions;
using System.Data;
using System.Reflection;
using vBHXH.Models.HoSoHN;

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {
        /// <summary>
        /// Import dữ liệu cán bộ
        /// </summary>
        public void Import(List<hoso_laodongVN> ds)
        {
            try
            {
                // The loading indicator opened here is always closed in the finally block, even
                // when mapping or binding throws.
                ShowThreadLoading();
                // GetTable supplies the column schema, so every column name written below must
                // exist in it or the row indexer throws and the catch block reports it.
                DataTable dt = GetTable();
                foreach (hoso_laodongVN obj in ds)
                {
                    DataRow dr = dt.NewRow();
                    dr["Cbkcb_MaBHXH_X"] = obj.Madvi;
                    dr["Cbkcb_SoTheBHYT"] = obj.SoBHXH;
                    dr["Cbkcb_MaKCB_X"] = obj.SoKCB;
                    dr["Cbkcb_HoVaTen_X"] = obj.Ho;
                    dr["TenBHXH_X"] = obj.Ten;
                    dr["MaBHXH_X"] = obj.MaCV;
                    dr["NgaySinhBHXH"] = obj.NgaySinh;
                    dr["GioiTinhBHXH"] = obj.GioiTinh;
                    dr["SoCMTND_X"] = obj.SoCMND;
                    dr["NgayCap_X"] = obj.NgayCMND;
                    dr["DiaChiBHXH"] = obj.DiaChi;
                    dr["MaDoiTuong_X"] = obj.MaDoiTuong;
                    dr["MaNoiKCB_X"] = obj.MaTinhKCB;
                    dr["MaBenhVien_X"] = obj.MaBVKCB;
                    dr["DanToc"] = obj.DanToc;
                    dr["QuocTich"] = obj.QuocTich;
                    dr["NoiSinh"] = obj.NoiSinh;
                    dr["NoiDangKyElbevoTru"] = obj.DiaChiHK;
                    dr["NoiCap"] = obj.NoiCap;
                    dr["NoiCapHoSo"] = obj.NoiCapSo;
                    dr["MaTinh_LH"] = obj.Tinh_LH;
                    dr["MaHuyen_LH"] = obj.Huyen_LH;
                    dr["MaXa_LH"] = obj.Xa_LH;
                    dr["MaTinh_HK"] = obj.Tinh_HK;
                    dr["MaHuyen_HK"] = obj.Huyen_HK;
                    dr["MaXa_HK"] = obj.Xa_HK;
                    dr["DoiTuong"] = obj.DoiTuong;
                    dr["HSL"] = obj.HSL;
                    dr["PC1"] = obj.PC1;
                    dr["PC2"] = obj.PC2;
                    dr["PC3"] = obj.PC3;
                    dr["PC4"] = obj.PC4;
                    dr["PC5"] = obj.PC5;
                    dr["ML"] = obj.ML;
                    dr["PCBoSung"] = obj.PCBoSung;
                    dr["TuThang"] = obj.tuThang;
                    dr["DenThang"] = obj.denThang;
                    dr["MaQuan"] = obj.maQuan;
                    dr["MaPhongBan"] = obj.maPB;
                    dt.Rows.Add(dr);
                }

                // Binding must come before the row loop below, because ugDanhSach.Rows only holds
                // rows once the table is bound.
                ugDanhSach.DataSource = dt;

                //Kiểm tra trùng lặp dữ liệu
                KiemTraTrungLapDuLieu(dt);

                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    LoadValueListToRow(row);
                }

                // Removing the handler before adding it keeps a single subscription when Import
                // runs more than once on the same form.
                ugDanhSach.AfterExitEditMode -= ugDanhSach_AfterExitEditMode;
                ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                CloseThreadLoading();
            }
        }

        /// <summary>
        /// Set giá trị cho đối tượng nhân sự
        /// </summary>
        private void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            PropertyInfo p = ns.GetType().GetProperty(propertyName);
            // Property names that ns_hosonhansu does not have are ignored without error.
            if (p == null) return;

            // The resolved type is compared with int? further down to pick a conversion path.
            Type type = Type.GetType(p.PropertyType.FullName);

            // Ho is only assigned from a non-blank value, so an empty cell never clears a surname
            // that is already set.
            if (propertyName == map.NameProperty<ns_hosonhansu>(x => x.Ho))
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
                {
                    ns.Ho = value.ToString();
                }
                return;
            }

            if (propertyName == map.NameProperty<ns_hosonhansu>(x => x.Ten))
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
                {
                    // When Ho is already filled, the value is treated as the given name alone.
                    if (ConvertProcess.StrNotNullOrEmpty(ns.Ho))
                    {
                        ns.Ten = value.ToString();
                    }
                    else
                    {
                        // The pattern matches the whitespace run before the last word, and never
                        // at the start of the string, so "Nguyen Van An" splits into "Nguyen Van"
                        // as Ho and "An" as Ten.
                        Regex myReg = new Regex(@"(?!^)\s+(?=[^\s]+$)");
                        String[] subs = myReg.Split(value.ToString().Trim());

                        ns.Ho = subs[0].Trim();
                        ns.Ten = subs[1].Trim();
                    }
                }
                return;
            }

            // The DateTime check runs first, so dates are stored as text in
            // FormatProcess.FormatShortDate.
            if (value is DateTime)
                p.SetValue(ns, ((DateTime)value).ToString(FormatProcess.FormatShortDate), null);
            else if (value == DBNull.Value)
                p.SetValue(ns, null, null);
            else if (type == typeof(int?) && value is int)
                p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (type == typeof(int?) && value is string)
            {
                // A string such as "12" becomes 12, while text like "abc" throws a FormatException
                // that is swallowed, leaving the property unchanged.
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                // Any other type goes through Convert.ChangeType, and a failed conversion leaves
                // the property as it was.
                try
                {
                    p.SetValue(ns, Convert.ChangeType(value, type), null);
                }
                catch { }
            }
        }

        /// <summary>
        /// Set giá trị cho đối tượng nhân sự lương
        /// </summary>
        private void SetObjectProperty(ns_hosonhansu_Luong luong, string propertyName, object value)
        {
            PropertyInfo p = luong.GetType().GetProperty(propertyName);
            if (p == null) return;

            // This overload follows the same conversion order as the ns_hosonhansu overload but
            // has no special handling for Ho and Ten.
            Type type = Type.GetType(p.PropertyType.FullName);

            if (value is DateTime)
                p.SetValue(luong, ((DateTime)value).ToString(FormatProcess.FormatShortDate), null);
            else if (value == DBNull.Value)
                p.SetValue(luong, null, null);
            else if (type == typeof(int?) && value is int)
                p.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
            else if (type == typeof(int?) && value is string)
            {
                // A string that cannot be parsed as an int is dropped here, and the salary
                // property keeps its previous value.
                try
                {
                    p.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    p.SetValue(luong, Convert.ChangeType(value, type), null);
                }
                catch { }
            }
        }
    }
}
