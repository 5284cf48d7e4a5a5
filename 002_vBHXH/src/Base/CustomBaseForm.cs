using SMcMaster;
using System;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.Base
{
    public class CustomBaseForm : BaseDialogForm
    {
        public CustomBaseForm()
        {
        }
        /// <summary>
        /// Runs the base load first so the title bar exists, then repeats icon, ConfigControl and
        /// tab ordering; on a top-level form these run twice.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Icon = Properties.Resources.favicon;
            this.ConfigControl(this, this);
            SortFormControls(this);
            this.Activate();
        }
        /// <summary>
        /// Hides BaseDialogForm.SortFormControls with the same logic; calls through the base type
        /// still reach the base version.
        /// </summary>
        public static void SortFormControls(Control container)
        {
            if (container is Form)
            {
                // Add the TabSchemeProvider to the form if it doesn't
                // already have one (inherited forms already have one).
                if (!TabIndexProcess.Exists(container, typeof(TabSchemeProvider)))
                {
                    TabSchemeProvider provider = new TabSchemeProvider();
                    provider.SetTabScheme(container, TabOrderManager.TabScheme.AcrossFirst);
                }
            }

            // Set the taborder of each control of the form.
            foreach (Control c in container.Controls)
            {

                // AcrossFirst orders each container row by row, matching the base form.
                TabOrderManager.TabScheme scheme = TabOrderManager.TabScheme.AcrossFirst;
                TabOrderManager tabManager = new TabOrderManager(c);
                tabManager.SetTabOrder(scheme);
                // Go recursive if this control has children. This control might
                // have controls on it such as Panels, GroupBoxes, etc.
                if (c.HasChildren) SortFormControls(c);
            }
        }
    }
}
