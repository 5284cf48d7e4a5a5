/*
 * Validates an imported staff grid and copies raw imported values onto personnel and salary record
 * objects. After a CMT or MaSoBHXH cell is edited, the edited row is compared against every other
 * error-free row, and duplicates are marked through DataTable column and row errors, or earlier
 * errors are cleared when none is found. The two setter methods find a property by name through
 * reflection and convert the incoming value to that property's type. Conversion failures are
 * swallowed, so the property keeps whatever it held before.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Documents.Excel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Reflection;
using NHibernate.Criterion;
using vBHXH.Utils;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // Without an active cell there is no edited row to check.
            if (ugDanhSach.ActiveCell == null)
                return;
            DataTable dtSource = ugDanhSach.DataSource as DataTable;
            object obj = null;
            object objOld = null;
            object objNew = null;
            bool FlgErr = true;
            // Only edits to the CMT or BHXH-number columns trigger the duplicate check; edits to
            // other columns leave row errors untouched.
            if (ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty<ns_hosonhansu>(p => p.CMT))
                || ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)))
            {
                obj = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;
                objNew = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty<ns_hosonhansu>(p => p.CMT)].Value;
                // A row with a BHXH number is matched by that number only; a row without one falls
                // back to matching CMT.
                if (obj != null && obj.ToString().Length > 0)
                {
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        // The same index i addresses both the grid rows and the DataTable rows.
                        // Rows already carrying a row error are not compared against, so a clash
                        // with an already-flagged row is not reported.
                        if (ugDanhSach.ActiveCell.Row.Index == i || dtSource.Rows[i].RowError.Length != 0)
                            continue;

                        objOld = ugDanhSach.Rows[i].Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;

                        if (objOld != null && !objOld.ToString().StrIsNullOrEmpty()
                            && obj.ToString().Equals(objOld.ToString()))
                        {
                            // The message shows a 1-based row number, so a clash at i = 2 reports
                            // row 3. In this branch earlier errors on the edited row are kept.
                            dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH),
                                 "Trùng so BHXH với dòng thứ " + (i + 1));
                            dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Lỗi dữ liệu";
                            FlgErr = false;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        if (ugDanhSach.ActiveCell.Row.Index == i || dtSource.Rows[i].RowError.Length != 0)
                            continue;

                        objOld = ugDanhSach.Rows[i].Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;

                        // Rows that have a BHXH number are skipped here, so CMT is compared only
                        // among rows lacking one.
                        if (objOld != null && objOld.ToString().Length > 0)
                            continue;

                        objOld = ugDanhSach.Rows[i].Cells[map.NameProperty<ns_hosonhansu>(p => p.CMT)].Value;

                        if (objOld != null && !objOld.ToString().StrIsNullOrEmpty()
                            && objNew.ToString().Equals(objOld.ToString()))
                        {
                            // Earlier errors are cleared first, so only the CMT clash remains on
                            // the row.
                            dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                            dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(map.NameProperty<ns_hosonhansu>(p => p.CMT),
                                 "Trùng so CMT với dòng thứ " + (i + 1));
                            dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Lỗi dữ liệu";
                            FlgErr = false;
                            break;
                        }
                    }
                }
                // FlgErr stays true when no clash was found in either branch, and only then are
                // the row's appearance and errors reset.
                if (FlgErr)
                {
                    ugDanhSach.ActiveCell.Row.CellAppearance.Reset();
                    dtSource.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                }
            }
        }

        /// <summary>
        /// Maps one imported value onto a staff record; unknown property names are ignored.
        /// </summary>
        private void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            PropertyInfo propertyInfo = ns.GetType().GetProperty(propertyName);
            if (propertyInfo == null)
                return;
            Type propertyType = Type.GetType(propertyInfo.PropertyType.FullName);

            // Ho is set only from a non-blank trimmed value. Because only the Ten test is joined
            // by else to the chain below, a Ho value also passes through that chain.
            if (propertyName == map.NameProperty<ns_hosonhansu>(p => p.Ho))
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
                {
                    ns.Ho = value.ToString().Trim();
                }
            }
            if (propertyName == map.NameProperty<ns_hosonhansu>(p => p.Ten))
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
                {
                    // If Ho is already filled, the whole value becomes Ten. Otherwise the value is
                    // split on single spaces: "A B C" gives Ho "A" and Ten "B C", while "A  B"
                    // gives Ten " B" because the double space yields an empty word.
                    if (ns.Ho.StrNotNullOrEmpty())
                    {
                        ns.Ten = value.ToString().Trim();
                    }
                    else
                    {
                        Regex rgex = new Regex(" ");
                        String[] words = rgex.Split(value.ToString().Trim());
                        ns.Ho = words[0].Trim();
                        ns.Ten = string.Join(" ", words.Skip(1).Select(w => w.Trim()).ToArray());
                    }
                }
            }
            else if (value is DateTime)
                propertyInfo.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value || value == null)
                propertyInfo.SetValue(ns, null, null);
            else if (propertyType == typeof(Int32?) && value is int)
                propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (propertyType == typeof(Int32?) && value is string)
            {
                // Convert.ChangeType turns "12" into 12. Text that is not a number throws, the
                // exception is swallowed, and the property is left unchanged.
                try
                {
                    propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // All other values are trimmed as text and then converted to the property's
                    // type.
                    propertyInfo.SetValue(ns, Convert.ChangeType(value.ToString().Trim(), propertyType), null);
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Applies the same conversion rules to salary records, but without the name-splitting
        /// step.
        /// </summary>
        private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
        {
            PropertyInfo propertyInfo = ns.GetType().GetProperty(propertyName);
            if (propertyInfo == null)
                return;
            Type propertyType = Type.GetType(propertyInfo.PropertyType.FullName);

            if (value is DateTime)
                propertyInfo.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value || value == null)
                propertyInfo.SetValue(ns, null, null);
            else if (propertyType == typeof(Int32?) && value is int)
                propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (propertyType == typeof(Int32?) && value is string)
            {
                try
                {
                    propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Unlike the staff setter, the raw value is converted here without being
                    // trimmed first.
                    propertyInfo.SetValue(ns, Convert.ChangeType(value, propertyType), null);
                }
                catch
                {
                }
            }

        }
    }
}
