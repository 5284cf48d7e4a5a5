/*
 * Turns lambdas such as x => x.Prop over the entity type T into property names, then uses those
 * names to build DataTable columns, column-to-property maps, Excel export descriptors and a table
 * of default values. Each lambda body is unwrapped to a MemberExpression; the object-typed
 * overloads first strip a boxing conversion, and any other body throws ArgumentException.
 * CreateDataColumn and Map_Column fill MapTableName, which starts null and is created on first
 * use. Add fills the private defaults dictionary that Get and the enumerator expose.
 * Sheet1WriteValues writes one record into an NPOI sheet by reflection and advances the caller's
 * row and serial counters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public sealed class PropertyDefault<T> : System.Collections.IEnumerable
    {
        /// <summary>
        /// Maps a property name to its default value. Only Add fills it, and it keeps the first
        /// value given for each name. Get hands it out without copying.
        /// </summary>
        private readonly Dictionary<string, object> _properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyDefault()
        {
            _properties = new Dictionary<string, object>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataColumn CreateDataColumn(Expression<Func<T, string>> property, Type t, String captionColumn = "")
        {
            // These typed overloads let a caller write x => x.Prop without naming TR. The string,
            // bool and int versions all forward to the generic method.
            return CreateDataColumn<string>(property, t, captionColumn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataColumn CreateDataColumn(Expression<Func<T, bool>> property, Type t, String captionColumn = "")
        {
            return CreateDataColumn<bool>(property, t, captionColumn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataColumn CreateDataColumn(Expression<Func<T, int>> property, Type t, String captionColumn = "")
        {
            return CreateDataColumn<int>(property, t, captionColumn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataColumn CreateDataColumn<TR>(Expression<Func<T, TR>> property, Type t, String captionColumn = "")
        {

            // A body that is anything but a member access, such as a method call, fails here.
            var expression = property.Body as MemberExpression;

            if (expression == null)
                throw new ArgumentException("'expression' should be a member expression");

            // A field access is also a MemberExpression, so this check is what rejects fields as
            // "not a property".
            var propertyInfo = expression.Member as PropertyInfo;

            if (propertyInfo == null || propertyInfo.ReflectedType == null)
                throw new ArgumentException(string.Format("Expresion '{0}' refers to a method, not a property.", property));

            // The column type comes from t, not from the property's type, so the two may differ.
            var data = new DataColumn(propertyInfo.Name, t);
            // A caption that ConvertProcess.StrIsNullOrEmpty treats as empty falls back to the
            // property name.
            if (ConvertProcess.StrIsNullOrEmpty(captionColumn)) data.Caption = data.ColumnName;
            else data.Caption = captionColumn;
            // Records the column as mapping to the property of the same name. The column itself is
            // only returned, not added to any table, so the caller must add it.
            Map_Column(propertyInfo.Name, propertyInfo.Name);
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NameProperty(Expression<Func<T, int>> property)
        {
            return NameProperty<int>(property);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Name(Expression<Func<T, int>> property)
        {
            return NameProperty<int>(property);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NameProperty(Expression<Func<T, bool>> property)
        {
            return NameProperty<bool>(property);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NameProperty(Expression<Func<T, string>> property)
        {
            return NameProperty<string>(property);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Name(Expression<Func<T, string>> property)
        {
            return NameProperty<string>(property);
        }

        // NameProperty<Entity, TProp>(x => x.Prop[, flag]): the entity and the property's type given as type arguments.
        // No caller shows what flag changes; the name is the property's either way.
        public string NameProperty<TE, TR>(Expression<Func<TE, TR>> property, bool flag = false)
        {
            return MemberName(property.Body);
        }

        // Adds the property's column (text) captioned "index. name".
        public void NameCaption(DataTable table, Expression<Func<T, object>> property, int index)
        {
            // The staff property is null here, so the null mapTable is never invoked.
            NameCaptionAndMap<string>(table, property, null, index, null);
        }

        // Adds the property's check-box column (bool) captioned "index. name"; new rows take defaultValue.
        public void NameCaption(DataTable table, Expression<Func<T, object>> property, bool defaultValue, int index)
        {
            NameCaptionAndMap<bool>(table, property, null, index, null);
            // Looks the column up by the same name NameCaptionAndMap gave it, so the default lands
            // on the column just added.
            table.Columns[MemberName(property.Body)].DefaultValue = defaultValue;
        }

        // Adds the property's check-box column (bool) with no caption number; new rows take defaultValue.
        public void NameCaptionDefault(DataTable table, Expression<Func<T, object>> property, bool defaultValue)
        {
            // DataColumnCollection.Add throws DuplicateNameException if the table already has a
            // column of this name.
            table.Columns.Add(MemberName(property.Body), typeof(bool)).DefaultValue = defaultValue;
        }

        public void NameCaptionAndMap(DataTable table, Expression<Func<T, object>> property, Expression<Func<nhibernateCor.Domain.ns_hosonhansu, object>> staffProperty, int index, Action<string, string> mapTable)
        {
            NameCaptionAndMap<string>(table, property, staffProperty, index, mapTable);
        }

        // As NameCaption, with a column of type TCol, mapped through mapTable to the staff-record field.
        public void NameCaptionAndMap<TCol>(DataTable table, Expression<Func<T, object>> property, Expression<Func<nhibernateCor.Domain.ns_hosonhansu, object>> staffProperty, int index, Action<string, string> mapTable)
        {
            var name = MemberName(property.Body);
            // A nullable TCol is stored as its underlying type, because DataTable columns cannot
            // be Nullable; for example, TCol = bool? yields a bool column.
            var column = table.Columns.Add(name, System.Nullable.GetUnderlyingType(typeof(TCol)) ?? typeof(TCol));
            // For example, index 3 and property Ten give the caption "3. Ten".
            column.Caption = string.Format("{0}. {1}", index, name);
            // mapTable receives the column name and the staff-record property name. It is called
            // only when staffProperty is given, so a null mapTable works only without one.
            if (staffProperty != null) mapTable(name, MemberName(staffProperty.Body));
        }

        private static string MemberName(Expression body)
        {
            // Object-typed lambdas over value-type properties wrap the access in a Convert node,
            // as in x => (object)x.Age, and its operand is the member. Only Member.Name is read,
            // so fields pass here as well.
            var member = (body is UnaryExpression ? ((UnaryExpression)body).Operand : body) as MemberExpression;
            if (member == null)
                throw new ArgumentException("'expression' should be a member expression");
            return member.Member.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NameProperty<TR>(Expression<Func<T, TR>> property)
        {

            // Here TR matches the property's type, so no Convert node appears and the body is
            // taken as it stands.
            var expression = property.Body as MemberExpression;

            if (expression == null)
                throw new ArgumentException("'expression' should be a member expression");

            var propertyInfo = expression.Member as PropertyInfo;

            if (propertyInfo == null || propertyInfo.ReflectedType == null)
                throw new ArgumentException(string.Format("Expresion '{0}' refers to a method, not a property.", property));

            return propertyInfo.Name;
        }

        /// <summary>
        /// The name of the property that property reads, written with the entity as type argument
        /// (NameProperty&lt;Entity&gt;(x =&gt; x.Column)); a value-type property comes boxed.
        /// </summary>
        /// <summary>The column name of the property that property reads (as NameProperty).</summary>
        public string this[Expression<Func<T, object>> property] => NameProperty<T>(property);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NameProperty<TE>(Expression<Func<TE, object>> property)
        {
            // This unwraps boxing like MemberName, but only properties pass; a field or method
            // call throws the "refers to a method" error.
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            var propertyInfo = (body as MemberExpression)?.Member as PropertyInfo;
            if (propertyInfo == null)
                throw new ArgumentException(string.Format("Expresion '{0}' refers to a method, not a property.", property));
            return propertyInfo.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DictonaryWriteExcel CreateDictonaryWriteExcel(Expression<Func<T, string>> property, CellExcel indexColumn, int indexRow, string nameExcel)
        {
            var expression = property.Body as MemberExpression;

            if (expression == null)
                throw new ArgumentException("'expression' should be a member expression");

            var propertyInfo = expression.Member as PropertyInfo;

            if (propertyInfo == null || propertyInfo.ReflectedType == null)
                throw new ArgumentException(string.Format("Expresion '{0}' refers to a method, not a property.", property));
            // Builds a descriptor from the property name plus indexColumn, indexRow and nameExcel
            // as passed; nothing is written to a sheet here.
            DictonaryWriteExcel dic = new DictonaryWriteExcel(propertyInfo.Name, indexColumn, indexRow, nameExcel);
            return dic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyDefault<T> Add<TKey>(System.Linq.Expressions.Expression<System.Func<T, TKey>> column, TKey valueColumn)
        {
            try
            {
                var expression = column.Body as MemberExpression;
                if (expression == null)
                    throw new ArgumentException(string.Format("Expresion '{0}' must be a member expression", column));

                var propertyInfo = expression.Member as PropertyInfo;
                if (propertyInfo == null || propertyInfo.ReflectedType == null)
                    throw new ArgumentException(string.Format("Expresion '{0}' refers to a method, not a property.", column));

                // A second Add for a name already present is ignored, so the first default wins.
                // For example, Add(x => x.A, 1) then Add(x => x.A, 2) leaves 1.
                if (!_properties.Keys.Any(k => k == propertyInfo.Name))
                    _properties.Add(propertyInfo.Name, valueColumn);
            }
            catch (Exception)
            {
                throw;
            }
            // Returning the same instance lets Add calls chain.
            return this;
        }

        /// <summary>The default values, so a list of them can be written as a collection initializer.</summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumerates KeyValuePair<string, object> entries of property name and default.
            return _properties.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, object> Get()
        {
            // Returns the live dictionary, so changes made by the caller and later Add calls show
            // up in each other.
            return _properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Map_Property<TResult>(DataColumn col, Action<string, string> maptable, System.Linq.Expressions.Expression<System.Func<T, TResult>> property)
        {
            var expression = property.Body as MemberExpression;
            if (expression == null)
                throw new ArgumentException("'expression' should be a member expression");

            var propertyInfo = expression.Member as PropertyInfo;
            // A field access is passed over silently here, unlike the other methods, which throw.
            if (propertyInfo != null) maptable(col.ColumnName, propertyInfo.Name);
        }

        /// <summary>The column that holds the number of the block a row belongs to in a grid of blocks.</summary>
        public string IndexRowTree { get { return "STT"; } }

        /// <summary>
        /// Stays null until the first Map_Column call or until set from outside; setting it
        /// replaces every mapping gathered so far.
        /// </summary>
        public IDictionary<string, string> MapTableName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Map_Column(String nameColumn, String nameProperty)
        {
            if (MapTableName == null)
                MapTableName = new Dictionary<string, string>();
            // Only the first mapping for a column name is kept; later ones are ignored.
            if (!MapTableName.ContainsKey(nameColumn))
                MapTableName.Add(nameColumn, nameProperty);
        }

        /// <summary>
        /// Writes one record on row startrow: each mapped column gets the record's property named
        /// by the column's header (dates as dd/MM/yyyy, numbers as numbers), and an "STT" column
        /// gets stt. Both move on by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sheet1WriteValues(Dictionary<int, string> mapColumnCell, ref NPOI.SS.UserModel.ISheet sheet1, T record, ref int startrow, ref int stt)
        {
            // Reuses an existing row, so cells this call does not overwrite keep their content.
            var row = sheet1.GetRow(startrow) ?? sheet1.CreateRow(startrow);
            foreach (var column in mapColumnCell)
            {
                var cell = row.GetCell(column.Key) ?? row.CreateCell(column.Key);
                // Header text is trimmed and matched case-sensitively against T's public
                // properties. A header with no match gives null and leaves its cell untouched
                // unless it is STT.
                var property = typeof(T).GetProperty(column.Value.Trim());
                // The STT test ignores case and takes precedence over any property of that name.
                var value = column.Value.Trim().Equals("STT", StringComparison.OrdinalIgnoreCase) ? stt : property?.GetValue(record, null);
                // Dates go in as text, not date cells, and "/" follows the current culture's date
                // separator. Numeric types become doubles, and a null value leaves the cell's old
                // content.
                if (value is DateTime) cell.SetCellValue(((DateTime)value).ToString("dd/MM/yyyy"));
                else if (value is int || value is long || value is decimal || value is double || value is float) cell.SetCellValue(Convert.ToDouble(value));
                else if (value != null) cell.SetCellValue(value.ToString());
            }
            // Both counters are passed by ref so successive calls fill successive rows. For
            // example, startrow 5 and stt 1 make the next call write row 6 with STT 2.
            startrow++;
            stt++;
        }
    }
}
