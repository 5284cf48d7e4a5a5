namespace vBHXH.Base
{
    using System.Reflection;

    public static class ReflectionUtils
    {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public static bool HasProperty(this object obj, string propertyName)
        {
            // The runtime type is searched for public properties only, matching the name
            // case-sensitively, so a non-public property or one differing only in case yields
            // false.
            return obj.GetType().GetProperty(propertyName) != null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public static void SetProperty<T>(this T instance, string property, object value)
        {
            // Any exception raised here, such as a null instance, a value of the wrong type or a
            // throwing setter, is swallowed, so callers cannot tell whether the assignment
            // happened.
            try
            {
                PropertyInfo prop = instance.GetType().GetProperty(
                    property,
                    BindingFlags.Public | BindingFlags.Instance
                );
                // A missing or read-only property is skipped without an error.
                if (null != prop && prop.CanWrite)
                    prop.SetValue(instance, value, null);
            }
            catch
            {
            }
        }
    }
}
