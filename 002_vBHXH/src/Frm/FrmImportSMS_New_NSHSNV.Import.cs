/*
 * Loads a spreadsheet into the employee list grid and copies cell values onto employee-record and
 * salary objects by property name. Import first binds the empty table from GetTable. It then reads
 * the file in either the SMS layout or the profile layout, and any read failure is reported and
 * returns Cancel. When rows are read, they replace the grid source and go to
 * KiemTraTrungLapDuLieu. The two SetObjectProperty overloads find a property by name and convert
 * the value to its type, skipping values that fail to convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.FrmHeThong;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : vBHXH.Frm.FGiaoDienMau
    {
        public System.Windows.Forms.DialogResult Import()
        {
            try
            {
                // Binding the table from GetTable first means the grid keeps this table's layout
                // when the file yields no rows; its Columns are also passed to read_file_hsnv_xls
                // in the profile branch.
                DataTable dt = GetTable();
                ugDanhSach.DataSource = dt;

                vBHXH.Utils.ExcelProcess excelProcess = new vBHXH.Utils.ExcelProcess(FileName, ExcelProcess.READ_ONLY);
                DataTable dtDanhSach = null;
                try
                {
                    if (ImportFromSMS)
                    {
                        // The SMS reader's output goes through ConvertTB before use, and the
                        // columns unlocked further down belong to this converted table.
                        dtDanhSach = ConvertTB(excelProcess.readFileXLSFromSMSNew());
                    }
                    else
                    {
                        List<KeyValuePair<int, int>> listcotdongia = new List<KeyValuePair<int, int>>();
                        dtDanhSach = excelProcess.read_file_hsnv_xls(dt.Columns, 4, listcotdongia, new string[] { "DANH MỤC NHÀ CUNG CẤP", "BẢNG GIÁ CHÍNH SÁCH" });
                    }
                }
                catch (Exception ex)
                {
                    // The in-use case is told apart only by matching the exception text; every
                    // other read error is shown as an invalid template.
                    if (ex.Message.Contains("The file is in use by another process"))
                    {
                        new FMessage(new Error("", ex.Message, ""), MainResource.textCaption, AlertResource.Error_FileBeUsed_Key).Ok(ex);
                    }
                    else
                    {
                        new FMessage(new Error("", ex.Message, ""), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok(ex);
                    }

                    // Returning here skips the grid rebind, so the empty table bound above stays
                    // in place.
                    return System.Windows.Forms.DialogResult.Cancel;
                }
                // A null or empty result leaves the empty table in the grid and still reaches the
                // OK return, without attaching the edit handler.
                if (dtDanhSach != null && dtDanhSach.Rows.Count > 0)
                {
                    if (ImportFromSMS)
                    {
                        // Only the table from the SMS path has these five columns set editable, so
                        // they can be changed in the grid after import.
                        dtDanhSach.Columns[map.NameProperty<ns_hosonhansu>(o => o.CMT)].ReadOnly = false;
                        dtDanhSach.Columns[map.NameProperty<ns_hosonhansu>(o => o.DiaChi)].ReadOnly = false;
                        dtDanhSach.Columns[map.NameProperty<ns_hosonhansu>(o => o.SoSoBHXH)].ReadOnly = false;
                        dtDanhSach.Columns[map.NameProperty<ns_hosonhansu>(o => o.MaSoBHXH)].ReadOnly = false;
                        dtDanhSach.Columns[map.NameProperty<ns_hosonhansu>(o => o.SoTheBHYT)].ReadOnly = false;
                    }
                    ugDanhSach.DataSource = dtDanhSach;
                    KiemTraTrungLapDuLieu(dtDanhSach);
                    // The edit handler is attached only when rows were loaded, and only once.
                    ugDanhSach.AfterExitEditMode -= new System.EventHandler(ugDanhSach_AfterExitEditMode);
                    ugDanhSach.AfterExitEditMode += new System.EventHandler(ugDanhSach_AfterExitEditMode);
                }

                return System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Failures outside the file read, such as in GetTable or the grid binding, are
                // shown here and also give Cancel.
                ex.ShowException();
                return System.Windows.Forms.DialogResult.Cancel;
            }
        }

        void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            // A name with no matching public property makes the method return without changing the
            // record.
            System.Reflection.PropertyInfo propertyInfo = ns.GetType().GetProperty(propertyName);

            if (propertyInfo == null) return;
            Type convertTo = Type.GetType(propertyInfo.PropertyType.FullName);
            // The branches run in order. A DateTime is written as day/month/year text, DBNull
            // clears the property, and an int or numeric text fills a Nullable<int> property. Text
            // that does not parse is swallowed and leaves the property as it was.
            if (value is DateTime)
                propertyInfo.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                propertyInfo.SetValue(ns, null, null);
            else if (convertTo == typeof(System.Nullable<int>) && value is int)
                propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (convertTo == typeof(System.Nullable<int>) && value is string)
            {
                try
                {
                    propertyInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    // Any other conversion that throws is ignored, so the property keeps its
                    // earlier value.
                    propertyInfo.SetValue(ns, Convert.ChangeType(value, convertTo), null);
                }
                catch { }
            }

        }

        void SetObjectProperty(ns_hosonhansu_Luong luong, string propertyName, object value)
        {
            System.Reflection.PropertyInfo propertyInfo = luong.GetType().GetProperty(propertyName);
            if (propertyInfo == null) return;
            Type convertTo = Type.GetType(propertyInfo.PropertyType.FullName);
            // The branches are the same as in the record overload, except the last one, which
            // strips percent signs first.
            if (value is DateTime)
                propertyInfo.SetValue(luong, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                propertyInfo.SetValue(luong, null, null);
            else if (convertTo == typeof(System.Nullable<int>) && value is int)
                propertyInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
            else if (convertTo == typeof(System.Nullable<int>) && value is string)
            {
                try
                {
                    propertyInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    if (value.IsNotNullOrEmpty())
                    {
                        // Removing "%" turns a cell such as "8.5%" into "8.5" before
                        // Convert.ChangeType, so percentage text can fill a numeric property.
                        value = value.ToString().Replace("%", "");
                    }
                    propertyInfo.SetValue(luong, Convert.ChangeType(value, convertTo), null);
                }
                catch { }
            }
        }
    }
}
