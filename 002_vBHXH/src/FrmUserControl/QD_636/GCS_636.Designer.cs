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
            var col = ds.Columns.Add("idSort", typeof(int));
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
            col = ds.Columns.Add(_mapName.NameProperty(p => p.IdSort), typeof(int));
            return ds;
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
