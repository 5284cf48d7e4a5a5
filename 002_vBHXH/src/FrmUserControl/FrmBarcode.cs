using System;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Asks for the region (columns and rows) of an attached PDF of declaration IdRef that holds the barcode;
    /// trangthai is true once the user confirmed (Dinh_Kem copies the region into the attachment row).
    /// </summary>
    public class FrmBarcode : Form
    {
        public bool trangthai;
        public int startcolumn, endcolumn, startrow, endrow;
        private readonly NumericUpDown[] _num = new NumericUpDown[4];

        public FrmBarcode(string IdRef)
        {
            Text = "Vùng mã vạch - " + IdRef;
            Size = new System.Drawing.Size(300, 220);
            StartPosition = FormStartPosition.CenterParent;
            var pnl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            var names = new[] { "Cột bắt đầu", "Cột kết thúc", "Dòng bắt đầu", "Dòng kết thúc" };
            for (int i = 0; i < 4; i++)
            {
                pnl.Controls.Add(new Label { Text = names[i], AutoSize = true });
                pnl.Controls.Add(_num[i] = new NumericUpDown { Maximum = 100000 });
            }
            var btnOk = new Button { Text = "Đồng ý", Dock = DockStyle.Bottom };
            btnOk.Click += (s, e) =>
            {
                startcolumn = (int)_num[0].Value; endcolumn = (int)_num[1].Value; startrow = (int)_num[2].Value; endrow = (int)_num[3].Value;
                trangthai = true;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(pnl);
            Controls.Add(btnOk);
        }
    }
}
