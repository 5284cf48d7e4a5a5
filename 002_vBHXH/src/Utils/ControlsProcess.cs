/*
 * Hosts screens inside WinForms and Infragistics containers and adds child controls on the UI
 * thread. StyleForm sets a form's position, border and sizing. AddControlToPanel empties a panel,
 * tab page or group box and fills it with one control or nested form. AddControl and AddPopup go
 * through Invoke when called off the UI thread, and GetFormMain finds the main window among the
 * open forms by its name.
 */
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.FrmUserControl;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static class ControlsProcess
    {
        /// <summary>
        /// Empty name or text keeps the current value. Without isMinMax the form opens maximized.
        /// With it, the current size becomes both the minimum and the maximum and the minimize and
        /// maximize boxes are removed, so the form keeps the size it had before this call.
        /// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StyleForm(this Form frm, string name = "", string text = "", bool isNotBorderStyle = true, bool isMinMax = false)
        {
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = isNotBorderStyle ? FormBorderStyle.None : FormBorderStyle.FixedDialog;
            if (!string.IsNullOrEmpty(name))
                frm.Name = name;
            if (!string.IsNullOrEmpty(text))
                frm.Text = text;
            if (!isMinMax)
                frm.WindowState = FormWindowState.Maximized;
            else
            {
                frm.MaximumSize = frm.Size;
                frm.MinimumSize = frm.Size;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
            }
            frm.ResumeLayout(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddControlToPanel(this Control panelControl, Control controlAdd, string name = "", string text = "")
        {
            // UltraPanel is tested first because its children live in ClientArea rather than in
            // Controls. A host that is none of these kinds is neither cleared nor given the
            // control.
            UltraPanel paner = panelControl as UltraPanel;
            UltraTabPageControl tabPage = panelControl as UltraTabPageControl;
            UltraGroupBox groupBox = panelControl as UltraGroupBox;
            if (paner != null)
                paner.ClientArea.Controls.Clear();
            else if (panelControl is Panel || tabPage != null)
                panelControl.Controls.Clear();
            else if (groupBox != null)
                groupBox.Controls.Clear();
            Form from = controlAdd as Form;
            if (from != null)
            {
                if (paner != null)
                {
                    paner.Dock = DockStyle.Fill;
                    paner.Refresh();
                }
                // A Form can be nested in another control only once TopLevel is false. The host
                // was emptied above, so the form is its only child, which is why
                // ClientArea.Controls[0] below refers to this form.
                from.TopLevel = false;
                from.FormBorderStyle = FormBorderStyle.None;
                from.Dock = DockStyle.Fill;
                if (paner != null)
                {
                    paner.ClientArea.Controls.Add(from);
                    paner.Dock = DockStyle.Fill;
                    paner.ClientArea.Controls[0].Dock = DockStyle.Fill;
                }
                else if (panelControl is Panel || tabPage != null || groupBox != null)
                {
                    panelControl.Controls.Add(controlAdd);
                }
                from.Show();
            }
            else
            {
                // A screen hidden by its own close button comes back visible when it is hosted again.
                controlAdd.Show();
                if (paner != null)
                {
                    paner.ClientArea.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    // Focus is given to the added control itself.
                    controlAdd.Focus();
                }
                else if (panelControl is Panel || tabPage != null)
                {
                    panelControl.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    controlAdd.Focus();
                }
                else if (groupBox != null)
                {
                    groupBox.Controls.Add(controlAdd);
                    controlAdd.Dock = DockStyle.Fill;
                    controlAdd.Focus();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddControl(this Control @this, Control control)
        {

            // Invoke runs the same call synchronously on the thread that owns the control, so the
            // caller waits until the control has been added.
            if (@this.InvokeRequired)
                @this.Invoke(new MethodInvoker(delegate
                {
                    @this.AddControl(control);
                }));
            else
            {
                @this.Controls.Add(control);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPopup(this Control @this, Control control)
        {

            // Off the UI thread this goes through AddControl. Either way the control ends up as a
            // child of this control.
            if (@this.InvokeRequired)
                @this.Invoke(new MethodInvoker(delegate
                {
                    @this.AddControl(control);
                }));
            else
            {
                @this.Controls.Add(control);
            }
        }
        /// <summary>
        /// Returns the first open form, in Application.OpenForms order, named _103_2015 or
        /// _103_DanhSachHoSo_2015, or null when neither is open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Form GetFormMain()
        {
            var formMainList = System.Windows.Forms.Application.OpenForms;
            System.Windows.Forms.Form formMain = null;
            foreach (System.Windows.Forms.Form item in formMainList)
            {
                if (item.Name == "_103_2015" || item.Name == "_103_DanhSachHoSo_2015")
                {
                    return item;
                }
            }
            return formMain;
        }

    }
}
