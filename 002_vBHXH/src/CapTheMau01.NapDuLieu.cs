/*
 * Loads rows read from an Excel sheet into the CapTheMau01 grid and sets up lookup combos on its
 * columns. NapDuLieu takes the sheet through FrmReadExcel, then builds a fresh table by walking
 * the template row list from _icapthemau01_dt in order. Each template row is added once, and ahead
 * of each editable row whose previous template row is a section header, the sheet rows that follow
 * the matching header are inserted. The new table then replaces the grid's data source, combos are
 * attached to editable rows, and the control is marked unsaved. CreateCombo names the lookup
 * columns for the grid's first band.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using AppLimit.CloudComputing.SharpBox;
using System.Linq.Expressions;
using vBHXH.Base;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        /// <summary>
        /// Nothing happens unless the dialog returns OK; after that, any exception is shown through
        /// FormatProcess.ShowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void NapDuLieu()
        {
            var ff = new FrmReadExcel("Thub0osg6+/RC465uAnYBBN7wzRif/tXtDecvMYHJ0g1bdrYULv30tqKSCBVXGfF_SheetName");
            // The dialog gets the grid table's columns and the extra column name "flag", which
            // every lookup below reads to tell section headers from data rows.
            if (ff.ShowDialog(GetTable().Columns,2, new string[] { "flag" }) == DialogResult.OK)
            {
                try
                {
                    DataTable dtExcel;
                    
                    // Links each section header to the next one; only the three keys mark where a
                    // section starts in the sheet, so a row flagged DongCuoi does not end a
                    // section's copy loop.
                    Dictionary<Mau01959Enum, Mau01959Enum> dicNextProperty = new Dictionary<Mau01959Enum, Mau01959Enum>
                    {
                        { Mau01959Enum.TieuDe_NghiOmDaiNgay,Mau01959Enum.TieuDe_DeNghiKCapThe},
                        { Mau01959Enum.TieuDe_DeNghiKCapThe,Mau01959Enum.TieuDe_DieuChinhKhac},
                        { Mau01959Enum.TieuDe_DieuChinhKhac,Mau01959Enum.DongCuoi}
                    };
                    // AddNew decides both whether the old DeNghiKCapThe rows are copied again and
                    // whether old flags go into IdDelete.
                    var isAddNew = ff.AddNew;
                    dtExcel = ff.Table;
                    if (ff.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show(@"Không có dữ liệu để nạp!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    ZThreadLoadingFrm.ShowForm("Đang đọc dữ liệu từ Excel!");
                    // The result is built from an empty table from GetTable rather than edited in
                    // place; dtSource keeps the old grid rows for the checks below.
                    TableNhanSu = GetTable();
                    if (dtExcel != null)
                    {

                        DataTable dtSource = ugDanhSach.DataSource as DataTable;

                        // The template list sets the order of the new table: every template row
                        // ends up in it once, in list order, through CreateRow at the end of each
                        // pass.
                        IList<CapTheMau01_dt> _lstDsMau = _icapthemau01_dt.GetDSMau();
                        // Keeps the DeNghiKCapThe re-copy to at most once, at the first editable
                        // template row that meets its conditions.
                        bool daChepKCapThe = false;
                        if (_lstDsMau != null && _lstDsMau.Count > 0)
                        {
                            for (int di = 0; di < _lstDsMau.Count; di++)
                            {
                                Mau01959Enum dsTsEnum = (Mau01959Enum)_lstDsMau[di].STT;
                                if (CheckEnumMau01.IsColumnEdit(dsTsEnum))
                                {
                                    CapTheMau01_dt capThe = _lstDsMau[di];
                                    // ID is reset on the template object itself, and CreateRow
                                    // below reads that same object, so editable rows enter the
                                    // table with ID 0.
                                    capThe.ID = 0;
                                    // Excel và table có ít nhất một row
                                    if (dtExcel.Rows.Count > 0)
                                    {
                                        // Sheet rows are imported only for an editable row right
                                        // after a section header, and only when the old grid table
                                        // has a row; di > 0 keeps the di - 1 index in range.
                                        if (dtSource.Rows.Count >= 1 && di > 0 && dicNextProperty.ContainsKey((Mau01959Enum)_lstDsMau[di - 1].STT))
                                        {
                                            for (int i = 0; i < dtExcel.Rows.Count; i++)
                                            {
                                                // Rows with an empty flag cannot be headers, so the
                                                // search skips them.
                                                if (string.IsNullOrEmpty(dtExcel.Rows[i]["flag"].ToString()))
                                                {
                                                    continue;
                                                }

                                                Mau01959Enum _dtExcelEnum = (Mau01959Enum)dtExcel.Rows[i]["flag"];

                                                // Finds the sheet row flagged with the same header
                                                // as the previous template row. Example: if template
                                                // row di - 1 is TieuDe_DeNghiKCapThe, the search
                                                // stops at the first sheet row with that flag and
                                                // copies the rows after it.
                                                if (dicNextProperty.ContainsKey(_dtExcelEnum) && (int)_dtExcelEnum == (_lstDsMau[di - 1].STT))
                                                {
                                                    for (int j = i + 1; j < dtExcel.Rows.Count; j++)
                                                    {
                                                        // Stops at the next sheet row flagged with any
                                                        // dictionary key, that is the next section header;
                                                        // with no such row the copy runs to the last sheet
                                                        // row.
                                                        if (!string.IsNullOrEmpty(dtExcel.Rows[j]["flag"].ToString()) && dicNextProperty.Any(x => x.Key == (Mau01959Enum)dtExcel.Rows[j]["flag"]))
                                                        {
                                                            // i is moved to the row before the header, but the
                                                            // break after the copy leaves the search anyway, so
                                                            // one block is copied per template row.
                                                            i = j - 1;
                                                            break;
                                                        }
                                                        // Columns are copied by name from the sheet row, so
                                                        // every column of TableNhanSu must also exist in the
                                                        // sheet table or the lookup throws.
                                                        DataRow dataRow = TableNhanSu.NewRow();
                                                        foreach (DataColumn dataColumn in dataRow.Table.Columns)
                                                        {
                                                            dataRow[dataColumn.ColumnName] = dtExcel.Rows[j][dataColumn.ColumnName];
                                                        }

                                                        // The sheet's flag is replaced by the editable
                                                        // template row's enum, tagging the row as part of
                                                        // that section.
                                                        dataRow["flag"] = dsTsEnum;
                                                        // NoiDung is cut to its first 255 characters and
                                                        // DBNull becomes an empty string; a 300-character
                                                        // text keeps characters 0 to 254.
                                                        if (dataRow[_mapName.NameProperty(b => b.NoiDung)] != DBNull.Value)
                                                        {
                                                            dataRow[_mapName.NameProperty(b => b.NoiDung)] =
                                                                dataRow[_mapName.NameProperty(b => b.NoiDung)].ToString().Length <= 255
                                                                    ? dataRow[_mapName.NameProperty(b => b.NoiDung)].ToString()
                                                                    : dataRow[_mapName.NameProperty(b => b.NoiDung)].ToString().Substring(0, 255);
                                                        }
                                                        else dataRow[_mapName.NameProperty(b => b.NoiDung)] = "";
                                                        // GhiChu gets the same treatment with a
                                                        // 500-character limit.
                                                        if (dataRow[_mapName.NameProperty(b => b.GhiChu)] != DBNull.Value)
                                                        {
                                                            dataRow[_mapName.NameProperty(b => b.GhiChu)] =
                                                                dataRow[_mapName.NameProperty(b => b.GhiChu)].ToString().Length <= 500
                                                                    ? dataRow[_mapName.NameProperty(b => b.GhiChu)].ToString()
                                                                    : dataRow[_mapName.NameProperty(b => b.GhiChu)].ToString().Substring(0, 500);
                                                        }
                                                        else dataRow[_mapName.NameProperty(b => b.GhiChu)] = "";
                                                        // Rows without HoTen are dropped, so blank sheet
                                                        // lines in a section add nothing; kept rows go to
                                                        // the end of the table, ahead of the template row
                                                        // added after this block.
                                                        if (!string.IsNullOrEmpty((dataRow[_mapName.NameProperty(b => b.HoTen)].ToString())))
                                                            TableNhanSu.Rows.InsertAt(dataRow, TableNhanSu.Rows.Count);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        // In add mode, rows already in the grid flagged
                                        // DeNghiKCapThe are copied across again, so the import
                                        // adds to them instead of replacing them. This happens
                                        // only when at least one existing row has a HoTen.
                                        if (isAddNew && !daChepKCapThe
                                         && dtSource.AsEnumerable().Any(dataRow => !string.IsNullOrEmpty((dataRow[_mapName.NameProperty(b => b.HoTen)].ToString())))
                                         && dtSource.AsEnumerable().Any(b => b["flag"] != DBNull.Value && Convert.ToInt32(b["flag"]) == (int)Mau01959Enum.DeNghiKCapThe)
                                          && !(dtSource.Rows.Count < 1))
                                        {
                                            // Set before copying so later template rows skip this
                                            // block.
                                            daChepKCapThe = true;
                                            // The Any check above makes sure the Where result has
                                            // rows, which CopyToDataTable needs, since it throws
                                            // on an empty sequence.
                                            foreach (DataRow dataRow2 in dtSource.AsEnumerable()
                                                .Where(b => b["flag"] != DBNull.Value && Convert.ToInt32(b["flag"]) == (int)Mau01959Enum.DeNghiKCapThe)
                                                .CopyToDataTable()
                                                .Rows)
                                            {
                                                DataRow dataRow = TableNhanSu.NewRow();
                                                foreach (DataColumn dataColumn in dataRow.Table.Columns)
                                                {
                                                    dataRow[dataColumn.ColumnName] = dataRow2[dataColumn.ColumnName];
                                                }
                                                // Each old row goes in at Count - 1, just before the
                                                // row last added to the new table; as Count grows
                                                // that row stays last, so the copied rows keep their
                                                // order ahead of it.
                                                if (!string.IsNullOrEmpty((dataRow[_mapName.NameProperty(b => b.HoTen)].ToString())))
                                                    TableNhanSu.Rows.InsertAt(dataRow, TableNhanSu.Rows.Count - 1);
                                            }
                                        }
                                    }
                                }
                                // Every template row is added after any rows imported for it,
                                // whether or not it is editable.
                                DataRow dr =
                                DataTableProcess.CreateRow(TableNhanSu, _lstDsMau[di]);
                                TableNhanSu.Rows.Add(dr);
                            }
                        }
                        // In replace mode each old grid row with a positive flag adds that flag
                        // value to IdDelete; rows with null, DBNull, zero or negative flags are
                        // left out.
                        if (!isAddNew)
                        {
                            foreach (DataRow dataRow in dtSource.Rows)
                            {
                                if (dataRow["flag"] != null && dataRow["flag"] != DBNull.Value && (int)dataRow["flag"] > 0)
                                {
                                    IdDelete.Add((int)dataRow["flag"]);
                                }
                            }
                        }

                        // Binding the new table replaces the old rows in the grid, so the combos
                        // below are made on the new grid rows.
                        ugDanhSach.DataSource = TableNhanSu;

                        foreach (var item in ugDanhSach.Rows)
                        {
                            if (CheckEnumMau01.IsColumnEdit(item))
                            {
                                createComboForRow(item);
                            }

                        }
                        Stt();
                        // Marks the control as holding unsaved changes.
                        issaved = false;
                    }
                    else
                    {
                        return;
                    }


                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
                finally
                {
                    // Runs on success, on failure and on the early returns inside the try block.
                    ZThreadLoadingFrm.CloseForm();
                }
            }
            else
            {

            }
        }
        /// <summary>
        /// Collects the bound column names of seven lookup fields through _mapName and hands them
        /// to CaseClass.CreateCombo for the grid's first band.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateCombo(UltraGrid ug)
        {
            List<string> lstKey = new List<string>();
            lstKey.Add((_mapName).NameProperty(b => b.QuocTich));
            lstKey.Add((_mapName).NameProperty(b => b.Tinh_LH));
            lstKey.Add((_mapName).NameProperty(b => b.Tinh_HK));
            lstKey.Add((_mapName).NameProperty(b => b.BenhVien));
            lstKey.Add((_mapName).NameProperty(b => b.Tinh_BenhVien));
            lstKey.Add((_mapName).NameProperty(b => b.GioiTinh));
            lstKey.Add((_mapName).NameProperty(b => b.CCNS));
            CaseClass.CreateCombo(lstKey, ug.DisplayLayout.Bands[0]);
        }
    }
}
