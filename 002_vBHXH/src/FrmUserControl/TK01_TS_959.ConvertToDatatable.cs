/*
 * Handles the close of a copy dialog by passing its chosen references to SaoChep, and turns detail
 * records into grid rows. Each row's child list is cached in _dictionaryhsChiTiet, keyed either by
 * the record's ID or by the shared _keyRow counter for rows treated as new.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // If sender is not a FrmCopyData, the cast throws and the catch below shows the
                // error instead of copying.
                FrmCopyData frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable ConvertTk01TsToDatatable(IEnumerable<hs_TK01TS_959_dt> dsHsTk01TsDts, bool thaydoi = true)
        {
            var dt = GetTable();
            foreach (var ts in dsHsTk01TsDts)
            {
                var dr = dt.NewRow();
                // When thaydoi is true, rows keep their stored ID. When it is false, rows get ID 0
                // and a fresh ID_New, so they read as new records.
                if (thaydoi)
                {
                    dr["ID"] = ts.ID;
                    // Dictionary.Add throws on a duplicate key, so this check keeps the list
                    // already cached. A null result from GetList is stored as an empty list.
                    if (!_dictionaryhsChiTiet.ContainsKey(ts.ID))
                        _dictionaryhsChiTiet.Add(ts.ID, _hsChitietSrv.GetList(ts.ID) ?? new List<hs_TK01TS_po>());
                }
                else
                {
                    // The child list is still fetched by the source ts.ID but cached under
                    // _keyRow. For example, with _keyRow at 5, two records get ID_New 5 and 6, and
                    // _keyRow ends at 7.
                    dr["ID"] = 0;
                    dr["ID_New"] = _keyRow;
                    if (!_dictionaryhsChiTiet.ContainsKey(_keyRow))
                        _dictionaryhsChiTiet.Add(_keyRow, _hsChitietSrv.GetList(ts.ID) ?? new List<hs_TK01TS_po>());
                    _keyRow++;
                }

                dr[mapName.NameProperty(p => p.SoDinhDanh)] = ts.SoDinhDanh;
                dr["HoTen"] = ts.HoTen;
                // Empty values leave the cell unset. A non-numeric GioiTinh makes Convert.ToInt32
                // throw, and that is not caught here.
                if (!string.IsNullOrEmpty(ts.NgaySinh))
                {
                    dr[mapName.NameProperty(p => p.NgaySinh)] = ConvertProcess.ConvertCultureVN(ts.NgaySinh);
                }
                if (!string.IsNullOrEmpty(ts.GioiTinh))
                {
                    dr[mapName.NameProperty(p => p.GioiTinh)] = Convert.ToInt32(ts.GioiTinh);
                }
                dr[mapName.NameProperty(p => p.CMND)] = ts.CMND;
                dr[mapName.NameProperty(p => p.MaXa_HK)] = ts.MaXa_HK;
                dr[mapName.NameProperty(p => p.MaHuyen_HK)] = DataTableProcess.GetValue(ts.MaHuyen_HK);
                dr[mapName.NameProperty(p => p.MaTinh_HK)] = DataTableProcess.GetValue(ts.MaTinh_HK);
                dr[mapName.NameProperty(p => p.MaXa_LH)] = ts.MaXa_LH;
                dr[mapName.NameProperty(p => p.MaHuyen_LH)] = DataTableProcess.GetValue(ts.MaHuyen_LH);
                dr[mapName.NameProperty(p => p.MaTinh_LH)] = DataTableProcess.GetValue(ts.MaTinh_LH);
                dr[mapName.NameProperty(p => p.MaTinhBenhVien)] = DataTableProcess.GetValue(ts.MaTinhBenhVien);
                dr[mapName.NameProperty(p => p.NoiDangKCBBanDau)] = DataTableProcess.GetValue(ts.NoiDangKCBBanDau);
                dr[mapName.NameProperty(p => p.MaNhanVien)] = ts.MaNhanVien;
                // Blank link IDs get a new GUID string in the row only; the source record keeps
                // its blank value.
                dr[mapName.NameProperty(p => p.IDD02)] = string.IsNullOrEmpty(ts.IDD02) ? Guid.NewGuid().ToString() : ts.IDD02;
                dr[mapName.NameProperty(p => p.MapDK05)] = string.IsNullOrEmpty(ts.MapDK05) ? Guid.NewGuid().ToString() : ts.MapDK05;
                dr[mapName.NameProperty(p => p.MapDK04)] = string.IsNullOrEmpty(ts.MapDK04) ? Guid.NewGuid().ToString() : ts.MapDK04;
                dr["isCheck"] = false;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
