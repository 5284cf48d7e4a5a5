/*
 * Keeps the dropdown choices of dependent cells in the grid ugDanhSach in step with their parent
 * cell whenever a cell becomes active. The handler reads the active column's key. For a province
 * column it filters the cached district list by a province code cut from the cell text. For a
 * district column it filters the cached ward list by province and district codes, and for
 * TinhThanhNoiKCB it filters the cached hospital list. The result is kept in the form's shared
 * field dmHuyen, dmXa or dmBenhVien and becomes the child cell's ValueList in the same row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using log4net;
using Infragistics.Win;
using System.Linq.Expressions;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// A column key not named in the switch leaves every cell unchanged.
        /// </summary>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // Keys are matched against literal strings, while cells are looked up through
            // map.NameProperty, so a case only fires when the active key equals its literal.
            string strKey = ugDanhSach.ActiveCell.Column.Key;
            // A fresh empty ValueList clears a child cell's choices when its parent text is empty.
            // Only one case runs, so it reaches at most one cell.
            Infragistics.Win.ValueList vList = new ValueList();
            switch (strKey)
            {
                case "KhaiSinhTinhThanh":
                    // Only exactly empty text clears the list; any other text goes on to be cut
                    // into a code.
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.KhaiSinhTinhThanh)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.KhaiSinhQuanHuyen)].ValueList = vList;
                    else
                    {
                        // Substring(1, 2) skips the first character and takes the next two as the
                        // province code, so text "X01 ..." keeps districts whose matinh is "01".
                        // Text shorter than three characters makes Substring throw.
                        dmHuyen = vBHXH.Base.CaseClass.Lstdm_huyens.Where(h => h.matinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.KhaiSinhTinhThanh)].Text.ToString().Substring(1, 2)).ToList();
                        // dmHuyen is shared by all three district cases, so it holds whichever
                        // province was read last.
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.KhaiSinhQuanHuyen)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case "HoKhauTinhThanh":
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauTinhThanh)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauQuanHuyen)].ValueList = vList;
                    else
                    {
                        // Same province-to-district step as the KhaiSinh case, for the HoKhau pair
                        // of columns.
                        dmHuyen = vBHXH.Base.CaseClass.Lstdm_huyens.Where(h => h.matinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauTinhThanh)].Text.ToString().Substring(1, 2)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauQuanHuyen)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case "DiaChiTinhThanh":
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiTinhThanh)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiQuanHuyen)].ValueList = vList;
                    else
                    {
                        // Same step again, filling the choices of DiaChiQuanHuyen.
                        dmHuyen = vBHXH.Base.CaseClass.Lstdm_huyens.Where(h => h.matinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiTinhThanh)].Text.ToString().Substring(1, 2)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiQuanHuyen)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                case "HoKhauQuanHuyen":
                    // An empty HoKhauQuanHuyen text clears the ward choices of HoKhauPhuongXa.
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauQuanHuyen)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauPhuongXa)].ValueList = vList;
                    else
                    {
                        // Districts are matched on the two characters at positions 3 and 4 of the
                        // cell text, so the text needs at least five characters; for "X0102 ..."
                        // the filter uses "02" for maquan and "01" for the province.
                        dmXa = vBHXH.Base.CaseClass.Lstdm_xas.Where(h => h.MaTinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauQuanHuyen)].Text.ToString().Substring(1, 2) && h.maquan == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauQuanHuyen)].Text.ToString().Substring(3, 2)).ToList();
                        // dmXa is shared with the DiaChiQuanHuyen case below and holds the last
                        // district read.
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.HoKhauPhuongXa)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case "DiaChiQuanHuyen":
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiQuanHuyen)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiPhuongXa)].ValueList = vList;
                    else
                    {
                        // Same province-and-district filter as the HoKhau case, so this text also
                        // needs at least five characters.
                        dmXa = vBHXH.Base.CaseClass.Lstdm_xas.Where(h => h.MaTinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiQuanHuyen)].Text.ToString().Substring(1, 2) && h.maquan == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiQuanHuyen)].Text.ToString().Substring(3, 2)).ToList();
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.DiaChiPhuongXa)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                case "TinhThanhNoiKCB":
                    if (ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.TinhThanhNoiKCB)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.NoiKhamChuaBenh)].ValueList = vList;
                    else
                    {
                        // Hospitals are filtered by province code alone, taken from the same two
                        // characters after the first.
                        dmBenhVien = vBHXH.Base.CaseClass.Lstdm_benhviens.Where(h => h.matinh == ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.TinhThanhNoiKCB)].Text.ToString().Substring(1, 2)).ToList();
                        // NoiKhamChuaBenh gets a ValueList built from dmBenhVien.
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(c => c.NoiKhamChuaBenh)].ValueList = vBHXH.Base.CaseClass.LoadValueListForCellBenhVienCelect(dmBenhVien);
                    }
                    break;
            }
        }
        
    }

}
