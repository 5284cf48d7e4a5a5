/*
 * Saves, deletes, numbers and copies the rows of the DK05_TS_959 declaration grid, which holds
 * heading rows (where CheckEnumDK05TS.IsColumnEdit is false) and editable person rows. The table
 * behind the grid is kept in _tableNhanSu. SaoChep rebuilds that table from another declaration
 * and a template, rebinds it, then calls Stt to renumber and restyle. IdDelete gathers the IDs of
 * stored rows removed by DeleteUltraGridRow or replaced by SaoChep, and SaveDetail passes it to
 * the detail service together with the new and flagged rows. SaveMaster writes the header text
 * boxes separately, and Delete removes the header and the details for IdRef.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using sdenum;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        #region Save

        /// <summary>
        /// Turns the grid's rows into detail entities and sends them to
        /// _hsDK05TS959DTSrv.AddUpdateDelete in one call, along with IdDelete.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_DK05TS_959_dt> hsDK05TS959DTs = new List<hs_DK05TS_959_dt>();
                List<hs_DK05TS_959_dt> lstcdns = new List<hs_DK05TS_959_dt>();
                _tableNhanSu = (DataTable)uG_DK05TS_959.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    // Heading rows and rows with an empty CT02 are skipped. A DBNull cell gives an
                    // empty string from ToString, so it is skipped too.
                    if (!CheckEnumDK05TS.IsColumnEdit(row) || string.IsNullOrEmpty(row["CT02"].ToString())) continue;
                    // MapTK01 and TrangThaiXoa are left out of the entity, and IdRef is
                    // forced to the current declaration.
                    var nhasu = DataTableProcess.CreateEntity<hs_DK05TS_959_dt>(row, new PropertyDefault<hs_DK05TS_959_dt>().Add(f => f.IdRef, int.Parse(IdRef)), "MapTK01", "TrangThaiXoa");
                    // A date is first parsed with ConvertCultureVN. Rows marked ChiCoNamSinh then
                    // pass it through ConvertCCNS, and other rows store the parsed value as text.
                    if (!string.IsNullOrEmpty(nhasu.NgaySinh))
                    {
                        if (nhasu.ChiCoNamSinh)
                            nhasu.NgaySinh = ConvertProcess.ConvertCCNS(ConvertProcess.ConvertCultureVN(nhasu.NgaySinh).ToString());
                        else
                            nhasu.NgaySinh = ConvertProcess.ConvertCultureVN(nhasu.NgaySinh).ToString();
                    }
                    // Trims the text fields that were read from the grid, and leaves null fields
                    // as null.
                    if (nhasu.SoDinhDanh != null)
                        nhasu.SoDinhDanh = nhasu.SoDinhDanh.Trim();
                    if (nhasu.Chame != null)
                        nhasu.Chame = nhasu.Chame.Trim();
                    if (nhasu.CT02 != null)
                        nhasu.CT02 = nhasu.CT02.Trim();
                    if (nhasu.TenTo != null)
                        nhasu.TenTo = nhasu.TenTo.Trim();
                    if (nhasu.MaTo != null)
                        nhasu.MaTo = nhasu.MaTo.Trim();
                    if (nhasu.GhiChu != null)
                        nhasu.GhiChu = nhasu.GhiChu.Trim();
                    if (nhasu.TenXa != null)
                        nhasu.TenXa = nhasu.TenXa.Trim();
                    if (nhasu.MaXa != null)
                        nhasu.MaXa = nhasu.MaXa.Trim();
                    // TrangThaiXoa is cast to bool only when ID > 0, because of short-circuit
                    // evaluation. An existing row gets into the list only when that flag is true.
                    if (nhasu.ID > 0 && (bool)row["TrangThaiXoa"])
                        lstcdns.Add(nhasu);
                    else
                    {
                        // A new row (ID <= 0) is queued only if CT02 still holds text after
                        // trimming.
                        if (nhasu.ID <= 0)
                        {
                            if((nhasu.CT02 != null) && !string.IsNullOrEmpty(nhasu.CT02.Trim()))
                                hsDK05TS959DTs.Add(nhasu);
                        }
                    }
                }
                // Flagged existing rows are placed after the new rows, in the same list handed to
                // the service.
                hsDK05TS959DTs.AddRange(lstcdns);
                _hsDK05TS959DTSrv.AddUpdateDelete(hsDK05TS959DTs, IdDelete);
            }
            catch (Exception ex)
            {
                // Any failure, including a bad IdRef parse or a bad cast, is shown to the user,
                // and false reports that the save did not finish.
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the header for IdRef, or creates a new one, and copies the four text boxes into
        /// it. There is no try/catch here, so exceptions reach the caller.
        /// </summary>
        protected override bool SaveMaster()
        {
            var dataMaster = _hsDK05TS959MSSrv.Get(IdRef) ?? new hs_DK05TS_959_ms();
            dataMaster.IdRef = int.Parse(IdRef);
            dataMaster.Dot = txtDot.Text;
            dataMaster.NamTinhThue = txtNam.Text;
            dataMaster.ThangTinhThue = txtThang.Text;
            dataMaster.DoiTuongThamGia = txtDoiTuongThamGia.Text;
            // Update is chosen when the entity already has an ID above zero; any other ID means an
            // Add.
            if (dataMaster.ID > 0)
                _hsDK05TS959MSSrv.Update_hs_DK05TS_959_ms(dataMaster);
            else
                _hsDK05TS959MSSrv.Add_hs_DK05TS_959_ms(dataMaster);
            return true;
        }

        /// <summary>
        /// The header is deleted first and the details after it. If the header delete throws, the
        /// details stay, the text box keeps its text, and false is returned.
        /// </summary>
        protected override bool Delete()
        {
            bool check = true;
            try
            {
                _hsDK05TS959MSSrv.DeleteAll(int.Parse(IdRef));
                txtDoiTuongThamGia.Text = "";
                _hsDK05TS959DTSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                check = false;
            }

            return check;
        }

        #endregion

        #region Command Btton Toolbar & key

        #region button
        /// <summary>
        /// Renumbers CT01 for every editable row and styles each heading row as bold, read-only and
        /// PowderBlue.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                var rowCount = uG_DK05TS_959.Rows.Count;
                if (rowCount > 0)
                {
                    int stt = 0;
                    string tenTo = "";
                    foreach (UltraGridRow row in uG_DK05TS_959.Rows)
                    {
                        // The value is read before the cell is overwritten, because a heading
                        // row's current CT01 becomes the prefix for the rows that follow it.
                        var ct02 = row.Cells["CT01"].Value.ToString();
                        // A heading row resets the counter to zero and stores its own CT01 as the
                        // prefix for the rows below it.
                        if (CheckEnumDK05TS.IsColumnEdit(row))
                        {
                            try
                            {
                                // Numbering restarts after each heading and is prefixed by that
                                // heading's CT01 text. For a heading "A", the rows below it
                                // become "A.1", "A.2"; rows before any heading get "1", "2".
                                row.Cells["CT01"].Value = string.IsNullOrEmpty(tenTo) ? string.Format("{0}", (++stt).ToString()) : string.Format("{0}.{1}", tenTo, (++stt).ToString());
                            }
                            catch (Exception ex)
                            {
                                FormatProcess.ShowException(ex);
                            }
                        }
                        else
                        {
                            stt = 0;
                            tenTo = ct02;
                            foreach (var cell in row.Cells)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = Color.PowderBlue;
                            }
                        }
                    }
                    // Clears the selection so that no row is left highlighted after renumbering.
                    uG_DK05TS_959.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Returns true even when inserting throws; the error is only shown.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// The Insert key goes through InsertRow, so it behaves like the toolbar button.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                return this.InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Like InsertRow, this reports true even after a caught exception.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(uG_DK05TS_959);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Opens the copy dialog modally. frm_Closed is attached before ShowDialog, so it runs when
        /// the dialog closes, and the form is disposed once ShowDialog returns.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref,kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilds the grid from the declaration idrefSaoChep. Source rows get ID 0, so the save
        /// adds them as new. khongXoa chooses whether the current rows in each section are kept or
        /// queued for deletion.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The header's DoiTuongThamGia is copied only when a stored header with a positive ID
            // exists; otherwise the box is cleared.
            var dataMaster = _hsDK05TS959MSSrv.Get(idrefSaoChep.ToString());
            if ((dataMaster != null) && (dataMaster.ID > 0))
            {
                txtDoiTuongThamGia.Text = dataMaster.DoiTuongThamGia;
            }
            else
            {
                txtDoiTuongThamGia.Text = "";
            }
            // Starts from a fresh table. If the source detail list is null, the grid is not
            // rebound and Stt is not run.
            _tableNhanSu = GetTable();
            _lstHsDK05TS959DT = _hsDK05TS959DTSrv.GetAll_hs_DK05TS959dt_ByIDSaochep(idrefSaoChep);
            if (_lstHsDK05TS959DT != null)
            {
                foreach (var cdn in _lstHsDK05TS959DT)
                {
                    // Dates are brought back to display text, with year-only rows going through
                    // ConvertCCNSFixYear.
                    if (cdn.ChiCoNamSinh && cdn.NgaySinh != null)
                        cdn.NgaySinh = ConvertProcess.ConvertDateToString(ConvertProcess.ConvertCCNSFixYear(cdn.NgaySinh));
                    else if (!cdn.ChiCoNamSinh && cdn.NgaySinh != null)
                        cdn.NgaySinh = ConvertProcess.ConvertDateToString(ConvertProcess.ConvertCultureVNFix(cdn.NgaySinh));
                    // TenTo is cut to its first 255 characters; for example, a 300-character name
                    // keeps 255.
                    if (!string.IsNullOrEmpty(cdn.TenTo) && cdn.TenTo.Length > 255)
                    {
                        cdn.TenTo = cdn.TenTo.Substring(0, 255);
                    }
                }
                var dataSource = (DataTable)uG_DK05TS_959.DataSource;
                // Uses the rows stored under IdRef -1 as the layout template. Each item's STT is
                // cast to DK05TSEnum to tell editable sections from headings.
                var lstHsDK05TS959dt = _hsDK05TS959DTSrv.GetAll_hs_DK05TS959dt_ByIDRef(-1);
                if (lstHsDK05TS959dt != null && lstHsDK05TS959dt.Count > 0)
                {
                    foreach (var item in lstHsDK05TS959dt)
                    {
                        var dsTsEnum = (DK05TSEnum)item.STT;
                        if (CheckEnumDK05TS.IsColumnEdit(dsTsEnum))
                        {
                            // Copies every source row whose STT matches this section, zeroes its
                            // ID, and gives it a new Guid in MapTK01 when that cell is null,
                            // DBNull or empty.
                            if (_lstHsDK05TS959DT != null && _lstHsDK05TS959DT.Count > 0 && _lstHsDK05TS959DT.Where(f => f.STT == (int)dsTsEnum).ToList().Count > 0 && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (hs_DK05TS_959_dt cdn in _lstHsDK05TS959DT.Where(f => f.STT == (int)dsTsEnum))
                                {
                                    var newCdn = DataTableProcess.CreateRow<hs_DK05TS_959_dt>(_tableNhanSu, cdn);
                                    newCdn["ID"] = 0;
                                    if (newCdn[_mapName.NameProperty(x => x.MapTK01)] == null || newCdn[_mapName.NameProperty(x => x.MapTK01)] is DBNull || newCdn[_mapName.NameProperty(x => x.MapTK01)] == null || string.IsNullOrEmpty(newCdn[_mapName.NameProperty(x => x.MapTK01)].ToString()))
                                        newCdn[_mapName.NameProperty(x => x.MapTK01)] = Guid.NewGuid();
                                    _tableNhanSu.Rows.Add(newCdn);
                                }
                            }
                            // With khongXoa set, the grid's current rows for this section are
                            // appended after the copied ones. The Any check matters because
                            // CopyToDataTable throws on an empty sequence.
                            if (khongXoa && (dataSource.AsEnumerable().Any(x => x["STT"].Equals((int)dsTsEnum))) && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow row in dataSource.AsEnumerable().Where(x => x["STT"].Equals((int) dsTsEnum)).CopyToDataTable().Rows)
                                {
                                    DataRow newRow = _tableNhanSu.NewRow();
                                    // A DataRow belongs to only one table, so each value is copied
                                    // by column name into a row created by _tableNhanSu.
                                    foreach (DataColumn column in newRow.Table.Columns)
                                    {
                                        newRow[column.ColumnName] = row[column.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(newRow);
                                }
                            }
                            else
                            {
                                // This branch runs when khongXoa is false or the section has no
                                // current rows. Stored rows in the section go into IdDelete, and
                                // the template row is added in their place.
                                foreach (DataRow row in dataSource.AsEnumerable().Where(x => x["STT"].Equals((int) dsTsEnum)))
                                {
                                    if (((int)row["ID"]) > 0)
                                        IdDelete.Add((int)row["ID"]);
                                }
                                _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, item));
                            }
                        }
                        else
                        {
                            // Heading items from the template are added with ID 0.
                            var newRow = DataTableProcess.CreateRow(_tableNhanSu, item);
                            newRow["ID"] = 0;
                            _tableNhanSu.Rows.Add(newRow);
                        }
                    }
                }
                // Rebinds the grid and then renumbers it, so that the heading styling is applied
                // to the new rows.
                uG_DK05TS_959.DataSource = _tableNhanSu;
                Stt();
            }

        }

        #endregion
        #region method
        /// <summary>
        /// Deletes either the row of the active cell or the selected rows, but only editable ones.
        /// IDs above zero are queued in IdDelete, and an empty ID counts as 0. Focus then moves
        /// back into CT02.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int selectIndex = 0;
            if (grid.ActiveCell != null && CheckEnumDK05TS.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var idS = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                var id = int.Parse(string.IsNullOrEmpty(idS) ? "0" : idS);
                if (id > 0)
                    IdDelete.Add(id);
                selectIndex = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else
            {
                // Heading rows in the selection are dropped from it before DeleteSelectedRows
                // runs, so only editable rows are removed.
                if (grid.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        var idS = row.Cells["ID"].Value.ToString();
                        var id = int.Parse(string.IsNullOrEmpty(idS) ? "0" : idS);
                        if (CheckEnumDK05TS.IsColumnEdit(row))
                        {
                            if (id > 0)
                                IdDelete.Add(id);
                            rows.Add(row);
                            selectIndex = row.Index;
                        }
                    }
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.AddRange(rows.ToArray());
                    grid.DeleteSelectedRows(false);
                }
            }
            // When the last row was deleted, selectIndex equals Rows.Count, and no cell is
            // activated.
            if (selectIndex < grid.Rows.Count)
            {
                // The check is > 0, so row 0 is never activated here. For example, with
                // selectIndex 1 this block is skipped.
                if ((selectIndex - 1) > 0)
                {
                    if (CheckEnumDK05TS.IsColumnEdit(grid.Rows[selectIndex - 1]))
                    {
                        grid.ActiveCell = uG_DK05TS_959.Rows[selectIndex - 1].Cells["CT02"];
                        grid.Rows[selectIndex - 1].Cells["CT02"].Activate();
                        grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }

                // The row now at the deleted position is activated after the earlier one. When
                // both are editable, this activation is the one that remains.
                if (selectIndex < grid.Rows.Count)
                {
                    if (CheckEnumDK05TS.IsColumnEdit(grid.Rows[selectIndex]))
                    {
                        grid.ActiveCell = uG_DK05TS_959.Rows[selectIndex].Cells["CT02"];
                        grid.Rows[selectIndex].Cells["CT02"].Activate();
                        grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
        }
        #endregion

        #region EventControl
        /// <summary>
        /// Clears the row's earlier errors, then checks editable rows that hold data. It marks CT02
        /// and STTNguoiThamGia when they are blank and returns false if either one is.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool check = true;
            row.ClearErrors();
            // Resets the CT02 column error explicitly, in addition to ClearErrors.
            row.SetColumnError(row.Table.Columns["CT02"], "");
            if (CheckEnumDK05TS.IsColumnEdit(row))
            {
                if (RowHasData(row))
                {
                    if (ConvertProcess.StrIsNullOrEmpty(row["CT02"].ToString().Trim()))
                    {
                        row.SetColumnError("CT02", "Không được để trống trường dữ liệu");
                        row.RowError = "Không được để trống trường dữ liệu";
                        check = false;
                    }

                    if (ConvertProcess.StrIsNullOrEmpty(row[_mapName.NameProperty(x => x.STTNguoiThamGia)].ToString().Trim()))
                    {
                        row.SetColumnError(_mapName.NameProperty(x => x.STTNguoiThamGia), "Không được để trống trường dữ liệu");
                        row.RowError = "Không được để trống trường dữ liệu";
                        check = false;
                    }
                }
            }
            return check;
        }
        #endregion
        #endregion
    }
}
