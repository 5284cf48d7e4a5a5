/*
 * Narrows cascading drop-downs in the ugDanhSach grid whenever a cell is activated. It first calls
 * LoadList for the active row and then switches on the active column's key. A province column
 * rebuilds its district column's list, and a district column rebuilds its commune column's list,
 * for each of the KS, NN and DangSS groups. MaTinh_BV rebuilds the Ma_BV hospital list. The
 * filtered lists go into the class members dmHuyen, dmXa and dmBenhVien, which each activation
 * overwrites.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using NHibernate.SqlCommand;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// When a grid cell gains focus, the dependent column in the same row gets a drop-down
        /// limited to children of the code in this cell. Columns without a dependent column fall
        /// through to default and only get LoadList.
        /// </summary>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // LoadList runs before the switch for every activated column, so its work on the row
            // always comes before any dependent list is replaced.
            LoadList(ugDanhSach.ActiveCell.Row);
            var colKey = ugDanhSach.ActiveCell.Column.Key;
            // One empty list clears the dependent cell when its parent is blank, so the child
            // drop-down shows nothing rather than a list left over from an earlier activation.
            var listTinhValue = new ValueList();
            var row = ugDanhSach.ActiveCell.Row;
            string item;
            switch (colKey)
            {
                case D05TS_595_dt_Properties.MaTinh_KS:
                    // Convert.ToString turns a null or DBNull cell value into an empty string, so
                    // an unfilled province takes the clearing branch.
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value);
                    // The check compares the cell's code (its Value; the Text is the shown name; a
                    // district's code is the part before "_"). Whitespace is not trimmed, so a code
                    // of one space is treated as non-blank and matches no children.
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_KS)].ValueList = listTinhValue;
                    else
                    {
                        // Districts must match the province code exactly on ma_cha. For example, a
                        // province cell holding "A" keeps only districts whose ma_cha is "A". An
                        // unknown code gives an empty list, which still replaces the old one.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(p => p.ma_cha == item).ToList();
                        // The list is set on this row's cell rather than on the column, so other
                        // rows keep their own drop-downs.
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_KS)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case D05TS_595_dt_Properties.MaHuyen_KS:
                    // Unlike province codes, district codes pass through GetValue before they are
                    // compared with the communes' ma_cha.
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value).GetValue();
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaXa_KS)].ValueList = listTinhValue;
                    else
                    {
                        // dmXa is overwritten by every district-column activation, so it holds
                        // only the communes from the most recent one.
                        dmXa = CaseClass.Lstdm_xas.Where(p => p.ma_cha == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.MaXa_KS)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case D05TS_595_dt_Properties.MaTinh_NN:
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaTinh_NN)].Value);
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_NN)].ValueList = listTinhValue;
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(p => p.ma_cha == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_NN)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case D05TS_595_dt_Properties.MaHuyen_NN:
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaHuyen_NN)].Value).GetValue();
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaXa_NN)].ValueList = listTinhValue;
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(p => p.ma_cha == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.MaXa_NN)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case D05TS_595_dt_Properties.MaTinh_DangSS:
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaTinh_DangSS)].Value);
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_DangSS)].ValueList = listTinhValue;
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(p => p.ma_cha == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.MaHuyen_DangSS)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case D05TS_595_dt_Properties.MaHuyen_DangSS:
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaHuyen_DangSS)].Value).GetValue();
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.MaXa_DangSS)].ValueList = listTinhValue;
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(p => p.ma_cha == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.MaXa_DangSS)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case D05TS_595_dt_Properties.MaTinh_BV:
                    item = Convert.ToString(row.Cells[_mapName.NameProperty(p => p.MaTinh_BV)].Value);
                    if (item == "")
                        row.Cells[_mapName.NameProperty(p => p.Ma_BV)].ValueList = listTinhValue;
                    else
                    {
                        // Hospitals are matched on ma_tinh rather than ma_cha, and their list is
                        // built by GetVlstdm_benhvienAlls2.
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(p => p.ma_tinh == item).ToList();
                        row.Cells[_mapName.NameProperty(p => p.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
                // A dependent list is rebuilt only when its parent cell is activated, and the
                // child's current value is left unchanged when its list is replaced.
                default:
                    break;
            }
        }
    }
}
