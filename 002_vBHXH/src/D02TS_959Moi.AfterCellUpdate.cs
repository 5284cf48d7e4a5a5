/*
 * Does two row-level jobs on a grid whose column keys are always resolved through
 * _mapName.NameProperty. After an edit to the STT_CT01 cell of a row whose Select cell holds a
 * value, it gives that row a new Guid in CT50 when CT50 is empty. Separately, loadlist rewrites
 * seven text cells of one row by appending Config.DonVi and the value of a partner column. Later
 * blocks in loadlist read partner cells that earlier blocks have already rewritten, so the order
 * of those blocks shapes the results.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
using nhibernateCor;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinEditors;
using NHibernate.Exceptions;
using NHibernate.Mapping;
using vBHXH;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        #region Event Controls
        /// <summary>
        /// Runs after a grid cell edit is committed. It acts only when the edited column is
        /// STT_CT01 and the row's Select cell is non-null with non-empty text, so edits to other
        /// columns, or rows with an empty Select, leave the row untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Any exception, including a failed cast of the Select value to bool, is caught and
            // shown to the user instead of leaving the grid event.
            try
            {
                var keyColumn = e.Cell.Column.Key;
                if (e.Cell != null && e.Cell.Column.Key == _mapName.NameProperty(c => c.STT_CT01) && e.Cell.Row.Cells[_mapName.NameProperty(c => c.Select)].Value != null && !string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(c => c.Select)].Value.ToString()))
                {
                    // Both branches below end in the same CT50 assignment under the same emptiness
                    // test. The value of Select, true or false, only decides whether Select is
                    // also written back as true.
                    if (e.Cell.Row.Cells[_mapName.NameProperty(c => c.Select)].Value != null && (bool)e.Cell.Row.Cells[_mapName.NameProperty(c => c.Select)].Value)
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.Select)].Value = true;
                        // CT50 counts as missing when it is null or its text is empty. A non-empty
                        // CT50 is kept, so editing STT_CT01 again does not replace a Guid the row
                        // already has.
                        if (e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value == null || (e.Cell.Row.Cells[_mapName.NameProperty(c => c.STT_CT01)].Value != null && (e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value != null && ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value.ToString()))))
                            e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value = Guid.NewGuid();
                    }
                    else if (e.Cell != null && e.Cell.Column.Key == _mapName.NameProperty(c => c.STT_CT01)
                             &&
                             (e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value == null ||
                              (e.Cell.Row.Cells[_mapName.NameProperty(c => c.STT_CT01)].Value != null &&
                               ConvertProcess.StrIsNullOrEmpty(
                                   e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value.ToString()))))
                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.CT50)].Value = Guid.NewGuid();
                    
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// For each of seven columns, a value that is not DBNull, not empty and does not contain
        /// Config.DonVi becomes value + Config.DonVi + partner value. A value that already contains
        /// Config.DonVi is skipped, so calling this again on an unchanged row leaves every cell as
        /// it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadlist(UltraGridRow rows)
        {
            if (rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.TSLD)];
                // If the partner Ma_DV_CHA_CQT is DBNull, TSLD itself is set to DBNull and its old
                // value is lost. Example: TSLD "A" with Ma_DV_CHA_CQT "B" gives "A" + Config.DonVi
                // + "B".
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.Ma_DV_CHA_CQT)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.Ma_DV_CHA_CQT)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)];
                // TSLD is read after the block above, so this appends the already combined value.
                // With TSLD_KV1 "C" and the example above, the result is "C" + Config.DonVi + "A"
                // + Config.DonVi + "B".
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.TSLD_KV1)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.TSLD)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)];
                // TSLD_KV2 is paired with Ma_HC_CQT, which this method never changes, so this join
                // does not depend on the blocks above.
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.Ma_HC_CQT)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.Ma_HC_CQT)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)];
                // LDHD_KV1 is joined with TSLD_KV2 as it was rewritten just above, carrying
                // Ma_HC_CQT along in the result.
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.TSLD_KV2)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)];
                // The chain continues here: LDHD_KV1_TSLD takes the updated LDHD_KV1, and the next
                // block takes this updated cell in turn, so reordering these blocks changes the
                // stored text.
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)];
                // LDHD_KV2 ends up holding its own value followed by the whole chain built from
                // LDHD_KV1_TSLD, LDHD_KV1 and TSLD_KV2.
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.LDHD_KV2)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.LDHD_KV1_TSLD)].Value : DBNull.Value;
            }
            if (rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)].Value != DBNull.Value && (!string.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)].Value.ToString()) && !rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)].Value.ToString().Contains(Config.DonVi)))
            {
                UltraGridCell cell = rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)];
                // LDHD is only read, never rewritten in this method, so this last join uses LDHD
                // exactly as loaded.
                cell.Value = rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)].Value != DBNull.Value && rows.Cells[_mapName.NameProperty(c => c.LDHD)].Value != DBNull.Value ? rows.Cells[_mapName.NameProperty(c => c.LDHD_TSLD)].Value + Config.DonVi + rows.Cells[_mapName.NameProperty(c => c.LDHD)].Value : DBNull.Value;
            }
        }
        #endregion
    }
}
