/*
 * Imports rows from an Excel sheet into the form's grid, slotting them into the sections laid out
 * by a template list fetched from a service, and opens a blank Excel template to fill in.
 * NapDuLIeu builds a new table from GetTable and walks the template items in order. For each
 * editable item it copies the Excel rows that follow the marker matching the item before it, and
 * in add mode also the grid's existing rows for that item. The new table then replaces the grid
 * source, and the totals, order numbers and colours are recomputed. The AfterRowUpdate handler
 * rebuilds the _trathe list from grid rows marked "x".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        public void NapDuLIeu()
        {
            // The two listed procedures get the increase-only title and all others the
            // increase-and-decrease title, matching the template that FileMau picks.
            var str = thutuc == D02TS959Enum_ThuTuc.BaoTangBHXH_LDNN || thutuc == D02TS959Enum_ThuTuc.ThuTucBaoTang ? "D02, D02TS-959-2018: Tăng-D090+D091 | BHXH+BHYT+BHTN+TNLĐBNN" : "D02, D02TS-959-2018: Tăng, Giảm | BHXH+BHYT+BHTN+TNLĐBNN";
            var frmReadExcel = new FrmReadExcel(str);
            // The grid table's columns are passed so the reader can map sheet columns onto them,
            // with "ID" left out. Nothing happens unless the dialog returns OK.
            if (frmReadExcel.ShowDialog(GetTable().Columns, 2, new[] { "ID" }) == DialogResult.OK)
                try
                {
                    var dtExcel = frmReadExcel.Table;
                    // Each key is a marker row that opens a block in the sheet, and its value is
                    // the marker that follows it. A block of data rows runs from a key marker up
                    // to the next row whose enum is any of the values.
                    var dct = new Dictionary<D02TS959Enum, D02TS959Enum>
                    {
                        {D02TS959Enum.TangTieuDeLaoDong, D02TS959Enum.TangTieuDeMucDong},
                        {D02TS959Enum.TangTieuDeMucDong, D02TS959Enum.CongTang},
                        {D02TS959Enum.GiamTieuDeLaoDong, D02TS959Enum.GiamTieuDeMucDong},
                        {D02TS959Enum.GiamTieuDeMucDong, D02TS959Enum.CongGiam}
                    };

                    var addNew = frmReadExcel.AddNew;
                    if (dtExcel.Rows.Count > 0)
                    {
                        ZThreadLoadingFrm.ShowForm("Đang nạp dữ liệu từ Excel...");
                        // The fresh table is only bound to the grid at the end, so an exception
                        // before that rebinding leaves the grid showing its old source.
                        _tableNhanSu = GetTable();
                        // lay du lieu dt
                        if (dtExcel != null)
                        {
                            var dtRss = (DataTable)ugDanhSach.DataSource;

                            // The template list decides which sections exist and the order of the
                            // final rows. Each item adds its own row after any data rows collected
                            // for it.
                            var ds = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                            if (ds != null && ds.Count > 0)
                                for (var i = 0; i < ds.Count; i++)
                                {
                                    var item = ds[i];
                                    var d02TsEnumDb = (D02TS959Enum)item.STT;

                                    if (CheckEnumD02TS959.IsColumnEdit(d02TsEnumDb))
                                    {
                                        item.ID = 0;
                                        // Data rows are read only from the third item onward, when
                                        // the item just before it is one of the marker keys and
                                        // the grid already has at least one row. For example, if
                                        // item i-1 has STT equal to TangTieuDeMucDong, the sheet
                                        // is searched for the row carrying that value, and the
                                        // rows after it are taken.
                                        if (dtExcel.Rows.Count > 0 && dtRss.Rows.Count >= 1 && i > 1 &&
                                            dct.ContainsKey((D02TS959Enum)ds[i - 1].STT))
                                            for (var index = 0; index < dtExcel.Rows.Count; index++)
                                            {
                                                // Rows with an empty enum cell cannot be markers and
                                                // are skipped in the search.
                                                if (string.IsNullOrEmpty(dtExcel.Rows[index]["D02TS959Enum"].ToString())) continue;
                                                var d02TsEnumExcel = (D02TS959Enum)dtExcel.Rows[index]["D02TS959Enum"];
                                                if (!dct.ContainsKey(d02TsEnumExcel) ||
                                                     (int)d02TsEnumExcel != ds[i - 1].STT) continue;
                                                // Copying stops at the first row whose enum is one
                                                // of the dictionary values, or at the end of the
                                                // sheet.
                                                for (var j = index + 1; j < dtExcel.Rows.Count; j++)
                                                {
                                                    if (!string.IsNullOrEmpty(dtExcel.Rows[j]["D02TS959Enum"].ToString()) &&
                                                        dct.Any(dSet => dSet.Value == (D02TS959Enum)dtExcel.Rows[j]["D02TS959Enum"]))
                                                    {
                                                        index = j - 1;
                                                        break;
                                                    }
                                                    var row = _tableNhanSu.NewRow();

                                                    foreach (DataColumn colum in row.Table.Columns)
                                                        row[colum.ColumnName] = dtExcel.Rows[j][colum.ColumnName];

                                                    // Imported rows take the template item's enum rather
                                                    // than the sheet's, so they are grouped under that
                                                    // item.
                                                    row["D02TS959Enum"] = d02TsEnumDb;

                                                    // A missing CT50 gets a new Guid, so every imported
                                                    // row ends up with a value there.
                                                    if ((row[_mapName.NameProperty(x => x.CT50)] == null ||
                                                         row[_mapName.NameProperty(x => x.CT50)] is DBNull ||
                                                         string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.CT50)].ToString())))
                                                        row[_mapName.NameProperty(x => x.CT50)] = Guid.NewGuid();
                                                    if (row["TyLe"] != DBNull.Value && row["tyLeDong"] == DBNull.Value)
                                                    {
                                                        row["tyLeDong"] = row["TyLe"];
                                                    }
                                                    // Rows without a MaSoBHXH_Chon value are built but
                                                    // never added to the table.
                                                    if (!string.IsNullOrEmpty(row["MaSoBHXH_Chon"].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(row, _tableNhanSu.Rows.Count);

                                                    // This runs after the insert, but the inserted
                                                    // object is this same row, so the 32.5 default still
                                                    // reaches the table for added rows.
                                                    if (row[_mapName.NameProperty(x => x.TyleDong)] == null||
                                                        row[_mapName.NameProperty(x => x.TyleDong)] is DBNull)
                                                    {
                                                        row[_mapName.NameProperty(x => x.TyleDong)] = 32.5;
                                                    }
                                                }
                                                // Only the first matching marker in the sheet is
                                                // used, and any later repeat of it is ignored.
                                                break;
                                            }
                                        // add more item

                                        if (addNew && dtRss.AsEnumerable().Any(s => (int)s["D02TS959Enum"] == item.STT) &&
                                            !(dtRss.Rows.Count < 1))
                                            foreach (DataRow r in
                                                dtRss.AsEnumerable()
                                                    .Where(r => (int)r["D02TS959Enum"] == (int)d02TsEnumDb)
                                                    .CopyToDataTable().Rows)
                                            {
                                                // In add mode the grid's current rows with this
                                                // item's enum are copied after the imported ones,
                                                // again only when MaSoBHXH_Chon is filled.
                                                var row = _tableNhanSu.NewRow();

                                                foreach (DataColumn colum in row.Table.Columns)
                                                    row[colum.ColumnName] = r[colum.ColumnName];

                                                if (!string.IsNullOrEmpty(row["MaSoBHXH_Chon"].ToString()))
                                                    _tableNhanSu.Rows.InsertAt(row, _tableNhanSu.Rows.Count);
                                            }
                                    }
                                    // The template item's own row is added with ID 0.
                                    var rowDb = DataTableProcess.CreateRow(_tableNhanSu, item);
                                    rowDb["ID"] = 0;
                                    _tableNhanSu.Rows.Add(rowDb);
                                }
                            // In replace mode every stored row already in the grid (ID above 0) is
                            // queued in IdDelete, since the new table holds no copies of them.
                            if (!addNew)
                                foreach (DataRow row in dtRss.Rows)
                                    if (row["ID"] != null && (int)row["ID"] > 0)
                                        IdDelete.Add((int)row["ID"]);

                            ugDanhSach.DataSource = _tableNhanSu;
                            // After rebinding, each grid row goes through loadlist, and then
                            // TinhCong, Stt and doimau run in that order on the new data.
                            foreach (var row in ugDanhSach.Rows)
                                loadlist(row);

                            TinhCong(true);
                            #region -> sap xep stt
                            Stt();
                            #endregion
                            #region ->tao mau luôi
                            doimau();
                            #endregion
                            txtsotheBHYT.Text = "";
                        }
                        else
                            return;
                    }
                    else
                        return;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
                finally
                {
                    // Runs on every exit from the try, including the early returns when the sheet
                    // is empty, so CloseForm is called even when ShowForm was not.
                    ZThreadLoadingFrm.CloseForm();
                }
        }

        public void FileMau()
        {
            if (thutuc == D02TS959Enum_ThuTuc.ThuTucBaoTang || thutuc == D02TS959Enum_ThuTuc.BaoTangBHXH_LDNN)
            {
                // Uses the same procedure test as the dialog title; the embedded file is written
                // out under the given name prefix and extension and then opened.
                FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.Template.D02TS_959_Tang.xls",
                            "D02TS_2018_NhapLieuTuExcel_", ".xls");
            }
            else
            {
                FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.Template.D02TS_959_TangGiam.xls",
                             "D02TS_2018_NhapLieuTuExcel_", ".xls");
            }
        }

        /// <summary>
        /// This walks every grid row, not just the one updated. Each call rebuilds the return-card
        /// entries, one per row marked "x". PhuongAn and D02_TraThe end up holding the values of
        /// the last marked row.
        /// </summary>
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            _trathe.Clear();
            foreach (var row in ugDanhSach.Rows)
            {
                // The enum column is compared as text against "x". If no row matches, _trathe
                // stays empty and PhuongAn and D02_TraThe keep their earlier values.
                if (row.Cells["D02TS959Enum"].Value.ToString().Equals("x"))
                {
                    string guildid = row.Cells["GuidTanGiam"].Value.ToString();
                    this.PhuongAn = row.Cells["PhuongAn"].Value.ToString();
                    this.D02_TraThe = row.Cells["D02TraThe"].Value.ToString();
                    trathebhyt new_trathe = new trathebhyt();
                    new_trathe.guildid = guildid;
                    new_trathe.phuongan = this.PhuongAn;
                    new_trathe.trathe = this.D02_TraThe;
                    _trathe.Add(new_trathe);
                }
            }
        }
    }
}
