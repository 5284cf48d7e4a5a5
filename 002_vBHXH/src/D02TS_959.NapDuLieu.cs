/*
 * Imports a D02TS_959 declaration from an Excel file read through FrmReadExcel and rebuilds the
 * grid from it. The service supplies a template list of declaration rows, and a new table is built
 * by walking that template in order. When an editable template row follows a section header, the
 * Excel rows under the matching header are copied in ahead of it, and in add mode the grid's
 * existing rows of that kind are kept too. The rebuilt table is then bound to the grid and totals
 * and numbering are recomputed. Optionally the linked 01/HBH form is recalculated as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using sdenum;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        public void NapDuLIeu(bool tichchonTK01)
        {
            FrmReadExcel frmReadExcel = new FrmReadExcel("D02TS_959", "");
            // Nothing changes unless the reader returns OK. Excel rows are later copied by every
            // column name of the new table, so the returned table must carry those columns.
            if (frmReadExcel.ShowDialog(GetTable().Columns, 2, new[] { "ID" }) == DialogResult.OK)
            {
                try
                {
                    // Only the keys are consulted: they are the four section header codes, and a
                    // row whose STT is one of them starts or ends a block of Excel detail rows.
                    var excelD02TsDictionary = new Dictionary<D02TS959Enum, D02TS959Enum>
                    {
                        {D02TS959Enum.TangTieuDeLaoDong, D02TS959Enum.TangTieuDeMucDong},
                        {D02TS959Enum.TangTieuDeMucDong, D02TS959Enum.CongTang},
                        {D02TS959Enum.GiamTieuDeLaoDong, D02TS959Enum.GiamTieuDeMucDong},
                        {D02TS959Enum.GiamTieuDeMucDong, D02TS959Enum.CongGiam}
                    };
                    // AddNew, chosen in the reader, decides between merging with the current grid
                    // rows and replacing them.
                    bool AddNew = frmReadExcel.AddNew;
                    var tableExcel = frmReadExcel.Table;
                    // An empty sheet returns here, before the loader is shown and before any state
                    // is touched.
                    if (tableExcel.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không tìm thấy dữ liệu trong Excel", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    txtsotheBHYT.Text = "";
                    // Every path after this point closes the loader, either at the end or in the
                    // catch.
                    ZThreadLoadingFrm.ShowForm(null, 0);
                    ZThreadLoadingFrm.UpdateLoading("Tiến hành đọc dữ liệu ...");
                    // The result is built in the table from GetTable, while the grid's current
                    // table is still read as tableF11; the grid is only rebound after the loop.
                    _tableNhanSu = GetTable();
                    if (tableExcel != null)
                    {
                        var tableF11 = (DataTable)ugDanhSach.DataSource;
                        // The template rows for IDRef -1 and the current _loai fix the order of
                        // the output; if the list is null or empty, none are added.
                        var listFunc = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                        if (listFunc != null && listFunc.Count > 0)
                        {
                            for (int i = 0; i < listFunc.Count; i++)
                            {
                                var item = listFunc[i];
                                var d02Ts959Enum = (D02TS959Enum)item.STT;
                                if (CheckEnumD02TS959.IsColumnEdit(d02Ts959Enum))
                                {
                                    item.ID = 0;
                                    if (tableExcel.Rows.Count > 0 && tableF11.Rows.Count >= 1)
                                    {
                                        // Detail rows are pulled only for an editable row whose
                                        // predecessor is a header code, and only from index 2 on.
                                        // Example: if template row 4 is TangTieuDeLaoDong and row
                                        // 5 is editable, the Excel rows after the Excel row with
                                        // that STT become rows of row 5's kind.
                                        if (i > 1 && excelD02TsDictionary.ContainsKey((D02TS959Enum)listFunc[i - 1].STT))
                                        {
                                            for (var j = 0; j < tableExcel.Rows.Count; j++)
                                            {
                                                // Rows with a blank STT cannot be header rows and
                                                // are skipped during the search.
                                                if (string.IsNullOrEmpty(tableExcel.Rows[j]["STT"].ToString()))
                                                    continue;
                                                var d02TsEnumExcel = (D02TS959Enum)tableExcel.Rows[j]["STT"];
                                                // Only the first Excel row matching the template
                                                // header is used, because the break after the copy
                                                // loop ends the search.
                                                if (!excelD02TsDictionary.ContainsKey(d02TsEnumExcel) || (int)d02TsEnumExcel != listFunc[i - 1].STT)
                                                    continue;
                                                // Copying runs from the row after the header up to
                                                // the next header code or the end of the sheet.
                                                for (var k = j + 1; k < tableExcel.Rows.Count; k++)
                                                {
                                                    if (!string.IsNullOrEmpty(tableExcel.Rows[k]["STT"].ToString()) && excelD02TsDictionary.Any(t => t.Key == (D02TS959Enum)tableExcel.Rows[k]["STT"]))
                                                    {
                                                        j = k - 1; break;
                                                    }
                                                    else
                                                    {
                                                        DataRow rowAdd = _tableNhanSu.NewRow();
                                                        foreach (DataColumn c in rowAdd.Table.Columns)
                                                        {
                                                            rowAdd[c.ColumnName] = tableExcel.Rows[k][c.ColumnName];
                                                        }
                                                        // Each copied row takes the editable row's code in
                                                        // place of whatever STT Excel had, and gets a new
                                                        // GUID in CT50.
                                                        rowAdd["STT"] = d02Ts959Enum;
                                                        rowAdd[_mapName.NameProperty(u => u.CT50)] = Guid.NewGuid();
                                                        // Rows without CALENDAR_MONTH are dropped; kept rows
                                                        // are appended at the end.
                                                        if (!string.IsNullOrEmpty(rowAdd["CALENDAR_MONTH"].ToString()))
                                                            _tableNhanSu.Rows.InsertAt(rowAdd, _tableNhanSu.Rows.Count);
                                                        // The default rate is set after insertion, but the
                                                        // inserted row is this same DataRow, so it still
                                                        // receives 32.5.
                                                        if (rowAdd[_mapName.NameProperty(u => u.TyleDong)] == null || rowAdd[_mapName.NameProperty(u => u.TyleDong)] is DBNull)
                                                            rowAdd[_mapName.NameProperty(u => u.TyleDong)] = 32.5;
                                                    }
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    ZThreadLoadingFrm.UpdateLoading("Lấy dữ liệu từ cơ sở dữ liệu lên phần mềm ...");
                                    // In add mode, the grid's current rows of this kind are
                                    // appended after the Excel rows. The Any check matters because
                                    // CopyToDataTable throws on an empty sequence.
                                    if (AddNew && tableF11.AsEnumerable().Any(t => (int)t["STT"] == (int)d02Ts959Enum) && tableF11.Rows.Count >= 1)
                                    {
                                        foreach (var dataRow in tableF11.AsEnumerable().Where(t => (int)t["STT"] == (int)d02Ts959Enum).CopyToDataTable().Rows)
                                        {
                                            DataRow rowAdd = _tableNhanSu.NewRow();
                                            foreach (DataColumn c in rowAdd.Table.Columns)
                                            {
                                                rowAdd[c.ColumnName] = ((DataRow)dataRow)[c.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(rowAdd["CALENDAR_MONTH"].ToString()))
                                                _tableNhanSu.Rows.InsertAt(rowAdd, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }
                                // Every template row, editable or not, comes after any detail rows
                                // gathered for it, with ID 0.
                                var dr = DataTableProcess.CreateRow<hs_D02TS_959_dt>(_tableNhanSu, item);
                                dr["ID"] = 0;
                                _tableNhanSu.Rows.Add(dr);
                            }
                        }


                        // In replace mode, every saved grid row (ID > 0) is queued in IdDelete,
                        // since the new table holds only rows with ID 0.
                        if (!AddNew)
                        {
                            foreach (DataRow row in tableF11.Rows)
                            {
                                if (row["ID"] != null && (int)row["ID"] > 0)
                                {
                                    IdDelete.Add((int)row["ID"]);
                                }
                            }
                        }
                        // TinhCong and Stt run only after the new table is bound.
                        ugDanhSach.BeginUpdate();
                        ugDanhSach.DataSource = _tableNhanSu;
                        ugDanhSach.EndUpdate();
                        TinhCong(true);
                        Stt();
                        // Replace mode recalculates with ChangeData and add mode with
                        // NapDuLieuD02, both using d02Change; MapBBTT follows in either case.
                        if (tichchonTK01)
                        {
                            ZThreadLoadingFrm.UpdateLoading("Đang tính toán Tờ khai sổ 01/HBH (*) ...");
                            if (!AddNew)
                            {
                                ChangeData(ugDanhSach, d02Change);
                            }
                            else
                            {
                                NapDuLieuD02(ugDanhSach, d02Change);
                            }
                            MapBBTT(ugDanhSach, d02Change);
                        }
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
                catch (Exception ex)
                {
                    // On failure the loader is closed and the exception shown. IDs already queued
                    // in IdDelete and a grid that has already been rebound stay as they are.
                    ZThreadLoadingFrm.CloseForm();
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }
    }
}
