/*
 * Imports spreadsheet rows into the D02TS grid by rebuilding its table from a list of template
 * rows fetched from _hsD02TsDTSrv. Each editable template row gets the sheet rows found under its
 * section header in the sheet, plus the grid's existing rows of the same kind when the dialog's
 * add-new option is set. The template row itself is appended after those rows. When add-new is
 * off, the STT values of the grid's old rows are collected into IdDelete. The rebuilt table then
 * becomes the grid's data source, each grid row's code cells are converted through CaseClass, and
 * Stt() runs last.
 */
namespace vBHXH
{
    using Base;
    using Frm;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Utils;

    public partial class D02TSFix : FunctionControlHasGrid
    {
        public void NapDuLIeu()
        {
            FrmReadExcel excel = new FrmReadExcel(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968152), "");
            // The grid's current columns are handed to the dialog, and everything below runs only
            // when the dialog closes with OK.
            if (excel.ShowDialog(base.GetTable().Columns, 2, new string[] { tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670) }) == DialogResult.OK)
            {
                try
                {
                    int num3;
                    hs_D02TS_dt hsD02Ts_dt;
                    DataRow row;
                    // Maps each section header to the entry that follows it, within the increase
                    // and the decrease groups. Keys mark a header, so the rows after it in the
                    // sheet belong to its section. Values mark where a section's rows end. For
                    // example, rows after TangTieuDeBHYT in the sheet are copied until a row
                    // tagged TangTieuDeBHTN appears.
                    Dictionary<D02TSEnum, D02TSEnum> dictionary = new Dictionary<D02TSEnum, D02TSEnum>
                    {
                        { 
                            D02TSEnum.TangTieuDeLaoDong,
                            D02TSEnum.TangTieuDeMucDong
                        },
                        { 
                            D02TSEnum.TangTieuDeMucDong,
                            D02TSEnum.TangTieuDeBHYT
                        },
                        { 
                            D02TSEnum.TangTieuDeBHYT,
                            D02TSEnum.TangTieuDeBHTN
                        },
                        { 
                            D02TSEnum.TangTieuDeBHTN,
                            D02TSEnum.CongTang
                        },
                        { 
                            D02TSEnum.GiamTieuDeLaoDong,
                            D02TSEnum.GiamTieuDeMucDong
                        },
                        { 
                            D02TSEnum.GiamTieuDeMucDong,
                            D02TSEnum.GiamTieuDeBHYT
                        },
                        { 
                            D02TSEnum.GiamTieuDeBHYT,
                            D02TSEnum.GiamTieuDeBHTN
                        },
                        { 
                            D02TSEnum.GiamTieuDeBHTN,
                            D02TSEnum.CongGiam
                        }
                    };
                    // Decides further down whether the grid's existing rows are carried over or
                    // their STT values are queued in IdDelete.
                    bool addNew = excel.AddNew;
                    DataTable dtExcel = excel.Table;
                    // An empty sheet only shows a message and returns before the grid or
                    // _tableNhanSu is touched.
                    if (excel.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968174), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968246), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    _tableNhanSu = base.GetTable();
                    if (dtExcel != null)
                    {
                        DataTable dataSource = (DataTable) ugDanhSach.DataSource;
                        // The template list drives the output order: the new table holds these
                        // rows in list order, each preceded by the rows copied for it.
                        List<hs_D02TS_dt> listHsD02Ts_dt = _hsD02TsDTSrv.GetAll_hs_d02tsdt_ByIDRef(-1, _loai);
                        if ((listHsD02Ts_dt != null) && (listHsD02Ts_dt.Count > 0))
                        {
                            int index = 0;
                            while (index < listHsD02Ts_dt.Count)
                            {
                                hsD02Ts_dt = listHsD02Ts_dt[index];
                                D02TSEnum dsTsEnum = (D02TSEnum) hsD02Ts_dt.STT;
                                // Only template rows accepted by IsColumnEdit receive copied data;
                                // other template rows are appended alone.
                                if (CheckEnumD02TS.IsColumnEdit(dsTsEnum))
                                {
                                    // Resetting ID here means the row built from this template at
                                    // the bottom of the loop carries ID 0.
                                    hsD02Ts_dt.ID = 0;
                                    // Sheet rows are copied only if the grid already has a row,
                                    // this is at least the third template row, and the previous
                                    // template row is a section header. For example, at index 1
                                    // nothing is copied even when index 0 is a header.
                                    if (((dtExcel.Rows.Count > 0) && (dataSource.Rows.Count >= 1)) && ((index > 1) && dictionary.ContainsKey((D02TSEnum) listHsD02Ts_dt[index - 1].STT)))
                                    {
                                        for (num3 = 0; num3 < dtExcel.Rows.Count; num3++)
                                        {
                                            if (!string.IsNullOrEmpty(dtExcel.Rows[num3]["D02TSEnum"].ToString()))
                                            {
                                                // Looks for the sheet row tagged with the same
                                                // header as the previous template row, and scans the
                                                // rows after it.
                                                if (dictionary.ContainsKey((D02TSEnum) dtExcel.Rows[num3]["D02TSEnum"]) && (((int) ((D02TSEnum) dtExcel.Rows[num3]["D02TSEnum"])) == listHsD02Ts_dt[index - 1].STT))
                                                {
                                                    int columnIndex = num3 + 1;
                                                    // Copies the sheet rows that follow the matching
                                                    // header.
                                                    while (columnIndex < dtExcel.Rows.Count)
                                                    {
                                                        // The loop stops at the next section boundary in the
                                                        // sheet. If the current template row is itself a
                                                        // section boundary, the loop stops before copying
                                                        // anything.
                                                        if (Enumerable.Any<KeyValuePair<D02TSEnum, D02TSEnum>>(dictionary, x => (x.Value == dsTsEnum)) || (!string.IsNullOrEmpty(dtExcel.Rows[columnIndex]["D02TSEnum"].ToString()) && Enumerable.Any<KeyValuePair<D02TSEnum, D02TSEnum>>(dictionary, x => (x.Value == (D02TSEnum) dtExcel.Rows[columnIndex]["D02TSEnum"]))))
                                                        {
                                                            num3 = columnIndex - 1;
                                                            break;
                                                        }
                                                        // The copy goes by _tableNhanSu's column names, so
                                                        // the sheet table must contain every one of them or
                                                        // the DataRow indexer throws and the catch below
                                                        // reports it.
                                                        DataRow row3 = _tableNhanSu.NewRow();
                                                        foreach (DataColumn column1 in row3.Table.Columns)
                                                        {
                                                            row3[column1.ColumnName] = dtExcel.Rows[columnIndex][column1.ColumnName];
                                                        }
                                                        // Copied rows take the template row's enum, whatever
                                                        // tag they had in the sheet.
                                                        row3["D02TSEnum"] = dsTsEnum;
                                                        // A null, DBNull or empty CT50 gets a fresh Guid, so
                                                        // each imported row has a non-empty CT50.
                                                        if (((row3[_mapName.NameProperty(x => x.CT50)] == null) || (row3[_mapName.NameProperty(x => x.CT50)] is DBNull)) || string.IsNullOrEmpty(row3[_mapName.NameProperty(x => x.CT50)].ToString()))
                                                        {
                                                            row3[_mapName.NameProperty(x => x.CT50)] = Guid.NewGuid();
                                                        }
                                                        // Rows with an empty ID are built but never added,
                                                        // so they are dropped silently.
                                                        if (!string.IsNullOrEmpty(row3["ID"].ToString()))
                                                        {
                                                            _tableNhanSu.Rows.InsertAt(row3, _tableNhanSu.Rows.Count);
                                                        }
                                                        // The default rate is written after the insert, but
                                                        // it still reaches the table because row3 is the
                                                        // same DataRow object that was inserted.
                                                        if ((row3[_mapName.NameProperty(x => x.TyleDong)] == null) || (row3[_mapName.NameProperty(x => x.TyleDong)] is DBNull))
                                                        {
                                                            row3[_mapName.NameProperty(x => x.TyleDong)] = 32.5;
                                                        }
                                                        columnIndex++;
                                                    }
                                                    // Only the first matching header in the sheet is
                                                    // used; later headers with the same tag are ignored.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The Any check is required because CopyToDataTable throws on
                                    // an empty sequence. Only grid rows whose CheckAdd() is 0 and
                                    // whose enum equals the template's are kept.
                                    if ((addNew && dataSource.AsEnumerable().Any<DataRow>(x => ((((D02TSEnum) x["D02TSEnum"]).CheckAdd() == 0) && (((D02TSEnum) x["D02TSEnum"]) == dsTsEnum)))) && (dataSource.Rows.Count >= 1))
                                    {
                                        foreach (DataRow row4 in dataSource.AsEnumerable().Where<DataRow>(x => (((D02TSEnum) x["D02TSEnum"]).CheckAdd() == 0) && (((D02TSEnum) x["D02TSEnum"]) == dsTsEnum)).CopyToDataTable<DataRow>().Rows)
                                        {
                                            DataRow row5 = _tableNhanSu.NewRow();
                                            foreach (DataColumn column2 in row5.Table.Columns)
                                            {
                                                // Existing grid rows are copied column by column
                                                // into new rows of _tableNhanSu, so the grid's old
                                                // table is not modified.
                                                row5[column2.ColumnName] = row4[column2.ColumnName];
                                            }
                                            // As with sheet rows, existing rows with an empty ID
                                            // are not carried over.
                                            if (!string.IsNullOrEmpty(row5["ID"].ToString()))
                                            {
                                                _tableNhanSu.Rows.InsertAt(row5, _tableNhanSu.Rows.Count);
                                            }
                                        }
                                    }
                                }
                                // The template row is appended after the rows copied for it, with
                                // STT forced to 0, so it never matches the STT greater than 0 test
                                // below.
                                row = DataTableProcess.CreateRow<hs_D02TS_dt>(_tableNhanSu, hsD02Ts_dt, null, null);
                                row["STT"] = 0;
                                _tableNhanSu.Rows.Add(row);
                                index++;
                            }
                        }
                        // Without add-new, the grid's old rows are replaced, so every old row with
                        // a positive STT is recorded in IdDelete.
                        if (!addNew)
                        {
                            foreach (DataRow row7 in dataSource.Rows)
                            {
                                if ((row7["STT"] != null) && (((int) row7["STT"]) > 0))
                                {
                                    IdDelete.Add((int) row7["STT"]);
                                }
                            }
                        }
                        // The grid switches to the rebuilt table only here, so an exception
                        // earlier in the try block leaves the grid showing its old rows.
                        ugDanhSach.DataSource = _tableNhanSu;
                        foreach (UltraGridRow row8 in ugDanhSach.Rows)
                        {
                            // Each grid row's province, district, ward, hospital and ethnicity
                            // cells are converted by the CaseClass helpers.
                            CaseClass.ThanhPhoConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.NOIKHAITINH)]);
                            CaseClass.ThanhPhoConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.DIACHITINH)]);
                            CaseClass.ThanhPhoConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.HOKHAUTINH)]);
                            CaseClass.ThanhPhoConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.NOICAP)]);
                            CaseClass.ThanhPhoConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.MA_TINH)]);
                            CaseClass.QuanHuyen_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.NOIKHAIQUANHUYEN)]);
                            CaseClass.PhuongXa_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.NOIKHAIPHUONGXA)]);
                            CaseClass.QuanHuyen_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.DIACHIQUANHUYEN)]);
                            CaseClass.PhuongXa_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.DIACHIPHUONGXA)]);
                            CaseClass.QuanHuyen_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.HOKHAUQUANHUYEN)]);
                            CaseClass.PhuongXa_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.HOKHAUPHUONGXA)]);
                            UltraGridCell cell = row8.Cells[_mapName.NameProperty(x => x.MA_BV)];
                            // The hospital conversion reads MA_TINH after that cell was converted
                            // above, so it receives the post-conversion value.
                            CaseClass.dm_BenhVien_ConvertMaToID(cell, row8.Cells[_mapName.NameProperty(x => x.MA_TINH)].Value.ToString());
                            CaseClass.Dantoc_ConvertMaToID(row8.Cells[_mapName.NameProperty(x => x.DANTOC)]);
                            LoadValueListToRow(row8);
                        }
                        // Stt() is called once, after every row has been converted.
                        Stt();
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from the import is shown to the user and not rethrown, and
                    // rows already added to _tableNhanSu stay there.
                    FormatProcess.ShowException(exception, false, "");
                }
            }
        }
    }
}
