/*
 * Loads rows from an imported DataTable into the grid's backing table, either replacing the shown
 * rows or appending to them, and splits member records out of the same import rows into
 * listThanhVien. Each grid row gets a fresh key from RanDomGuid, which its member records share,
 * and listkey keeps every key issued. When replacing, ids of the rows already shown are queued in
 * IdDelete. A second method builds combo values for one grid row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using System.Data;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateDa;
using qualaza;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Nạp mục 1 của bảng tkhai 01
        /// </summary>
        /// <param name="dtExcel"></param>
        /// <param name="deleteOld"></param>
        /// <param name="grid"></param>
        /// <param name="nameColumnId"></param>
        protected void NapDuLieuTK01(DataTable dtExcel, bool deleteOld, UltraGrid grid, string nameColumnId)
        {
            // A null import leaves the grid and all lists untouched.
            if (dtExcel != null)
            {
                DataRow row;
                nhibernateCor.Domain.ThanhVien_595 thanhVien = new nhibernateCor.Domain.ThanhVien_595();
                // clear and get old data
                if (deleteOld)
                {
                    // Replacing starts from the empty table returned by GetTable; shown rows whose
                    // id cell is null are not queued in IdDelete.
                    _tableNhanSu = GetTable();
                    if (ugDanhSach.Rows.Count > 0)
                    {
                        foreach (var item in ugDanhSach.Rows.Where(s => s.Cells[nameColumnId].Value != null))
                        {
                            IdDelete.Add(int.Parse(item.Cells[nameColumnId].Value.ToString()));
                        }
                    }
                    listThanhVien = new List<ThanhVien_595>();
                }
                // Add New data
                else
                    _tableNhanSu = (DataTable)grid.DataSource;
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    row = _tableNhanSu.NewRow();
                    // Every column of the target table is read from the import row by the same
                    // name, so the import must carry all of them or the DataRow indexer throws.
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        row[column.ColumnName] = dtExcel.Rows[i][column.ColumnName];
                    }
                    key = RanDomGuid(listkey);
                    listkey.Add(key);
                    // These assignments override whatever the import held in the Id, ID_TK01,
                    // ForeignRow and AccountID columns.
                    row[_mapName.NameProperty(s => s.Id)] = 0;
                    row[_mapName.NameProperty(s => s.ID_TK01)] = key;
                    row[_mapName.NameProperty(s => s.ForeignRow)] = true;
                    row[_mapName.NameProperty(s => s.AccountID)] = vBHXH.Frm.DangNhap.TaiKhoanId;

                    #region Tách thành viên ra
                    // listTV is emptied on each pass so it holds only this row's members when
                    // appended to listThanhVien.
                    if (listTV != null && listTV.Count > 0)
                        listTV.Clear();
                    else
                        listTV = new List<ThanhVien_595>();
                    thanhVien = new ThanhVien_595();
                    //Copy giá trị từ dtExcel.Rows[i]  sang thanhVien
                    if (GetThanhVien_595(dtExcel.Rows[i], thanhVien, listkey, key))
                    {
                        listTV.Add(thanhVien);
                    }

                    // Following rows with an empty HoTen each add one member under the same key.
                    // The inner loop stops when the next row has a HoTen or the data ends, and
                    // sets i to the last such row so the outer loop skips them. With rows A,
                    // blank, blank, D: i=0 takes members from rows 0 to 2, i becomes 2, and the
                    // next pass handles D.
                    if (i + 1 < dtExcel.Rows.Count && string.IsNullOrEmpty(dtExcel.Rows[i + 1][_mapName.NameProperty(s => s.HoTen)].ToString()))
                        //nếu thành viên tiếp theo không có thì tìm tiếp
                        for (int j = i + 1; j < dtExcel.Rows.Count; j++)
                        {
                            thanhVien = new ThanhVien_595();
                            if (GetThanhVien_595(dtExcel.Rows[j], thanhVien, listkey, key))
                            {
                                listTV.Add(thanhVien);
                            }
                            if (j + 1 >= dtExcel.Rows.Count || !string.IsNullOrEmpty(dtExcel.Rows[j + 1][_mapName.NameProperty(s => s.HoTen)].ToString()))
                            {
                                i = j;
                                break;
                            }
                        }

                    // "có" when at least one member was accepted or HoTen_ChuHo is filled,
                    // otherwise "không".
                    if (listTV.Count > 0 || !ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(s => s.HoTen_ChuHo)]))
                    {
                        row[_mapName.NameProperty(s => s.DaCoPhuLuc)] = "có";
                    }
                    else
                    {
                        row[_mapName.NameProperty(s => s.DaCoPhuLuc)] = "không";
                    }
                    listThanhVien.AddRange(listTV);
                    #endregion
                    // A row with an empty HoTen is not added, though its members are already in
                    // listThanhVien.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(s => s.HoTen)].ToString()))
                        _tableNhanSu.Rows.Add(row);
                }

                // The table is bound to ugDanhSach, and Stt runs only after every row is in.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
        }

        /// <summary>
        /// Runs createComboValue on the MaHuyen and MaXa columns with suffixes HK, KS and NN, then
        /// on Ma_BV.
        /// </summary>
        private void createComboForRow(UltraGridRow row)
        {
            createComboValue(row, _mapName.NameProperty(s => s.MaHuyen_HK));
            createComboValue(row, _mapName.NameProperty(s => s.MaHuyen_KS));
            createComboValue(row, _mapName.NameProperty(s => s.MaHuyen_NN));
            createComboValue(row, _mapName.NameProperty(s => s.MaXa_HK));
            createComboValue(row, _mapName.NameProperty(s => s.MaXa_KS));
            createComboValue(row, _mapName.NameProperty(s => s.MaXa_NN));
            createComboValue(row, _mapName.NameProperty(s => s.Ma_BV));
        }
    }
}
