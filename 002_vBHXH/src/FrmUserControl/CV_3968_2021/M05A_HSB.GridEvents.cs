/*
 * Manages the form's three row grids: it tracks which grid the user last clicked, adds or deletes
 * rows in that grid, sets the column layout of two of the grids, and runs a copy when the copy
 * dialog closes with OK. The mouse-click and cell-click handlers store the grid's name in
 * NameGridActive, and XoaDong and KeyInsert read that name to pick their target. Deleting a row
 * whose Id is above zero queues that Id in IdDelete1, IdDelete2 or IdDelete3, chosen by grid name.
 * Every delete or insert renumbers the grid through CapNhatStt, and edits and deletes clear
 * issaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using NHibernate.Linq;
using vBHXH.Utils;
using NHibernate;
using NHibernate.Tool.hbm2ddl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Frm;


namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class M05A_HSB : FunctionControlHasGrid
    {
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes this handler is attached only to FrmCopyData dialogs. Any other
                // sender throws, and the catch below reports the error.
                FrmCopyData frm = (FrmCopyData)sender;
                // The copy runs only when the dialog closes with OK. Cancel or a plain close does
                // nothing.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // SaoChep receives the dialog's IdRef, the IdrefSaoChep it returned and its
                    // khongXoa flag.
                    if (!String.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !String.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        public override bool XoaDong()
        {
            // Only the grid the user last clicked is processed; the other grids keep their rows.
            if ("ugDanhSach1".Equals(NameGridActive))
                return DeleteUltraGridRow(ugDanhSach1);
            else if ("ugDanhSach2".Equals(NameGridActive))
                return DeleteUltraGridRow(ugDanhSach2);
            else if ("ugDanhSach3".Equals(NameGridActive))
                return DeleteUltraGridRow(ugDanhSach3);
            // Returns true with no change when NameGridActive names none of the three grids, for
            // example before any grid has been clicked.
            return true;
        }
        private bool DeleteUltraGridRow(UltraGrid grid)
        {
            try
            {
                // An active cell deletes just that cell's row. With no active cell, the selected
                // rows are deleted instead. With neither, nothing changes and the method still
                // returns true.
                if (grid.ActiveCell != null)
                {
                    string strId = grid.Rows[grid.ActiveCell.Row.Index].Cells[_mapName1.NameProperty(a => a.Id)].Value.ToString();
                    // An empty Id is read as 0. For example, "" becomes "0", so id is 0 and
                    // nothing is queued. A non-numeric Id makes int.Parse throw, which ends in
                    // false.
                    int id = int.Parse(string.IsNullOrEmpty(strId) ? "0" : strId);
                    // Rows with Id 0, such as those added by insertrow, were never saved, so no
                    // database delete is queued for them.
                    if (id > 0)
                    {
                        if (grid.Name.Equals("ugDanhSach1"))
                        {
                            IdDelete1.Add(id);
                        }
                        else if (grid.Name.Equals("ugDanhSach2"))
                        {
                            IdDelete2.Add(id);
                        }
                        else
                            IdDelete3.Add(id);
                    }
                    // Passing false to Delete skips Infragistics' confirmation prompt.
                    grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
                    issaved = false;
                    CapNhatStt(grid);
                }
                else if (grid.Selected.Rows.Count > 0)
                {
                    // The selected rows are copied into drs during the loop, then selected again
                    // as a whole set before DeleteSelectedRows(false), which also skips the
                    // prompt.
                    List<UltraGridRow> drs = new List<UltraGridRow>();
                    foreach (UltraGridRow dr in grid.Selected.Rows)
                    {
                        string strId = dr.Cells[_mapName1.NameProperty(a => a.Id)].Value.ToString();
                        int id = int.Parse(string.IsNullOrEmpty(strId) ? "0" : strId);
                        // This if covers the whole else-if chain, so an Id is queued only when it
                        // is positive. The row is still added to drs either way.
                        if (id > 0)
                            if (grid.Name.Equals("ugDanhSach1"))
                            {
                                IdDelete1.Add(id);
                            }
                            else if (grid.Name.Equals("ugDanhSach2"))
                            {
                                IdDelete2.Add(id);
                            }
                            else
                                IdDelete3.Add(id);
                        drs.Add(dr);
                    }
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.AddRange(drs.ToArray());
                    grid.DeleteSelectedRows(false);
                    issaved = false;
                    // Row numbers are renumbered after a multi-row delete, as after the single
                    // active-cell delete above.
                    CapNhatStt(grid);

                }

                return true;
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported only as false.
                return false;
            }
        }
        private void ugDanhSachTH2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];

                // The Id column stays in the data for delete tracking but is hidden from the user.
                band.Columns["Id"].Hidden = true;//An Cột Id

                band.Columns[_mapName2.NameProperty(a => a.Ngay)].Width = 200;
                band.Columns[_mapName2.NameProperty(a => a.BienBanTnldSo)].Width = 200;
                band.Columns[_mapName2.NameProperty(a => a.BienBanTnldNgay)].Width = 200;
                band.Columns[_mapName2.NameProperty(a => a.NoiCap)].Width = 200;
                band.Columns[_mapName2.NameProperty(a => a.BienBanTngtSo)].Width = 200;
                band.Columns[_mapName2.NameProperty(a => a.BienBanTngtNgay)].Width = 200;



                // MaxLength caps how many characters the user can type into these text columns.
                band.Columns[_mapName2.NameProperty(a => a.BienBanTnldSo)].MaxLength = 100;
                band.Columns[_mapName2.NameProperty(a => a.NoiCap)].MaxLength = 500;
                band.Columns[_mapName2.NameProperty(a => a.BienBanTngtSo)].MaxLength = 100;


                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // Fixed headers plus the header button let the user pin columns in place while
                // scrolling sideways.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                BaseClass.FixGrid((UltraGrid)sender, true, false);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }


        }

        private void ugDanhSachTH3_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];

                // The layout matches ugDanhSachTH2_InitializeLayout, but with this grid's columns
                // and a wider NoiCap column.
                band.Columns["Id"].Hidden = true;//An Cột Id

                band.Columns[_mapName3.NameProperty(a => a.Ngay)].Width = 200;
                band.Columns[_mapName3.NameProperty(a => a.GiayKhamSo)].Width = 200;
                band.Columns[_mapName3.NameProperty(a => a.GiayKhamNgay)].Width = 200;
                band.Columns[_mapName3.NameProperty(a => a.NoiCap)].Width = 300;


                band.Columns[_mapName3.NameProperty(a => a.GiayKhamSo)].MaxLength = 100;
                band.Columns[_mapName3.NameProperty(a => a.NoiCap)].MaxLength = 500;


                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                BaseClass.FixGrid((UltraGrid)sender, true, false);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }


        }



        public override bool KeyInsert()
        {
            // Routes the insert to the grid named in NameGridActive. It returns true even when no
            // grid matches and no row is added.
            if (NameGridActive.Equals("ugDanhSach1"))
                insertrow(ugDanhSach1);
            else if (NameGridActive.Equals("ugDanhSach2"))
                insertrow(ugDanhSach2);
            else if (NameGridActive.Equals("ugDanhSach3"))
                insertrow(ugDanhSach3);
            return true;
        }



        private void insertrow(UltraGrid ug)
        {
            // AddNew appends a row to the grid's first band.
            UltraGridRow row = ug.DisplayLayout.Bands[0].AddNew();
            // An Id of 0 marks the row as unsaved, so deleting it later queues no Id. The Id
            // column name comes from _mapName1 for all three grids.
            row.Cells[_mapName1.NameProperty(a => a.Id)].Value = 0;
            CapNhatStt(ug);


        }

        private void ugDanhSach_MouseClick(object sender, MouseEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            // Both this handler and grid_cellClick set NameGridActive, so XoaDong and KeyInsert
            // act on whichever grid was touched last.
            NameGridActive = ultraGrid.Name;
        }
        private void grid_cellClick(object sender, ClickCellEventArgs e)
        {
            UltraGrid ultraGrid = (UltraGrid)sender;
            NameGridActive = ultraGrid.Name;
        }


        private void cbb_ValueChanged(object sender, EventArgs e)
        {
            // A value change both raises StatusValueChanged and marks the form as having unsaved
            // edits.
            StatusValueChanged = true;
            issaved = false;
        }
    }
}
