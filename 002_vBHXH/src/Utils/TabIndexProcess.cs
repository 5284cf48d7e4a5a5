using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    /// <summary>Tab order of the controls on a form.</summary>
    public static class TabIndexProcess
    {
        /// <summary>Whether the form already holds a component of the given type (a field of the form, as the designer adds them).</summary>
        public static bool Exists(Control container, Type componentType)
        {
            return container.GetType()
                .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Any(f => componentType.IsAssignableFrom(f.FieldType) && f.GetValue(container) != null);
        }

        /// <summary>
        /// Numbers the TabIndex of the container's controls in reading order (top to bottom,
        /// then left to right); with includeChildren, the controls inside them too.
        /// </summary>
        public static void OderByTabIndexControlInControlContainer(Control container, bool includeChildren = false)
        {
            var index = 0;
            foreach (var control in container.Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left))
            {
                control.TabIndex = index++;
                if (includeChildren && control.HasChildren)
                    OderByTabIndexControlInControlContainer(control, true);
            }
        }
    }
}
