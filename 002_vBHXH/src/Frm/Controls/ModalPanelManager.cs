using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm.Controls
{
    /// <summary>
    /// Shows a control (such as Processing) in the middle of a form, over a panel that covers
    /// the form so that nothing else can be clicked while the job runs; Hide takes both away.
    /// </summary>
    public class ModalPanelManager : Component
    {
        private Panel cover;
        private Control shownContent;
        private Control owner;

        public ModalPanelManager()
        {
        }

        public ModalPanelManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <param name="form">the form (or control) to cover</param>
        /// <param name="content">the control shown in its centre</param>
        /// <param name="modal">cover the rest of the form (true) or only show the content</param>
        /// <param name="closeOnClick">a click on the cover hides everything</param>
        public void Show(Control form, Control content, bool modal, bool closeOnClick)
        {
            Hide();
            owner = form;
            shownContent = content;
            if (modal)
            {
                cover = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.ControlDark };
                if (closeOnClick)
                    cover.Click += (sender, e) => Hide();
                form.Controls.Add(cover);
                cover.BringToFront();
            }
            content.Location = new Point(Math.Max(0, (form.ClientSize.Width - content.Width) / 2), Math.Max(0, (form.ClientSize.Height - content.Height) / 2));
            content.Anchor = AnchorStyles.None;
            form.Controls.Add(content);
            content.BringToFront();
        }

        public void Hide()
        {
            if (owner == null)
                return;
            if (owner.InvokeRequired)
            {
                owner.Invoke(new Action(Hide));
                return;
            }
            if (shownContent != null)
                owner.Controls.Remove(shownContent);
            if (cover != null)
            {
                owner.Controls.Remove(cover);
                cover.Dispose();
            }
            cover = null;
            shownContent = null;
            owner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && cover != null)
                cover.Dispose();
            base.Dispose(disposing);
        }
    }
}
