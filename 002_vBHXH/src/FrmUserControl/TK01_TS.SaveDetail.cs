/*
 * Copies every row of the ugDanhSach grid into a new hs_TK01TS_dt record and saves those records,
 * with their hs_TK01TS_po children, through _hsTk01TsDTSrv and _hsChitietSrv. Each grid column is
 * found by passing a property expression to _mapName.NameProperty. Rows with a positive ID and a
 * true DongBoDanhSachQHGD cell are queued for update, rows with an ID of zero or below are queued
 * for insert, and other rows are not saved. After the loop the code runs the inserts, the updates,
 * the child deletes in _idDeleteChild, and then the deletes for each id in IdDelete, in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                // dic holds the rows to insert and listUpdate holds the rows to update; both are
                // filled in the loop and sent to the service only after every row has been read.
                var dic = new List<hs_TK01TS_dt>();
                var listUpdate = new List<hs_TK01TS_dt>();
                var listQuanHeGiaDinh = new List<hs_TK01TS_po>();
                var listQuanHeGiaDinhUpdate = new List<hs_TK01TS_po>();
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // chuyenDung is later set to the same object as hs_TK01TS_Dt, so children
                    // added through it end up on the record that gets saved.
                    hs_TK01TS_dt chuyenDung = null;
                    hs_TK01TS_dt hs_TK01TS_Dt = new hs_TK01TS_dt();
                    // IdRef is parsed again for each row; a value that is not an integer throws
                    // here, and the catch block turns that into a false result.
                    hs_TK01TS_Dt.IdRef = Int32.Parse(IdRef);
                    // An empty ID cell becomes "0", which sends the row down the insert branch
                    // below; for example "" gives 0 and "15" gives 15. A null Value throws before
                    // the emptiness check.
                    hs_TK01TS_Dt.ID = int.Parse(string.IsNullOrEmpty(row.Cells["ID"].Value.ToString()) ? "0" : row.Cells["ID"].Value.ToString());
                    // Column keys come from the property expression through _mapName, so renaming
                    // a property changes which column is read. Cells read with a plain
                    // Value.ToString() throw when Value is null; only the columns checked for null
                    // fall back to an empty string.
                    hs_TK01TS_Dt.SoDinhDanh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.SoDinhDanh)].Value.ToString();
                    hs_TK01TS_Dt.HoTen = row.Cells["HoTen"].Value.ToString();
                    // Dates go through ConvertProcess.ConvertDateToString, so the record stores a
                    // string and not the cell's own value.
                    hs_TK01TS_Dt.NgaySinh = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NgaySinh)].Value);
                    // CCNS stores the text of the cell mapped to CCNSBool, so it holds the string
                    // form of that value.
                    hs_TK01TS_Dt.CCNS = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.CCNSBool)].Value.ToString();
                    hs_TK01TS_Dt.GioiTinh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.GioiTinh)].Value.ToString();
                    // DanToc and QuocTich, like NoiCap, HLDLLoai, NoiLamViec and ChucVu, become an
                    // empty string when the cell is null.
                    hs_TK01TS_Dt.DanToc = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DanToc)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DanToc)].Value.ToString() : "";
                    hs_TK01TS_Dt.QuocTich = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.QuocTich)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.QuocTich)].Value.ToString() : "";
                    // The three NoiCap address parts are read from the columns mapped to the
                    // NOIKHAI properties.
                    hs_TK01TS_Dt.NoiCapThonXom = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NOIKHAIPHUONGXA)].Value.ToString();
                    hs_TK01TS_Dt.NoiCapQuanHuyen = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NOIKHAIQUANHUYEN)].Value.ToString();
                    hs_TK01TS_Dt.NoiCapTinhThanh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NOIKHAITINHTHANH)].Value.ToString();
                    hs_TK01TS_Dt.TenCha = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.TenCha)].Value.ToString();
                    hs_TK01TS_Dt.ThanNhanKhac = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.ThanNhanKhac)].Value.ToString();
                    hs_TK01TS_Dt.CMND = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.CMND)].Value.ToString();
                    hs_TK01TS_Dt.NgayCap = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NgayCap)].Value);
                    hs_TK01TS_Dt.NoiCap = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NoiCap)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NoiCap)].Value.ToString() : "";
                    hs_TK01TS_Dt.HoKhau = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HoKhau)].Value.ToString();
                    // HoKhauThonXom is read from the column mapped to HoKhauPhuongXa, and
                    // DiaChiThonXom is read from the one mapped to DiaChiXaPhuong.
                    hs_TK01TS_Dt.HoKhauThonXom = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HoKhauPhuongXa)].Value.ToString();
                    hs_TK01TS_Dt.HoKhauQuanHuyen = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HoKhauQuanHuyen)].Value.ToString();
                    hs_TK01TS_Dt.HoKhauTinhThanh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HoKhauTinhThanh)].Value.ToString();
                    hs_TK01TS_Dt.DiaChi = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DiaChi)].Value.ToString();
                    hs_TK01TS_Dt.DiaChiThonXom = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DiaChiXaPhuong)].Value.ToString();
                    hs_TK01TS_Dt.DiaChiQuanHuyen = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DiaChiQuanHuyen)].Value.ToString();
                    hs_TK01TS_Dt.DiaChiTinhThanh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DiaChiTinhThanh)].Value.ToString();
                    hs_TK01TS_Dt.DienThoai = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DienThoai)].Value.ToString();
                    hs_TK01TS_Dt.Email = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.Email)].Value.ToString();
                    hs_TK01TS_Dt.DangKyKCB = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DangKyKCB)].Value.ToString();
                    hs_TK01TS_Dt.DangKyKCBTinhThanh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DangKyKCBTinhThanh)].Value.ToString();
                    hs_TK01TS_Dt.HDLDSo = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HDLDSo)].Value.ToString();
                    hs_TK01TS_Dt.HDLDNgay = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HDLDNgay)].Value);
                    hs_TK01TS_Dt.HDLDNgayHieuLuc = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HDLDNgayHieuLuc)].Value);
                    hs_TK01TS_Dt.HLDLLoai = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HLDLLoai)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.HLDLLoai)].Value.ToString() : "";
                    hs_TK01TS_Dt.TenDonVi = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.TenDonVi)].Value.ToString();
                    hs_TK01TS_Dt.NoiLamViec = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NoiLamViec)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.NoiLamViec)].Value.ToString() : "";
                    hs_TK01TS_Dt.ChucVu = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.ChucVu)].Value != null ? row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.ChucVu)].Value.ToString() : "";
                    // Salary, allowance, rate and coverage fields are stored as the cell text,
                    // with no number conversion.
                    hs_TK01TS_Dt.LuongChinh = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.LuongChinh)].Value.ToString();
                    hs_TK01TS_Dt.PCChucVu = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PCChucVu)].Value.ToString();
                    hs_TK01TS_Dt.PCTNVK = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PCTNVK)].Value.ToString();
                    hs_TK01TS_Dt.PCTNN = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PCTNN)].Value.ToString();
                    hs_TK01TS_Dt.PCKhac = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PCKhac)].Value.ToString();
                    hs_TK01TS_Dt.MucDongBHXHTN = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.MucDongBHXHTN)].Value.ToString();
                    hs_TK01TS_Dt.PTDBHXHTN = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PTDBHXHTN)].Value.ToString();
                    hs_TK01TS_Dt.DoiTuongBHYT = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DoiTuongBHYT)].Value.ToString();
                    hs_TK01TS_Dt.MucDongBHYT = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.MucDongBHYT)].Value.ToString();
                    hs_TK01TS_Dt.PTDBHYT = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.PTDBHYT)].Value.ToString();
                    hs_TK01TS_Dt.MaNhanVien = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.MaNhanVien)].Value.ToString();
                    hs_TK01TS_Dt.IDD02 = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.IDD02)].Value.ToString();
                    // The period bounds go through the same date conversion as the other date
                    // fields.
                    hs_TK01TS_Dt.TuThangNam = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.TuThangNam)].Value);
                    hs_TK01TS_Dt.DenThangNam = ConvertProcess.ConvertDateToString(row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.DenThangNam)].Value);
                    hs_TK01TS_Dt.Diengiai = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.Diengiai)].Value.ToString();
                    hs_TK01TS_Dt.CanCuDong = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.CanCuDong)].Value.ToString();
                    hs_TK01TS_Dt.BHXH = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.BHXH)].Value.ToString();
                    hs_TK01TS_Dt.BHTN = row.Cells[_mapName.NameProperty<hs_TK01TS_dt>(x => x.BHTN)].Value.ToString();
                    chuyenDung = hs_TK01TS_Dt;
                    // The && stops the cast from running on rows with ID 0 or below. On an
                    // existing row the cast throws if the cell does not hold a bool. Existing rows
                    // whose flag is false fail both branches and are neither inserted nor updated.
                    if (chuyenDung.ID > 0 && (bool)row.Cells["DongBoDanhSachQHGD"].Value)
                    {
                        // Children of existing rows are looked up by their database ID.
                        if (_dictionaryhsChiTiet.ContainsKey(chuyenDung.ID))
                            chuyenDung.dsCon_hs_TK01TS_po.AddRange(_dictionaryhsChiTiet[chuyenDung.ID].ToList());

                        listUpdate.Add(chuyenDung);
                    }
                    else if (chuyenDung.ID <= 0)
                    {
                        // Unsaved rows have no database ID, so their children are looked up by the
                        // IdRowFake cell.
                        int key;
                        // If the cell is not an integer, isKeyrowInt is false and the lookup below
                        // matches nothing.
                        var isKeyrowInt = Int32.TryParse(row.Cells["IdRowFake"].Value.ToString(), out key);

                        // With no match, FirstOrDefault returns a default pair whose Value is
                        // null; with IdRowFake "7", the entry with key 7 is used.
                        var value = _dictionaryhsChiTiet.FirstOrDefault(s => isKeyrowInt && s.Key == key).Value;
                        // Both branches insert the row; children are attached only when a
                        // non-empty list was found.
                        if (value != null && value.Count > 0)
                        {
                            chuyenDung.dsCon_hs_TK01TS_po.AddRange(value);
                            dic.Add(chuyenDung);
                        }
                        else
                        {
                            dic.Add(chuyenDung);
                        }
                    }
                }
                // Each service call is skipped when its list is empty.
                if (dic.Count > 0)
                    _hsTk01TsDTSrv.Add(dic);
                if (listUpdate.Count > 0)
                    _hsTk01TsDTSrv.Update(listUpdate);
                // Single child records marked for deletion are removed before the parent deletes
                // run.
                if (_idDeleteChild.Count > 0)
                    _hsChitietSrv.Delete(_idDeleteChild);
                // All children of each deleted parent are removed before the parent delete that
                // follows.
                foreach (int idTK01TSDT in IdDelete)
                {
                    _hsChitietSrv.DeleteAll(idTK01TSDT);
                }

                // This call runs even when IdDelete is empty, unlike the guarded calls above.
                _hsTk01TsDTSrv.Delete(IdDelete);
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user, and then the method returns false. Calls
                // that already completed before the failure are not undone
                // here.
                FormatProcess.ShowException(ex, false);
                return false;
            }
            // The method returns true only when no exception occurred, so callers can tell from
            // this value whether the save succeeded.
            return true;
        }
    }
}
