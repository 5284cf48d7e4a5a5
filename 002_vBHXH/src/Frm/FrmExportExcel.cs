using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>What the staff and salary export dialogs share: the grid of the rows to export, saved to the .xls file the user picks.</summary>
    public partial class FrmExportExcel : FGiaoDienMau
    {
        /// <summary>The file name the save dialog offers.</summary>
        protected string TenFile;

        public FrmExportExcel()
        {
            InitializeComponent();
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var dlg = new SaveFileDialog { Title = "Lưu tập tin excel", FileName = TenFile, Filter = "Excel Files(.XLS)|*.xls" };
                if (dlg.ShowDialog() == DialogResult.Cancel) return;
                new UltraGridExcelExporter().Export(ugDanhSach, dlg.FileName);
                ZMessageNotify.Ok("Xuất file thành công!", MainResource.textCaption);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
