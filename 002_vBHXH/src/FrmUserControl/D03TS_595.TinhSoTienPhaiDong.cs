/*
 * Computes the amount one grid row must pay and writes it into the row's BraverixTinh cell. Inputs
 * come from the row's cells (months, wage base, support rates and amounts) and from the form's
 * ultraNSNN and ultraCBNhomDoiTuong controls. Intermediate values are kept in instance fields such
 * as tienluong, sothang and tyleNSDP, and each call overwrites them. The multiplier tylemd is an
 * instance field that this method reads but never assigns.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Works out the estimated amount (BraverixTinh) for one row; leaves the cell untouched when the
        /// group, the name or column editability is missing.
        /// </summary>
        private void TinhSoTienPhaiDong(UltraGridRow row)
        {
            // Nothing is computed until a subject group is chosen, the row has a name and
            // CheckEnumD03TS595.IsColumnEdit accepts the row.
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) && ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(c => c.HoTen)].Value) && CheckEnumD03TS595.IsColumnEdit(row))
            {
                // A blank cell counts as 0 for these instance fields.
                this.miengiam = ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.TyLeMienGiam)].Value) ? ConvertProcess.ToInt(row.Cells[_mapName.NameProperty(a => a.TyLeMienGiam)].Value) : 0;
                this.sothang = ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.SoThang)].Value) ? ConvertProcess.ToInt(row.Cells[_mapName.NameProperty(a => a.SoThang)].Value.ToString()) : 0;
                // Both months and wage base must be present before anything is computed; otherwise
                // the previous BraverixTinh value stays.
                if (!ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.SoThang)].Value) ||
                    !ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.TienDong)].Value))
                {
                    return;
                }
                // Both rates are truncated to int for this test. When they add up to exactly 100
                // percent, for example 70 + 30, the amount is set to 0.
                if (ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.TyLeNSDP)].Value) &&
                    ConvertProcess.IsNotNullOrEmpty(ultraNSNN.Value) &&
                    ConvertProcess.ToInt(row.Cells[_mapName.NameProperty(a => a.TyLeNSDP)].Value) + ConvertProcess.ToInt(ultraNSNN.Value) == 100)
                {
                    row.Cells[_mapName.NameProperty(a => a.BraverixTinh)].Value = 0;
                    return;
                }
                decimal nsnn = ConvertProcess.IsNotNullOrEmpty(ultraNSNN.Value) ? ConvertProcess.ToDecimal(ultraNSNN.Value.ToString()) : 0;
                // decimal.Parse uses the current culture and throws on text that is not a number.
                this.tyleNSDP = ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.TyLeNSDP)].Value) ? decimal.Parse(row.Cells[_mapName.NameProperty(a => a.TyLeNSDP)].Value.ToString()) : 0;
                this.tyleKhac = ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.TyLeHoTroKhac)].Value) ? decimal.Parse(row.Cells[_mapName.NameProperty(a => a.TyLeHoTroKhac)].Value.ToString()) : 0;
                this.tienkhac = ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.HoTroKhac)].Value) ? decimal.Parse(row.Cells[_mapName.NameProperty(a => a.HoTroKhac)].Value.ToString()) : 0;

                this.tienluong = ConvertProcess.ToDecimal(row.Cells[_mapName.NameProperty(a => a.TienDong)].Value.ToString());
                this.sothang = ConvertProcess.ToDecimal(row.Cells[_mapName.NameProperty(a => a.SoThang)].Value.ToString());
                // When a fixed support amount is filled in, it is subtracted after the product and
                // the other-support rate is ignored. For example, 1,000,000 × 3 × tylemd 0.22 ×
                // (100 − 30 − 10) / 100 − 50,000 gives 346,000.
                if (ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(a => a.HoTroKhac)].Value))
                {
                    row.Cells[_mapName.NameProperty(a => a.BraverixTinh)].Value = this.tienluong * this.sothang * this.tylemd * (100 - nsnn - this.tyleNSDP) / 100 - this.tienkhac;
                }
                else
                {
                    // Without a fixed support amount, the other-support rate is taken off the
                    // percentage instead.
                    row.Cells[_mapName.NameProperty(a => a.BraverixTinh)].Value = this.tienluong * this.sothang * this.tylemd * (100 - nsnn - this.tyleNSDP - this.tyleKhac) / 100;
                }
            }
        }
    }
}
