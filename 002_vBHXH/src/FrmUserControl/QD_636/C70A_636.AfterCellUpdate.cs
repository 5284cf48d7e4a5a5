/*
 * Reacts to an edit in a grid whose rows are bound to DataRowView objects, choosing by the edited
 * column's key what follows. Depending on the column, it blanks bank fields, calls SetMaForCell,
 * passes the row's DataRow, a column name and a code of 0, 1 or 2 to ChangeData, clears the staff
 * name, or reloads a list. The outcome also depends on shared state: IsDelete, the report type in
 * _kykekhai.Loai, the staff list _nhansu and the grid's Name. After the switch, issaved is set to
 * false.
 */
using System;
using System.Data;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using NHibernate.Cfg;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using vBHXH.Base;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The sender is the grid that raised the event; its Name is later compared to pick
            // grid-specific behaviour.
            UltraGrid grid = (UltraGrid)sender;
            var ma = "";          
            // ChangeData is handed this underlying DataRow rather than the grid row, while cell
            // reads go through cbB.
            var dr = ((DataRowView)e.Cell.Row.ListObject).Row;
            var key = e.Cell.Column.Key;
            var cbB = e.Cell.Row;
            switch (key)
            {
                // Edits to these four columns take no action of their own; they only mark the form
                // as unsaved below.
                case "GioiTinh":
                case "NgaySinh":
                case "QuanHe":
                case "HoTenNhanVien":
                    break;
                case "MaNoiNhanHoSoQuyetToan":
                    // A non-empty value other than "TienMat" blanks the account number, holder
                    // name and bank code, while an empty value or "TienMat" keeps them;
                    // SetMaForCell runs in both cases.
                    if (e.Cell.Value.IsNotNullOrEmpty() && e.Cell.Value.ToString() != "TienMat")
                    {
                        CaseClass.SetValue(cbB, _mapName.NameProperty(x => x.SoTaiKhoan), "");
                        CaseClass.SetValue(cbB, _mapName.NameProperty(x => x.TenChuTaiKhoan), "");
                        CaseClass.SetValue(cbB, _mapName.NameProperty(x => x.MaNganhang), "");
                    }
                    SetMaForCell(e, grid);
                    break;
                case "MaNoiNhanHoSoQuyetToan1":
                case "GiayChungSinh":
                case "DMTINHCHATCAPTT":
                case "GIAYXUATVIEN":
                case "XACNHANDIEUTRI":
                case "BANGTONGHOP":
                case "DMTINHTRANGTHUONGTAT":
                case "KETQUATIEUBAN":
                case "NGHICHE":
                case "TOMTATHOSO":
                case "THEODOIGIAMDINH":
                    // While IsDelete is set, the column is passed to ChangeData with 0 and nothing else
                    // runs, not even SetMaForCell.
                    if (IsDelete)
                    {
                        ChangeData.Invoke(dr, key, 0); break;
                    }
                    SetMaForCell(e, grid);
                    ma = cbB.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString();
                    // The 0 call to ChangeData needs both a Ma and a HoTen on the row. If either is
                    // empty, the edit leaves the flag alone.
                    if (ma.IsNotNullOrEmpty())
                    {
                        key = e.Cell.Column.Key;
                        if (cbB.Cells[_mapName.NameProperty(x => x.HoTen)].Value.IsNotNullOrEmpty())
                        {
                            ChangeData.Invoke(dr, key, 0);
                        }
                    }
                    break;
                // Only runs when a code is entered and the report type is not AutoDelete_24_Thang.
                // Each ticked flag pushes code 2 to its matching column, for example BV01 true and
                // GCN2 false sends only ("MaNoiNhanHoSoQuyetToan1", 2). The GCS and GKSTL flags
                // count only on the grid named ugXetDuyet544.
                case "DMMAHOSO":
                    if (e.Cell.Value.IsNotNullOrEmpty() && _kykekhai.Loai != LoaiBaoCao.AutoDelete_24_Thang)
                    {
                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.BV01)].Value.ToBool()) ChangeData.Invoke(dr, "MaNoiNhanHoSoQuyetToan1", 2);
                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GCN2)].Value.ToBool()) ChangeData.Invoke(dr, "GiayChungSinh", 2);
                        if(grid.Name.Equals("ugXetDuyet544")&& e.Cell.Row.Cells[_mapName.NameProperty(x => x.GCS)].Value.ToBool())
                        {
                            ChangeData.Invoke(dr,"DMTINHCHATCAPTT", 2);
                        }
                        if (grid.Name.Equals("ugXetDuyet544") && e.Cell.Row.Cells[_mapName.NameProperty(x => x.GKSTL)].Value.ToBool())
                        {
                            ChangeData.Invoke(dr, "DMTINHTRANGTHUONGTAT", 2);
                        }
                    }
                    break;
                case "NgayDeNghi":
                    // SetMaForCell runs before the checks, so it applies even when the date is
                    // cleared.
                    SetMaForCell(e, grid);
                    // Works like the DMMAHOSO case but pushes code 1. BV01 and GCN2 are checked
                    // for every report type except AutoDelete_24_Thang.
                    if (e.Cell.Value.IsNotNullOrEmpty()&& _kykekhai.Loai != LoaiBaoCao.AutoDelete_24_Thang)
                    {
                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.BV01)].Value.ToBool()) ChangeData.Invoke(dr, "MaNoiNhanHoSoQuyetToan1", 1);
                        if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GCN2)].Value.ToBool()) ChangeData.Invoke(dr, "GiayChungSinh", 1);
                        // The nine remaining flags are checked only for the two 2019
                        // BaoCaoBenhHiemNgheo report types.
                        if (_kykekhai.Loai == LoaiBaoCao.BaoCaoBenhHiemNgheo_Thang01_Nam2019 || _kykekhai.Loai == LoaiBaoCao.BaoCaoBenhHiemNgheo_Thang06_Nam2019)
                        {
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GCS)].Value.ToBool()) ChangeData.Invoke(dr, "DMTINHCHATCAPTT", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GDYK)].Value.ToBool()) ChangeData.Invoke(dr, "GIAYXUATVIEN", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.XNDT)].Value.ToBool()) ChangeData.Invoke(dr, "XACNHANDIEUTRI", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GKSTL)].Value.ToBool()) ChangeData.Invoke(dr, "DMTINHTRANGTHUONGTAT", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.GKTTL)].Value.ToBool()) ChangeData.Invoke(dr, "KETQUATIEUBAN", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.NNC)].Value.ToBool()) ChangeData.Invoke(dr, "NGHICHE", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.TTMTH)].Value.ToBool()) ChangeData.Invoke(dr, "TOMTATHOSO", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.TDGDT)].Value.ToBool()) ChangeData.Invoke(dr, "THEODOIGIAMDINH", 1);
                            if (e.Cell.Row.Cells[_mapName.NameProperty(x => x.TTBA)].Value.ToBool()) ChangeData.Invoke(dr, "BANGTONGHOP", 1);
                        }
                    }
                    break;
                case "MANGHIEPCVMANGXANGGIOC":
                    // HoTenNhanVien is blanked when the code is empty or has no match in _nhansu.
                    // A matching code leaves the name as it is here.
                    if (e.Cell.Value.IsNotNullOrEmpty())
                    {
                        nhibernateCor.Domain.ns_hosonhansu ns = _nhansu.FirstOrDefault(hgl => hgl.MANHANVIEN == e.Cell.Value.ToString());
                        if (ns == null)
                        {
                            e.Cell.Row.Cells["HoTenNhanVien"].Value = "";
                        }
                    }
                    else
                    {
                        e.Cell.Row.Cells["HoTenNhanVien"].Value = "";
                    }
                    // editname is set before SetMaForCell, so that call runs with the flag already
                    // true.
                    editname = true;
                    SetMaForCell(e, grid);
                    break;
                case "TrangThai":
                    // A flag is reset with code 2 only if it is ticked and DMMAHOSO starts with
                    // "A". For example, DMMAHOSO "A01" with DMTINHCHATCAPTT ticked sends
                    // ("DMTINHCHATCAPTT", 2), while "B01" sends nothing.
                    if (cbB.Cells["DMTINHCHATCAPTT"].Value.ToBool() && cbB.Cells["DMMAHOSO"].Value.IsNotNullOrEmpty() && cbB.Cells["DMMAHOSO"].Value.ToString().StartsWith("A"))
                    {
                        ChangeData.Invoke(dr, "DMTINHCHATCAPTT", 2);
                    }
                    if (cbB.Cells["DMTINHTRANGTHUONGTAT"].Value.ToBool() && cbB.Cells["DMMAHOSO"].Value.IsNotNullOrEmpty() && cbB.Cells["DMMAHOSO"].Value.ToString().StartsWith("A"))
                    {
                        ChangeData.Invoke(dr, "DMTINHTRANGTHUONGTAT", 2);
                    }
                    break;
                case "Ma":
                case "HoTen":
                    // Changes to Ma or HoTen reload the list only on the grid named ugTab3408; on
                    // other grids these edits only clear issaved.
                    if (grid.Name.Equals("ugTab3408"))
                        LoadList(cbB);
                    break;
                default:
                    // Any column not named above is passed to SetMaForCell.
                    SetMaForCell(e, grid);
                    break;
            }
            // This runs after every branch, including the delete shortcut, so any edit marks the
            // data as unsaved.
            issaved = false;

        }
    }
}
