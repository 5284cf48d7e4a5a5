using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace sdenum
{
    /// <summary>
    /// Reads the Description attribute of enum members: the text shown for a member, or the
    /// file name a template member stands for. A member without one gives its own name.
    /// </summary>
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = field == null ? null
                : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        public static string GetDescription<TEnum>(TEnum value)
        {
            return GetDescription((Enum)(object)value);
        }

        /// <summary>
        /// Every member of TEnum as a value (ValueInt) and its description (ValueString), in
        /// declaration order, for binding to a combo. The argument only names the enum type.
        /// </summary>
        public static List<UnitShortModel> GetDescriptionForBind<TEnum>(TEnum value = default(TEnum))
        {
            var list = new List<UnitShortModel>();
            foreach (Enum item in Enum.GetValues(typeof(TEnum)))
            {
                list.Add(new UnitShortModel { ValueInt = Convert.ToInt32(item), ValueString = GetDescription(item) });
            }
            return list;
        }
    }
}
