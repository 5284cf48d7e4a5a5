/*
 * Handles grid and button events for this control. Clicking a PhuLuc cell opens that row's
 * addendum. RefreshRow makes sure each of four detail rows sits directly under its heading row in
 * the backing DataTable. New grid rows get STT 0 and a freshly generated key. Picking from certain
 * list cells blanks the location cells that depend on it. The three buttons pass a command name to
 * _event. Each generated key is added to listkey, which is passed back into RanDomGuid on the next
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Linq.Expressions;
using System.Windows.Forms;
using nhibernateCor.Domain;
using PerpetuumSoft.Reporting.Tools;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Event
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                var row = e.Cell.Row;
                var key = e.Cell.Column.Key;
                // Only the PhuLuc column reacts; clicks on any other column are ignored.
                if (key == _mapName.NameProperty(x => x.PhuLuc))
                {
                    ShowAddendum(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of propagating out of the grid event.
                ex.ShowException();
            }
        }

        private void RefreshRow()
        {
            // The grid must be bound to a DataTable, since the cast throws otherwise; new rows are
            // added to this table, not to the grid directly.
            _tableNhanSu = (DataTable)ugDanhSach.DataSource;
            DataRow newRow;
            UltraGridRow rowMoc;
            string ktt;
            // Each key is the STT of a heading row, and its value is the STT of the detail row
            // that belongs under it.
            Dictionary<D05TS595Enum, D05TS595Enum> dic = new Dictionary<D05TS595Enum, D05TS595Enum>();
            dic.Add(D05TS595Enum.TangTieuDeLaoDong, D05TS595Enum.TangLaoDong);
            dic.Add(D05TS595Enum.TangTieuDeMucDong, D05TS595Enum.TangLaoDongMucDong);
            dic.Add(D05TS595Enum.GiamTieuDeLaoDong, D05TS595Enum.GiamLaoDong);
            dic.Add(D05TS595Enum.GiamTieuDeMucDong, D05TS595Enum.GiamLaoDongMucDong);
            foreach (var item in dic)
            {
                // A detail row is added only when no grid row already has its STT. Calling the
                // method again therefore adds nothing for pairs already present.
                if (ugDanhSach.Rows.Where(o => o.Cells["STT"].Value.ToStr() == ((int)item.Value).ToStr()).Count() == 0)
                {
                    newRow = _tableNhanSu.NewRow();
                    ktt = RanDomGuid(listkey);
                    listkey.Add(ktt);
                    // The heading row with STT item.Key must be in the grid: FirstOrDefault gives
                    // null otherwise, and the next lines read its cells.
                    rowMoc = ugDanhSach.Rows.Where(u => u.Cells["STT"].Value.ToStr() == ((int)item.Key).ToStr()).FirstOrDefault();
                    newRow[_mapName.NameProperty(x => x.ID)] = 0;
                    newRow[_mapName.NameProperty(x => x.CT01)] = rowMoc.Cells[_mapName.NameProperty(x => x.CT01)].Value;
                    newRow[_mapName.NameProperty(x => x.ID_TK01)] = ktt;
                    newRow[_mapName.NameProperty(x => x.PhuLuc)] = 1;
                    newRow[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                    // Setting STT to the detail value is what the check above finds on later
                    // calls.
                    newRow[_mapName.NameProperty(x => x.STT)] = (int)item.Value;
                    // Index + 1 places the new row immediately below its heading, inheriting the
                    // heading's CT01 value copied above.
                    _tableNhanSu.Rows.InsertAt(newRow, rowMoc.Index + 1);
                }
            }
        }

        private void UpdateSoSoBHXH()
        {
            // Counts every grid row whose STT is not the heading value, so heading rows are
            // excluded; an empty grid gives 0.
            txtSoSoBHXH.Value = ugDanhSach.Rows.AsEnumerable().Where(a => a.Cells["STT"].Value.ToStr() != D05TS595Enum.TieuDe.ToInt().ToStr()).Count();
        }
        
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            var row = e.Row;
            // STT 0 marks a user-added row, which UpdateSoSoBHXH counts because it differs from
            // the heading value.
            row.Cells["STT"].Value = 0;
            // The key is kept in keyThanhVien and also recorded in listkey, so the next RanDomGuid
            // call receives it.
            keyThanhVien = RanDomGuid(listkey);
            listkey.Add(keyThanhVien);
            row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value = keyThanhVien;
            row.Cells[_mapName.NameProperty(x => x.PhuLuc)].Value = 1;
            row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = false;
        }

        private void uG_D05TS_595_CellListSelect(object sender, CellEventArgs e)
        {
            var key = e.Cell.Column.Key;
            var list = new ValueList();
            switch (key)
            {
                // A district column clears both itself and its ward column, because a ward depends
                // on the district. A ward column clears only itself.
                case "MaHuyen_KS":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Value = String.Empty;
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].Value = String.Empty;
                    break;
                case "MaXa_KS":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].Value = String.Empty;
                    break;
                case "MaHuyen_NN":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_NN)].Value = String.Empty;
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_NN)].Value = String.Empty;
                    break;
                case "MaXa_NN":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_NN)].Value = String.Empty;
                    break;
                case "MaHuyen_DangSS":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_DangSS)].Value = String.Empty;
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_DangSS)].Value = String.Empty;
                    break;
                case "MaXa_DangSS":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaXa_DangSS)].Value = String.Empty;
                    break;
                // Ma_BV has no dependent cell, so only it is cleared.
                case "Ma_BV":
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.Ma_BV)].Value = String.Empty;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Only the command name is passed on; what runs is decided by whoever supplied _event.
        /// </summary>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnNapDuLieu");
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnSaoChep");
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // This button sends the command named btnConvertToD03TS.
            _event.Invoke("btnConvertToD03TS");
        }
        #endregion Event
    }
}
