/*
 * Imports spreadsheet rows into the staff grid of this form. NapDuLIeu lets the user pick a sheet
 * through FrmReadExcel, then rebuilds _tableNhanSu from the template rows the service returns for
 * ID -1 and _loai. Each editable template row that follows a heading row takes the sheet rows
 * listed under that same heading. When the old list is kept, its named grid rows are added once;
 * otherwise the IDs of the saved grid rows go into IdDelete. The new table is then bound to
 * ugDanhSach, and doimau, loadlist, TinhCong, Stt and MapBBTT run on it in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Windows.Forms;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        #region Delagate

        public void NapDuLIeu()
        {
            // The first argument is passed through unchanged and is not interpreted here.
            var f = new FrmReadExcel("1G1D1UADPAA0U6518031C12D__14","");

            // The dialog gets the columns of an empty grid table, with ID excluded, so the sheet
            // is read into the same columns; nothing happens unless the user confirms with OK.
            if(f.ShowDialog(GetTable().Columns,2, new[]{"ID"}) == DialogResult.OK)
            {

                try
                {
                    // Each key is a heading row number, and its value is the row that follows it.
                    // Only the keys are used below: they mark where a block of people starts in
                    // the template and where it ends in the sheet.
                    var dic = new Dictionary<D02TS959Enum, D02TS959Enum>()
                               {
                                   {D02TS959Enum.TangTieuDeLaoDong, D02TS959Enum.TangTieuDeMucDong},
                                   {D02TS959Enum.TangTieuDeMucDong, D02TS959Enum.CongTang},
                                   {D02TS959Enum.GiamTieuDeLaoDong, D02TS959Enum.GiamTieuDeMucDong},
                                   {D02TS959Enum.GiamTieuDeMucDong, D02TS959Enum.CongGiam}
                               };
                    //Biến cờ xác định là danh sách mới thêm hay danh sách cũ, là true thì danh sach cũ, false mới nhập
                    bool third = f.AddNew;
                    // Ensures the old grid rows are copied only once, at the first editable
                    // template row, and not again for every row after it.
                    bool daChepDsCu = false;

                    DataTable dtExcel = f.Table;
                    // An empty sheet goes straight to the message in the else branch. The finally
                    // block still closes the loading form there, although this path never opened
                    // it.
                    if(f.Table.Rows.Count > 0)
                    {
                        txtsotheBHYT.Text = "";
                        ZThreadLoadingFrm.ShowForm("NAP_DU_LIEU_EXCEL", ParentForm.Handle);
                        // Rebuilds the table from scratch; the grid keeps its old table in
                        // dtugGrdDanhmuc until the new one is bound below.
                        _tableNhanSu = GetTable();
                        if(dtExcel != null)
                        {
                            DataTable dtugGrdDanhmuc = (DataTable)ugDanhSach.DataSource;
                            // The template rows come back in display order. Their STT values are
                            // the D02TS959Enum numbers that decide where the sheet rows are
                            // placed.
                            var d02tsdt_result = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                            if(d02tsdt_result != null && d02tsdt_result.Count > 0)
                            {
                                for(int i = 0; i < d02tsdt_result.Count; i++)
                                {
                                    hs_D02TS_959_dt TsRowDatabase = d02tsdt_result[i];
                                    var d02TsEnum = (D02TS959Enum)TsRowDatabase.STT;
                                    if(CheckEnumD02TS959.IsColumnEdit(d02TsEnum))
                                    {
                                        // The ID is reset so that the copied template row is
                                        // treated as unsaved.
                                        TsRowDatabase.ID = 0;
                                        // Sheet rows are only placed at template index 2 or later,
                                        // and only when the grid already had at least one row.
                                        if(dtExcel.Rows.Count > 0 && dtugGrdDanhmuc.Rows.Count >= 1 && i > 1)
                                        {
                                            // The sheet is searched only when the template row
                                            // just before this one is a heading listed as a key in
                                            // dic.
                                            if(dic.ContainsKey((D02TS959Enum)d02tsdt_result[i - 1].STT))
                                            {
                                                for(int j = 0; j < dtExcel.Rows.Count; j++)
                                                {

                                                    // Sheet rows with an empty Matt are skipped while
                                                    // searching for the heading.
                                                    if(string.IsNullOrEmpty(dtExcel.Rows[j]["Matt"].ToString()))
                                                        continue;
                                                    var d02TsEnumExcel = (D02TS959Enum)dtExcel.Rows[j]["Matt"];
                                                    // Only the first sheet row carrying the same heading
                                                    // number is used, because the break further down
                                                    // ends the search.
                                                    if(dic.ContainsKey(d02TsEnumExcel) && (int)d02TsEnumExcel == d02tsdt_result[i - 1].STT) // Kiểm tra xem có phải tiêu đề đối tượng tham gia bảo hiểm không
                                                    {
                                                        // This copies the rows after the matching heading
                                                        // row, stopping at the next row whose Matt is a dic
                                                        // key or at the end of the sheet.
                                                        int k = j + 1;
                                                        for(; k < dtExcel.Rows.Count; k++)
                                                        {
                                                            // Matt values are compared as text with the heading
                                                            // numbers. For example, in a sheet with a heading,
                                                            // three people and then another heading key, the
                                                            // three people are copied and the scan stops at the
                                                            // second heading.
                                                            if(dic.Any(e => dtExcel.Rows[k]["Matt"].ToString() == ((int)e.Key).ToString()))
                                                            {
                                                                j = k - 1;
                                                                break;
                                                            }

                                                            var newrow = _tableNhanSu.NewRow();
                                                            // Every column of the grid table is read from the
                                                            // sheet row by name.
                                                            foreach(DataColumn col in newrow.Table.Columns)
                                                            {
                                                                switch(col.ColumnName)
                                                                {
                                                                    // Phone numbers are cut to 21 characters, so a
                                                                    // 30-character value keeps only its first 21. A
                                                                    // DBNull value is not null, has an empty string form
                                                                    // and is copied unchanged.
                                                                    case "SodienthoaiLD":
                                                                        {
                                                                            newrow[col.ColumnName] = dtExcel.Rows[k][col.ColumnName] !=
                                                               null
                                                               ? (dtExcel.Rows[k][col.ColumnName].ToString().Length > 21
                                                                   ? dtExcel.Rows[k][col.ColumnName].ToString().Remove(21)
                                                                   : dtExcel.Rows[k][col.ColumnName])
                                                               : dtExcel.Rows[k][col.ColumnName];
                                                                            break;
                                                                        }
                                                                    // Names and the signature field are cut to 255
                                                                    // characters.
                                                                    case "Hoten":
                                                                    case "TenLD":
                                                                    case "Chu_ky":
                                                                        {
                                                                            newrow[col.ColumnName] = dtExcel.Rows[k][col.ColumnName] !=
                                                               null
                                                               ? (dtExcel.Rows[k][col.ColumnName].ToString().Length > 255
                                                                   ? dtExcel.Rows[k][col.ColumnName].ToString().Remove(255)
                                                                   : dtExcel.Rows[k][col.ColumnName])
                                                               : dtExcel.Rows[k][col.ColumnName];
                                                                            break;
                                                                        }
                                                                    // Addresses are cut to 500 characters.
                                                                    case "DiachiNSDD":
                                                                    case "DiachiLD":
                                                                        {
                                                                            newrow[col.ColumnName] = dtExcel.Rows[k][col.ColumnName] !=
                                                               null
                                                               ? (dtExcel.Rows[k][col.ColumnName].ToString().Length > 500
                                                                   ? dtExcel.Rows[k][col.ColumnName].ToString().Remove(500)
                                                                   : dtExcel.Rows[k][col.ColumnName])
                                                               : dtExcel.Rows[k][col.ColumnName];
                                                                            break;
                                                                        }
                                                                    default:
                                                                        {
                                                                            newrow[col.ColumnName] = dtExcel.Rows[k][col.ColumnName];
                                                                            break;
                                                                        }

                                                                }
                                                            }
                                                            // Whatever Matt the sheet row had, it is replaced by
                                                            // the number of the current editable template row,
                                                            // which ties the person to that block.
                                                            newrow["Matt"] = (int)d02TsEnum;
                                                            // Each imported person gets a fresh Guid in CT50, so
                                                            // a sheet imported twice never shares keys with an
                                                            // earlier import.
                                                            newrow[_mapName.NameProperty(m => m.CT50)] = Guid.NewGuid();//tạo guid mới
                                                            // A missing Nhom is filled from Manhom: with Manhom
                                                            // "A" and an empty Nhom, Nhom becomes "A".
                                                            if(newrow["Manhom"] != DBNull.Value)
                                                            {
                                                                if(newrow["Nhom"] == DBNull.Value)
                                                                {
                                                                    newrow["Nhom"] = newrow["Manhom"];
                                                                }
                                                            }
                                                            // Rows without a name are dropped, so blank lines
                                                            // inside a block never reach the grid.
                                                            if(!string.IsNullOrEmpty(newrow["Hoten"].ToString()))
                                                                _tableNhanSu.Rows.InsertAt(newrow, _tableNhanSu.Rows.Count);
                                                            // This runs after the insert, but it still changes
                                                            // the row, because the table holds the same DataRow.
                                                            // A row that was not inserted is simply discarded.
                                                            if(newrow[_mapName.NameProperty(m => m.TyleDong)] == null
                                                               || newrow[_mapName.NameProperty(m => m.TyleDong)] is DBNull)
                                                            {
                                                                newrow[_mapName.NameProperty(m => m.TyleDong)] = 32.5;
                                                            }
                                                        }
                                                        // This ends the search through the sheet after the
                                                        // first matching block.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // When keeping the old list, the named rows already in the
                                        // grid are copied in after the rows of the new table.
                                        // Heading and total rows have no name and are not
                                        // copied.
                                        if(third && !daChepDsCu)
                                        {
                                            daChepDsCu = true;
                                            // The check comes first because CopyToDataTable throws
                                            // on an empty sequence.
                                            if(dtugGrdDanhmuc.AsEnumerable().Any(r => !string.IsNullOrEmpty(r.Field<string>("Hoten"))))
                                            {
                                                if(!(dtugGrdDanhmuc.Rows.Count < 1))
                                                {
                                                    // Only rows with a name are copied, column by column
                                                    // into the new table's schema, after the sheet rows
                                                    // already added for this block.
                                                    foreach(DataRow y in dtugGrdDanhmuc.AsEnumerable().Where(r => !string.IsNullOrEmpty(r.Field<string>("Hoten"))).CopyToDataTable().Rows)
                                                    {
                                                        var dr = _tableNhanSu.NewRow();
                                                        foreach(DataColumn col in dr.Table.Columns)
                                                        {
                                                            dr[col.ColumnName] = y[col.ColumnName];
                                                        }
                                                        if(!string.IsNullOrEmpty(dr["Hoten"].ToString()))
                                                            _tableNhanSu.Rows.InsertAt(dr, _tableNhanSu.Rows.Count);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //Gán row và đẩy vào dataTable
                                    DataRow row = DataTableProcess.CreateRow(_tableNhanSu, TsRowDatabase);
                                    // Template rows whose CT02 is empty get XuatTK01Bool set to
                                    // true.
                                    if(string.IsNullOrEmpty(TsRowDatabase.CT02))
                                    {
                                        row[_mapName.NameProperty(m => m.XuatTK01Bool)] = true;
                                    }
                                    // The template row is added after the people placed for it, so
                                    // those people appear above it in the table.
                                    row["ID"] = 0;
                                    _tableNhanSu.Rows.Add(row);
                                }

                            }
                            // For a new import, every saved row of the old grid (ID above 0) is
                            // recorded in IdDelete, because those rows are not carried into the
                            // new table.
                            if(!third)//trường hợp nhập mới 
                            {
                                for(int i = 0; i < dtugGrdDanhmuc.Rows.Count; i++)
                                {
                                    if(dtugGrdDanhmuc.Rows[i]["ID"] != null && (int)dtugGrdDanhmuc.Rows[i]["ID"] > 0)
                                    {
                                        IdDelete.Add((int)dtugGrdDanhmuc.Rows[i]["ID"]);
                                    }
                                }
                            }

                            // BeginUpdate and EndUpdate surround the swap of the data source so
                            // the grid redraws once.
                            ugDanhSach.BeginUpdate();
                            ugDanhSach.DataSource = _tableNhanSu;
                            ugDanhSach.EndUpdate();
                            doimau();

                            // loadlist runs for every grid row only after binding, because it
                            // works on UltraGridRow objects rather than on DataRows.
                            foreach(UltraGridRow ugrow in ugDanhSach.Rows)
                            {
                                loadlist(ugrow);
                            }

                            // TinhCong, Stt and MapBBTT run after all rows are in the grid, in
                            // this order.
                            TinhCong(true);

                            Stt();
                            MapBBTT(ugDanhSach, d02Change);
                        }
                    }
                    else// khong co du lieu
                    {
                        // This message is shown only when the sheet came back with no rows.
                        MessageBox.Show("Dữ liệu nhập nội dung luồng lỗi!", "Thông báo", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                }
                catch(Exception ex)
                {
                    // Any exception during the import is reported here. The rows already added to
                    // _tableNhanSu stay in that table, but the grid is only rebound when the whole
                    // import succeeds.
                    FormatProcess.ShowException(ex, false, "");
                }
                finally
                {
                    // Closes the loading form on every path: success, error, or an empty sheet.
                    ZThreadLoadingFrm.CloseForm();
                }
            }
        }
        #endregion
    }
}
