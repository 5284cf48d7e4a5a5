/*
 * Handlers for the grid and the copy dialog. A new grid row gets a zero in one looked-up column, a
 * sequence number from the shared counter _keyRow, and full district and hospital dropdown lists.
 * A selection from a province or district list clears the cells below it in the same address
 * hierarchy, writes the chosen value into the cell, and calls LoadValueListToRow to refresh that
 * row's lists. Closing the copy dialog calls SaoChep when the dialog returns a nonzero id.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using log4net;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {


        void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Every inserted row starts with zero in this column, whose key comes from a lookup
            // call.
            e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value = 0;
            // The pre-increment advances the shared counter before use. If _keyRow is 4, the new
            // row gets 5 and the field becomes 5. The counter only goes up here.
            int stt = ++_keyRow;
            e.Row.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1111258)].Value =stt;
            // All three address district columns, and the hospital column below, get the full
            // unfiltered lists.
            e.Row.Cells[_mapName.NameProperty(t => t.NOIKHAIQUANHUYEN)].ValueList = CaseClass.VlstQuanhuyenAlls();
            e.Row.Cells[_mapName.NameProperty(t => t.HoKhauQuanHuyen)].ValueList = CaseClass.VlstQuanhuyenAlls();
            e.Row.Cells[_mapName.NameProperty(t => t.DiaChiQuanHuyen)].ValueList = CaseClass.VlstQuanhuyenAlls();
            e.Row.Cells[_mapName.NameProperty(t => t.DangKyKCB)].ValueList = CaseClass.Vlstdm_benhvienAlls();
        }

        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the handler is only attached to a FrmCopyData. Any other sender
                // throws, and the catch below shows the error.
                FrmCopyData frm = (FrmCopyData)sender;
                // SaoChep runs only when IdrefSaoChep is nonzero and the text of khongXoa is not
                // empty. Both values are passed to it.
                if (!String.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && frm.IdrefSaoChep != 0 && !String.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex) { FormatProcess.ShowException(ex, false, ""); }
        }

        void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                // Nothing is cleared or reloaded if no cell is given or its list yields no value.
                if (e.Cell == null || ConvertProcess.GetValueColumnList(e.Cell) == null)
                    return;
                if (e.Cell.Column.Key == _mapName.NameProperty(t => t.NOIKHAITINHTHANH))
                {
                    // Changing a province invalidates the district and ward below it, so both are
                    // set to DBNull.
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.NOIKHAIQUANHUYEN)].Value = System.DBNull.Value;
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.NOIKHAIPHUONGXA)].Value = System.DBNull.Value;
                    // The selected value is written into the cell before LoadValueListToRow runs,
                    // so the reload sees the new choice rather than the old one.
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.HoKhauTinhThanh))
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoKhauQuanHuyen)].Value = System.DBNull.Value;
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoKhauPhuongXa)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.DiaChiTinhThanh))
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.DiaChiQuanHuyen)].Value = System.DBNull.Value;
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.DiaChiXaPhuong)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.NOIKHAIQUANHUYEN))
                {
                    // At district level, only the ward below it is cleared.
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.NOIKHAIPHUONGXA)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.HoKhauQuanHuyen))
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoKhauPhuongXa)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.DiaChiQuanHuyen))
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.DiaChiXaPhuong)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
                else if (e.Cell.Column.Key == _mapName.NameProperty(t => t.DangKyKCBTinhThanh))
                {
                    // A province change for the hospital field clears the chosen hospital.
                    e.Cell.Row.Cells[_mapName.NameProperty(t => t.DangKyKCB)].Value = System.DBNull.Value;
                    e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                    LoadValueListToRow(e.Cell.Row);
                }
            }
            catch (Exception ex) { FormatProcess.ShowException(ex, false, ""); }
        }
    }
}
