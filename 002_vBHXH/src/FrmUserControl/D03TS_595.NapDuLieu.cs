/*
 * Imports the D03-TS appendix from an Excel sheet into the grid. A reader dialog returns a sheet
 * table, and the grid's table is rebuilt by walking the template detail rows from _dtService,
 * inserting the sheet's people under each editable template row whose preceding row is a section
 * header. Each imported person gets a fresh key from RanDomGuid, recorded in listkey, which also
 * tags the members read by GetThanhVien_595 from that row and the nameless rows after it.
 * Depending on the group chosen in ultraCBNhomDoiTuong, TienDong and BraverixTinh are derived from
 * the row's rates, MucluongCS and tylemd. A replacing import queues saved rows in IdDelete and
 * replaces listThanhVien; an adding import re-inserts old unsaved rows per section and appends
 * members, and the grid is then rebound and recalculated.
 */
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Nạp dữ liệu từ file excel vào bảng D03-TS
        /// </summary>
        public void NapDuLieu()
        {
            // The reader dialog is built with two title texts; its Table and AddNew values are
            // read only after it returns OK.
            var frm = new FrmReadExcel("Biểu D03-TS - Phụ lục", "Biểu D03-TS- Phụ lục");
            var dtExcel = GetTable();

            // These columns form the column set handed to the dialog below, and all of them are
            // string columns.
            dtExcel.Columns.Add("STT", typeof(string));
            dtExcel.Columns.Add("HoVaTen", typeof(string));
            dtExcel.Columns.Add("MaSoThe", typeof(string));
            dtExcel.Columns.Add("Lươngtheongạch", typeof(string));
            dtExcel.Columns.Add("Chứcdanhnghềnghiệp", typeof(string));
            dtExcel.Columns.Add("Mứclươngchọnđóng", typeof(string));
            dtExcel.Columns.Add("NgayTinhTienNghiViec", typeof(string));
            dtExcel.Columns.Add("KyDenNgay", typeof(string));
            dtExcel.Columns.Add("OmDaiNgay", typeof(string));
            dtExcel.Columns.Add("Songaybƣớngiảm", typeof(string));
            dtExcel.Columns.Add("Luongbanthan", typeof(string));
            dtExcel.Columns.Add("Hỗtrợ", typeof(string));
            dtExcel.Columns.Add("Lương", typeof(string));
            dtExcel.Columns.Add("Tổng", typeof(string));
            dtExcel.Columns.Add("TenGiamDocCoso", typeof(string));



            // Group number from the combo, or 0 when the combo is empty.
            int nhomDoiTuong = vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) ? ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) : 0;
            // Only an OK result continues; any other result leaves the grid, the member lists and
            // issaved as they were.
            var dr = frm.ShowDialog(dtExcel.Columns, 6, new[] { "ID" });
            if (dr == DialogResult.OK)
            {
                try
                {
                    // The loading form is closed on each exit path below: the empty-sheet return,
                    // the null-table return, the normal end and the catch.
                    ZThreadLoadingFrm.ShowForm("Hàm nạp dữ liệu", 0);
                    // Maps each section header to the row that follows it; this method looks up
                    // only the keys, to tell header rows apart in both the template list and the
                    // sheet.
                    var dicChecDick = new Dictionary<D03TS595Enum, D03TS595Enum>
                {
                         {D03TS595Enum.TangTieuDeLaoDong,D03TS595Enum.TangTieuDeMucDong}
                        ,{D03TS595Enum.TangTieuDeMucDong,D03TS595Enum.CongTang}
                        ,{D03TS595Enum.GiamTieuDeLaoDong,D03TS595Enum.GiamTieuDeMucDong}
                        ,{D03TS595Enum.GiamTieuDeMucDong,D03TS595Enum.CongGiam}
                };

                    // AddNew decides further down whether the import appends to the current data
                    // or replaces it.
                    var isAddnew = frm.AddNew;
                    var tableExcel = frm.Table;
                    // An empty sheet ends the import before the grid is touched, and issaved keeps
                    // its value because this return skips the reset at the end.
                    if (frm.Table.Rows.Count <= 0)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        ZMessageNotify.OkInformation("File Excel không có dữ liệu!", MainResource.textCaption);
                        return;
                    }
                    // The copy keeps the previous rows, because the next lines clear the very
                    // table bound to the grid; tableOld is later the source for re-inserted
                    // unsaved rows and for the IDs queued for deletion.
                    var tableOld = ((DataTable)ugDanhSach.DataSource).Copy();//clone du lieu cũ
                    // _tableNhanSu becomes the bound table itself, so clearing it empties the grid
                    // and the rebuilt rows go back into the same object.
                    _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                    _tableNhanSu.Clear();
                    if (tableExcel != null)
                    {
                        // Template detail rows fetched with -1; their order sets the order of
                        // sections in the rebuilt grid, and each one is re-added as a grid row.
                        IList<hs_D03TS_595_dt> list_D03TS_595_dt = _dtService.GetAllByIDRef(-1);
                        // Collects the members of every imported person across all sections; at
                        // the end it either replaces listThanhVien or is appended to it.
                        List<ThanhVien_595> listTv_595 = new List<ThanhVien_595>();
                        if (list_D03TS_595_dt != null && list_D03TS_595_dt.Count > 0)
                        {
                            for (int i = 0; i < list_D03TS_595_dt.Count; i++)
                            {
                                var dtItem = list_D03TS_595_dt[i];
                                // A template row's STT holds the enum value that identifies its
                                // section, and it must have a value or .Value throws.
                                var dsTsEnum = (D03TS595Enum)dtItem.STT.Value;
                                //Bat dau duyet
                                if (CheckEnumD03TS595.IsColumnEdit(dsTsEnum))
                                {
                                    // ID 0 marks the template row as new.
                                    dtItem.ID = 0;
                                    // Sheet rows are imported only under an editable row that sits
                                    // right after a header row, from index 2 on, and only when the
                                    // grid held at least one row before the import; otherwise this
                                    // section gets no sheet rows.
                                    if (tableExcel.Rows.Count > 0 && tableOld.Rows.Count >= 1 && i > 1 && dicChecDick.ContainsKey((D03TS595Enum)list_D03TS_595_dt[i - 1].STT.Value))
                                    {
                                        // Looks for the sheet row whose STT matches the preceding
                                        // header, passing over rows with an empty STT.
                                        for (int n = 0; n < tableExcel.Rows.Count; n++)
                                        {
                                            D03TS595Enum d03TsEnumExcel;
                                            if (string.IsNullOrEmpty(tableExcel.Rows[n]["STT"].ToString()))
                                            {
                                                continue;
                                            }
                                            d03TsEnumExcel = (D03TS595Enum)tableExcel.Rows[n]["STT"];
                                            // Example: if the template row before this one is
                                            // TangTieuDeMucDong, the scan stops at the sheet row
                                            // whose STT equals that value, and people are read
                                            // from the next row on.
                                            if (dicChecDick.ContainsKey(d03TsEnumExcel) && (int)d03TsEnumExcel == list_D03TS_595_dt[i - 1].STT)
                                            {
                                                // j walks this section's person rows, starting just
                                                // below the header row.
                                                int j = n + 1;
                                                // The loop reads through to the last Excel row, so a
                                                // person on the final sheet row is imported.
                                                while (j < tableExcel.Rows.Count)
                                                {
                                                    // A row whose STT equals any header key ends this
                                                    // section's people.
                                                    if (dicChecDick.Any(f => ConvertProcess.IsNotNullOrEmpty(tableExcel.Rows[j]["STT"]) && (int)f.Key == ConvertProcess.ToInt(tableExcel.Rows[j]["STT"])))
                                                    {
                                                        n = j - 1;
                                                        break;
                                                    }
                                                    //kiem tra rong

                                                    if (tableExcel.Rows[j][_mapName.NameProperty(a => a.HoTen)].ToString().Trim() == string.Empty)
                                                    {
                                                        // A row with a blank or whitespace-only name is
                                                        // passed over here; nameless rows directly under a
                                                        // person are instead consumed as that person's
                                                        // members further down.
                                                        j++;
                                                        continue;
                                                    }
                                                    // newRow takes its columns from the grid table, and
                                                    // each is filled from the sheet column of the same
                                                    // name, so the sheet table needs every grid column
                                                    // or the DataRow indexer throws.
                                                    var newRow = _tableNhanSu.NewRow();
                                                    foreach (DataColumn col in newRow.Table.Columns)
                                                    {
                                                        newRow[col.ColumnName] = tableExcel.Rows[j][col.ColumnName];
                                                    }
                                                    // STT is overwritten with the editable template
                                                    // row's value, which tags the person with this
                                                    // section; the old-row restore below matches on this
                                                    // STT.
                                                    newRow["STT"] = dsTsEnum;
                                                    // The key goes into listkey so each later call sees
                                                    // every key already issued in this import; the key
                                                    // links the person row, through ID_TK01, to its
                                                    // members.
                                                    string keyRandom = RanDomGuid(listkey);
                                                    listkey.Add(keyRandom);

                                                    if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value))
                                                    {
                                                        // Group 3: the amount is MucluongCS reduced by the
                                                        // row's exemption rate, and it is used only when the
                                                        // sheet left TienDong empty. Example: with
                                                        // MucluongCS 1,000,000 and TyLeMienGiam 30,
                                                        // tienluong is 1,000,000 * 70 / 100 = 700,000.
                                                        if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value).Equals(3))
                                                        {
                                                            this.miengiam = (ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeMienGiam)]) ? ConvertProcess.ToInt(newRow[_mapName.NameProperty(a => a.TyLeMienGiam)]) : 0);
                                                            tienluong = (MucluongCS * (100 - miengiam) / 100);
                                                            if (ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TienDong)]))//neu truong tien dong rong thi tinh theo so cu
                                                            {
                                                                newRow[_mapName.NameProperty(a => a.TienDong)] = tienluong;
                                                            }
                                                        }
                                                        else if (ConvertProcess.ToInt((ultraCBNhomDoiTuong.Value)).Equals(2) && ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TienDong)]))
                                                        {
                                                            // Group 2 with an empty TienDong takes MucluongCS in
                                                            // full.
                                                            newRow[_mapName.NameProperty(a => a.TienDong)] = MucluongCS;
                                                        }

                                                    }
                                                    // BraverixTinh is computed only when both the amount and
                                                    // the month count are present; otherwise the sheet
                                                    // value stays as copied.
                                                    if (ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.TienDong)]) && ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.SoThang)]))
                                                    {
                                                        // When the state budget share plus the local budget
                                                        // share reaches exactly 100 percent, nothing is left
                                                        // for the person to pay, so BraverixTinh is 0.
                                                        if (ConvertProcess.IsNotNullOrEmpty(ultraNSNN.Value) &&
                                                            ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeNSDP)]) &&
                                                            ConvertProcess.ToInt(ultraNSNN.Value) + ConvertProcess.ToInt(newRow[_mapName.NameProperty(a => a.TyLeNSDP)]) == 100)
                                                        {
                                                            newRow[_mapName.NameProperty(a => a.BraverixTinh)] = 0;
                                                        }
                                                        else
                                                        {
                                                            // Group 1 and an unset group get no computed BraverixTinh
                                                            // here; the value from the sheet is kept.
                                                            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) && ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) != 1)
                                                            {
                                                                // Each rate and amount is read into a field, falling
                                                                // back to 0 when its cell is empty; these fields
                                                                // feed the formulas that follow.
                                                                this.miengiam = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeMienGiam)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.TyLeMienGiam)]);

                                                                this.tyleNSDP = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeNSDP)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.TyLeNSDP)]);

                                                                this.tyleKhac = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeHoTroKhac)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.TyLeHoTroKhac)]);

                                                                this.tienkhac = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.HoTroKhac)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.HoTroKhac)]);

                                                                this.sothang = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.SoThang)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.SoThang)]);

                                                                this.mucdongbhyt = vBHXH.Utils.ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.TienDong)]) ? 0 : ConvertProcess.ToDecimal(newRow[_mapName.NameProperty(a => a.TienDong)]);

                                                                // A rate of other support takes precedence over a
                                                                // fixed amount: when TyLeHoTroKhac is set, it is
                                                                // added to the deducted percentage and HoTroKhac is
                                                                // not used.
                                                                if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeHoTroKhac)]))
                                                                {
                                                                    // Group 3 bases the figure on MucluongCS, other
                                                                    // groups on the row's TienDong. Example: tylemd t,
                                                                    // sothang 12, base 100,000, miengiam 0, tyleNSDP 20
                                                                    // and tyleKhac 10 give t * 12 * 100,000 * 70 / 100 =
                                                                    // t * 840,000.
                                                                    if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value).Equals(3))
                                                                    {
                                                                        newRow[_mapName.NameProperty(a => a.BraverixTinh)] = tylemd * sothang * (MucluongCS) * (100 - (miengiam + tyleNSDP + tyleKhac)) / 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        newRow[_mapName.NameProperty(a => a.BraverixTinh)] = tylemd * sothang * (mucdongbhyt) * (100 - (miengiam + tyleNSDP + tyleKhac)) / 100;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Without a rate, a fixed HoTroKhac amount is
                                                                    // subtracted once from the whole result, after the
                                                                    // percentage step.
                                                                    if (ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.HoTroKhac)]))
                                                                    {
                                                                        if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value).Equals(3))
                                                                        {
                                                                            // A fixed amount of other support can make BraverixTinh
                                                                            // negative, because nothing clamps it at zero.
                                                                            newRow[_mapName.NameProperty(a => a.BraverixTinh)] = tylemd * sothang * (MucluongCS) * (100 - (miengiam + tyleNSDP)) / 100 - tienkhac;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Example: with t * 12 * 100,000 * 80 / 100 = t *
                                                                            // 960,000 and HoTroKhac 50,000, the stored value is
                                                                            // t * 960,000 - 50,000.
                                                                            newRow[_mapName.NameProperty(a => a.BraverixTinh)] = tylemd * sothang * (mucdongbhyt) * (100 - (miengiam + tyleNSDP)) / 100 - tienkhac;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // With neither a rate nor an amount of other
                                                                        // support, only the exemption and local budget
                                                                        // shares are deducted.
                                                                        if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value).Equals(3))
                                                                        {
                                                                            newRow[_mapName.NameProperty(a => a.BraverixTinh)] = (tylemd * sothang * (MucluongCS) * (100 - (miengiam + tyleNSDP)) / 100);
                                                                        }
                                                                        else
                                                                        {
                                                                            newRow[_mapName.NameProperty(a => a.BraverixTinh)] = (tylemd * sothang * (mucdongbhyt) * (100 - (miengiam + tyleNSDP)) / 100);
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Clearing HoTroKhac when a rate exists leaves the
                                                    // row matching the formula above, which used the
                                                    // rate and ignored the amount.
                                                    if (ConvertProcess.IsNotNullOrEmpty(newRow[_mapName.NameProperty(a => a.TyLeHoTroKhac)]))
                                                    {
                                                        newRow[_mapName.NameProperty(a => a.HoTroKhac)] = DBNull.Value;
                                                    }
                                                    // ID_TK01 carries the key shared with the members
                                                    // collected below. ID 0 marks the row as unsaved, so
                                                    // a later import in add mode can restore it and a
                                                    // replacing import does not queue it for deletion.
                                                    newRow[_mapName.NameProperty(a => a.ID_TK01)] = keyRandom;
                                                    newRow[_mapName.NameProperty(a => a.PhuLuc)] = "Phụ lục.";
                                                    newRow[_mapName.NameProperty(a => a.ID)] = 0;
                                                    // An empty note is filled from the name that
                                                    // CaseClass.GetTendm_PhuongAn returns for the row's
                                                    // PA value.
                                                    if (ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.GhiChu)]))
                                                    {
                                                        newRow[_mapName.NameProperty(a => a.GhiChu)] =
                                                            CaseClass.GetTendm_PhuongAn(
                                                                newRow[_mapName.NameProperty(a => a.PA)]
                                                                    .ToString());
                                                    }
                                                    // listTV is a field reused for each person and is
                                                    // emptied or created here; its contents are copied
                                                    // into listTv_595 before the next person is read.
                                                    if (listTV != null && listTV.Count > 0)
                                                    {
                                                        listTV.Clear();
                                                    }
                                                    else
                                                    {
                                                        listTV = new List<ThanhVien_595>();
                                                    }

                                                    ThanhVien_595 thanhVien595 = new ThanhVien_595();
                                                    // The person's own row is offered as a member first;
                                                    // GetThanhVien_595 reports whether it produced a
                                                    // member to add.
                                                    if (GetThanhVien_595(tableExcel.Rows[j], thanhVien595, listkey, keyRandom))
                                                    {
                                                        listTV.Add(thanhVien595);
                                                    }



                                                    //xu li lay thanh vien
                                                    if ((j + 1 < tableExcel.Rows.Count) && string.IsNullOrEmpty(tableExcel.Rows[j + 1][_mapName.NameProperty(a => a.HoTen)].ToString()))
                                                    {
                                                        // Nameless rows directly under a person are that
                                                        // person's members. The loop stops at the last sheet
                                                        // row or at the row just before a named one, and j
                                                        // is set to that last member row so the j++ below
                                                        // moves on to the next person.
                                                        for (int m = j + 1; m < tableExcel.Rows.Count; m++)
                                                        {
                                                            thanhVien595 = new ThanhVien_595();
                                                            if (GetThanhVien_595(tableExcel.Rows[m], thanhVien595, listkey, keyRandom))
                                                            {
                                                                listTV.Add(thanhVien595);
                                                            }
                                                            // Example: a person at row 10, nameless rows 11 and
                                                            // 12, and a named row 13 give members from rows 11
                                                            // and 12; j becomes 12, and row 13 is read next.
                                                            if (m + 1 >= tableExcel.Rows.Count
                                                           || !string.IsNullOrEmpty(
                                                               tableExcel.Rows[m + 1][_mapName.NameProperty(a => a.HoTen)].ToString()))
                                                            {
                                                                j = m;
                                                                break;
                                                            }
                                                        }

                                                    }
                                                    //xu li file phu luc

                                                    if (listTV.Count > 0 || !ConvertProcess.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.HoTen_ChuHo)]))
                                                    {
                                                        // DaCoPhuLuc gets the first status text when members
                                                        // were found or a household head name is present,
                                                        // and the second text otherwise.
                                                        newRow[_mapName.NameProperty(a => a.DaCoPhuLuc)] = "Đã có";
                                                    }
                                                    else
                                                    {
                                                        newRow[_mapName.NameProperty(a => a.DaCoPhuLuc)] = "Chưa có";
                                                    }
                                                    // AddRange copies the member references, so the
                                                    // Clear of listTV for the next person leaves these
                                                    // entries in listTv_595.
                                                    listTv_595.AddRange(listTV);
                                                    //Kiem tra dong trong
                                                    if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.HoTen)].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(newRow, _tableNhanSu.Rows.Count);
                                                    // Moves past the person row, or past the last member
                                                    // row when members were read.
                                                    j++;
                                                }
                                                // After one section's people are read, the search
                                                // over sheet rows ends, so only the first sheet row
                                                // that matches the header is used.
                                                break;
                                            }

                                        }
                                    }
                                    // When adding, unsaved rows (ID 0) from the old grid are put
                                    // back. When the old grid has no row with ID 0, nothing is
                                    // put back.
                                    if (isAddnew && tableOld.AsEnumerable().Any(item => !string.IsNullOrEmpty(item.Field<string>(_mapName.NameProperty(a => a.HoTen)))) && tableOld.Rows.Count >= 1)//clone so cu ra table moi
                                    {
                                        // This runs once for each editable template row, so only
                                        // the old unsaved rows of this section are re-inserted
                                        // under it.
                                        foreach (DataRow dataRow in tableOld.AsEnumerable().Where(item => item.Field<int?>("ID") == 0 && ConvertProcess.ToInt(item["STT"]) == (int)dsTsEnum).ToList())
                                        {

                                            // Each restored row copies every column of the old
                                            // row, keeping its STT, its key and ID 0, and is
                                            // appended after the sheet rows of the same section.
                                            var newRow = _tableNhanSu.NewRow();
                                            foreach (DataColumn col in newRow.Table.Columns)
                                            {
                                                newRow[col.ColumnName] = dataRow[col.ColumnName];

                                            }

                                            if (!string.IsNullOrEmpty(newRow[_mapName.NameProperty(a => a.HoTen)].ToString()))
                                                _tableNhanSu.Rows.InsertAt(newRow, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }
                                // The template row is appended after the people inserted for it,
                                // so each section's people sit between the previous template row
                                // and this one; every template row, editable or not, is re-added
                                // with ID 0.
                                var r = DataTableProcess.CreateRow<hs_D03TS_595_dt>(_tableNhanSu, dtItem);
                                r["ID"] = 0;
                                _tableNhanSu.Rows.Add(r);
                            }
                        }
                        // Replace mode: each old row with a positive ID is queued in IdDelete,
                        // rows with an empty ID or ID 0 are not queued, and the member list is
                        // replaced by the members from this import.
                        if (!isAddnew)
                        {
                            foreach (DataRow item in tableOld.Rows)
                            {

                                if (item["ID"] != null && item["ID"].ToString().Trim() != string.Empty)
                                {
                                    if ((int)item["ID"] > 0)
                                    {
                                        IdDelete.Add(((int)item["ID"]));
                                    }
                                }
                            }
                            listThanhVien = listTv_595;
                        }
                        else
                        {
                            // Add mode keeps the earlier members and appends the new ones.
                            listThanhVien.AddRange(listTv_595);
                        }

                        // Binding the rebuilt table again refreshes the grid, and ChangeColor then
                        // styles band 0.
                        ugDanhSach.DataSource = _tableNhanSu;

                        ChangeColor(ugDanhSach.DisplayLayout.Bands[0]);
                        //Tinh mien giam
                        if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value))
                        {
                            // When a group is chosen, each editable grid row is passed to
                            // LoadObject with false, once all rows are in place.
                            foreach (var item in ugDanhSach.Rows)
                            {

                                if (CheckEnumD03TS595.IsColumnEdit(item))
                                {

                                    LoadObject(item, false);

                                }
                            }
                        }
                        // UpdateGrid and UpdateSoTheBHYT run after binding, so they work on the
                        // full rebuilt table.
                        UpdateGrid();
                        UpdateSoTheBHYT();
                        ZThreadLoadingFrm.CloseForm();
                    }
                    else
                    {
                        ZThreadLoadingFrm.CloseForm();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The grid table was cleared before the work started, so after a failure the
                    // grid keeps only the rows added up to that point; the error is shown and the
                    // method goes on to the issaved reset.
                    ZThreadLoadingFrm.CloseForm();
                    ex.ShowException();
                }
                // This line runs after the normal path and after a caught error, but not after the
                // two early returns, so only those two paths flag the data as unsaved.
                issaved = false;
            }
        }
    }
}
