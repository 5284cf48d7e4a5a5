/*
 * Keeps the detail grid ugDanhSach in step with one source row drow, identified by its ID_C70.
 * ChangeData works out how many detail rows that entry needs (soCon). It then trims surplus rows,
 * restores rows parked earlier, or appends new ones, depending on check and type. Trimmed rows are
 * turned into hs_GCS_636 entities and parked in the shared ListPVSDelete, so a later call can
 * bring them back before it creates fresh rows. Each changing pass writes the working copy _table
 * back as the grid source and then calls RefressSort and Stt.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    using Domain = nhibernateCor.Domain;
    using Service = nhibernateCor.IService;

    public partial class GCS_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// type 0 adds rows when check is true and removes them when it is false; type 1 only
        /// rewrites IdC70A on bound grid rows; any other type resizes the entry to soCon whatever
        /// check is.
        /// </summary>
        public override void ChangeData(DataRow drow, bool check, int type = 0)
        {
            var ma = drow["MaDonVi"].ToString();
            var IdC70 = drow["ID_C70"].ToString();
            var IdSort = drow["ID_Sort"].ToString();
            string duTuoi = drow["GioiHienTai"].ToString();          
            // Only a GioiHienTai starting with "<=6 tu" and a SoConSinh above 1 gives more than
            // one row; for example SoConSinh 3 gives 3, while SoConSinh 1 or any other GioiHienTai
            // gives 1.
            int soCon = duTuoi.StartsWith("<=6 tu") && drow["SoConSinh"].ToInt() > 1 ? drow["SoConSinh"].ToInt() : 1;

            Domain.ns_hosonhansu p = new Domain.ns_hosonhansu();
            Service.Ins_hosonhansuService service = IoC.Resolve<Service.Ins_hosonhansuService>();
            // p stays a fresh empty record unless HoSo_ID is set. If GetThaiSan returns nothing,
            // p keeps the fresh empty record, and the mother-detail blocks below read p on the same
            // HoSo_ID condition.
            if (!drow["HoSo_ID"].IsNullOrEmpty())
            {
                p = service.GetThaiSan(drow["HoSo_ID"].ToString()).FirstOrDefault() ?? p;
            }

            if (type == 0)
            {
                // Commits pending cell edits so that _table, the grid's bound DataTable, holds the
                // current values before rows are counted.
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
                // Parked rows for this ID_C70 are taken as a separate list, so removing them from
                // ListPVSDelete inside the loop below does not disturb the iteration; delPVS is
                // null when nothing is parked.
                List<Domain.hs_GCS_636> delPVS = ListPVSDelete.Count > 0 ? ListPVSDelete.Where(s => s.IdC70A == drow["ID_C70"].ToString()).ToList() : null;
                if (check)
                {
                    int added = 0;
                    var count = _table.AsEnumerable().Where(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString()).Count();
                    // Trims from the end: with 4 rows and soCon 2, the last two rows are removed
                    // and parked, and the first two stay.
                    if (count >= soCon)
                    {
                        while (count > soCon)
                        {
                            var dr = _table.AsEnumerable().Where(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString()).Last();
                            // The row is turned into an entity before it is removed, because the
                            // DataRow is no longer usable as table data afterwards.
                            Domain.hs_GCS_636 en = dr.CreateEntity<Domain.hs_GCS_636>(_mapName);
                            _table.Rows.Remove(dr);
                            ListPVSDelete.Add(en);
                            count--;
                        }
                    }
                    else
                    {
                        added = count;
                        if (delPVS.IsNotNullOrEmpty())
                        {
                            foreach (var item in delPVS)
                            {
                                // Restores parked rows until the entry has soCon. Any surplus stays in delPVS
                                // and in ListPVSDelete.
                                if (added < soCon)
                                {
                                    // A restored row is rebuilt from the parked entity. The mother
                                    // fields are then overwritten from drow, so the row shows the
                                    // current edits and not the values it had when it was parked.
                                    DataRow row = _table.CreateRow<Domain.hs_GCS_636>(item);
                                    row[_mapName.NameProperty(s => s.HoTenMe)] = drow["HoTenMe"];
                                    row[_mapName.NameProperty(s => s.SoCMND)] = drow["SoCMND"];
                                    row[_mapName.NameProperty(s => s.ThoiGianSinh)] = drow["ThoiGianSinh"];
                                    row[_mapName.NameProperty(s => s.SoConSinh)] = drow["SoConSinh"];
                                    if (!drow["HoSo_ID"].IsNullOrEmpty())
                                    {
                                        // DanToc becomes an empty string when the record has none;
                                        // p is either the looked-up record or the fresh one.
                                        row[_mapName.NameProperty(s => s.DanToc)] = p.DanToc.HasValue ? p.DanToc.Value.ToString() : "";
                                        if (p.NgaySinh.IsNotNullOrEmpty())
                                        {
                                            // DateTime.Parse uses the current culture and throws
                                            // if NgaySinh is not a date, so only the year part is
                                            // stored in NamSinh.
                                            row[_mapName.NameProperty(s => s.NamSinh)] = DateTime.Parse(p.NgaySinh).Year.ToString();
                                        }
                                        row[_mapName.NameProperty(s => s.MaTinh_BV)] = p.TinhThanhNoiKCB;
                                        // Ma_BV is joined only when both parts are present, for
                                        // example NoiKhamChuaBenh "A" and TinhThanhNoiKCB "B" give
                                        // "A-B"; if either one is empty, the result is "".
                                        row[_mapName.NameProperty(s => s.Ma_BV)] = !p.TinhThanhNoiKCB.IsNullOrEmpty() && !p.NoiKhamChuaBenh.IsNullOrEmpty() ? p.NoiKhamChuaBenh + "-" + p.TinhThanhNoiKCB : "";
                                    }
                                    _table.Rows.Add(row);
                                    added++;
                                    ListPVSDelete.Remove(item);
                                }
                                else break;
                            }
                        }                        
                        // Whatever soCon is not covered by existing and restored rows is filled with new rows.
                        // This branch runs only when count was below soCon, and added starts from
                        // count, so rows already present are counted here.
                        if (added < soCon)
                        {                           
                            for (int i = added; i < soCon; i++)
                            {
                                DataRow row = _table.NewRow();
                                // New rows take Ma, IdC70A and IdSort from drow; restored rows
                                // already carry these values from their entity.
                                row[_mapName.NameProperty(s => s.Ma)] = ma;
                                row[_mapName.NameProperty(s => s.IdC70A)] = IdC70;
                                row[_mapName.NameProperty(s => s.IdSort)] = IdSort;
                                row[_mapName.NameProperty(s => s.HoTenMe)] = drow["HoTenMe"];
                                row[_mapName.NameProperty(s => s.SoCMND)] = drow["SoCMND"];
                                row[_mapName.NameProperty(s => s.ThoiGianSinh)] = drow["ThoiGianSinh"];
                                row[_mapName.NameProperty(s => s.SoConSinh)] = drow["SoConSinh"];
                                if (!drow["HoSo_ID"].IsNullOrEmpty())
                                {
                                    row[_mapName.NameProperty(s => s.DanToc)] = p.DanToc.HasValue ? p.DanToc.Value.ToString() : "";
                                    if (p.NgaySinh.IsNotNullOrEmpty())
                                    {
                                        row[_mapName.NameProperty(s => s.NamSinh)] = DateTime.Parse(p.NgaySinh).Year.ToString();
                                    }
                                    row[_mapName.NameProperty(s => s.MaTinh_BV)] = p.TinhThanhNoiKCB;
                                    row[_mapName.NameProperty(s => s.Ma_BV)] = !p.TinhThanhNoiKCB.IsNullOrEmpty() && !p.NoiKhamChuaBenh.IsNullOrEmpty() ? p.NoiKhamChuaBenh + "-" + p.TinhThanhNoiKCB : "";
                                }
                                // Only freshly created rows are marked Check; restored rows keep
                                // whatever the entity held.
                                row["Check"] = true;
                                _table.Rows.Add(row);
                            }
                        }                      
                    }
                }
                else
                {
                    if (_table.Rows.Count > 0)
                    {
                        // Takes the first matching row on each pass until none is left, so every
                        // detail row of this entry is parked.
                        while (_table.AsEnumerable().Where(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString()).Count() > 0)
                        {
                            var dr = _table.AsEnumerable().FirstOrDefault(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString());
                            // Replaces the shared _mapName field with a map holding only IdRef,
                            // and that instance stays in place for later calls; int.Parse throws
                            // if IdRef is not an integer.
                            _mapName = new PropertyDefault<Domain.hs_GCS_636>();
                            _mapName.Add(s => s.IdRef, int.Parse(IdRef));
                            Domain.hs_GCS_636 en = dr.CreateEntity<Domain.hs_GCS_636>(_mapName);
                            ListPVSDelete.Add(en);
                            _table.Rows.Remove(dr);
                        }
                    }
                }
                // Rebinding the edited table lets the grid pick up the added and removed rows
                // before sorting and renumbering.
                ugDanhSach.DataSource = _table;
                RefressSort(ugDanhSach);
                Stt();
            }
            else if (type == 1)
            {
                // Every bound row gets the new IdC70A, whatever its current ID_C70 is; the table
                // is not resized here.
                foreach (var row in ugDanhSach.Rows.AsEnumerable().Where(s => s.ListObject != null).ToList())
                {
                    row.Cells[_mapName.NameProperty(s => s.IdC70A)].Value = IdC70;
                }
            }
            else
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;

                // Same resizing as the checked path of type 0, but it runs regardless of check.
                var count = _table.AsEnumerable().Where(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString()).Count();
                if (count >= soCon)
                {
                    while (count > soCon)
                    {
                        var dr = _table.AsEnumerable().Where(s => s["ID_C70"].ToString() == drow["ID_C70"].ToString()).Last();
                        Domain.hs_GCS_636 en = dr.CreateEntity<Domain.hs_GCS_636>(_mapName);
                        _table.Rows.Remove(dr);
                        ListPVSDelete.Add(en);
                        count--;
                    }
                    // When count already equals soCon the loop does nothing, but the grid is still
                    // sorted and renumbered; DataSource is not reassigned in this branch.
                    RefressSort(ugDanhSach);
                    Stt();
                }
                else
                {
                    List<Domain.hs_GCS_636> delPVS = ListPVSDelete.Count > 0 ? ListPVSDelete.Where(s => s.IdC70A == drow["ID_C70"].ToString()).ToList() : null;
                    if (delPVS.IsNotNullOrEmpty())
                    {
                        foreach (var item in delPVS)
                        {
                            // count itself is raised for each restored row. The fill loop below
                            // therefore starts after them: with 1 row, one parked row and soCon 3,
                            // one row is restored and one new row is created.
                            if (count < soCon)
                            {                              
                                DataRow row = _table.CreateRow<Domain.hs_GCS_636>(item);
                                row[_mapName.NameProperty(s => s.HoTenMe)] = drow["HoTenMe"];
                                row[_mapName.NameProperty(s => s.SoCMND)] = drow["SoCMND"];
                                row[_mapName.NameProperty(s => s.ThoiGianSinh)] = drow["ThoiGianSinh"];
                                row[_mapName.NameProperty(s => s.SoConSinh)] = drow["SoConSinh"];
                                if (!drow["HoSo_ID"].IsNullOrEmpty())
                                {
                                    row[_mapName.NameProperty(s => s.DanToc)] = p.DanToc.HasValue ? p.DanToc.Value.ToString() : "";
                                    if (p.NgaySinh.IsNotNullOrEmpty())
                                    {
                                        row[_mapName.NameProperty(s => s.NamSinh)] = DateTime.Parse(p.NgaySinh).Year.ToString();
                                    }
                                    row[_mapName.NameProperty(s => s.MaTinh_BV)] = p.TinhThanhNoiKCB;
                                    row[_mapName.NameProperty(s => s.Ma_BV)] = !p.TinhThanhNoiKCB.IsNullOrEmpty() && !p.NoiKhamChuaBenh.IsNullOrEmpty() ? p.NoiKhamChuaBenh + "-" + p.TinhThanhNoiKCB : "";
                                }
                                _table.Rows.Add(row);
                                count++;
                                ListPVSDelete.Remove(item);
                            }
                            else break;
                        }
                    }

                    // Runs zero times when restoring has already reached soCon.
                    for (int i = count; i < soCon; i++)
                    {
                        var row = _table.NewRow();
                        row[_mapName.NameProperty(s => s.Ma)] = ma;
                        row[_mapName.NameProperty(s => s.IdC70A)] = IdC70;
                        row[_mapName.NameProperty(s => s.IdSort)] = IdSort;
                        row[_mapName.NameProperty(s => s.HoTenMe)] = drow["HoTenMe"];
                        row[_mapName.NameProperty(s => s.SoCMND)] = drow["SoCMND"];
                        row[_mapName.NameProperty(s => s.ThoiGianSinh)] = drow["ThoiGianSinh"];
                        row[_mapName.NameProperty(s => s.SoConSinh)] = drow["SoConSinh"];
                        if (!drow["HoSo_ID"].IsNullOrEmpty())
                        {
                            row[_mapName.NameProperty(s => s.DanToc)] = p.DanToc.HasValue ? p.DanToc.Value.ToString() : "";
                            if (p.NgaySinh.IsNotNullOrEmpty())
                            {
                                row[_mapName.NameProperty(s => s.NamSinh)] = DateTime.Parse(p.NgaySinh).Year.ToString();
                            }
                            row[_mapName.NameProperty(s => s.MaTinh_BV)] = p.TinhThanhNoiKCB;
                            row[_mapName.NameProperty(s => s.Ma_BV)] = !p.TinhThanhNoiKCB.IsNullOrEmpty() && !p.NoiKhamChuaBenh.IsNullOrEmpty() ? p.NoiKhamChuaBenh + "-" + p.TinhThanhNoiKCB : "";
                        }
                        row["Check"] = true;
                        _table.Rows.Add(row);                        
                    }
                    // Reassigned only on this growing path, unlike the trimming path above.
                    ugDanhSach.DataSource = _table;
                    RefressSort(ugDanhSach);
                    Stt();
                }

            }

        }
    }
}
