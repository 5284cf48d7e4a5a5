using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm
{
    /// <summary>
    /// The question FormMainXp asks before "Kết xuất báo cáo": check is 1 for Yes and 2 for No
    /// (frmKetXuatBaoCao's two report groups), 0 when the window is closed without an answer.
    /// The question's wording is not known; this text is a stand-in.
    /// </summary>
    public class FormYesNo : Form
    {
        public int check = 0;

        public FormYesNo()
        {
            Text = "Kết xuất báo cáo";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            var label = new Label { Text = "Chọn nhóm báo cáo cần kết xuất", Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter };
            var yes = new Button { Text = "Có", Location = new Point(90, 75), Size = new Size(80, 28) };
            var no = new Button { Text = "Không", Location = new Point(190, 75), Size = new Size(80, 28) };
            yes.Click += (s, e) => { check = 1; Close(); };
            no.Click += (s, e) => { check = 2; Close(); };
            Controls.Add(label);
            Controls.Add(yes);
            Controls.Add(no);
        }
    }
}
