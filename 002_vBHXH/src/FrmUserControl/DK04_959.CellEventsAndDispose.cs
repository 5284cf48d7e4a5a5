/*
 * Handles this form's grid and text events. When the support-percentage box changes, it recomputes
 * each row's insurance purchase amount. When a cell is activated, it loads cascading dropdowns:
 * districts by province, communes by district, and hospitals by province text. When a value is
 * picked from a list, it clears the dependent cells. The fields dmHuyen, dmXa and dmBenhVien are
 * overwritten on each activation with the filtered list just built.
 */
using System;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.FrmUserControl;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win;
using AppLimit.CloudComputing.SharpBox;
using vBHXH.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using Newtonsoft.Json;
using System.ServiceModel;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : vBHXH.Base.FunctionControlHasGrid
    {
        #region Events

        private void txtTyLeNSHoTro_TextChanged(object sender, EventArgs e)
        {
            // The recompute runs only when one of these two flags is set; otherwise typing in the
            // box leaves the grid untouched.
            if (hue == true || quangtri == true)
            {
                // Empty text counts as a 0% support rate; non-numeric text makes int.Parse throw.
                tylekduochotro = string.IsNullOrEmpty(txtTyLeNSHoTro.Text.ToString()) ? 0 : int.Parse(txtTyLeNSHoTro.Text.ToString());
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    if (!string.IsNullOrEmpty(row.Cells[hs_DK04_959_dtTableMap.SoThang].Value.ToString()))
                    {
                        // The amount is months times base salary times 4.5%, reduced by the
                        // support percentage. For example, 12 months, luongcb 1,000,000 and a 30%
                        // rate give 12*1,000,000*0.045*70*0.01 = 378,000.
                        row.Cells[hs_DK04_959_dtTableMap.GiaTriTienMuaBHYT].Value =
                            int.Parse(row.Cells[hs_DK04_959_dtTableMap.SoThang].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01;
                    }
                    else
                    {
                        // Rows without a month count get an empty amount rather than zero.
                        if (string.IsNullOrEmpty(row.Cells[hs_DK04_959_dtTableMap.SoThang].Value.ToString()))
                            row.Cells[hs_DK04_959_dtTableMap.GiaTriTienMuaBHYT].Value = "";
                    }
                }
            }
        }
        private void uG_DK04_959_AfterCellActivate(object sender, EventArgs e)
        {
            // The activated column's key decides which dependent list, if any, is loaded.
            string hre = uG_DK04_959.ActiveCell.Column.Key;
            // This empty list is assigned when the parent cell is blank, so no choices are offered
            // until the parent is filled.
            ValueList dm = new ValueList();
            switch (hre)
            {
                case "MaHuyenNew":
                    var TenTinhNew = uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.TenTinh)].Text.ToString();
                    if (TenTinhNew == "")
                        uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.TenHuyen)].ValueList = dm;
                    else
                    {
                        // Districts are matched on MaTinh against the province cell's display
                        // text, not its underlying value.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == TenTinhNew).ToList();
                        uG_DK04_959.ActiveCell.Row.Cells["MaHuyenNew"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case "MaXaNew":
                    var TenQuanhuyenNew = uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.TenHuyen)].Text.ToString();
                    if (TenQuanhuyenNew == "")
                        uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.TenXa)].ValueList = dm;
                    else
                    {
                        // Communes are filtered the same way, by MaHuyen against the district
                        // cell's text.
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == TenQuanhuyenNew).ToList();
                        uG_DK04_959.ActiveCell.Row.Cells["MaXaNew"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case "MaBenhVienKCBNew":
                    string mamatinhkcb = uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.MaTinhKCB)].Text.ToString();
                    if (mamatinhkcb == "")
                        uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(w => w.MaBenhVienKCB)].ValueList = dm;
                    else
                    {
                        // A hospital qualifies only if its name starts with the province cell text
                        // (IndexOf returns 0).
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(x => x.TenBenhvien.IndexOf(mamatinhkcb) == 0).ToList();
                        uG_DK04_959.ActiveCell.Row.Cells["MaBenhVienKCBNew"].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
            }
        }
        // Set về null circe list
        private void uG_DK04_959_CellListSelect(object sender, CellEventArgs e)
        {
            // Picking a province clears the district and commune, and picking a district clears
            // the commune, so child cells never keep a value from the old parent's filtered list.
            var acl = uG_DK04_959.ActiveCell.Column.Key;
            switch (acl)
            {
                case "MaTinhKCBNew":
                    uG_DK04_959.ActiveCell.Row.Cells["MaHuyenNew"].Value = "";
                    uG_DK04_959.ActiveCell.Row.Cells["MaXaNew"].Value = "";
                    break;
                case "MaHuyenNew":
                    uG_DK04_959.ActiveCell.Row.Cells["MaXaNew"].Value = "";
                    break;
                case "MaBenhVienKCBNew":
                    uG_DK04_959.ActiveCell.Row.Cells["MaBenhVienKCBNew"].Value = "";
                    break;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
