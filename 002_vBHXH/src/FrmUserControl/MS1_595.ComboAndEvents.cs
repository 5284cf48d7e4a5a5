/*
 * Keeps the ugDanhSach grid's dependent lookup columns in step with their parent columns, and
 * handles focus, Excel export and cell data errors. When createComboValue is given a MaTinh_*
 * column, it fills the matching MaHuyen_* column with entries from CaseClass.Lstdm_huyens whose
 * MA_TINH equals the parent cell's text. A MaHuyen_* column does the same for MaXa_* from
 * Lstdm_xas, and MaTinh_BV does it for Ma_BV from Lstdm_benhviens. The filtered lists are stored
 * in the shared fields dmHuyen, dmXa and dmBenhVien, so each call replaces what the previous call
 * left there.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using System.Runtime.CompilerServices;
using System.Linq;
using Infragistics.Documents.Excel;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
		/// <summary>
		/// Takes the name of the column that changed and rebuilds the ValueList of its child column
		/// in the same row; a name outside the seven listed cases leaves the row untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createComboValue(UltraGridRow row, string tencot)
        {
            // This empty list is assigned when the parent cell is blank, so the child column
            // offers no choices instead of keeping the previous parent's entries.
            var vl = new ValueList();
            string text;
            switch (tencot)
            {
                case "MaTinh_HK":
                    // The filter compares the cell's Text, so a match needs that text to equal
                    // MA_TINH exactly; for example "01" keeps only entries whose MA_TINH is "01".
                    text = row.Cells[_mapName.NameProperty(x => x.MaTinh_HK)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_HK)].ValueList = vl;
                    }
                    else
                    {
                        // The field dmHuyen is overwritten here, and comboHuyen builds the child
                        // column's list from this filtered copy.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MA_TINH == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_HK)].ValueList = FormatProcess.comboHuyen(dmHuyen);
                    }
                    break;
                case "MaTinh_KS":
                    text = row.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = vl;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MA_TINH == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = FormatProcess.comboHuyen(dmHuyen);
                    }
                    break;
                case "MaTinh_NN":
                    text = row.Cells[_mapName.NameProperty(x => x.MaTinh_NN)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].ValueList = vl;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MA_TINH == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].ValueList = FormatProcess.comboHuyen(dmHuyen);
                    }
                    break;
                // One level lower: a MaHuyen_* value narrows the matching MaXa_* column to entries
                // of Lstdm_xas whose MA_HUYEN equals it.
                case "MaHuyen_HK":
                    text = row.Cells[_mapName.NameProperty(x => x.MaHuyen_HK)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaXa_HK)].ValueList = vl;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MA_HUYEN == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaXa_HK)].ValueList = FormatProcess.comboXa(dmXa);
                    }
                    break;
                case "MaHuyen_KS":
                    text = row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = vl;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MA_HUYEN == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = FormatProcess.comboXa(dmXa);
                    }
                    break;
                case "MaHuyen_NN":
                    text = row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.MaXa_NN)].ValueList = vl;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MA_HUYEN == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.MaXa_NN)].ValueList = FormatProcess.comboXa(dmXa);
                    }
                    break;
                // MaTinh_BV has no further level; it only narrows Ma_BV to the entries of
                // Lstdm_benhviens for that MA_TINH.
                case "MaTinh_BV":
                    text = row.Cells[_mapName.NameProperty(x => x.MaTinh_BV)].Text.ToString();
                    if (text == "")
                    {
                        row.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList = vl;
                    }
                    else
                    {
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(x => x.MA_TINH == text).ToList();
                        row.Cells[_mapName.NameProperty(x => x.Ma_BV)].ValueList = FormatProcess.ComboBenhVien(dmBenhVien);
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            // Without this guard, Rows[0] would throw on an empty grid.
            if (ugDanhSach.Rows.Count() == 0) return;
            // The cell is chosen by fixed index, so the third column of the first row gets focus;
            // reordering the grid's columns changes which field this is.
            ugDanhSach.Rows[0].Cells[2].Activate();
            // Entering edit mode straight after activation lets the user type into the cell at
            // once.
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the whole grid to the shared export helper with a fixed file name and the
            // Excel97To2003 workbook format.
            FormatProcess.ExportDataToExcel(this.ugDanhSach, "file_excel_giam_dinh_1_595.xlsx", WorkbookFormat.Excel97To2003);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void uG_TK01_595_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Turning off the error event stops the grid from raising its own data error for
                // an invalid entry, and clearing StayInEditMode lets the cell leave edit mode
                // instead of holding focus.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                // Any exception from setting these flags goes to the shared ShowException helper.
                FormatProcess.ShowException(ex, false, "");
            }
        }
	}
}
