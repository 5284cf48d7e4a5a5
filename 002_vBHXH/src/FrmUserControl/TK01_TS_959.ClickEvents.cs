/*
 * Handles focus, Excel export, cell-error suppression and the detail-button click for the grid
 * uG_TK01_959. The button handler reads the clicked row's id and looks up that record's detail
 * list in the shared dictionary _dictionaryhsChiTiet. It picks a Tk01Enum state that says whether
 * parent and details are already recorded, passes everything to _frmChiTiet and shows that form
 * modally. Exceptions in the handlers are reported through FormatProcess.ShowException instead of
 * propagating to the grid.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Base;
    using Castle.Core;
    using nhibernateCor.Domain;
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Frm;
    using Utils;
    using Properties;

public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        #region Khai báo

        #endregion


        #region Init





        #endregion


        #region Logic

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            // The guard avoids indexing Rows[0] on an empty grid.
            if (uG_TK01_959.Rows.Count() > 0)
            {
                // Cells[2] is the third column of the first row; the grid then enters edit mode on
                // that cell.
                uG_TK01_959.Rows[0].Cells[2].Activate();
                uG_TK01_959.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion


        #region Events

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Writes the grid to the older .xls workbook format, with Resources.uG_TK01_959 as the
            // second argument.
            FormatProcess.ExportDataToExcel(uG_TK01_959, Resources.uG_TK01_959, WorkbookFormat.Excel97To2003);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uG_TK01_959_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // With both flags off, the grid neither raises its error event nor keeps the user
                // in the cell holding the bad value.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Row.Index >= 0)
                {
                    if (e.Cell.Column.Key == Resources.Phuluc)
                    {
                        List<hs_TK01TS_po> lstChiTiet;
                        // Cell 0 holds the saved record id: "15" gives 15, while an empty value
                        // gives 0, which sends the row to the unsaved branch. A non-numeric value
                        // makes int.Parse throw, and the catch below reports it.
                        var idHs = string.IsNullOrEmpty(uG_TK01_959.Rows[e.Cell.Row.Index].Cells[0].Value.ToString())
                            ? 0
                            : int.Parse(uG_TK01_959.Rows[e.Cell.Row.Index].Cells[0].Value.ToString());
                        Tk01Enum tk01Enum;
                        if (idHs > 0)
                        {
                            if (_dictionaryhsChiTiet != null && _dictionaryhsChiTiet.ContainsKey(idHs)
                                && _dictionaryhsChiTiet[idHs] != null)
                            {
                                // ToList hands the dialog a new list, so items added or removed
                                // there leave the dictionary's list unchanged.
                                lstChiTiet = _dictionaryhsChiTiet[idHs].ToList();
                                tk01Enum = Tk01Enum.CoChaDaGhiVaConDaGhi;
                            }
                            else
                            {
                                lstChiTiet = new List<hs_TK01TS_po>();
                                tk01Enum = Tk01Enum.CoChaDaGhiConChuaGhi;
                            }
                        }
                        else
                        {
                            // For a row with no id in cell 0, the IDserve cell supplies the key:
                            // "7" sets idHs to 7 and loads entry 7 if present, otherwise an empty
                            // list.
                            if (!string.IsNullOrEmpty(e.Cell.Row.Cells[Resources.IDserve].Value.ToString()))
                            {
                                idHs = int.Parse(e.Cell.Row.Cells[Resources.IDserve].Value.ToString());
                                lstChiTiet = _dictionaryhsChiTiet.ContainsKey(idHs)
                                           ? _dictionaryhsChiTiet[idHs].ToList() : new List<hs_TK01TS_po>();
                            }
                            else
                            {
                                // Tao lưu List phu luc hồ sơ
                                if (!_dictionaryhsChiTiet.ContainsKey(e.Cell.Row.Index + 1))
                                    _dictionaryhsChiTiet[idHs] = new List<hs_TK01TS_po>();
                                lstChiTiet = new List<hs_TK01TS_po>();
                            }
                            // Every row whose cell 0 gave no positive id gets this state,
                            // whichever branch filled the list.
                            tk01Enum = Tk01Enum.CoChaChuaGhiVaConChuaGhi;
                        }

                        // IdRef is parsed as the first argument, and ShowDialog blocks until the
                        // detail form closes.
                        _frmChiTiet.Load_Data(int.Parse(IdRef), tk01Enum, idHs, lstChiTiet);
                        _frmChiTiet.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion
    }
}
