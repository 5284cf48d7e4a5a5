using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        public override System.Data.DataTable GetTable()
        {
            int i = 0;
            var ds = new System.Data.DataTable();
            var col = ds.Columns.Add(_mapName.NameProperty(p => p.ID), typeof(int));
            col.DefaultValue = 0;
            col = ds.Columns.Add("STT", typeof(string));
            col.Caption = "Số hiệu dịch vụ kỹ thuật" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.Ma), typeof(string));
            col.Caption = "Mã dịch vụ CSKCB" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.HoTenMe), typeof(string));
            col.Caption = "Họ và tên" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.NamSinh), typeof(int));
            col.Caption = "Năm sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.SoCMND), typeof(string));
            col.Caption = "Số CMND/Số hộ chiếu/Mã định danh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.DanToc), typeof(string));
            col.Caption = "Dân tộc" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.DiaChi), typeof(string));
            col.Caption = "Địa chỉ" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.MaTinh_BV), typeof(string));
            col.Caption = "Mã tỉnh nơi sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.Ma_BV), typeof(string));
            col.Caption = "Mã bệnh viện nơi sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.So), typeof(string));
            col.Caption = "Số giấy chứng sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.QuyenStr), typeof(string));
            col.Caption = "Số quyển giấy chứng sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.ThoiGianSinh), typeof(string));
            col.Caption = "Thời điểm sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty<int?>(p => p.SoConSinh), typeof(int));
            col.Caption = "Số con trong lần sinh" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty<int?>(p => p.HinhThucSinh), typeof(int));
            col.Caption = "Số con được sinh ra" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.GioiTinhCon), typeof(string));
            col.Caption = "Giới tính con" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty<int?>(p => p.CanNangCon), typeof(int));
            col.Caption = "Cân nặng con (gram)" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.TenConDuKien), typeof(string));
            col.Caption = "Tên con (Dự kiến)" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.GhiChu), typeof(string));
            col.Caption = "Ghi chú" + ++i + "";
            col = ds.Columns.Add(_mapName.NameProperty(p => p.IdC70A), typeof(string));
            col = ds.Columns.Add("Chon", typeof(bool));
            col.DefaultValue = false;
            col = ds.Columns.Add("Grouping", typeof(bool));
            col.DefaultValue = false;
            col = ds.Columns.Add(_mapName.NameProperty(p => p.IdSort), typeof(int));
            return ds;
        }
        /// <summary>
        /// Lays out the birth certificate list: the title and sub-title above, the grid filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.lbtieude3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Size = new System.Drawing.Size(900, 28);
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "GIẤY CHỨNG SINH";
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Size = new System.Drawing.Size(900, 20);
            this.lbtieude3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbtieude3.Size = new System.Drawing.Size(900, 20);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude3);
            this.ultraPanel1.ClientArea.Controls.Add(this.label14);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Size = new System.Drawing.Size(900, 70);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "GCS_636";
            this.Size = new System.Drawing.Size(900, 500);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Stt()
        {
            int stt = 0;
            foreach (UltraGridRow dr in ugDanhSach.Rows)
            {
                dr.Cells["STT"].Value = ++stt;
            }
        }
    }
}
