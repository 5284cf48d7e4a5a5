using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Excel import dialog of a declaration tab: the user picks a workbook whose first sheet holds one column per
    /// parameter, in the parameters' order (or at ViTri when set), below the header row ViTriHeader. Each cell must
    /// read as its parameter's type; the first that does not is reported and the dialog stays open.
    /// Checkclose is true when the dialog was left without a readable workbook.
    /// </summary>
    public class frmNhapDuLieuExcel : Form
    {
        private readonly List<InputParamExcel> _parameters;
        private readonly UltraTextEditor txtFile;
        public bool Checkclose = true;
        public int ViTriHeader { get; set; } = 1;

        public frmNhapDuLieuExcel(List<InputParamExcel> parameters)
        {
            _parameters = parameters;
            txtFile = new UltraTextEditor { Left = 10, Top = 15, Width = 330, ReadOnly = true };
            var btnChon = new UltraButton { Text = "Chọn tệp...", Left = 350, Top = 13, Width = 90 };
            var btnNhap = new UltraButton { Text = "Nhập", Left = 250, Top = 50, Width = 90 };
            var btnDong = new UltraButton { Text = "Đóng", Left = 350, Top = 50, Width = 90 };
            btnChon.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
                    if (dialog.ShowDialog() == DialogResult.OK) txtFile.Text = dialog.FileName;
            };
            btnNhap.Click += (s, e) => Nhap();
            btnDong.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txtFile, btnChon, btnNhap, btnDong });
            ClientSize = new System.Drawing.Size(455, 85);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nhập dữ liệu từ Excel";
        }

        private void Nhap()
        {
            var sheet = ExcelImpSupport.GetSheet_2007or2010(1, txtFile.Text);
            if (sheet == null || sheet.Dimension == null)
            {
                MessageBox.Show(MainResource.msgKiemTraFile, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int row = ViTriHeader + 1; row <= sheet.Dimension.End.Row; row++)
            {
                for (int i = 0; i < _parameters.Count; i++)
                {
                    var text = Convert.ToString(sheet.Cells[row, _parameters[i].ViTri > 0 ? _parameters[i].ViTri : i + 1].Value);
                    if (!string.IsNullOrEmpty(text) && !DocDuoc(text, _parameters[i].ThuocTinh))
                    {
                        MessageBox.Show(string.Format("Dòng {0}: {1} không đúng kiểu dữ liệu.", row, _parameters[i].Ten), MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            Checkclose = false;
            DialogResult = DialogResult.OK;
        }

        private static bool DocDuoc(string text, InputTypeExcel type)
        {
            int so; DateTime ngay; bool co;
            switch (type)
            {
                case InputTypeExcel.Integer: return int.TryParse(text, out so);
                case InputTypeExcel.DateTime: return DateTime.TryParse(text, out ngay);
                case InputTypeExcel.Boolean: return bool.TryParse(text, out co) || text == "0" || text == "1";
                default: return true;
            }
        }
    }
}
