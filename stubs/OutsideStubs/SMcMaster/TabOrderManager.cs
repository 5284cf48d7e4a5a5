// Stand-in for SMcMaster's TabOrderManager and TabSchemeProvider (a published WinForms component):
// numbers the TabIndex of a control's children by where they stand on screen.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SMcMaster
{
    public class TabOrderManager
    {
        public enum TabScheme
        {
            None,
            AcrossFirst,
            DownFirst
        }

        private readonly Control _container;

        public TabOrderManager(Control container)
        {
            _container = container;
        }

        /// <summary>
        /// AcrossFirst orders the children row by row (top, then left), DownFirst column by column
        /// (left, then top); None leaves them as they are.
        /// </summary>
        public void SetTabOrder(TabScheme scheme)
        {
            if (scheme == TabScheme.None)
                return;
            var children = _container.Controls.Cast<Control>();
            children = scheme == TabScheme.AcrossFirst
                ? children.OrderBy(c => c.Top).ThenBy(c => c.Left)
                : children.OrderBy(c => c.Left).ThenBy(c => c.Top);
            int index = 0;
            foreach (Control child in children.ToList())
                child.TabIndex = index++;
        }
    }

    public class TabSchemeProvider : Component
    {
        /// <summary>Orders the control's children, and theirs, by the scheme.</summary>
        public void SetTabScheme(Control control, TabOrderManager.TabScheme scheme)
        {
            new TabOrderManager(control).SetTabOrder(scheme);
            foreach (Control child in control.Controls)
                SetTabScheme(child, scheme);
        }
    }
}
