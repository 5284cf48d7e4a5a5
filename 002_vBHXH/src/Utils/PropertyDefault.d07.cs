using System;
using System.Data;
using System.Linq.Expressions;

namespace vBHXH.Utils
{
    public sealed partial class PropertyDefault<T>
    {
        // Adds the property's column (true/false) captioned "index. name", holding defaultValue until a value is set.
        public void NameCaption(DataTable table, Expression<Func<T, object>> property, bool defaultValue, int index)
        {
            NameCaptionAndMap<bool>(table, property, null, index, null);
            table.Columns[MemberName(property.Body)].DefaultValue = defaultValue;
        }

        // Adds the property's column (true/false) with no caption number, holding defaultValue until a value is set.
        public void NameCaptionDefault(DataTable table, Expression<Func<T, object>> property, bool defaultValue)
        {
            table.Columns.Add(MemberName(property.Body), typeof(bool)).DefaultValue = defaultValue;
        }
    }
}
