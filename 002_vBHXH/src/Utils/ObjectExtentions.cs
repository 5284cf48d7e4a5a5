/*
 * Copies values between objects by matching public property names through reflection. As builds a
 * new T with its parameterless constructor, while Update fills an existing object. Only writable
 * target properties whose name also exists on the source are set. GetValue reads one named
 * property.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static class ObjectExtentions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T As<T>(this object source)
        {
            T des = Activator.CreateInstance<T>();
            foreach (var t0 in typeof (T).GetProperties().Where(c => c.CanWrite))
            {
                // Values are assigned as they are, so a property whose type differs from the
                // source's makes SetValue throw.
                if (source.GetType().GetProperty(t0.Name) != null)
                    t0.SetValue(des, source.GetType().GetProperty(t0.Name).GetValue(source, null) ?? null, null);
            }
            return des;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(this object des, object source)
        {
            foreach (PropertyInfo c in des.GetType().GetProperties().Where(c => c.CanWrite))
            {
                var t0 = source.GetType().GetProperty(c.Name);
                if (t0 != null)
                {
                    c.SetValue(des, t0.GetValue(source, null) ?? null, null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetValue(this object source, string name)
        {
            // An unknown name makes GetProperty return null, and the call then throws a
            // NullReferenceException.
            return source.GetType().GetProperty(name).GetValue(source, null) ?? null;
        }
    }
}
