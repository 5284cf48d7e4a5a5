/*
 * Imports a spreadsheet into the grid of a declaration list and keeps grid rows in step as the
 * user edits them. NapDuLIeu lets the user pick a file, then rebuilds _tableNhanSu from the
 * template rows returned by _hsD02Ts595DTSrv.GetAll_ByIDRef(-1). Before each qualifying template
 * row it inserts the spreadsheet rows found under the matching section header, then rebinds the
 * grid. AfterCellUpdate assigns keys, recomputes totals through TinhCong and clears the card and
 * receipt flags. AfterExitEditMode fills a row from the staff records once a book number is
 * entered. listkey collects every key handed out so that RanDomGuid can be given the keys already
 * in use.
 */
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Res;
using vBHXH.Utils;
using Ecd = vBHXH.Res.Ecd;

namespace vBHXH
{
    // DS doi tuong thuoc trach nhiem dong BHXH bat buoc, BHTN , BHYT, BH tai nan lao dong va benh nghe nghiep
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        // phuong thuc doc du lieu tu file excel
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel("File excel|*.xls;*.xlsx;*.xlsb", "");
            DataTable tb = GetTable();

            // Nothing runs unless the user confirms with OK; the target columns, the number 2 and
            // the "STT" column name are passed to the dialog as they stand.
            if (frm.ShowDialog(tb.Columns, 2, new string[] { "STT" }) == DialogResult.OK)
            {
                try
                {
                    DataTable dtExcel;
                    // Once the loading form is shown, every way out below closes it: the
                    // empty-data return, the else branch, the catch block and the normal end.
                    ZThreadLoadingFrm.ShowForm("Thực hiện đọc dữ liệu của file", 0);

                    // Each key is a section header after which imported rows are inserted, and the
                    // values are the markers that end a block. For example, rows under
                    // TangTieuDeLaoDong are taken until a row whose STTExcel_595 equals any value,
                    // such as TangTieuDeMucDong.
                    Dictionary<D02TS595Enum, D02TS595Enum> dsThongTin = new Dictionary<D02TS595Enum, D02TS595Enum>
                {
                    { D02TS595Enum.TangTieuDeLaoDong, D02TS595Enum.TangTieuDeMucDong},
                    { D02TS595Enum.TangTieuDeMucDong, D02TS595Enum.CongTang},
                    { D02TS595Enum.GiamTieuDeLaoDong, D02TS595Enum.GiamTieuDeMucDong},
                    { D02TS595Enum.GiamTieuDeMucDong, D02TS595Enum.KhacTieuDe},
                    { D02TS595Enum.KhacTieuDe, D02TS595Enum.CongGiam},
                };

                    // AddNew chooses append mode, which keeps the existing grid rows of each
                    // section, over replace mode, which queues the old rows' ids in IdDelete.
                    bool isTaiMoi = frm.AddNew;
                    dtExcel = frm.Table;

                    // An empty import returns before any state is reset, so the grid and flags
                    // stay as they were.
                    if (dtExcel.Rows.Count <= 0)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show("Dữ liệu trống! Kiểm tra lại dữ liệu sau khi Import", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Clears the card field and the three edit flags, as ResetMaster does, but
                    // leaves txtToBia and txtToRoi untouched.
                    txtsotheBHYT.Value = null;
                    daSuaToRoi = daSuaToBia = dasua = false;
                    // bang braverix de lay du lieu
                    _tableNhanSu = GetTable();

                    if (dtExcel != null)
                    {
                        var dsNhanSu = (DataTable)ugDanhSach.DataSource;

                        // The order of the template rows in ls fixes the order of the sections in
                        // the rebuilt table; if ls is null or empty, the grid ends up bound to an
                        // empty table.
                        var ls = _hsD02Ts595DTSrv.GetAll_ByIDRef(-1);

                        // danh sách thành viên
                        var lstMbs = new List<ThanhVien_595>();
                        if (ls != null && ls.Count > 0)
                        {

                            for (int i = 0; i < ls.Count; i++)
                            {
                                // trường hợp con không trả vể dòng mặc định, khúc code dưới check dòng có đánh số vả thêm tỏng dòng 

                                var dsTsEnum = (D02TS595Enum)ls[i].STT;

                                // Only template rows for which IsColumnEdit holds get data rows
                                // inserted before them, but every template row is still appended
                                // after this block.
                                if (dsTsEnum.IsColumnEdit())
                                {
                                    var d02NsDt = ls[i];
                                    d02NsDt.ID = 0;
                                    int j;

                                    // check dữ liệu taij hồ sơ trên file excel
                                    if (dtExcel.Rows.Count > 0 && dsNhanSu.Rows.Count >= 1 && i > 1 && dsThongTin.ContainsKey((D02TS595Enum)ls[i - 1].STT))
                                    {
                                        for (int k = 0; k < dtExcel.Rows.Count; k++)
                                        {
                                            // Spreadsheet rows with a blank STT_595 cannot be
                                            // headers and are skipped before the enum cast.
                                            if (string.IsNullOrEmpty(dtExcel.Rows[k][Ecd.STT_595].ToString())) continue;
                                            var d02TSEnumExcel = (D02TS595Enum)dtExcel.Rows[k][Ecd.STT_595];

                                            // Only the first spreadsheet row matching the
                                            // preceding header is used, because the outer loop
                                            // breaks once its block has been copied.
                                            if (dsThongTin.ContainsKey(d02TSEnumExcel)
                                                && (int)d02TSEnumExcel == ls[i - 1].STT)
                                            {
                                                for (j = k + 1; j < dtExcel.Rows.Count; j++)
                                                {
                                                    // Example: with the header at k = 3, data at rows 4
                                                    // and 5 and a marker at row 6, rows 4 and 5 are
                                                    // copied.
                                                    if (!string.IsNullOrEmpty(dtExcel.Rows[j][Ecd.STTExcel_595].ToString()) && dsThongTin.Any(w => w.Value == (D02TS595Enum)dtExcel.Rows[j][Ecd.STTExcel_595]))
                                                    {
                                                        k = j - 1;
                                                        break;
                                                    }

                                                    // Copies every column of the result table by name,
                                                    // so the imported table must contain all those
                                                    // columns; otherwise the exception ends in the catch
                                                    // block.
                                                    var drRow = _tableNhanSu.NewRow();
                                                    foreach (DataColumn dc in drRow.Table.Columns)
                                                    {
                                                        drRow[dc.ColumnName] = dtExcel.Rows[j][dc.ColumnName];
                                                    }

                                                    // The section id is overwritten with the current
                                                    // template's STT, so the row belongs to that section
                                                    // whatever the spreadsheet said.
                                                    drRow[Ecd.STT_595] = dsTsEnum;

                                                    // tạo key mới
                                                    string newKey = RanDomGuid(listkey);
                                                    listkey.Add(newKey);
                                                    drRow[_mapName.NameProperty(p => p.ID_D02)] = newKey;


                                                    // Rows without a HoTen are dropped; kept rows go to
                                                    // the end of the table, ahead of the template row
                                                    // that follows them.
                                                    if (!string.IsNullOrEmpty(drRow[_mapName.NameProperty(p => p.HoTen)].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(drRow, _tableNhanSu.Rows.Count);

                                                }
                                                break;
                                            }
                                        }
                                    }

                                    // In append mode, the grid's existing rows of the same section
                                    // are kept after the newly imported ones.
                                    if (isTaiMoi && dsNhanSu.AsEnumerable().Any(a => (int)a[Ecd.STT_595] == (int)dsTsEnum) && !(dsNhanSu.Rows.Count < 1))
                                    {
                                        // CopyToDataTable would throw on an empty sequence, which
                                        // the Any check just above rules out.
                                        foreach (var item in dsNhanSu.AsEnumerable().Where(w => (int)w[Ecd.STT_595] == (int)dsTsEnum).CopyToDataTable().Rows)
                                        {
                                            var drRow = _tableNhanSu.NewRow();
                                            foreach (DataColumn dc in drRow.Table.Columns)
                                            {
                                                drRow[dc.ColumnName] = (item as DataRow)[dc.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(drRow[_mapName.NameProperty(p => p.HoTen)].ToString()))
                                                _tableNhanSu.Rows.InsertAt(drRow, _tableNhanSu.Rows.Count);
                                        }
                                    }
                                }

                                // Every template row is added with STT_595 set to 0, a value the
                                // id collection below skips because it takes only values above 0.
                                var dr = _tableNhanSu.CreateRow(ls[i]);
                                dr[Ecd.STT_595] = 0;
                                _tableNhanSu.Rows.Add(dr);


                            }
                        }

                        // In replace mode, the positive STT_595 values of the rows shown before
                        // the import are added to IdDelete.
                        if (!isTaiMoi)
                        {
                            foreach (DataRow row in dsNhanSu.Rows)
                            {
                                if (row[Ecd.STT_595] != null && (int)row[Ecd.STT_595] > 0)
                                {
                                    IdDelete.Add((int)row[Ecd.STT_595]);
                                }
                            }
                        }
                        ugDanhSach.DataSource = _tableNhanSu;
                        // CustomGrid is applied after rebinding, so the layout is set on the new
                        // table.
                        CustomGrid();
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
                    ZThreadLoadingFrm.CloseForm();
                    FormatProcess.ShowException(ex, false, "");
                }

            }
        }

        // ham tao file mẫu và chạy
        public void FileMau()
        {
            // Writes the embedded resource vBHXH.FileMau595.xlsx under Path.TepMau with the name
            // File_Mau_595_A and opens it.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.FileMau595.xlsx", Path.TepMau, "File_Mau_595_A", null);
        }

        // đặt lại giá trị cho thẻ và biên lai đi kèm danh sách phat sinh
        void ResetMaster()
        {
            // Called after a row is filled from a staff record, so the BHYT card, the two sheet
            // fields and the three edit flags are reset for the changed list.
            txtsotheBHYT.Value = null;
            txtToBia.Value = null;
            txtToRoi.Value = null;
            daSuaToRoi = daSuaToBia = dasua = false;
        }

        // sự kiện cập nhật ô của lưới
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                // A non-empty STT_595 cell that reads false is switched to true whenever any cell
                // of its row is updated.
                if (!string.IsNullOrEmpty(e.Cell.Row.Cells[Ecd.STT_595].Value.ToString())
                    && (!(bool)e.Cell.Row.Cells[Ecd.STT_595].Value))
                {
                    e.Cell.Row.Cells[Ecd.STT_595].Value = true;
                }

                var cot = e.Cell.Column.Key;

                switch (cot)
                {
                    case Ecd.SoBHXH_595: // số BHXH

                        // A blank book number gets a fresh key in ID_D02; a filled one leaves
                        // ID_D02 unchanged here.
                        if (e.Cell.Value == null || ConvertProcess.StrIsNullOrEmpty(e.Cell.Value.ToString()))
                        {
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            e.Cell.Row.Cells[_mapName.NameProperty(p => p.ID_D02)].Value = key;
                        }
                        break;

                    case Ecd.MaBHXH_595: // Mã BHXH 

                        if (e.Cell.Value == DBNull.Value && ConvertProcess.StrIsNullOrEmpty(e.Cell.Value.ToString()))
                        {
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            e.Cell.Row.Cells[_mapName.NameProperty(p => p.ID_D02)].Value = key;
                        }
                        else
                        {
                            // Otherwise the entered code itself becomes the row's ID_D02.
                            e.Cell.Row.Cells[_mapName.NameProperty(p => p.ID_D02)].Value = e.Cell.Value;
                        }
                        break;

                    // những cột phải tính công
                    case Ecd.TangSoTien_595:
                    case Ecd.TangLuongCoBanTS_595:
                    case Ecd.TangLuongTS_595:

                        // Changing any of these amounts recomputes the totals through
                        // TinhCong(true).
                        TinhCong(true);

                        break;
                    // những cột phải tính công và chan phan tram
                    case Ecd.GiamLuongPhuCapTraTruoc_595:
                        TinhCong(true);

                        if (e.Cell.Row.IsColumnEdit() && (e.Cell.Value != DBNull.Value))
                        {
                            // Trailing zeros and a trailing comma are trimmed before the check.
                            // For example, "150" trims to "15", which has no comma, so the
                            // original 150 is tested and rejected as above 100; "100" is accepted
                            // because 100 is not above 100.
                            var data = e.Cell.Value.ToString().TrimEnd('0').TrimEnd(',');

                            if ((data.Contains(',') && decimal.Parse(data) >= 100)
                                || (!data.Contains(',') && decimal.Parse(e.Cell.Value.ToString()) > 100))
                            {
                                ZMessageNotify.OkError("Tỷ lệ % <= 100", "Thông báo");
                                // A rejected percentage is cleared to DBNull after the message is
                                // shown.
                                e.Cell.Value = DBNull.Value;
                            }
                        }
                        break;

                    // nhập số thẻ BHYT
                    case Ecd.TTBHYT_595:
                        // Editing the card column clears the card field and its flag, so the card
                        // value is entered again.
                        txtsotheBHYT.Value = null;
                        dasua = false;
                        break;

                    // nhập biên lai , tờ ròi
                    case Ecd.TTBienLai_595:
                        // Editing the receipt column resets both sheet flags.
                        daSuaToBia = daSuaToRoi = false;
                        break;
                    default:

                        break;

                }
            }
        }


        // sự kiện sau khi thoát khỏi mục nhập
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // The handler reads the active cell, so it does nothing when no cell is active.
            if (ugDanhSach.ActiveCell == null)
            {
                return;
            };

            var colName = ugDanhSach.ActiveCell.Column.Key;
            var row = ugDanhSach.ActiveCell.Row;
            var value = ugDanhSach.ActiveCell.Value;

            switch (colName)
            {
                case Ecd.SoBHXH_595:

                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        if (_lstNhanSus != null)
                        {
                            // Looks up a staff member whose SoSoBHXH equals the entered value; if
                            // _lstNhanSus is null, no lookup happens, but the value is still
                            // recorded below.
                            var model = _lstNhanSus.FirstOrDefault(w => w.SoSoBHXH == value.ToString());
                            if (model != null)
                            {
                                // The department is the one whose Ma equals the staff member's
                                // MaPhongBan. _PhongBan is null when none
                                // matches.
                                var l_ns_pb = _nsPhongBanSrv.Get_All(model.CongTyId);
                                _PhongBan = null;
                                if (l_ns_pb != null)
                                    foreach (var item in l_ns_pb)
                                        if (item.Ma == model.MaPhongBan)
                                        {
                                            _PhongBan = item;
                                            break;
                                        }

                                // Takes the last salary record of the staff member, or an empty
                                // record when the service returns null.
                                var lstLuong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(model.Ma);
                                if (lstLuong != null) _Luong = lstLuong.ToList().LastOrDefault();
                                else _Luong = new ns_hosonhansu_Luong();

                                if (model != null)
                                {
                                    // chua sở hữu
                                    row.Fill_Luong_D02595(_Luong, MapTableName);

                                    if (l_ns_pb != null && _PhongBan != null)
                                        row.Cells[_mapName.NameProperty(p => p.MaPhongBan)].Value = _PhongBan.Ten;


                                    // đã sở hữu
                                    row.Fill_Data_D02595(model, MapTableName);
                                    row.Cells[_mapName.Name(p => p.DaCoSo)].Value = true;


                                    // When the staff member has no MaSoBHXH, the book number is
                                    // copied into that column.
                                    if (model.MaSoBHXH.IsNullOrEmpty() && model.SoSoBHXH.IsNotNullOrEmpty())
                                    {
                                        row.SetValue(_mapName.Name(p => p.MaSoBHXH), model.SoSoBHXH);
                                    }

                                    // Totals are recomputed before the card and sheet fields are
                                    // reset.
                                    TinhCong(true);
                                    ResetMaster();

                                }
                            }
                            // flagHoSoNS is keyed by the grid row index and records the entered
                            // number even when no staff member matched.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = value.ToString();
                        }
                    }

                    break;

                case Ecd.NgayCapMaBHXH_595:
                case Ecd.NgayThuTruTron_595:

                    if (!string.IsNullOrEmpty(value.ToString()))
                    {
                        // Month-year entries in these two date columns are normalized by
                        // CheckNhapThangNam, and the result is written back into the cell.
                        string val = CaseClass.CheckNhapThangNam(value.ToString());
                        ugDanhSach.ActiveCell.Value = val;
                    }
                    break;

                default:

                    break;
            }
        }

    }
}
