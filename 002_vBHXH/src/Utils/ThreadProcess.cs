using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    /// <summary>
    /// Sets a control's property from any thread: from a worker thread the assignment is
    /// marshalled to the control's UI thread.
    /// </summary>
    public static class ThreadProcess
    {
        public static void SetPropertyThreadSafe<TControl, TValue>(this TControl control, Expression<Func<TControl, TValue>> property, TValue value)
            where TControl : Control
        {
            var member = property.Body as MemberExpression;
            var propertyInfo = member == null ? null : member.Member as PropertyInfo;
            if (propertyInfo == null || !propertyInfo.CanWrite)
                throw new ArgumentException("The expression must name a settable property of the control.", "property");

            if (control.InvokeRequired)
                control.Invoke(new Action(() => propertyInfo.SetValue(control, value, null)));
            else
                propertyInfo.SetValue(control, value, null);
        }

        /// <summary>The same for a property of the control itself, named as () => Property.</summary>
        public static void SetPropertyThreadSafe<TValue>(this Control control, Expression<Func<TValue>> property, TValue value)
        {
            var propertyInfo = (property.Body as MemberExpression)?.Member as PropertyInfo;
            if (propertyInfo == null || !propertyInfo.CanWrite)
                throw new ArgumentException("The expression must name a settable property of the control.", "property");

            if (control.InvokeRequired)
                control.Invoke(new Action(() => propertyInfo.SetValue(control, value, null)));
            else
                propertyInfo.SetValue(control, value, null);
        }
    }
}
