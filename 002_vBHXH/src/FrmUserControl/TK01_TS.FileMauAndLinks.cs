/*
 * Saves and opens an embedded Excel template, exports the grid's table to an Excel 97-2003 file,
 * and handles change events from the detail appendix form. The change handler keeps detail rows
 * per parent id and collects deleted child ids in shared fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        #region Methods

        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("184509", "TK01_TS.xls", "BHXH_NORVOVAN_NORVOVAN_DA.Resources.TK01_TS.xls", null);
        }

        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Rebinds the grid first, so the export writes whatever GetTable currently returns.
            ugDanhSach.DataSource = GetTable();
            FormatProcess.ExportDataToExcel(ugDanhSach, "184571", WorkbookFormat.Excel97To2003);
        }

        private void frmChiTiet_ChageData(object sender, FrmChiTietTK01_TS_PhuLuc.DataChangeEventArgs dataChange)
        {
            try
            {
                _tk01Enum = dataChange.HasDb;
                // Deleted child ids are gathered only when both parent and child are already
                // saved; AddRange appends without removing duplicates.
                if (dataChange.HasDb == Tk01Enum.CoChaDaGhiVaConDaGhi)
                {
                    if (dataChange.IdDelete.Count > 0)
                    {
                        _idDeleteChild.AddRange(dataChange.IdDelete);
                    }
                }

                // The indexer replaces any earlier list for the same parent instead of throwing on
                // a duplicate key.
                _dictionaryhsChiTiet[dataChange.IdParent] = dataChange.HsChitiets;
                // With no active cell, no row is flagged.
                if (ugDanhSach.ActiveCell != null)
                    ugDanhSach.ActiveCell.Row.Cells[@"tu_thang"].Value = true;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        #endregion Methods
    }
}
