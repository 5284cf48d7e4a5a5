/*
 * Builds an empty DataTable whose columns line up with properties of a record model reached
 * through the _map_hsld field. Each column name comes from handing a property selector to
 * _map_hsld.NameProperty, so the name follows the model property rather than a hand-typed literal.
 * Identity, address and date-like fields are typed string, while the coefficient and allowance
 * fields are typed float. Each column also gets a Caption that holds its display header.
 */
using log4net;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Utils;
using vBHXH;
using vBHXH.Models.HoSoHN;
using vBHXH.Models.HoSoHN.HoSoLaoDong;

namespace vBHXH.Frm
{  
    public partial class frmLayDuLieuBHXH : FGiaoDienMau 
    {
        /// <summary>
        /// Returns a new table on every call with the columns in a fixed order and no rows added,
        /// so any code that reads columns by position depends on this order.
        /// </summary>
        private DataTable GetTable()
        {
            // A fresh instance per call means callers never share column definitions or rows
            // between tables.
            DataTable table = new DataTable();
           
            // Columns.Add(name, type) returns the new DataColumn, which lets the Caption be set in
            // the same statement; two selectors that produce the same name would make Add throw a
            // DuplicateNameException.
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Madvi), typeof(string)).Caption = "MÃ ðv";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.SoBHXH), typeof(string)).Caption = "Số BHXH";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.SoKCB), typeof(string)).Caption = "Số KCB";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Ho), typeof(string)).Caption = "Họ";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Ten), typeof(string)).Caption = "Tên";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.MaCV), typeof(string)).Caption = "Mã CV";
            // Birth and ID dates are kept as string columns, so values are stored as given and are
            // not parsed or checked as dates.
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.NgaySinh), typeof(string)).Caption = "Ngày sinh";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.GioiTinh), typeof(string)).Caption = "Giới tính";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.SoCMND), typeof(string)).Caption = "Số CMND";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.NgayCMND), typeof(string)).Caption = "Ngày CMND";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.DiaChi), typeof(string)).Caption = "Ðịa chỉ";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.MaDoiTuong), typeof(string)).Caption = "Mã ðối tượng";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.MaTinhKCB), typeof(string)).Caption = "Mã Tỉnh KCB";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.MaBVKCB), typeof(string)).Caption = "Mã BV KCB";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.DanToc), typeof(string)).Caption = "Dân tộc";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.QuocTich), typeof(string)).Caption = "Quốc tịch";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.NoiSinh), typeof(string)).Caption = "Nơi sinh";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.DiaChiHK), typeof(string)).Caption = "Ðịa chỉ HK";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.NoiCap), typeof(string)).Caption = "Nơi cấp";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.NoiCapSo), typeof(string)).Caption = "Nơi cấp sổ";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Tinh_LH), typeof(string)).Caption = "Tỉnh LH";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Huyen_LH), typeof(string)).Caption = "Huyện LH";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Xa_LH), typeof(string)).Caption = "Xã LH";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Tinh_HK), typeof(string)).Caption = "Tỉnh HK";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Huyen_HK), typeof(string)).Caption = "Huyện HK";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.Xa_HK), typeof(string)).Caption = "Xã HK";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.DoiTuong), typeof(string)).Caption = "Ðối tượng";
            // From here through PCBoSung the columns are float, so a value put into these cells
            // must convert to a number or the assignment fails.
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.HSL), typeof(float)).Caption = "HSL";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PC1), typeof(float)).Caption = "Phụ cấp chức vụ";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PC2), typeof(float)).Caption = "PC2 (ưu đãi)"; // phu cap uu dai theo nghe
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PC3), typeof(float)).Caption = "PC3 (phụ cấp TN VK)";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PC4), typeof(float)).Caption = "PC4";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PC5), typeof(float)).Caption = "Phụ cấp khác";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.ML), typeof(float)).Caption = "ML";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.PCBoSung), typeof(float)).Caption = "PC bổ sung";
            // The month range and the last two code fields go back to string columns, so month
            // values are stored as text in whatever form they are supplied.
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.tuThang), typeof(string)).Caption = "Từ tháng";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.denThang), typeof(string)).Caption = "Ðến tháng";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.maQuan), typeof(string)).Caption = "Mã quản";
            table.Columns.Add(_map_hsld.NameProperty(hl => hl.maPB), typeof(string)).Caption = "Mã phòng ban";
            
            // The table comes back with its schema only; all rows must be added by the caller.
            return table;
        }
    }
}
