/*
 * Adds rows to the staff list grid and loads the company's staff records for this control.
 * InsertUltraGridRow puts a new row directly below the current grid row, gives it a fresh key,
 * copies that row's name and leaves the cursor editing the name. GetDataNhanSu fills _lstNhanSus
 * from the staff service for the logged-in company.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Documents.Excel;
using log4net;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {

        private void InsertUltraGridRow()
        {
            // Runs only when the active row, or the row of the active cell, passes IsColumnEdit;
            // otherwise the call does nothing.
            if ((ugDanhSach.ActiveRow != null && CheckEnumD02TS595.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumD02TS595.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                // The active row wins over the active cell when both are set.
                int index = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : (ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1);
                if (index == -1) return;
                ResetMaster();
                var row = ugDanhSach.Rows[index];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var newRow = _tableNhanSu.NewRow();
                // The new key is added to listkey right after it is made, so listkey holds every
                // key issued here.
                key = RanDomGuid(listkey);            
                listkey.Add(key);
                newRow[_mapName.NameProperty(p => p.ID_D02)] = key;
                newRow[_mapName.NameProperty(p => p.DaCoSo)] = true;
                newRow["HoTen"] = row.Cells["HoTen"].Value;
                                                    
                // Inserting at index + 1 puts the copy right below its source; a source row at 3
                // gives a new row at 4.
                _tableNhanSu.Rows.InsertAt(newRow, index + 1);
                ugDanhSach.DataSource = _tableNhanSu;                
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                // Focus moves to the new row's name cell and edit mode starts, so typing goes
                // straight into it.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells[_mapName.NameProperty(p => p.HoTen)];
                ugDanhSach.Rows[index + 1].Cells[_mapName.NameProperty(p => p.HoTen)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }                    
        }

        private void AddValueListNhanSu()
        {
            var band = ugDanhSach.DisplayLayout.Bands[0];       
        }

        private void GetDataNhanSu()
        {
            try
            {
                var lstNhanSu = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);

                // A null result leaves _lstNhanSus as it was.
                if (lstNhanSu != null)
                {
                    _lstNhanSus = lstNhanSu.ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through FormatProcess rather than thrown to the caller.
                FormatProcess.ShowException(ex, false, "");
            }           
        }


    }
}
