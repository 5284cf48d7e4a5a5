/*
 * Imports personnel rows from an Excel file into the grid and writes out that file's blank
 * template. NapDuLieu reads the sheet, then rebuilds the grid table by walking the stored template
 * rows in order. After each heading template row it inserts the Excel rows of the matching
 * section, each with a fresh key and any member rows that follow it, and then appends the template
 * row itself. In replace mode, old saved IDs are queued for deletion and the member list is
 * replaced; in add-new mode, the old named rows and the members are kept. FileMau writes out the
 * same .xls name that the reader opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : Base.FunctionControlHasGrid
    {
        #region Special Method

        #region Import
        /// <summary>
        /// Rebuilds the grid from a chosen Excel file; the loading form is closed on every exit
        /// path after it is shown, including the exception path.
        /// </summary>
        public void NapDuLieu()
        {
            // The sample file name carries the application version, and the template passed in
            // depends on isD02Tk01, matching what FileMau writes out.
            var frm = new FrmReadExcel(SqlPath.FileExcelMau + Application.ProductVersion + ".xls", isD02Tk01 ? SqlPath.D02_TS_595 : SqlPath.DS_C_KEM_D02_TS_595);
            // The added columns are the fields the reader maps Excel columns onto; every later
            // lookup by column name relies on them.
            DataTable dt = GetTable();
            dt.Columns.Add(D02TS595Enum.D02TS595.ToString(), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("ID_D02"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("TenChiTieu"), typeof(string));
            dt.Columns.Add(D02TS595Enum.STT.ToString(), typeof(int));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("HoTen"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("MaSoNhan"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("SoBHXH"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("SoNhaPho"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("Duong"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("Phuong"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("Quan"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("Tinh"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("QuocTich"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("HoTen_ChuHo"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("MaSo_ChuHo"), typeof(string));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("TyleDong"), typeof(int));
            dt.Columns.Add(PropertyProcess.Instance.NameProperty("ThuNhapThang"), typeof(int));
            
            // Nothing is changed unless the dialog returns OK.
            if (frm.ShowDialog(dt.Columns, 6, SqlPath.ColumnDefaultExcel) == DialogResult.OK)
            {
                try
                {
                    ZThreadLoadingFrm.ShowForm();
                    // Each key is a section heading and its value is the heading or total that
                    // follows it. A section in the sheet starts at a key row and ends at the first
                    // row whose marker equals any value here.
                    var dic = new Dictionary<D02TS595Enum, D02TS595Enum>()
                    {
                        {D02TS595Enum.TangTieuDeLaoDong,D02TS595Enum.TangTieuDeMucDong},
                        {D02TS595Enum.TangTieuDeMucDong,D02TS595Enum.CongTang},

                        { D02TS595Enum.GiamTieuDeLaoDong,D02TS595Enum.GiamTieuDeMucDong},
                        { D02TS595Enum.GiamTieuDeMucDong,D02TS595Enum.KhacTieuDe},
                        { D02TS595Enum.KhacTieuDe,D02TS595Enum.CongGiam}
                    };
                    // AddNew decides later whether old rows and members are kept or replaced.
                    bool addnew = frm.AddNew;
                    DataTable dtExcel = frm.Table;
                    // An empty sheet stops the import before the grid or any flags are touched.
                    if (frm.Table.Rows.Count <= 0)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show("Không tồn tại dữ liệu trong file excel", "Lỗi!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    txtsotheBHYT.Value = null;
                    dasua = false;
                    daSuaToBia = false;
                    daSuaToRoi = false;
                    // _tableNhanSu is the grid's own table, so Clear empties the grid; tableCu is
                    // copied first to keep the old rows for add-new mode and for collecting IDs to
                    // delete.
                    _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                    if (dtExcel != null)
                    {
                        DataTable tableCu = ((DataTable)ugDanhSach.DataSource).Copy();
                        _tableNhanSu.Clear();
                        // The stored template rows (reference -1) fix the order of sections and of
                        // the fixed rows in the rebuilt table.
                        List<hs_D02TS_595_dt> nhansu = _hsD02Ts595DTSrv.GetAll_ByIDRef(-1);
                        var service3_DKX = new List<ThanhVien_595>();
                        if (nhansu != null && nhansu.Count > 0)
                        {
                            for (int i = 0; i < nhansu.Count; i++)
                            {
                                var dsTsEnum = (D02TS595Enum) nhansu[i].STT;
                                hs_D02TS_595_dt nhansuitem = nhansu[i];
                                if (CheckEnumD02TS595.IsColumnEdit(dsTsEnum))
                                {
                                    // An ID of zero marks the template row as not yet saved.
                                    nhansuitem.ID = 0;
                                    // Rows are imported only when the previous template row is a
                                    // heading in dic, the old grid had at least one row, and i is
                                    // above 1, so the first two template rows never receive
                                    // imported rows.
                                    if (dtExcel.Rows.Count > 0 && tableCu.Rows.Count >= 1 && ( i> 1 && dic.ContainsKey((D02TS595Enum)nhansu[i-1].STT)))
                                    {
                                        for (int k = 0; k < dtExcel.Rows.Count; k++)
                                        {
                                            // Excel rows with no section marker cannot start a
                                            // section and are skipped.
                                            if (String.IsNullOrEmpty(dtExcel.Rows[k][D02TS595Enum.D02TS595.ToString()].ToString()))
                                            {
                                                continue;
                                            }
                                            var d02TsEnumExcel = (D02TS595Enum)dtExcel.Rows[k][D02TS595Enum.D02TS595.ToString()];
                                            // The section starts at the Excel heading row whose
                                            // value equals the previous template row's STT.
                                            if (dic.ContainsKey(d02TsEnumExcel) && (int)d02TsEnumExcel == nhansu[i - 1].STT)
                                            {
                                                // Example: rows 0 heading, 1 "An", 2 empty name, 3
                                                // "B", 4 next heading. Row 1 gets row 2 as a member
                                                // and j jumps to 2; row 3 is added; row 4 ends the
                                                // section.
                                                for (int j = k + 1; j < dtExcel.Rows.Count; j++)
                                                {
                                                    // The comparison uses string forms, so the marker
                                                    // cell must hold the integer value of the enum.
                                                    if (dic.Any(d => ((int)d.Value).ToString() == dtExcel.Rows[j][D02TS595Enum.D02TS595.ToString()].ToString()))
                                                    {
                                                        k = j - 1;
                                                        break;
                                                    }
                                                    // Every column is copied by name, so the Excel table
                                                    // must contain each column of the grid table.
                                                    DataRow newRow = _tableNhanSu.NewRow();
                                                    foreach (DataColumn col in newRow.Table.Columns)
                                                    {
                                                        newRow[col.ColumnName] = dtExcel.Rows[j][col.ColumnName];
                                                    }
                                                    // Imported rows take the current template row's STT
                                                    // as their section marker.
                                                    newRow[D02TS595Enum.D02TS595.ToString()] = dsTsEnum;
                                                    // RanDomGuid receives listkey and the new key is
                                                    // added to it, so keys stay distinct across the
                                                    // import and link members to their person.
                                                    key = RanDomGuid(listkey);
                                                    listkey.Add(key);
                                                    newRow[_mapName.NameProperty(c => c.ID_D02)] = key;
                                                    // One list is reused for each person and is emptied
                                                    // before filling.
                                                    if (listTV != null && listTV.Count > 0)
                                                        listTV.Clear();
                                                    else
                                                        listTV = new List<ThanhVien_595>();
                                                    var tv = new ThanhVien_595();
                                                    // A member is kept only when GetThanhVien_595
                                                    // returns true.
                                                    if (GetThanhVien_595(dtExcel.Rows[j], tv, listkey, key))
                                                    {
                                                        listTV.Add(tv);
                                                    }
                                                    // Rows that follow with an empty name are members of
                                                    // this person; j moves to the last of them so the
                                                    // outer loop resumes at the next named row.
                                                    if (j + 1 < dtExcel.Rows.Count && string.IsNullOrEmpty(dtExcel.Rows[j + 1][_mapName.NameProperty(c => c.HoTen)].ToString()))
                                                    {
                                                        for (int m = j + 1; m < dtExcel.Rows.Count - 1; m++)
                                                        {
                                                            tv = new ThanhVien_595();
                                                            if (GetThanhVien_595(dtExcel.Rows[m], tv, listkey, key))
                                                            {
                                                                listTV.Add(tv);
                                                            }
                                                            if (m + 1 >= dtExcel.Rows.Count || !string.IsNullOrEmpty(dtExcel.Rows[m + 1][_mapName.NameProperty(c => c.HoTen)].ToString()))
                                                            {
                                                                j = m;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // DaCoPhuLuc is "0" when the person has members or a
                                                    // household head name, otherwise "1".
                                                    if (listTV.Count > 0 || !ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(c => c.HoTen_ChuHo)]))
                                                    {
                                                        newRow[_mapName.NameProperty(c => c.DaCoPhuLuc)] = "0";
                                                    }
                                                    else
                                                    {
                                                        newRow[_mapName.NameProperty(c => c.DaCoPhuLuc)] = "1";
                                                    }
                                                    // AddRange copies the current members into
                                                    // service3_DKX before the shared list is cleared for
                                                    // the next person.
                                                    service3_DKX.AddRange(listTV);
                                                    // Rows with an empty name are not inserted, but
                                                    // their members are still collected.
                                                    if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(c => c.HoTen)].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(newRow, _tableNhanSu.Rows.Count);
                                                    // The row is already in the table when inserted, so
                                                    // this default of 32 still reaches it.
                                                    if (newRow[_mapName.NameProperty(c => c.TyleDong)] == null ||
                                                        newRow[_mapName.NameProperty(c => c.TyleDong)] is DBNull)
                                                    {
                                                        newRow[_mapName.NameProperty(c => c.TyleDong)] = 32d;
                                                    }
                                                }
                                                // Only the first matching Excel heading is imported
                                                // for a section.
                                                break;
                                            }
                                        }
                                    }
                                    // In add-new mode the section's named people of the old grid are
                                    // kept. The Any check takes the same rows as the Where below, so
                                    // CopyToDataTable never runs on an empty match, which would throw.
                                    if (addnew && tableCu.AsEnumerable().Any(r => (D02TS595Enum)r[_mapName.NameProperty(c => c.STT)] == dsTsEnum && !string.IsNullOrEmpty(r[_mapName.NameProperty(c => c.HoTen)].ToString())) && tableCu.Rows.Count >= 1)
                                    {
                                        foreach (DataRow datarow in tableCu.AsEnumerable().Where(r => (int)r[_mapName.NameProperty(c => c.STT)] == (int)dsTsEnum && !string.IsNullOrEmpty(r[_mapName.NameProperty(c => c.HoTen)].ToString())).CopyToDataTable().Rows)
                                        {
                                            DataRow newRow = _tableNhanSu.NewRow();
                                            foreach (DataColumn col in newRow.Table.Columns)
                                            {
                                                newRow[col.ColumnName] = datarow[col.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(c => c.HoTen)].ToString()))
                                                _tableNhanSu.Rows.InsertAt(newRow, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }

                                // The template row goes after the rows imported or kept for its
                                // section, with marker 0 so it is never taken as a section
                                // heading.
                                DataRow row = _tableNhanSu.CreateRow(nhansuitem);
                                row[D02TS595Enum.D02TS595.ToString()] = 0;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        // Replace mode queues every saved old row for deletion and replaces the
                        // member list; add-new mode only appends the new members.
                        if (!addnew)
                        {
                            foreach (DataRow datarow in tableCu.Rows)
                            {
                                // Only positive IDs are queued; an ID of zero means the row was
                                // never saved.
                                if (datarow[_mapName.NameProperty(c => c.ID)] != null && (int)datarow[_mapName.NameProperty(c => c.ID)] > 0)
                                {
                                    IdDelete.Add((int)datarow[_mapName.NameProperty(c => c.ID)]);
                                }
                            }
                            listThanhVien = service3_DKX;
                        }
                        else
                        {
                            listThanhVien.AddRange(service3_DKX);
                        }
                        // Rebinding and CustomGrid reapply the grid layout to the rebuilt table,
                        // and issaved marks it as changed.
                        ugDanhSach.DataSource = _tableNhanSu;
                        CustomGrid();
                        issaved = false;
                        ZThreadLoadingFrm.CloseForm();
                        return;
                    }
                    ZThreadLoadingFrm.CloseForm();
                }
                catch (Exception ex)
                {
                    // Any failure closes the loading form and shows the error; rows already
                    // cleared from the grid are not restored.
                    ZThreadLoadingFrm.CloseForm();
                    ex.ShowException();
                    return;
                }
            }
        }

        #endregion Import



        #region File Mau   

        /// <summary>
        /// Writes out the embedded blank template and opens it, using the file name and template
        /// choice that NapDuLieu reads.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded(isD02Tk01 ? SqlPath.D02_TS_595 : SqlPath.DS_C_KEM_D02_TS_595, SqlPath.EFileMau, SqlPath.DirectoryExcel,
                new[] { SqlPath.FileExcelMau + Application.ProductVersion + ".xls" });
        }

        #endregion File Mau

        #endregion Special Method

        #region Reset when df table

        /// <summary>
        /// Clears the master fields and all three edit flags; the import clears only the health
        /// card field and the flags.
        /// </summary>
        private void ResetMaster()
        {
            txtsotheBHYT.Value = null;
            txtToBia.Value = null;
            txtToRoi.Value = null;
            daSuaToRoi = daSuaToBia = dasua = false;
        }
        #endregion

    }
}
