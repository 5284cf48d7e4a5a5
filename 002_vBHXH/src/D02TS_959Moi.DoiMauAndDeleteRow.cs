/*
 * Colors the cells of the ugDanhSach grid by column range according to the current procedure, and
 * deletes grid rows while collecting their database ids. DeleteUltraGridRow first passes the
 * selected rows to ChangeDataDelete, when that handler is set. It then deletes either the active
 * cell's row or the editable rows among the selection, adding each positive ID_DATA_D02 value to
 * IdDelete. Finally it moves editing to a row next to the deleted position and calls doimau and
 * TinhCong(true), so colors and totals are recomputed after every deletion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System.Web.Script.Serialization;
using Infragistics.Win;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

using vBHXH.Base;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void doimau()
        {

            // The two bao tang procedures split the colors at column 43. Every other procedure
            // highlights only columns 13 to 19.
            if (thutuc == D02TS959Enum_ThuTuc.ThuTucBaoTang || thutuc == D02TS959Enum_ThuTuc.BaoTangBHXH_LDNN)
            {
                // Nếu thủ tục bảo tăng ==> 1 - 43 cột : Màu xanh ; 44 Cột trở về sau : màu xanh lá nhạt
                foreach (var rw in ugDanhSach.Rows)
                {
                    // Rows for which IsColumnEditColor returns true keep the colors they already
                    // have.
                    if (!CheckEnumD02TS959.IsColumnEditColor(rw))
                    {
                        // Columns from index 43 to the last cell turn light green. For a 50-cell
                        // row that is indices 43 to 49.
                        for (int j = 43; j < rw.Cells.Count; j++)
                        {
                            this.ugDanhSach.Rows.ElementAt(rw.Index).Cells[j].Appearance.BackColor = Color.FromArgb(194, 214, 154);
                        }

                        for (int j = 0; j < 43; j++)
                        {
                            this.ugDanhSach.Rows.ElementAt(rw.Index).Cells[j].Appearance.BackColor = Color.SkyBlue;
                        }


                    }
                }
            }
            else
            {
                foreach (var rw in ugDanhSach.Rows)
                {
                    if (!CheckEnumD02TS959.IsColumnEditColor(rw))
                    {
                        for (int j = 0; j < rw.Cells.Count; j++)
                        {
                            // Indices 13 through 19 inclusive, seven columns, are tan, and all
                            // other columns are sky blue.
                            if (j >= 13 && j <= 19)
                            {
                                this.ugDanhSach.Rows.ElementAt(rw.Index).Cells[j].Appearance.BackColor = Color.Tan;
                            }
                            else
                            {
                                this.ugDanhSach.Rows.ElementAt(rw.Index).Cells[j].Appearance.BackColor = Color.SkyBlue;
                            }

                        }


                    }
                }
            }


        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            this.txtsotheBHYT.Value = "";
            if (ChangeDataDelete != null)
            {

                // Notification needs both an active row and at least one selected row. Otherwise
                // no row is passed to ChangeDataDelete.
                if (grid.ActiveRow != null && grid.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow item in grid.Selected.Rows)
                    {
                        // Both notes are reset to "0" before ChangeDataDelete is called for the row.
                        item.Cells["GHI_CHU_TANG"].Value = "0";
                        item.Cells["GHI_CHU_GIAM"].Value = "0";
                        ChangeDataDelete(grid.Rows[item.Index], d02Change);
                    }

                }

            }


            // KetQua holds the index of the last deleted row. It stays 0 when nothing is deleted.
            int KetQua = 0;
            // An active cell in an editable row takes priority, so only that row is deleted even
            // when other rows are selected.
            if (grid.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                string giatri = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID_DATA_D02"].Value.ToString();
                // An empty id becomes 0 and is not added to IdDelete. Non-numeric text makes
                // int.Parse throw.
                int d02tsid = int.Parse(String.IsNullOrEmpty(giatri) ? "0" : giatri);
                if (d02tsid > 0)
                    IdDelete.Add(d02tsid);
                KetQua = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                // The selection is rebuilt from editable rows only, so DeleteSelectedRows leaves
                // non-editable selected rows in place. KetQua ends at the last such row in
                // selection order.
                List<UltraGridRow> row = new List<UltraGridRow>();
                foreach (UltraGridRow item in grid.Selected.Rows)
                {
                    string giatri = item.Cells["ID_DATA_D02"].Value.ToString();
                    int Id = int.Parse(String.IsNullOrEmpty(giatri) ? "0" : giatri);
                    if (CheckEnumD02TS959.IsColumnEdit(item))
                    {

                        if (Id > 0)
                            IdDelete.Add(Id);
                        row.Add(item);
                        KetQua = item.Index;
                    }

                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(row.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // Later rows shift up after deletion. For example, deleting index 5 of 10 rows leaves
            // 9 rows, and the neighbours checked are indices 4 and 6.
            if (KetQua < grid.Rows.Count)
            {
                // The condition KetQua - 1 > 0 never selects row 0. When both neighbours qualify,
                // the second block runs last, so the following row stays active.
                if (KetQua - 1 > 0 && CheckEnumD02TS959.IsColumnEdit(grid.Rows[KetQua - 1]))
                {
                    grid.ActiveCell = this.ugDanhSach.Rows[KetQua - 1].Cells["HO_TEN"];
                    grid.Rows[KetQua - 1].Cells["HO_TEN"].Activate();
                    grid.PerformAction(UltraGridAction.AboveCellEnterEditMode);
                }
                if (KetQua + 1 < grid.Rows.Count && CheckEnumD02TS959.IsColumnEdit(grid.Rows[KetQua + 1]))
                {
                    grid.ActiveCell = this.ugDanhSach.Rows[KetQua + 1].Cells["HO_TEN"];
                    grid.Rows[KetQua + 1].Cells["HO_TEN"].Activate();
                    grid.PerformAction(UltraGridAction.AboveCellEnterEditMode);
                }
            }
            // Colors are reapplied after rows shift, because colors are set per cell index.
            doimau();
            TinhCong(true);
        }
    }
}
