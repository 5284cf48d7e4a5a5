/*
 * Moves values between objects and ADO.NET data rows by matching names through reflection, in both
 * directions. CreateRow copies an object's public properties into a new row whose column names
 * match them, and CreateEntity builds an object back from a row in the same way. The Fill_*
 * methods write an entity's properties into a row under a map from column name to property name,
 * and most of them write into the row bound to an Infragistics grid row. The Map_Property* methods
 * turn property expressions into column-name/property-name pairs passed to a callback, and those
 * pairs are the shape the Fill_* methods read as MapTableName. The class keeps no state between
 * calls, so each call works only on the arguments it is given.
 */
using qualaza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinGrid;
using System.Reflection;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    /// <summary>
    /// Holds extension methods only and no fields. Callers can chain them off DataColumn,
    /// DataTable, DataRow and UltraGridRow values.
    /// </summary>
    public static class DataTableProcess
    {
        /// <summary>
        /// tạo cột
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataColumn CopyTo(this DataColumn column)
        {
            // Builds a detached column that repeats the source's name, type, expression, mapping
            // and the settings listed below. A DataColumn can belong to only one table, so the
            // copy is what lets the same layout be added to a second table.
            var kq = new DataColumn(column.ColumnName, column.DataType, column.Expression, column.ColumnMapping)
            {
                AllowDBNull = column.AllowDBNull,
                AutoIncrement = column.AutoIncrement,
                AutoIncrementSeed = column.AutoIncrementSeed,
                AutoIncrementStep = column.AutoIncrementStep,
                Caption = column.Caption,
                DateTimeMode = column.DateTimeMode,
                DefaultValue = column.DefaultValue,
                MaxLength = column.MaxLength,
                ReadOnly = column.ReadOnly,
                Unique = column.Unique,
                DataType = column.DataType
            };
            // Settings not listed above, such as ExtendedProperties, Prefix and Namespace, keep
            // their defaults in the copy. The returned column has no Table until a caller adds it.
            return kq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataColumn AddValidate(this DataColumn column, Action<string, InputType> addValidate, InputType typeValidate)
        {
            // Passes the column name and the chosen input type to the caller's callback, then
            // returns the same column. This lets a validation rule be registered while a column
            // definition is being chained.
            addValidate(column.ColumnName, typeValidate);
            return column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataRow CreateRow<T>(this DataTable table, T hs)
        {
            // Forwards with a null skip list, which the overload below treats as "skip no column".
            return CreateRow<T>(table, hs, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataRow CreateRow<T>(this DataTable table, T hs, params string[] columnSkip)
        {
            // NewRow gives a row that has the table's schema and column defaults but is not yet in
            // table.Rows. The caller must add the returned row itself.
            DataRow row = table.NewRow();

            foreach (DataColumn column in table.Columns)
            {
                // Column names listed in columnSkip are left at the row's defaults. The match is
                // exact and case-sensitive.
                if (columnSkip != null && columnSkip.Contains(column.ColumnName))
                {
                    continue;
                }
                else
                {
                    // Reads the properties of the object's runtime type, so hs must not be null
                    // once any column is processed. A column with no public property of the same
                    // name is ignored, which means the table may carry extra columns the object
                    // lacks.
                    var pps = hs.GetType().GetProperties();
                    var skip = pps.All(c => c.Name != column.ColumnName);
                    if (skip)
                        continue;

                    var prop = hs.GetType().GetProperty(column.ColumnName);
                    if (prop == null) throw new Exception($"Không tìm thấy thuộc tính {column.ColumnName} trong lớp {hs.GetType().FullName}");
                    // The raw property value is converted according to the column's declared type
                    // in the branches below. Any type without a branch of its own is stored
                    // unchanged.
                    var value = prop.GetValue(hs, null);
                    // For a date column, the value's text goes through ConvertCultureVN. A null
                    // value, empty text, or a conversion that returns null all store DBNull
                    // instead of failing.
                    if (column.DataType == typeof(DateTime))
                    {
                        if (value != null && ConvertProcess.StrNotNullOrEmpty(value.ToString()) && ConvertProcess.ConvertCultureVN(value.ToString()) != null)
                            row[column.ColumnName] = ConvertProcess.ConvertCultureVN(value.ToString());
                        else
                            row[column.ColumnName] = DBNull.Value;
                    }
                    else if (column.DataType == typeof(bool) && value != null && value.GetType() != typeof(bool))
                    {
                        // For a bool column fed a non-bool value, the text "CÓ" or "true" (as
                        // CreateEntity writes a ticked cell to a text property) in any letter case
                        // gives true; every other text gives false. A value that is already a bool
                        // skips this branch and is stored as is by the final else.
                        if (value.ToString().ToUpper().Equals("CÓ") || ConvertProcess.ToBool(value))
                            row[column.ColumnName] = true;
                        else row[column.ColumnName] = false;
                    }
                    else if (column.DataType == typeof(int))
                    {
                        // For an int column, the text is parsed with Convert.ToInt32: "12" stores
                        // 12, while "-3" or "" stores DBNull. Text that is not a whole number,
                        // such as "1.5", makes Convert.ToInt32 throw out of this method.
                        if (value != null && ConvertProcess.StrNotNullOrEmpty(value.ToString()) && Convert.ToInt32(value.ToString()) >= 0)
                            row[column.ColumnName] = Convert.ToInt32(value.ToString());
                        else
                            row[column.ColumnName] = DBNull.Value;
                    }
                    else if (column.DataType == typeof(double))
                    {
                        // For a double column, a negative result stores DBNull, while zero and
                        // positive values are kept. For example, "0" stores 0.0 and "-2" stores
                        // DBNull.
                        if (value != null && ConvertProcess.StrNotNullOrEmpty(value.ToString()) && ConvertProcess.ConvertToDouble(value.ToString()) >= 0)
                            row[column.ColumnName] = ConvertProcess.ConvertToDouble(value.ToString());
                        else
                            row[column.ColumnName] = DBNull.Value;
                    }
                    else if (column.DataType == typeof(decimal))
                    {
                        // The sign test uses ConvertToDecimal on the value's text, but the stored
                        // number comes from ToDecimal(value), turned to text and converted again.
                        // Negative or empty values store DBNull.
                        if (value != null && ConvertProcess.StrNotNullOrEmpty(value.ToString()) && ConvertProcess.ConvertToDecimal(value.ToString()) >= 0)
                            row[column.ColumnName] = ConvertProcess.ConvertToDecimal(ConvertProcess.ToDecimal(value).ToString());
                        else
                            row[column.ColumnName] = DBNull.Value;
                    }
                    else row[column.ColumnName] = value ?? DBNull.Value;
                }
            }
            // Columns that were skipped by name, or that had no matching property, keep NewRow's
            // defaults: the column's DefaultValue, or DBNull.
            return row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CreateEntity<T>(this DataRow row, PropertyDefault<T> propertyDefault)
        {
            // Forwards with a null skip list, so every column with a matching property is read.
            return CreateEntity<T>(row, propertyDefault, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CreateEntity<T>(this DataRow row, PropertyDefault<T> propertyDefault, params string[] columnSkip)
        {
            DataColumnCollection columns = row.Table.Columns;
            // Activator.CreateInstance<T> needs T to have a public parameterless constructor.
            // Without one it throws before any property is set.
            T item = Activator.CreateInstance<T>();

            Dictionary<string, object> dicDefault;
            PropertyInfo proItem;

            // Maped default
            if (propertyDefault != null)
            {
                // Defaults from propertyDefault.Get() are applied first, so a column mapped to the
                // same property overwrites them. This happens even when the cell is DBNull, which
                // sets null. A default key naming a missing property throws.
                dicDefault = propertyDefault.Get();
                foreach (var kvp in dicDefault)
                {
                    proItem = item.GetType().GetProperty(kvp.Key);
                    if (proItem == null) throw new Exception($"Không tìm thấy thuộc tính {kvp.Key} trong lớp {item.GetType().FullName}");
                    proItem.SetValue(item, kvp.Value, null);
                }
            }

            // Maped data
            foreach (DataColumn column in columns)
            {
                // Skipped columns leave their property at the value set by the constructor or by
                // the defaults above.
                if (columnSkip != null && columnSkip.Contains(column.ColumnName))
                {
                    continue;
                }
                else
                {
                    // Same rule as CreateRow: a column with no public property of the same name on
                    // the item's runtime type is ignored.
                    var pps = item.GetType().GetProperties();
                    var skip = pps.All(c => c.Name != column.ColumnName);
                    if (skip)
                        continue;

                    proItem = item.GetType().GetProperty(column.ColumnName);
                    if (proItem == null) throw new Exception($"Không tìm thấy thuộc tính {column.ColumnName} trong lớp {item.GetType().FullName}");
                    try
                    {
                        // The runtime type of the cell value, not the column's declared type,
                        // decides which branch runs below. An empty cell holds DBNull.Value, never
                        // null, so GetType always has an object to work on.
                        var dataType = row[column.ColumnName];
                        var classType = dataType.GetType();
                        if (dataType is DateTime)
                        {
                            // A date cell is written as text produced by ConvertDateToString. A
                            // property filled from a date column therefore has to accept a string.
                            proItem.SetValue(item, ConvertProcess.ConvertDateToString(dataType), null);
                        }
                        else if (dataType == DBNull.Value)
                        {
                            // An empty cell sets the property to null, replacing any default
                            // applied above.
                            proItem.SetValue(item, null, null);
                        }
                        else
                        {
                            int a;
                            // Properties of type int or int? receive the parsed number when the
                            // cell's text is a whole number; for example, a cell of 42 or "42"
                            // gives 42. Text that does not parse falls through to the later
                            // branches.
                            if ((proItem.PropertyType == typeof(Int32) || proItem.PropertyType == typeof(Int32?)) && Int32.TryParse(dataType.ToString(), out a))
                            {
                                proItem.SetValue(item, a, null);
                            }
                            else if (proItem.PropertyType == typeof(Boolean) || proItem.PropertyType == typeof(Boolean?))
                            {
                                // Bool properties take the cell object unchanged, so the cell must
                                // hold a bool for SetValue to accept it.
                                proItem.SetValue(item, dataType, null);
                            }
                            else if (proItem.PropertyType == classType)
                            {
                                if (dataType != null)
                                {
                                    // When the property type equals the cell's runtime type, the
                                    // trimmed text is stored; for example, a string cell "  abc "
                                    // gives "abc".
                                    proItem.SetValue(item, dataType.ToString().Trim(), null);
                                }
                                else
                                {
                                    proItem.SetValue(item, dataType, null);
                                }
                            }
                            else
                            {
                                // Every remaining case writes the cell's trimmed text, so the
                                // target property must accept a string.
                                proItem.SetValue(item, dataType.ToString().Trim(), null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while setting a property is rethrown with the property's
                        // name as the message and the original exception as InnerException. This
                        // tells the caller which property failed.
                        throw new Exception(proItem.Name, ex);
                    }
                }
            }

            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fill_DataFollowOption<T>(this UltraGridRow ugRow, T entity, IDictionary<string, string> MapTableName)
        {
            // Only grid rows bound to a DataRowView are written; any other ListObject makes the
            // call do nothing. Writes go to the underlying DataRow, and the grid shows them
            // through its binding.
            if (ugRow.ListObject is DataRowView rowView)
            {
                var row = rowView.Row;
                var columns = row.Table.Columns;
                foreach (DataColumn column in columns)
                {
                    // Clears ReadOnly on every column, mapped or not, before any write, because
                    // writing to a read-only column throws. The change stays on the table's schema
                    // after the call returns.
                    column.ReadOnly = false;
                    // With no map, the loop still clears ReadOnly but writes no values.
                    if (MapTableName == null)
                    {
                        continue;
                    }
                    else
                    {
                        // MapTableName maps a grid column name to an entity property name. Columns
                        // that are not in the map keep their current values.
                        if (!MapTableName.ContainsKey(column.ColumnName))
                        {
                            continue;
                        }
                        // A mapped property that the entity's runtime type lacks is skipped rather
                        // than treated as an error.
                        if (entity.GetType().GetProperty(MapTableName[column.ColumnName]) != null)
                        {
                            var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);

                            //Xử lý đặc biệt đối với tiền lương và phụ cấp chức vụ
                            if (value == null)
                            {
                                // A null property value clears the cell to DBNull.
                                row[column.ColumnName] = DBNull.Value;
                            }
                            else
                            {
                                var valueStr = value.ToString();
                                // Empty text also clears the cell. Otherwise the value is
                                // converted by the column's type: dates through ConvertCultureVN,
                                // ints through Convert.ToInt32 (which throws on non-numeric text),
                                // doubles with the special cases below, bools from text, and
                                // anything else stored as text.
                                if (String.IsNullOrEmpty(valueStr))
                                    row[column.ColumnName] = DBNull.Value;
                                else if (column.DataType == typeof(DateTime))
                                    row[column.ColumnName] = ConvertProcess.ConvertCultureVN(valueStr);
                                else if (column.DataType == typeof(Int32))
                                    row[column.ColumnName] = Convert.ToInt32(valueStr);
                                else if (column.DataType == typeof(Double))
                                {
                                    // A positive TL_DC_MucluongCu is written to its column. When
                                    // the grid's DC_SHD_CanCu cell reads NB, NN, ND or NBK, the
                                    // same number is also copied to DC_LuongTheoNDCu, and continue
                                    // skips the generic write at the end. A value of zero or
                                    // below, or a property that cannot be both read and written,
                                    // falls through to that generic write instead.
                                    if (MapTableName[column.ColumnName] == "TL_DC_MucluongCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_MucluongCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {

                                                    row[column.ColumnName] = doubleVal;
                                                    // The code branch is read from the grid row's
                                                    // DC_SHD_CanCu cell, not from the DataRow, so this
                                                    // path needs the grid to have that cell. The target
                                                    // DC_LuongTheoNDCu must exist in the table, or the
                                                    // DataRow indexer throws.
                                                    if ((ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NB" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NN" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "ND" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NBK")
                                                        && ugRow.Cells["DC_SHD_CanCu"].Value != null)
                                                    {

                                                        row["DC_LuongTheoNDCu"] = doubleVal;
                                                    }
                                                    continue;
                                                }
                                            }

                                        }
                                    }
                                    // Same pattern for TL_DC_PhuCapVuotKhungCu. A positive value
                                    // goes to its own column and, under the four DC_SHD_CanCu
                                    // codes, also to DC_ChenhlechLuongCu.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhuCapVuotKhungCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhuCapVuotKhungCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {
                                                    row[column.ColumnName] = doubleVal;
                                                    if ((ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NB" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NN" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "ND" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NBK")
                                                        && ugRow.Cells["DC_SHD_CanCu"].Value != null)
                                                    {

                                                        row["DC_ChenhlechLuongCu"] = doubleVal;
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // Same pattern for TL_DC_PhuCapThamNienVKCu. Its extra copy
                                    // goes to DC_PhuCapKhacCu.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhuCapThamNienVKCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhuCapThamNienVKCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {
                                                    row[column.ColumnName] = doubleVal;
                                                    if ((ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NB" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NN" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "ND" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NBK")
                                                         && ugRow.Cells["DC_SHD_CanCu"].Value != null)
                                                    {

                                                        row["DC_PhuCapKhacCu"] = doubleVal;
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                    }

                                    // A positive TL_DC_HarmfulCoefficientCu is always copied to
                                    // DC_HeSoPhuCapCu as well, and also to DC_HSluongPCTNCu under
                                    // the four codes. For example, 0.3 with code ND fills all
                                    // three columns with 0.3, while 0 falls through and stores 0
                                    // in the mapped column only.
                                    if (MapTableName[column.ColumnName] == "TL_DC_HarmfulCoefficientCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {
                                                    row[column.ColumnName] = doubleVal;
                                                    row["DC_HeSoPhuCapCu"] = doubleVal;
                                                    if ((ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NB" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NN" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "ND" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NBK")
                                                        && ugRow.Cells["DC_SHD_CanCu"].Value != null)
                                                    {

                                                        row["DC_HSluongPCTNCu"] = doubleVal;
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // TL_DC_PhatSinhGG is special only when
                                    // TL_DC_HarmfulCoefficientCu is null or its text is "0", so
                                    // this check needs the entity to have that property. For a
                                    // harmful coefficient of 0 and TL_DC_PhatSinhGG of 0.2,
                                    // DC_HeSoKhongCo and DC_HeSoPhuCapCu get 0.2 while the mapped
                                    // column itself is not written. With a harmful coefficient of
                                    // 0.3, this branch is skipped and 0.2 goes to the mapped
                                    // column.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhatSinhGG" && (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) == null || (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) != null && entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null).ToString() == "0")))
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhatSinhGG");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null)
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {

                                                    // These writes go to fixed column names, so the
                                                    // bound table must contain DC_HeSoKhongCo and
                                                    // DC_HeSoPhuCapCu (and DC_HSluongPCTNCu for the four
                                                    // codes).
                                                    row["DC_HeSoKhongCo"] = doubleVal;
                                                    row["DC_HeSoPhuCapCu"] = doubleVal;
                                                    if ((ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NB" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NN" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "ND" || ugRow.Cells["DC_SHD_CanCu"].Value.ToString() == "NBK")
                                                        && ugRow.Cells["DC_SHD_CanCu"].Value != null)
                                                    {
                                                        row["DC_HSluongPCTNCu"] = doubleVal;
                                                    }
                                                    continue;

                                                }

                                            }
                                        }
                                    }
                                    row[column.ColumnName] = Convert.ToDouble(valueStr);
                                }
                                else if (column.DataType == typeof(Boolean))
                                    if (valueStr.ToUpper().Equals("CÓ") || valueStr.ToUpper().Equals("Y"))
                                        row[column.ColumnName] = true;
                                    else
                                        row[column.ColumnName] = false;
                                else
                                    row[column.ColumnName] = valueStr;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as Fill_DataFollowOption but keeps only the two coefficient cases.
        /// It never reads grid cells, so no DC_SHD_CanCu code is involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fill_Data_D02<T>(this UltraGridRow ugRow, T entity, IDictionary<string, string> MapTableName)
        {
            if (ugRow.ListObject is DataRowView rowView)
            {
                var row = rowView.Row;
                var columns = row.Table.Columns;
                foreach (DataColumn column in columns)
                {
                    // ReadOnly is cleared on every column before writing, as in the other grid
                    // fill methods, and the change stays on the shared table.
                    column.ReadOnly = false;
                    if (MapTableName == null)
                    {
                        continue;
                    }
                    else
                    {
                        if (!MapTableName.ContainsKey(column.ColumnName))
                        {
                            continue;
                        }
                        // Mapped property names the entity lacks are skipped.
                        if (entity.GetType().GetProperty(MapTableName[column.ColumnName]) != null)
                        {
                            var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);

                            //Xử lý đặc biệt đối với tiền lương và phụ cấp chức vụ
                            if (value == null)
                            {
                                row[column.ColumnName] = DBNull.Value;
                            }
                            else
                            {
                                var valueStr = value.ToString();

                                // Empty text clears the cell. Other values are converted by column
                                // type, in the same order as Fill_DataFollowOption.
                                if (String.IsNullOrEmpty(valueStr))
                                    row[column.ColumnName] = DBNull.Value;
                                else if (column.DataType == typeof(DateTime))
                                    row[column.ColumnName] = ConvertProcess.ConvertCultureVN(valueStr);
                                else if (column.DataType == typeof(Int32))
                                    row[column.ColumnName] = Convert.ToInt32(valueStr);
                                else if (column.DataType == typeof(Double))
                                {
                                    // A positive TL_DC_HarmfulCoefficientCu goes to its column and
                                    // to DC_HeSoPhuCapCu. Unlike Fill_DataFollowOption, nothing is
                                    // written to DC_HSluongPCTNCu here.
                                    if (MapTableName[column.ColumnName] == "TL_DC_HarmfulCoefficientCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {
                                                    row[column.ColumnName] = doubleVal;
                                                    row["DC_HeSoPhuCapCu"] = doubleVal;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // When the harmful coefficient is null or "0", a positive
                                    // TL_DC_PhatSinhGG fills DC_HeSoKhongCo, DC_HeSoPhuCapCu and
                                    // DC_HSluongPCTNCu unconditionally. The mapped column itself
                                    // keeps its previous value.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhatSinhGG" && (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) == null || (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) != null && entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null).ToString() == "0")))
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhatSinhGG");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null)
                                            {

                                                var doubleVal = Convert.ToDouble(value1);
                                                if (doubleVal > 0)
                                                {

                                                    row["DC_HeSoKhongCo"] = doubleVal;
                                                    row["DC_HeSoPhuCapCu"] = doubleVal;
                                                    row["DC_HSluongPCTNCu"] = doubleVal;

                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    row[column.ColumnName] = Convert.ToDouble(valueStr);
                                }
                                else if (column.DataType == typeof(Boolean))
                                    if (valueStr.ToUpper().Equals("CÓ") || valueStr.ToUpper().Equals("Y"))
                                        row[column.ColumnName] = true;
                                    else
                                        row[column.ColumnName] = false;
                                else
                                    row[column.ColumnName] = valueStr;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same grid-row flow as above, but the salary special cases apply to decimal columns
        /// instead of double ones. A double column reaches the final else and is given the value's
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fill_Data<T>(this UltraGridRow ugRow, T entity, IDictionary<string, string> MapTableName)
        {
            if (ugRow.ListObject is DataRowView rowView)
            {
                var row = rowView.Row;
                var columns = row.Table.Columns;
                foreach (DataColumn column in columns)
                {
                    // Clearing ReadOnly on all columns lets the assignments below succeed, and the
                    // change stays on the table.
                    column.ReadOnly = false;
                    if (MapTableName == null)
                    {
                        continue;
                    }
                    else
                    {
                        if (!MapTableName.ContainsKey(column.ColumnName))
                        {
                            continue;
                        }
                        // Mapped property names the entity lacks are skipped.
                        if (entity.GetType().GetProperty(MapTableName[column.ColumnName]) != null)
                        {
                            var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);

                            //Xử lý đặc biệt đối với tiền lương và phụ cấp chức vụ
                            if (value == null)
                            {
                                row[column.ColumnName] = DBNull.Value;
                            }
                            else
                            {
                                var valueStr = value.ToString();
                                // Empty text is handled in two ways. For a column named ngayct in
                                // any letter case, the entity's NgayQD value is used instead, and
                                // if NgayQD is also null the cell is left unchanged. Any other
                                // column is cleared to DBNull.
                                if (String.IsNullOrEmpty(valueStr))
                                    //Xử lý chuyển hướng ngày từ ns_qtct.NgayQD thành ns_qtct.NgayCT
                                    if (column.ColumnName.ToLower() == "ngayct")
                                    {
                                        // Reached only for the ngayct column, and it needs the
                                        // entity to have an NgayQD property.
                                        value = entity.GetType().GetProperty("NgayQD").GetValue(entity, null);
                                        if (value != null)
                                        {

                                            // NgayQD is written as its ToString text whatever the
                                            // column's type, and continue skips the remaining
                                            // branches.
                                            row[column.ColumnName] = value.ToString();

                                            continue;

                                        }
                                    }
                                    else row[column.ColumnName] = DBNull.Value;
                                else if (column.DataType == typeof(DateTime))
                                    row[column.ColumnName] = ConvertProcess.ConvertCultureVN(valueStr);
                                else if (column.DataType == typeof(Int32))
                                    row[column.ColumnName] = Convert.ToInt32(valueStr);
                                else if (column.DataType == typeof(decimal))
                                {
                                    // A positive TL_DC_HarmfulCoefficientCu goes to its column and
                                    // to DC_HeSoKhongCo. This is a different second target from
                                    // the double-based methods, which use DC_HeSoPhuCapCu.
                                    if (MapTableName[column.ColumnName] == "TL_DC_HarmfulCoefficientCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var decimalVal = Convert.ToDecimal(value1);
                                                if (decimalVal > 0)
                                                {
                                                    row[column.ColumnName] = decimalVal;
                                                    row["DC_HeSoKhongCo"] = decimalVal;
                                                    continue;
                                                }
                                            }

                                        }
                                    }
                                    // When the harmful coefficient is null or "0", a positive
                                    // TL_DC_PhatSinhGG is written only to Luong_Cu. The mapped
                                    // column is left as it was.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhatSinhGG" && (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) == null || (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) != null && entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null).ToString() == "0")))
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhatSinhGG");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null)
                                            {

                                                var decimalVal = Convert.ToDecimal(value1);
                                                if (decimalVal > 0)
                                                {
                                                    row["Luong_Cu"] = decimalVal;
                                                    continue;

                                                }

                                            }
                                        }
                                    }
                                    // Zero or negative coefficients and every other decimal column
                                    // are converted with Convert.ToDecimal, which throws on
                                    // non-numeric text.
                                    row[column.ColumnName] = Convert.ToDecimal(valueStr);
                                }
                                else if (column.DataType == typeof(Boolean))
                                    if (valueStr.ToUpper().Equals("CÓ") || valueStr.ToUpper().Equals("Y"))
                                        row[column.ColumnName] = true;
                                    else
                                        row[column.ColumnName] = false;
                                else
                                    row[column.ColumnName] = valueStr;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Handles only decimal columns specially. Date, int and bool columns all receive the
        /// value's raw text from the final else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fill_Luong_D02595<T>(this UltraGridRow ugRow, T entity, IDictionary<string, string> MapTableName)
        {
            if (ugRow.ListObject is DataRowView rowView)
            {
                var row = rowView.Row;
                var columns = row.Table.Columns;
                foreach (DataColumn column in columns)
                {
                    // ReadOnly is cleared on every column before writing, as in the other grid
                    // fill methods.
                    column.ReadOnly = false;
                    if (MapTableName == null)
                    {
                        continue;
                    }
                    else
                    {
                        if (!MapTableName.ContainsKey(column.ColumnName))
                        {
                            continue;
                        }
                        // Mapped property names the entity lacks are skipped.
                        if (entity.GetType().GetProperty(MapTableName[column.ColumnName]) != null)
                        {
                            var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);

                            //Xử lý đặc biệt đối với tiền lương và phụ cấp chức vụ
                            if (value == null)
                            {
                                row[column.ColumnName] = DBNull.Value;
                            }
                            else
                            {
                                var valueStr = value.ToString();
                                // Empty text clears the cell to DBNull.
                                if (String.IsNullOrEmpty(valueStr))
                                    row[column.ColumnName] = DBNull.Value;
                                else if (column.DataType == typeof(decimal))
                                {
                                    // For a positive TL_DC_HarmfulCoefficientCu, the value goes to
                                    // its column. DC_HeSoKhongCo is written only when the table
                                    // has it, so this works on tables without that column.
                                    if (MapTableName[column.ColumnName] == "TL_DC_HarmfulCoefficientCu")
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null && !string.IsNullOrEmpty(value1.ToString()))
                                            {

                                                var decimalVal = Convert.ToDecimal(value1);
                                                if (decimalVal > 0)
                                                {
                                                    row[column.ColumnName] = decimalVal;
                                                    if (columns.Contains("DC_HeSoKhongCo"))
                                                    {
                                                        row["DC_HeSoKhongCo"] = decimalVal;

                                                    }

                                                    continue;
                                                }
                                            }

                                        }
                                    }
                                    // For a null or "0" harmful coefficient, a positive
                                    // TL_DC_PhatSinhGG goes to Luong_Cu, and DC_HeSoKhongCo is
                                    // cleared to DBNull if present. Because the two coefficient
                                    // branches exclude each other, a single entity never triggers
                                    // both.
                                    if (MapTableName[column.ColumnName] == "TL_DC_PhatSinhGG" && (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) == null || (entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null) != null && entity.GetType().GetProperty("TL_DC_HarmfulCoefficientCu").GetValue(entity, null).ToString() == "0")))
                                    {
                                        var prop = entity.GetType().GetProperty("TL_DC_PhatSinhGG");
                                        if (prop != null && prop.CanRead && prop.CanWrite)
                                        {
                                            var value1 = prop.GetValue(entity, null);
                                            if (value1 != null)
                                            {

                                                var decimalVal = Convert.ToDecimal(value1);
                                                if (decimalVal > 0)
                                                {
                                                    row["Luong_Cu"] = decimalVal;
                                                    if (columns.Contains("DC_HeSoKhongCo"))
                                                    {
                                                        row["DC_HeSoKhongCo"] = DBNull.Value;
                                                    }
                                                    continue;

                                                }

                                            }
                                        }
                                    }
                                    // The IsNotNullOrEmpty guard repeats the empty check above. In
                                    // effect, every remaining decimal column is converted with
                                    // Convert.ToDecimal.
                                    if (ConvertProcess.IsNotNullOrEmpty(valueStr))
                                        row[column.ColumnName] = Convert.ToDecimal(valueStr);
                                }
                                else
                                    row[column.ColumnName] = valueStr;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Same grid-row flow with no salary special cases: decimal columns are converted plainly.
        /// Bool columns are tested before decimal ones, which does not change the result because
        /// the types exclude each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fill_Data_D02595<T>(this UltraGridRow ugRow, T entity, IDictionary<string, string> MapTableName)
        {
            if (ugRow.ListObject is DataRowView rowView)
            {
                var row = rowView.Row;
                var columns = row.Table.Columns;
                foreach (DataColumn column in columns)
                {
                    // ReadOnly is cleared on every column before writing, and the change stays on
                    // the table.
                    column.ReadOnly = false;
                    if (MapTableName == null)
                    {
                        continue;
                    }
                    else
                    {
                        if (!MapTableName.ContainsKey(column.ColumnName))
                        {
                            continue;
                        }
                        // Mapped property names the entity lacks are skipped.
                        if (entity.GetType().GetProperty(MapTableName[column.ColumnName]) != null)
                        {
                            var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);

                            //Xử lý đặc biệt đối với tiền lương và phụ cấp chức vụ
                            if (value == null)
                            {
                                row[column.ColumnName] = DBNull.Value;
                            }
                            else
                            {
                                var valueStr = value.ToString();
                                // Empty text in the column named exactly Ngay_HuongLuongCu_Tn_Ct
                                // takes the entity's NgayQD text instead; this match is
                                // case-sensitive, unlike the ngayct check in Fill_Data. If NgayQD
                                // is null, the cell is left unchanged, and any other empty column
                                // is cleared to DBNull.
                                if (String.IsNullOrEmpty(valueStr))
                                    //Xử lý chuyển hướng ngày từ ns_qtct.NgayQD thành ns_qtct.NgayCT
                                    if (column.ColumnName == "Ngay_HuongLuongCu_Tn_Ct")
                                    {
                                        value = entity.GetType().GetProperty("NgayQD").GetValue(entity, null);
                                        if (value != null)
                                        {

                                            row[column.ColumnName] = value.ToString();

                                            continue;


                                        }

                                    }
                                    else row[column.ColumnName] = DBNull.Value;
                                else if (column.DataType == typeof(DateTime))
                                    row[column.ColumnName] = ConvertProcess.ConvertCultureVN(valueStr);
                                else if (column.DataType == typeof(Int32))
                                    row[column.ColumnName] = Convert.ToInt32(valueStr);
                                else if (column.DataType == typeof(Boolean))
                                    if (valueStr.ToUpper().Equals("CÓ") || valueStr.ToUpper().Equals("Y"))
                                        row[column.ColumnName] = true;
                                    else
                                        row[column.ColumnName] = false;
                                else if (column.DataType == typeof(decimal))
                                {
                                    // Decimal columns use Convert.ToDecimal directly, with no sign
                                    // check or coefficient copies.
                                    row[column.ColumnName] = Convert.ToDecimal(valueStr);
                                }
                                else
                                    row[column.ColumnName] = valueStr;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Fills any DataRow, not only one behind a grid, and returns the same row so calls can be
        /// chained. Double columns are converted, while decimal columns receive the value's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataRow Fill_Data<T>(this DataRow row, T entity, IDictionary<string, string> MapTableName)
        {

            var columns = row.Table.Columns;
            foreach (DataColumn column in columns)
            {
                // ReadOnly is cleared on each column before writing, and the change stays on the
                // table.
                column.ReadOnly = false;
                if (MapTableName == null)
                {
                    continue;
                }
                else
                {
                    if (!MapTableName.ContainsKey(column.ColumnName))
                    {
                        continue;
                    }

                    // The property is looked up without a null check, so every property name in
                    // the map must exist on the entity. A missing name ends in a
                    // NullReferenceException.
                    var value = entity.GetType().GetProperty(MapTableName[column.ColumnName]).GetValue(entity, null);
                    if (value == null)
                    {
                        row[column.ColumnName] = DBNull.Value;
                    }
                    else
                    {
                        var valueStr = value.ToString();
                        if (String.IsNullOrEmpty(valueStr)) row[column.ColumnName] = DBNull.Value;
                        else if (column.DataType == typeof(DateTime)) row[column.ColumnName] = ConvertProcess.ConvertCultureVN(valueStr);
                        else if (column.DataType == typeof(Int32)) row[column.ColumnName] = Convert.ToInt32(valueStr);
                        else if (column.DataType == typeof(Double)) row[column.ColumnName] = Convert.ToDouble(valueStr);
                        else if (column.DataType == typeof(Boolean)) if (valueStr.ToUpper().Equals("CÓ") || valueStr.ToUpper().Equals("Y")) row[column.ColumnName] = true; else row[column.ColumnName] = false;
                        else row[column.ColumnName] = valueStr;
                    }
                }
            }

            // Returns the row it was given, not a copy.
            return row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Map_Property<TResult>(this DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<Func<ns_hosonhansu, TResult>> property)
        {
            // The lambda body must be a direct member access such as x => x.Prop. If TResult is
            // object and the property is an int, the compiler wraps the access in a conversion,
            // the body is not a MemberExpression, and ArgumentException is thrown.
            var _property = property.Body as System.Linq.Expressions.MemberExpression;
            if (_property == null) throw new ArgumentException("Phải dùng biểu thức");

            // A member that is a field rather than a property passes the check above but makes no
            // callback call.
            var _info = _property.Member as PropertyInfo;
            // Hands the pair (column name, property name) to the callback, which is the key/value
            // shape the Fill_* methods read from MapTableName.
            if (_info != null) maptable(col.ColumnName, _info.Name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Map_Property_HDLD<TResult>(this DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<Func<ns_hosonhansu_HDLD, TResult>> property)
        {
            // Same check as Map_Property, for expressions over ns_hosonhansu_HDLD.
            var _property = property.Body as System.Linq.Expressions.MemberExpression;
            if (_property == null) throw new ArgumentException("Phải dùng biểu thức");

            var _info = _property.Member as PropertyInfo;
            // Hands the pair (column name, property name) to the callback, only when the member is
            // a property.
            if (_info != null) maptable(col.ColumnName, _info.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Map_Property_LoaiTNLD<TResult>(this DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<Func<ns_loaitainanlaodong, TResult>> property)
        {
            // Same check as Map_Property, for expressions over ns_loaitainanlaodong.
            var _property = property.Body as System.Linq.Expressions.MemberExpression;
            if (_property == null) throw new ArgumentException("Phải dùng biểu thức");

            var _info = _property.Member as PropertyInfo;
            // Hands the pair (column name, property name) to the callback, only when the member is
            // a property.
            if (_info != null) maptable(col.ColumnName, _info.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Map_Property_Luong<TResult>(this DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<Func<ns_hosonhansu_Luong, TResult>> property)
        {
            // Same check as Map_Property, for expressions over ns_hosonhansu_Luong.
            var _property = property.Body as System.Linq.Expressions.MemberExpression;
            if (_property == null) throw new ArgumentException("Phải dùng biểu thức");

            var _info = _property.Member as PropertyInfo;
            // Hands the pair (column name, property name) to the callback, only when the member is
            // a property.
            if (_info != null) maptable(col.ColumnName, _info.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Map_Property_GiaDinh<TResult>(this DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<Func<ns_hosonhansu_GiaDinh, TResult>> property)
        {
            // Same check as Map_Property, for expressions over ns_hosonhansu_GiaDinh.
            var _property = property.Body as System.Linq.Expressions.MemberExpression;
            if (_property == null) throw new ArgumentException("Phải dùng biểu thức");

            var _info = _property.Member as PropertyInfo;
            // Hands the pair (column name, property name) to the callback, only when the member is
            // a property.
            if (_info != null) maptable(col.ColumnName, _info.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetValue(string value)
        {
            // Turns null or "" into null and returns any other string unchanged. Whitespace is not
            // trimmed, so " " is returned as " ".
            return String.IsNullOrEmpty(value) ? null : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DataColumn> GetDataColumns(this DataTable dataTable)
        {
            // Copies the columns into an array, so the returned list is a snapshot in table order.
            // Callers can add or remove columns on the table while walking the list without
            // breaking the enumeration.
            var cols = new DataColumn[dataTable.Columns.Count];
            dataTable.Columns.CopyTo(cols, 0);
            return cols.ToList();
        }
    }
}
