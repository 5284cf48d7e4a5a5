/*
 * Builds the grid's DataTable from a sequence of hs_TK01TS_dt records, adding one row per record
 * to the empty schema returned by GetTable(). Each row gets a key, either the record's ID or a
 * running autoid taken from _keyRow. The record's detail list is loaded into _dictionaryhsChiTiet
 * under that same key, so later code can reach a row's details through the key stored in the row.
 * Column names come from _mapName.NameProperty. Dates and amounts are converted from strings, and
 * an empty source string leaves that column unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor; 
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid 
    {

        /// <summary>
        /// Returns one row per input record, so an empty sequence yields the empty table from
        /// GetTable(). The thaydoi flag chooses the keying mode: true keeps stored IDs, false gives
        /// every row ID 0 plus a fresh autoid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable ConvertTk01TsToDatatable(IEnumerable<hs_TK01TS_dt> dsHsTk01TsDts, bool thaydoi = true)
        {
            var dt = GetTable();
            foreach (var hs in dsHsTk01TsDts)
            {
                // The contract type list is fetched again for each record. It is matched first by
                // ID and then by CodeName, so an HDLDLoai holding either form finds the same
                // entry.
                var lstHdld = _nsHopdongSrv.GetAll();
                // If neither lookup matches, hdldThaydoi is null and the contract type column
                // stays unset.
                var hdldThaydoi = lstHdld.FirstOrDefault(e => e.ID == hs.HDLDLoai) ?? lstHdld.FirstOrDefault(e => e.CodeName == hs.HDLDLoai);
                var rowD = dt.NewRow();
                if (thaydoi)
                {
                    rowD["ID"] = hs.ID;
                    // An existing entry is kept, so a repeated hs.ID reuses the detail list loaded
                    // first. A null result from GetList is stored as an empty list, so dictionary
                    // lookups never yield null.
                    if (!_dictionaryhsChiTiet.ContainsKey(hs.ID))
                        _dictionaryhsChiTiet.Add(hs.ID, _hsChitietSrv.GetList(hs.ID) ?? new List<hs_TK01TS_po>());
                }
                else
                {
                    // The details are still read by the record's own hs.ID but are stored under
                    // _keyRow. Example: with _keyRow at 5, two records get autoid 5 and 6, and
                    // _keyRow ends at 7.
                    rowD["ID"] = 0;
                    rowD["autoid"] = _keyRow;
                    if (!_dictionaryhsChiTiet.ContainsKey(_keyRow))
                        _dictionaryhsChiTiet.Add(_keyRow, _hsChitietSrv.GetList(hs.ID) ?? new List<hs_TK01TS_po>());
                    // _keyRow is a field, so the counter carries over between calls and autoids
                    // from different calls do not repeat.
                    _keyRow++;
                }
                rowD[_mapName.NameProperty(dta => dta.QuyetDinhSo)] = hs.QuyetDinhSo;
                // Dates are converted only when present; an empty or null date leaves the column
                // at its default.
                if (!string.IsNullOrEmpty(hs.QuyetDinhNgay))
                    rowD[_mapName.NameProperty(dta => dta.QuyetDinhNgay)] = ConvertProcess.ConvertCultureVN(hs.QuyetDinhNgay);
                rowD[_mapName.NameProperty(dta => dta.SoDinhDanh)] = hs.SoDinhDanh;
                rowD["HoTen"] = hs.HoTen;
                if (!string.IsNullOrEmpty(hs.NgaySinh))
                    rowD[_mapName.NameProperty(dta => dta.NgaySinh)] = ConvertProcess.ConvertCultureVN(hs.NgaySinh);
                if (!string.IsNullOrEmpty(hs.GioiTinh))
                    rowD[_mapName.NameProperty(dta => dta.GioiTinh)] = Convert.ToInt32(hs.GioiTinh);
                rowD[_mapName.NameProperty(dta => dta.DanToc)] = hs.DanToc;
                rowD[_mapName.NameProperty(dta => dta.QuocTich)] = hs.QuocTich;
                rowD[_mapName.NameProperty(dta => dta.NOIKHAIPHUONGXA)] = hs.NoiCapThonXom;
                rowD[_mapName.NameProperty(dta => dta.NOIKHAIQUANHUYEN)] = DataTableProcess.GetValue(hs.NoiCapQuanHuyen);
                rowD[_mapName.NameProperty(dta => dta.NOIKHAITINHTHANH)] = DataTableProcess.GetValue(hs.NoiCapTinhThanh);
                rowD[_mapName.NameProperty(dta => dta.TenCha)] = hs.TenCha;
                rowD[_mapName.NameProperty(dta => dta.ThanNhanKhac)] = hs.ThanNhanKhac;
                rowD[_mapName.NameProperty(dta => dta.CMND)] = hs.CMND;
                if (!string.IsNullOrEmpty(hs.NgayCap))
                    rowD[_mapName.NameProperty(dta => dta.NgayCap)] = ConvertProcess.ConvertCultureVN(hs.NgayCap);
                rowD[_mapName.NameProperty(dta => dta.NoiCap)] = DataTableProcess.GetValue(hs.NoiCap);
                rowD[_mapName.NameProperty(dta => dta.HoKhau)] = hs.HoKhau;
                rowD[_mapName.NameProperty(dta => dta.HoKhauPhuongXa)] = hs.HoKhauThonXom;
                rowD[_mapName.NameProperty(dta => dta.HoKhauQuanHuyen)] = DataTableProcess.GetValue(hs.HoKhauQuanHuyen);
                rowD[_mapName.NameProperty(dta => dta.HoKhauTinhThanh)] = DataTableProcess.GetValue(hs.HoKhauTinhThanh);
                rowD[_mapName.NameProperty(dta => dta.DiaChi)] = hs.DiaChi;
                rowD[_mapName.NameProperty(dta => dta.DiaChiXaPhuong)] = hs.DiaChiThonXom;
                rowD[_mapName.NameProperty(dta => dta.DiaChiQuanHuyen)] = DataTableProcess.GetValue(hs.DiaChiQuanHuyen);
                rowD[_mapName.NameProperty(dta => dta.DiaChiTinhThanh)] = DataTableProcess.GetValue(hs.DiaChiTinhThanh);
                rowD[_mapName.NameProperty(dta => dta.DangKyKCBTinhThanh)] = DataTableProcess.GetValue(hs.DangKyKCBTinhThanh);
                rowD[_mapName.NameProperty(dta => dta.DangKyKCB)] = DataTableProcess.GetValue(hs.DangKyKCB);
                if (!string.IsNullOrEmpty(hs.DienThoai))
                    rowD[_mapName.NameProperty(dta => dta.DienThoai)] = hs.DienThoai;
                rowD[_mapName.NameProperty(dta => dta.Email)] = hs.Email;
                rowD[_mapName.NameProperty(dta => dta.HDLDSo)] = hs.HDLDSo;
                if (!string.IsNullOrEmpty(hs.HDLDNgay))
                    rowD[_mapName.NameProperty(dta => dta.HDLDNgay)] = ConvertProcess.ConvertCultureVN(hs.HDLDNgay);
                if (!string.IsNullOrEmpty(hs.HDLDNgayHieuLuc))
                    rowD[_mapName.NameProperty(dta => dta.HDLDNgayHieuLuc)] = ConvertProcess.ConvertCultureVN(hs.HDLDNgayHieuLuc);
                // The contract type column holds the matched entry's ID as a string, even when the
                // match was made by CodeName.
                if (hdldThaydoi != null)
                    rowD[_mapName.NameProperty(dta => dta.HLDLLoai)] = hdldThaydoi == null ? "" : hdldThaydoi.ID.ToString();
                rowD[_mapName.NameProperty(dta => dta.TenDonVi)] = hs.TenDonVi;
                rowD[_mapName.NameProperty(dta => dta.NoiLamViec)] = DataTableProcess.GetValue(hs.NoiLamViec);
                rowD[_mapName.NameProperty(dta => dta.ChucVu)] = hs.ChucVu;
                // Each amount is converted to double only when its text is non-empty. The same
                // rule applies to the allowances, the contribution bases and the BHYT amount
                // below.
                if (!string.IsNullOrEmpty(hs.LuongChinh))
                    rowD[_mapName.NameProperty(dta => dta.LuongChinh)] = ConvertProcess.ConvertToDouble(hs.LuongChinh);
                if (!string.IsNullOrEmpty(hs.PCChucVu))
                    rowD[_mapName.NameProperty(dta => dta.PCChucVu)] = ConvertProcess.ConvertToDouble(hs.PCChucVu);
                if (!string.IsNullOrEmpty(hs.PCTNVK))
                    rowD[_mapName.NameProperty(dta => dta.PCTNVK)] = ConvertProcess.ConvertToDouble(hs.PCTNVK);
                if (!string.IsNullOrEmpty(hs.PCTNN))
                    rowD[_mapName.NameProperty(dta => dta.PCTNN)] = ConvertProcess.ConvertToDouble(hs.PCTNN);
                if (!string.IsNullOrEmpty(hs.PCKhac))
                    rowD[_mapName.NameProperty(dta => dta.PCKhac)] = ConvertProcess.ConvertToDouble(hs.PCKhac);
                if (!string.IsNullOrEmpty(hs.MucDongBHXHTN))
                    rowD[_mapName.NameProperty(dta => dta.MucDongBHXHTN)] = ConvertProcess.ConvertToDouble(hs.MucDongBHXHTN);
                if (!string.IsNullOrEmpty(hs.BHXH))
                    rowD[_mapName.NameProperty(dta => dta.BHXH)] = ConvertProcess.ConvertToDouble(hs.BHXH);
                if (!string.IsNullOrEmpty(hs.BHTN))
                    rowD[_mapName.NameProperty(dta => dta.BHTN)] = ConvertProcess.ConvertToDouble(hs.BHTN);
                rowD[_mapName.NameProperty(dta => dta.PTDBHXHTN)] = hs.PTDBHXHTN;
                rowD[_mapName.NameProperty(dta => dta.DoiTuongBHYT)] = hs.DoiTuongBHYT;
                if (!string.IsNullOrEmpty(hs.MucDongBHYT))
                    rowD[_mapName.NameProperty(dta => dta.MucDongBHYT)] = ConvertProcess.ConvertToDouble(hs.MucDongBHYT);
                rowD[_mapName.NameProperty(dta => dta.PTDBHYT)] = hs.PTDBHYT;
                rowD[_mapName.NameProperty(dta => dta.MaNhanVien)] = hs.MaNhanVien;
                // A missing IDD02 gets a new GUID, so every row has a non-empty value. Converting
                // the same record twice without a stored IDD02 gives two different GUIDs.
                rowD[_mapName.NameProperty(dta => dta.IDD02)] = string.IsNullOrEmpty(hs.IDD02) ? Guid.NewGuid().ToString() : hs.IDD02;
                // Every converted row starts with isValid set to false.
                rowD["isValid"] = false;
                dt.Rows.Add(rowD);
            }
            // The rows have been added but not accepted, so each one is still in the Added state.
            return dt;
        }
    }
}
