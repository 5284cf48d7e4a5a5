/*
 * Handles events for the D07TS grid and for the copy dialog. When the copy form closes with
 * copying confirmed, its reference values are passed to SaoChep. After any cell edit, the row is
 * ticked in Chon, and unsaved state is flagged for every column except ID_TK01. Missing ID_TK01
 * and ID values are also filled in, so each edited row carries a key. When a dropdown value is
 * picked while TrangThaiShowTK01 is set, cells that depend on that choice are blanked so stale
 * values do not remain.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Castle.Core.Internal;
using NHibernate.Type;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D07TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Attached to the copy form's Closed event, so sender is cast to FrmCopyData. Any
        /// exception, including a failed cast or a failure inside SaoChep, is shown to the user
        /// instead of propagating.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // Copies only when the form reports isSaoChep and both IdrefSaoChep and khongXoa
                // have a non-empty string form.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void uG_D07TS_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                // Editing any cell ticks Chon on its row; a Chon cell whose value prints as empty
                // is left untouched.
                if (!string.IsNullOrEmpty((e.Cell.Row.Cells["Chon"].Value).ToString()) && (bool)e.Cell.Row.Cells["Chon"].Value == false)
                {
                    e.Cell.Row.Cells["Chon"].Value = true;
                }

                string key1 = e.Cell.Column.Key;
                var ID_TK01Value = e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)];
                var row = e.Cell.Row;

                switch (key1)
                {
                    case "ID_TK01":
                        if (TrangThaiShowTK01)
                        {
                            // colChangeBg becomes true only when ID_TK01 has been cleared to
                            // DBNull, HoTen_ChuHo is filled, and some listThanhVien entry has
                            // exactly that HOTEN. For example, clearing ID_TK01 on a row whose
                            // head of household is in the list sets it true, while any other edit
                            // of ID_TK01 resets it to false.
                            if (!e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value.IsNullOrEmpty() && e.Cell.Value == DBNull.Value && ((e.Cell.Value).ToString()).StrIsNullOrEmpty() && (!e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value.IsNullOrEmpty() && !listThanhVien.Where(tv => tv.HOTEN == e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value.ToString()).ToList().IsNullOrEmpty()))
                            {
                                e.Cell.Row.Cells["colChangeBg"].Value = true;
                            }
                            else e.Cell.Row.Cells["colChangeBg"].Value = false;
                        }
                        break;
                    default:
                        // Edits to any column other than ID_TK01 mark the data as unsaved.
                        issaved = false;
                        break;
                }
                // The cell is read after the switch, so an ID_TK01 just cleared is replaced by a
                // fresh key. The new key is added to listkey, which is what RanDomGuid receives,
                // so listkey holds every key generated here.
                if (ID_TK01Value.Value == DBNull.Value || string.IsNullOrEmpty(ID_TK01Value.Value.ToString()))
                {
                    key = RanDomGuid(listkey);
                    listkey.Add(key);
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value = key;
                }
                if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID)].Value == DBNull.Value || string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID)].Value.ToString()))
                {
                    // Rows without an ID get 0.
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.ID)].Value = 0;
                }

            }

        }

        private void uG_D07TS_CellListSelect(object sender, CellEventArgs e)
        {
            if (TrangThaiShowTK01)
            {
                string key = e.Cell.Column.Key;
                var list = new ValueList();

                // Each picked column blanks only the cells after it in its chain. For example,
                // choosing So_CCCD clears both Ngay_Cap_CCCD and Noi_Cap_CCCD, while choosing
                // Ngay_Cap_CCCD clears only Noi_Cap_CCCD.
                switch (key)
                {
                    case "HoTen_ChuHo":
                        e.Cell.Row.Cells["CCCD_ChuHo"].Value = "";
                        e.Cell.Row.Cells["HoTen"].Value = "";
                        break;
                    case "CCCD_ChuHo":
                        e.Cell.Row.Cells["HoTen"].Value = "";
                        break;
                    case "So_CCCD_HoSoGoc":
                        e.Cell.Row.Cells["Ngay_Cap_CCCD_HoSoGoc"].Value = "";
                        e.Cell.Row.Cells["Noi_Cap_CCCD_HoSoGoc"].Value = "";
                        break;
                    case "Ngay_Cap_CCCD_HoSoGoc":
                        e.Cell.Row.Cells["Noi_Cap_CCCD_HoSoGoc"].Value = "";
                        break;
                    case "So_CCCD":
                        e.Cell.Row.Cells["Ngay_Cap_CCCD"].Value = "";
                        e.Cell.Row.Cells["Noi_Cap_CCCD"].Value = "";
                        break;
                    case "Ngay_Cap_CCCD":
                        e.Cell.Row.Cells["Noi_Cap_CCCD"].Value = "";
                        break;
                    case "UnreadableColumnA":
                        e.Cell.Row.Cells["UnreadableColumnB"].Value = "";
                        break;
                    default:
                        break;
                }
            }
        }



    }
}
