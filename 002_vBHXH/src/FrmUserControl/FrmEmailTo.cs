using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public delegate void AcceptEmailTo(object sender, EmailToEventArg e);

    /// <summary>The recipients chosen in FrmEmailTo (DanhSachToKhai keeps them for the next send).</summary>
    public class EmailToEventArg : EventArgs
    {
        public List<string> EmailTo { get; set; }
    }

    /// <summary>
    /// Asks for the e-mail recipients of a dossier (addresses separated by ';' or ',') and raises Accept with them.
    /// </summary>
    public class FrmEmailTo : Form
    {
        public event AcceptEmailTo Accept;
        private readonly TextBox _txtEmailTo = new TextBox { Dock = DockStyle.Top };

        public FrmEmailTo()
        {
            Text = "Gửi email";
            Size = new System.Drawing.Size(420, 120);
            StartPosition = FormStartPosition.CenterParent;
            var btnOk = new Button { Text = "Đồng ý", Dock = DockStyle.Bottom };
            btnOk.Click += (s, e) =>
            {
                Accept?.Invoke(this, new EmailToEventArg { EmailTo = _txtEmailTo.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList() });
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(_txtEmailTo);
            Controls.Add(btnOk);
        }
    }
}
