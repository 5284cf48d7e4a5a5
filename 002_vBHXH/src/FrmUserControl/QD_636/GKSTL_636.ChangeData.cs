/*
 * Keeps the grid's detail rows for one source row matched to a target count. Rows in the source
 * row's group are those whose descrip value equals the source row's descrip. Surplus rows are
 * trimmed from the end into ListPVSDelete, parked entries are restored from that list, and any
 * remaining shortfall is filled with fresh rows flagged IsNew. ListPVSDelete is state shared
 * across calls: rows leave the table into it and can come back out of it later. type 0 handles
 * checking and unchecking, type 1 only refills IdC70A, and any other type re-syncs the count with
 * no uncheck path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        #region Event
        /// <summary>
        /// drow is the source row whose group is synced. check only matters when type is 0: true
        /// resizes the group, false removes it entirely.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            var ma = drow[hs_GKSTL_636.Prop.Ma].ToString();
            var idC70 = drow[hs_GKSTL_636.Prop.IdC70].ToString();
            var stt = drow[hs_GKSTL_636.Prop.descrip].ToString();
            var NguoiNuoi = drow[hs_GKSTL_636.Prop.HoTenNuoi].ToString();
            // Target row count. If HoTenNuoi starts with MaNghiDuongThai and FlagsPatent is 3,
            // nghiDuong is 3. If FlagsPatent is 1, or the name lacks that prefix, nghiDuong is 1,
            // so a group normally keeps one row.
            var nghiDuong = NguoiNuoi.StartsWith(MaNghiDuongThai) && ConvertProcess.ToInt(drow[hs_GKSTL_636.Prop.FlagsPatent]) > 1
                ? ConvertProcess.ToInt(drow[hs_GKSTL_636.Prop.FlagsPatent])
                : 1;

            // Starts as an empty record and also falls back to one when GetThaiSan finds nothing.
            // The later copies of DanToc, QuocTich, DiaChi and NgaySinh therefore read an object
            // that is never null.
            ns_hosonhansu item = new ns_hosonhansu();
            Ins_hosonhansuService hosoService = IoC.Resolve<Ins_hosonhansuService>();
            if (!drow[hs_GKSTL_636.Prop.IdBA].IsNullOrEmpty())
            {
                item = hosoService.GetThaiSan(drow[hs_GKSTL_636.Prop.IdBA].ToString()).FirstOrDefault() ?? new ns_hosonhansu();
            }

            if (type == 0)
            {
                // Commits pending grid edits to the bound DataTable before the table is read and
                // changed.
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                //Lay số ngày nhỏ hơn 21 ngày
                List<hs_GKSTL_636> oldItemVSDelete = ListPVSDelete.Count > 0 ? ListPVSDelete.Where(p => (p.FlagsPatent ?? 0) < 21).ToList() : null;
                if (check)
                {
                    int index = 0;
                    // Current size of the group. It is compared with nghiDuong to decide between
                    // trimming and filling.
                    var countrow = _table.AsEnumerable().Where(p => p.Field<string>(hs_GKSTL_636.Prop.descrip) == stt).Count();
                    if (countrow >= nghiDuong)
                    {
                        // Removes rows from the end of the group until it fits. With countrow 5
                        // and nghiDuong 3, the last two rows are removed and two entities are
                        // pushed onto ListPVSDelete.
                        while (countrow > nghiDuong)
                        {
                            DataRow itemdel = _table.AsEnumerable().Where(p => p.Field<string>(hs_GKSTL_636.Prop.descrip) == stt).Last();
                            // The entity is built before the row is removed, because a removed
                            // row's values can no longer be read.
                            hs_GKSTL_636 detailVSDelete = DataTableProcess.CreateEntity<hs_GKSTL_636>(itemdel, this._mapName);
                            _table.Rows.Remove(itemdel);
                            ListPVSDelete.Add(detailVSDelete);
                            countrow--;
                        }
                    }
                    else
                    {
                        // index counts rows the group will hold. It starts at the current size and
                        // grows with each restored row.
                        index = countrow;
                        //add từ list xóa nếu nhập lại
                        if (oldItemVSDelete.IsNotNullOrEmpty())
                        {
                            foreach (hs_GKSTL_636 del in oldItemVSDelete)
                            {
                                // Restores parked entries in list order until the target is
                                // reached. With countrow 1, nghiDuong 3 and four eligible entries,
                                // two are restored, index becomes 3, the loop breaks, and Take(2)
                                // below unparks exactly those two.
                                if (index < nghiDuong)
                                {
                                    DataRow row = DataTableProcess
                                        .CreateRow(_table, del);

                                    // Restored rows keep their stored data but take the caretaker
                                    // name, and the mother details when present, from the current
                                    // source row.
                                    row[_mapName.NameProperty(p => p.HoTenMe)]
                                        = drow[hs_GKSTL_636.Prop.HoTenNuoi];
                                    if (!drow[hs_GKSTL_636.Prop.IdBA].IsNullOrEmpty())
                                    {
                                        row[_mapName.NameProperty(p => p.DanTocMe)]
                                            = item.DanToc.HasValue ? item.DanToc.Value.ToString() : "";
                                        row[_mapName.NameProperty(p => p.QuocTichMe)]
                                            = item.QuocTich;
                                        row[_mapName.NameProperty(p => p.NoiCuTruMe)]
                                            = item.DiaChi;
                                        if (item.NgaySinh.IsNotNullOrEmpty())
                                        {
                                            // DateTime.Parse throws if NgaySinh is not a parseable
                                            // date. Only the year is kept.
                                            row[_mapName.NameProperty(p => p.NamSinhMe)]
                                                = DateTime.Parse(item.NgaySinh).Year.ToString();
                                        }
                                    }
                                    _table.Rows.Add(row);
                                    index++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // Only the rows restored above are taken off the delete list;
                            // any the break above left unrestored stay parked.
                            foreach (hs_GKSTL_636 detail in oldItemVSDelete.Take(index - countrow))
                            {
                                ListPVSDelete.Remove(detail);
                            }
                        }
                        // Whatever shortfall the restored entries could not cover is filled with
                        // brand-new rows.
                        if (index < nghiDuong)
                        {
                            for (var i = index; i < nghiDuong; i++)
                            {
                                DataRow row = _table.NewRow();
                                row[_mapName.NameProperty(p => p.Ma)]
                                    = ma;
                                row[_mapName.NameProperty(p => p.IdC70A)]
                                    = idC70;
                                // New rows get Ma, IdC70A and IdSort from the source row so they
                                // are tied to it.
                                row[_mapName.NameProperty(p => p.IdSort)]
                                    = stt;
                                row[_mapName.NameProperty(p => p.HoTenMe)]
                                    = drow[hs_GKSTL_636.Prop.HoTenNuoi];
                                if (!drow[hs_GKSTL_636.Prop.IdBA].IsNullOrEmpty())
                                {
                                    row[_mapName.NameProperty(p => p.DanTocMe)]
                                        = item.DanToc.HasValue ? item.DanToc.Value.ToString() : "";
                                    row[_mapName.NameProperty(p => p.QuocTichMe)]
                                        = item.QuocTich;
                                    row[_mapName.NameProperty(p => p.NoiCuTruMe)]
                                        = item.DiaChi;
                                    if (item.NgaySinh.IsNotNullOrEmpty())
                                    {
                                        row[_mapName.NameProperty(p => p.NamSinhMe)]
                                            = DateTime.Parse(item.NgaySinh).Year.ToString();
                                    }
                                }
                                // Marks the row as created in this session rather than restored
                                // from ListPVSDelete.
                                row["IsNew"] = true;
                                _table.Rows.Add(row);
                            }
                        }
                    }

                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // The list is materialized first, so removing rows from the table does not
                        // disturb the sequence being iterated.
                        var list = _table.AsEnumerable().Where(p => p.Field<string>(hs_GKSTL_636.Prop.descrip) == stt).ToList();
                        if (list.Count > 0)
                        {
                            foreach (DataRow dr in list)
                            {
                                // The field _mapName is replaced by a fresh mapping carrying IdRef
                                // on every iteration, and that mapping stays in the field after
                                // the method returns. Int32.Parse throws if IdRef is not an
                                // integer string.
                                _mapName = new PropertyDefault<hs_GKSTL_636>();
                                this._mapName.Add(p => p.IdRef, Int32.Parse(IdRef));

                                hs_GKSTL_636 detail = DataTableProcess.CreateEntity<hs_GKSTL_636>(dr, this._mapName);
                                // Unchecking parks every row of the group, so checking again can
                                // restore them from ListPVSDelete.
                                ListPVSDelete.Add(detail);
                                _table.Rows.Remove(dr);
                            }
                        }
                    }
                }
                // Rebinds the grid, then re-sorts and renumbers so the added or removed rows show
                // in order.
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
                return;
            }

            if (type == 1)
            {
                // Picks grid rows whose IdSort cell is null or empty. Only those get the new
                // IdC70A value; rows already tied to a group keep theirs.
                var items = (from UltraGridRow gridRow in ugDanhSach.Rows.AsEnumerable()
                             where !gridRow.Cells[_mapName.NameProperty(p => p.IdSort)].Value.IsNotNullOrEmpty()
                             select gridRow).ToList();
                foreach (UltraGridRow dr in items)
                {
                    dr.Cells[_mapName.NameProperty(p => p.IdC70A)].Value = idC70;
                }
                return;
            }
            /* cập nhật khi chọn nghỉ dưỡng thai*/
            {
                // Any type other than 0 or 1 lands here and runs the same resize as a checked type
                // 0, with no uncheck path.
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                // Same group count as countrow above. Here it also serves as the running row
                // index.
                int index = _table.AsEnumerable().Where(p => p.Field<string>(hs_GKSTL_636.Prop.descrip) == stt).Count();
                if (index >= nghiDuong)
                {
                    while (index > nghiDuong)
                    {
                        DataRow itemdel = _table.AsEnumerable().Where(p => p.Field<string>(hs_GKSTL_636.Prop.descrip) == stt).Last();
                        hs_GKSTL_636 detailVSDelete = DataTableProcess.CreateEntity<hs_GKSTL_636>(itemdel, this._mapName);
                        _table.Rows.Remove(itemdel);
                        ListPVSDelete.Add(detailVSDelete);
                        index--;
                    }
                    // The trimming path only re-sorts and renumbers, without reassigning
                    // DataSource, because the bound table itself was changed.
                    RefressSort(ugDanhSach);
                    Stt();
                }
                else
                {
                    // Only parked entries whose FlagsPatent is below 21 are eligible, with a null
                    // FlagsPatent treated as 0. The result is null when ListPVSDelete is empty.
                    List<hs_GKSTL_636> listitem636Old = ListPVSDelete.Count > 0 ? ListPVSDelete.Where(p => (p.FlagsPatent ?? 0) < 21).ToList() : null;
                    if (listitem636Old.IsNotNullOrEmpty())
                    {
                        foreach (hs_GKSTL_636 del in listitem636Old)
                        {
                            if (index < nghiDuong)
                            {
                                DataRow row = DataTableProcess.CreateRow(_table, del);
                                row[_mapName.NameProperty(p => p.HoTenMe)]
                                    = drow[hs_GKSTL_636.Prop.HoTenNuoi];
                                if (!drow[hs_GKSTL_636.Prop.IdBA].IsNullOrEmpty())
                                {
                                    row[_mapName.NameProperty(p => p.DanTocMe)]
                                        = item.DanToc.HasValue ? item.DanToc.Value.ToString() : "";
                                    row[_mapName.NameProperty(p => p.QuocTichMe)]
                                        = item.QuocTich;
                                    row[_mapName.NameProperty(p => p.NoiCuTruMe)]
                                        = item.DiaChi;
                                    if (item.NgaySinh.IsNotNullOrEmpty())
                                    {
                                        row[_mapName.NameProperty(p => p.NamSinhMe)]
                                            = DateTime.Parse(item.NgaySinh).Year.ToString();
                                    }
                                }
                                _table.Rows.Add(row);
                                index++;
                                // Each restored entry is unparked at once. This is unlike type 0,
                                // which removes them after its loop. Iterating listitem636Old, a
                                // separate list, keeps this removal from disturbing the loop.
                                ListPVSDelete.Remove(del);
                            }
                            else
                            {
                                break;
                            }
                        }

                    }

                    // Starts at the count reached after restoring, so for example index 2 with
                    // nghiDuong 3 adds one new row.
                    for (var i = index; i < nghiDuong; i++)
                    {
                        DataRow row = _table.NewRow();
                        row[_mapName.NameProperty(p => p.Ma)]
                            = ma;
                        row[_mapName.NameProperty(p => p.IdC70A)]
                            = idC70;
                        row[_mapName.NameProperty(p => p.IdSort)]
                            = stt;
                        row[_mapName.NameProperty(p => p.HoTenMe)]
                            = drow[hs_GKSTL_636.Prop.HoTenNuoi];
                        if (!drow[hs_GKSTL_636.Prop.IdBA].IsNullOrEmpty())
                        {
                            row[_mapName.NameProperty(p => p.DanTocMe)]
                                = item.DanToc.HasValue ? item.DanToc.Value.ToString() : "";
                            row[_mapName.NameProperty(p => p.QuocTichMe)]
                                = item.QuocTich;
                            row[_mapName.NameProperty(p => p.NoiCuTruMe)]
                                = item.DiaChi;
                            if (item.NgaySinh.IsNotNullOrEmpty())
                            {
                                row[_mapName.NameProperty(p => p.NamSinhMe)]
                                    = DateTime.Parse(item.NgaySinh).Year.ToString();
                            }
                        }
                        row["IsNew"] = true;
                        _table.Rows.Add(row);
                    }

                    ugDanhSach.DataSource = _table;
                    RefressSort(ugDanhSach);

                    Stt();
                }
            }
        }
        #endregion
    }
}
