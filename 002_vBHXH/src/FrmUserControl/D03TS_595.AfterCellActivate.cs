/*
 * When a cell in the grid becomes active, the handler checks its column and, for a province or
 * district column, refills the dropdown of the dependent cell in the same row. It filters the
 * shared catalog lists on CaseClass by the code currently shown in the active cell. The three
 * address groups and the hospital group each follow the same pattern: an empty code gets an empty
 * list, and any other code gets only the matching child entries. The filtered list is also stored
 * in the class fields dmHuyen, dmXa or dmBenhVien, overwriting what was there.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl {
    public partial class D03TS_595 : FunctionControlHasGrid {

        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // The switch matches this key against literal strings, while the cells below are
            // looked up by names from _mapName, so renaming a column means updating both.
            var columnKey = ugDanhSach.ActiveCell.Column.Key;
            // A new empty ValueList is made on every activation, so a dependent cell whose parent
            // code is blank offers no items.
            var lstTinh = new Infragistics.Win.ValueList();
            var row = ugDanhSach.ActiveCell.Row;
            // Columns not listed here leave every dropdown as it was.
            switch (columnKey)
            {
                //danh mục huyện xuất viện
                case "KSMaTinh":
                    // Text is the cell's displayed string, and the match below is an exact,
                    // case-sensitive comparison. For example, text "01" keeps only districts whose
                    // ma_tinh is exactly "01".
                    var maTinh_KS = row.Cells[_mapName.NameProperty(g => g.MaTinh_KS)].Text.ToString();
                    if (maTinh_KS == "")
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_KS)].ValueList = lstTinh;
                    else
                    {
                        // dmHuyen is a class field, so after this call it holds the last filtered
                        // district list, whichever address group filled it.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.ma_tinh == maTinh_KS).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_KS)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                // dia diem xuat vien, danh muc xa xuat vien
                case "KSMaHuyen":
                    var maHuyen_KS = row.Cells[_mapName.NameProperty(g => g.MaHuyen_KS)].Text.ToString();
                    if (maHuyen_KS == "")
                        row.Cells[_mapName.NameProperty(g => g.MaXa_KS)].ValueList = lstTinh;
                    else
                    {
                        // Districts are matched on ma_huyen, so the commune dropdown depends on
                        // the district code, not on the province.
                        dmXa = CaseClass.Lstdm_xas.Where(o => o.ma_huyen == maHuyen_KS).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaXa_KS)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                //danh mục huyện nơi nhận
                case "NNMaTinh":
                    var maTinhNN = row.Cells[_mapName.NameProperty(g => g.MaTinh_NN)].Text.ToString();
                    if (maTinhNN == "")
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_NN)].ValueList = lstTinh;
                    else
                    {
                        // Same as the discharge group, but it reads and fills the receiving-place
                        // columns.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.ma_tinh == maTinhNN).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_NN)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                // dia diem nhan ho so xuat vien, danh muc xa nhan ho so xuat vien
                case "NNMaHuyen":
                    var maHuyenNN = row.Cells[_mapName.NameProperty(g => g.MaHuyen_NN)].Text.ToString();
                    if (maHuyenNN == "")
                        row.Cells[_mapName.NameProperty(g => g.MaXa_NN)].ValueList = lstTinh;
                    else
                    {
                        // Reuses dmXa, so it replaces any commune list set by another group.
                        dmXa = CaseClass.Lstdm_xas.Where(o => o.ma_huyen == maHuyenNN).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaXa_NN)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                //danh mục huyện đang theo dõi
                case "MaTinhDangSS":
                    var maTinhDangSS = row.Cells[_mapName.NameProperty(g => g.MaTinh_DangSS)].Text.ToString();
                    if (maTinhDangSS == "")
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_DangSS)].ValueList = lstTinh;
                    else
                    {
                        // The monitoring group follows the same province-to-district rule.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.ma_tinh == maTinhDangSS).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaHuyen_DangSS)].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                // dia diem theo dõi, danh mục xa theo dõi
                case "MaHuyenDangSS":
                    var maHuyenDangSS = row.Cells[_mapName.NameProperty(g => g.MaHuyen_DangSS)].Text.ToString();
                    if (maHuyenDangSS == "")
                        row.Cells[_mapName.NameProperty(g => g.MaXa_DangSS)].ValueList = lstTinh;
                    else
                    {
                        // Reuses dmXa for the monitoring commune list.
                        dmXa = CaseClass.Lstdm_xas.Where(o => o.ma_huyen == maHuyenDangSS).ToList();
                        row.Cells[_mapName.NameProperty(g => g.MaXa_DangSS)].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                //danh sách Danh mục bệnh viện
                case "MaTinhBV":
                    var maTinhBV = row.Cells[_mapName.NameProperty(g => g.MaTinh_BV)].Text.ToString();
                    if (maTinhBV == "")
                        row.Cells[_mapName.NameProperty(g => g.Ma_BV)].ValueList = lstTinh;
                    else
                    {
                        // Hospitals are filtered on MA_TINH and built with a different list helper
                        // from the district and commune lists.
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(x => x.MA_TINH == maTinhBV).ToList();
                        row.Cells[_mapName.NameProperty(g => g.Ma_BV)].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
            }
        }
    }
}
