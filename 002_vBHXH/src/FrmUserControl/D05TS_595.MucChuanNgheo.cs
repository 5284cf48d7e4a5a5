/*
 * When txtMucChuanNgheo changes to a non-empty value, fills blank money cells in each visible data
 * row of ugDanhSach. Three amounts are computed the same way from that value, a per-row rate,
 * tyletinh and Sothang. A fourth cell receives what remains of Tongtien after three fixed columns
 * are subtracted. Cells that already hold a value are left untouched.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Base;
using vBHXH.Properties;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        private void txtMucChuanNgheo_ValueChanged(object sender, EventArgs e)
        {
            if (txtMucChuanNgheo.Value.IsNotNullOrEmpty())
            {
                // Filter rows, filtered-out rows and group-by header rows are skipped, so only
                // visible data rows get values.
                foreach (var row in ugDanhSach.Rows.Where(fms => !fms.IsFilterRow && !fms.IsFilteredOut && fms.IsGroupByRow == false))
                {
                // Each block needs both its rate and Sothang, and writes only into an empty target
                // cell. For example, mucchuan 1500000, tyle 30, tyletinh 1 and sothang 12 give
                // 1500000 × 0.3 × 1 × 12 = 5400000.
                if (row.Cells[_mapName.NameProperty(p => p.TyLeNSDP)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.TienNSDP)].Value.IsNullOrEmpty())
                {
                    // double.Parse uses the current culture and throws FormatException on
                    // non-numeric text, which aborts the remaining rows.
                    var mucchuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                    var tyle = double.Parse(row.Cells[_mapName.NameProperty(p => p.TyLeNSDP)].Value.ToString());
                    var sothang = double.Parse(row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.ToString());
                    row.Cells[_mapName.NameProperty(p => p.TienNSDP)].Value = mucchuan * (tyle / 100) * tyletinh * sothang;
                }
                // This block applies the same formula to TyLeHoTroKhac, writing into
                // TienHoTroKhac.
                if (row.Cells[_mapName.NameProperty(p => p.TyLeHoTroKhac)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.TienHoTroKhac)].Value.IsNullOrEmpty())
                {
                    var mucchuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                    var tyle = double.Parse(row.Cells[_mapName.NameProperty(p => p.TyLeHoTroKhac)].Value.ToString());
                    var sothang = double.Parse(row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.ToString());
                    row.Cells[_mapName.NameProperty(p => p.TienHoTroKhac)].Value = mucchuan * (tyle / 100) * tyletinh * sothang;
                }
                // This block applies the same formula to TyleNSNN, writing into TienHotro.
                if (row.Cells[_mapName.NameProperty(p => p.TyleNSNN)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.NameProperty(p => p.TienHotro)].Value.IsNullOrEmpty())
                {
                    var mucchuan = double.Parse(txtMucChuanNgheo.Value.ToString());
                    var tyle = double.Parse(row.Cells[_mapName.NameProperty(p => p.TyleNSNN)].Value.ToString());
                    var sothang = double.Parse(row.Cells[_mapName.NameProperty(p => p.Sothang)].Value.ToString());
                    row.Cells[_mapName.NameProperty(p => p.TienHotro)].Value = mucchuan * (tyle / 100) * tyletinh * sothang;
                }
                // This step does not use the three amounts computed above. It reads three columns
                // by literal name, and an empty cell among them counts as 0.
                if (row.Cells[_mapName.Name(p => p.Tongtien)].Value.IsNotNullOrEmpty() && row.Cells[_mapName.Name(p => p.TienTudong)].Value.IsNullOrEmpty())
                {
                    var tien1 = row.Cells["dt_TienNuoiDuongPHT"].Value.IsNotNullOrEmpty() ? double.Parse(row.Cells["dt_TienNuoiDuongPHT"].Value.ToString()) : 0;
                    var tien2 = row.Cells["dt_HoTroChiPhiHocTap"].Value.IsNotNullOrEmpty() ? double.Parse(row.Cells["dt_HoTroChiPhiHocTap"].Value.ToString()) : 0;
                    var tien3 = row.Cells["dt_TroCapTaiNan"].Value.IsNotNullOrEmpty() ? double.Parse(row.Cells["dt_TroCapTaiNan"].Value.ToString()) : 0;
                    var tongtien = double.Parse(row.Cells[_mapName.Name(p => p.Tongtien)].Value.ToString());

                    // A negative remainder is clamped to 0. For example, 10000000 − 6000000 −
                    // 2000000 − 3000000 = −1000000, which is stored as 0.
                    row.Cells[_mapName.Name(p => p.TienTudong)].Value = tongtien - tien3 - tien1 - tien2 > 0 ? tongtien - tien3 - tien1 - tien2 : 0;
                }
                }
            }
        }
    }
}
