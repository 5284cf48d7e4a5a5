/*
 * Fills the grid of the MS1_595 control with staff records chosen in a link-data dialog. For each
 * staff code the dialog returns, it loads the staff record, builds one new row in the grid's
 * DataTable, and gives the row a fresh key from RanDomGuid. That key is also stored on any family
 * members loaded for the same person, which ties the rows in listThanhVien to their parent row.
 * listkey is shared across these steps: each issued key is added to it, so it holds every key
 * handed out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Utils;
using System.Data;
using Castle.MicroKernel.Registration;
using Infragistics.Win;
using vBHXH.Frm;
using sdenum;
using vBHXHSig;


namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Reads the dialog's choices, inserts one row per staff code that resolves to a record,
        /// and then marks the control as unsaved. Any exception is shown to the user and not
        /// rethrown, so rows inserted before the failure remain in the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkdata(FrmLinkDataHSNS_TK01 frmLinkDataHSNS_TK01)
        {
            try
            {
                int index1 = 0;
                // xuat is written unchanged into the XuatTK01 column of every row this call adds.
                bool xuat = frmLinkDataHSNS_TK01.xuattk1;
                List<string> lstMaNhanSu = frmLinkDataHSNS_TK01.listhsns;
                // lstPhongBan is read by position in step with lstMaNhanSu, so it must have at
                // least as many entries as the code list.
                List<string> lstPhongBan = frmLinkDataHSNS_TK01.PhongBan;
                // When the dialog reports no data or returns no codes, no rows are added, but the
                // code list is still cleared further down.
                if (frmLinkDataHSNS_TK01.codulieu && lstMaNhanSu.Count > 0)
                {
                    // i counts every code, including skipped ones, so lstPhongBan[i] stays aligned
                    // with lstMaNhanSu. For example, with codes ["A", "", "B"], B reads
                    // lstPhongBan[2].
                    int i = 0;
                    foreach (string ma in lstMaNhanSu)
                    {
                        if (ma != null && !String.IsNullOrEmpty(ma))
                        {
                            // The table is re-read from the grid on each pass, and rows are added
                            // to that same object.
                            _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                            DataRow dr = _tableNhanSu.NewRow();
                            List<ns_hosonhansu> lstNhanSu = this._nsHosonhansuSrv.GetNVbyMa(ma);
                            if (lstNhanSu != null)
                            {
                                // Only the first record returned for a code is used; any other
                                // matches are ignored.
                                ns = lstNhanSu.FirstOrDefault();
                                if (ns != null)
                                {
                                    // Sets a flag column, whose name comes from the runtime
                                    // lookup, to true on every linked row.
                                    dr[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952696)] = true;
                                    dr[_mapName.Name(ns => ns.MaNV)] = ns.Ma;
                                    // The new key is added to listkey straight away so that the
                                    // list already contains it when the family-member keys below
                                    // are generated.
                                    key = RanDomGuid(listkey);
                                    listkey.Add(key);
                                    dr[_mapName.NameProperty(ns => ns.ID_TK01)] = key;
                                    dr[_mapName.NameProperty(ns => ns.HoTen)] = ns.HovaTen;
                                    dr[_mapName.NameProperty(ns => ns.Id)] = 0;
                                    dr[_mapName.NameProperty(ns => ns.MaSoBHXH)] = ns.MaSoBHXH ?? "";
                                    dr[_mapName.NameProperty(ns => ns.SoSoKCB)] = ns.SoTheBHYT ?? "";
                                    dr[_mapName.NameProperty(ns => ns.SoSoBHXH)] = ns.SoSoBHXH ?? "";
                                    // An empty or null birth date becomes DBNull instead of an
                                    // empty string.
                                    dr[_mapName.NameProperty(ns => ns.NgaySinh)] = ns.NgaySinh != null && !String.IsNullOrEmpty(ns.NgaySinh) ? ns.NgaySinh : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.GioiTinh)] = ns.GioiTinh;
                                    dr[_mapName.NameProperty(ns => ns.QuocTich)] = ns.QuocTich ?? "";
                                    dr[_mapName.NameProperty(ns => ns.DanToc)] = ns.DanToc;
                                    dr[_mapName.NameProperty(ns => ns.CCNS)] = ns.CCNS;
                                    dr[_mapName.NameProperty(ns => ns.LoaiGiayTo)] = ns.LoaiGiayTo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaTinh_KS)] = ns.KhaiSinhTinhThanh != null ? ns.KhaiSinhTinhThanh : (object)DBNull.Value;
                                    // Each lower address level is kept only when all the levels
                                    // above it are present. A district needs a province, and a
                                    // commune needs both. Otherwise the cell is DBNull, so no code
                                    // is left without its parent.
                                    dr[_mapName.NameProperty(ns => ns.MaHuyen_KS)] = !ConvertProcess.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.KhaiSinhTinhThanh) ? ns.KhaiSinhQuanHuyen : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaXa_KS)] = !ConvertProcess.IsNullOrEmpty(ns.KhaiSinhPhuongXa) && !ConvertProcess.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.KhaiSinhTinhThanh) ? ns.KhaiSinhPhuongXa : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.DiaChi_KS)] = ns.NoiSinh ?? "";
                                    dr[_mapName.NameProperty(ns => ns.CMND)] = ns.CMT ?? "";
                                    dr[_mapName.NameProperty(ns => ns.NoiCap_CMND)] = ns.NoiCap ?? "";
                                    dr[_mapName.NameProperty(ns => ns.NgayCap_CMND)] = ConvertProcess.IsNotNullOrEmpty(ns.NgayCap) ? ns.NgayCap : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaTinh_NN)] = ns.DiaChiTinhThanh != null && ns.DiaChiTinhThanh != "" ? ns.DiaChiTinhThanh : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaHuyen_NN)] = !ConvertProcess.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.DiaChiTinhThanh) ? ns.DiaChiQuanHuyen : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaXa_NN)] = !ConvertProcess.IsNullOrEmpty(ns.DiaChiPhuongXa) && !ConvertProcess.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.DiaChiTinhThanh) ? ns.DiaChiPhuongXa : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.DiaChi_NN)] = ns.DiaChi ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaTinh_HK)] = !ConvertProcess.IsNullOrEmpty(ns.HoKhauTinhThanh) ? ns.HoKhauTinhThanh : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaHuyen_HK)] = !ConvertProcess.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.HoKhauTinhThanh) ? ns.HoKhauQuanHuyen : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.MaXa_HK)] = !ConvertProcess.IsNullOrEmpty(ns.HoKhauPhuongXa) && !ConvertProcess.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !ConvertProcess.IsNullOrEmpty(ns.HoKhauTinhThanh) ? ns.HoKhauPhuongXa : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.DiaChi_HK)] = ns.HoKhau ?? "";
                                    // The province of the care facility falls back to "", but the
                                    // facility code below becomes DBNull unless both the province
                                    // and the facility are set.
                                    dr[_mapName.NameProperty(ns => ns.MaTinh_BV)] = ns.TinhThanhNoiKCB ?? "";
                                    dr[_mapName.NameProperty(ns => ns.Ma_BV)] = !ConvertProcess.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !ConvertProcess.IsNullOrEmpty(ns.NoiKhamChuaBenh) ? ns.NoiKhamChuaBenh : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(ns => ns.Ten_ChaMe_GiamHo)] = ns.NguoiGiamHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.DienThoaiLH)] = ns.SoDienThoaiLH ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaHo_GiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    dr[_mapName.NameProperty(ns => ns.HoTen_ChuHo)] = ns.HoTen_ChuHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.DienThoai)] = ns.SoDienThoai_ChuHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.SoGiayTo)] = ns.SoGiayTo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaTinh)] = ns.MaTinh_ChuHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaHuyen)] = ns.MaHuyen_ChuHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaXa)] = ns.MaXa_ChuHo ?? "";
                                    dr[_mapName.NameProperty(ns => ns.MaThon)] = ns.MaThon_ChuHo ?? "";
                                    // The department comes from the dialog list by position, not
                                    // from the staff record.
                                    dr[_mapName.NameProperty(ns => ns.PhongBan)] = lstPhongBan[i];
                                    dr[_mapName.NameProperty(ns => ns.XuatTK01)] = xuat;

                                    dr[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(977144)] = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(977240);

                                    // Family members are looked up by the staff code, read from
                                    // the record as a string.
                                    var giadinh = _nsgiadinhsrv.Get_ByMaNhanVien(ns.Ma.ToString());
                                    if (giadinh != null && giadinh.Count > 0)
                                    {
                                        // listTV is replaced for each person, while listThanhVien
                                        // keeps growing across the whole loop.
                                        this.listTV = this.ConvertGiaDinh_ThanhVien(giadinh);
                                        foreach (ThanhVien_595 itemTV in listTV)
                                        {
                                            // Each family member gets its own key, which is also
                                            // added to listkey, and Id_TK01 points back to the
                                            // parent row's key.
                                            key2 = RanDomGuid(listkey);
                                            listkey.Add(key2);
                                            itemTV.IdThanhVien = key2;
                                            itemTV.Id_TK01 = key;
                                        }
                                        this.listThanhVien.AddRange(this.listTV);
                                        dr[_mapName.NameProperty(ns => ns.DaCoPhuLuc)] = true;
                                    }
                                    else
                                    {
                                        // This tests the household-head name written above, which
                                        // is "" when the record had none. A row with no family
                                        // members counts as having an appendix only when that name
                                        // is filled.
                                        if (ConvertProcess.IsNullOrEmpty(dr[_mapName.NameProperty(ns => ns.HoTen_ChuHo)]))
                                        {
                                            dr[_mapName.NameProperty(ns => ns.DaCoPhuLuc)] = false;
                                        }
                                        else
                                        {
                                            dr[_mapName.NameProperty(ns => ns.DaCoPhuLuc)] = true;
                                        }
                                    }
                                    // Rows go to the top of the table in the order of the code
                                    // list, so earlier codes stay above later ones and above rows
                                    // that were already there.
                                    this._tableNhanSu.Rows.InsertAt(dr, index1);
                                }
                            }
                            // index1 moves forward for every non-empty code, even when no record
                            // was found. With codes ["A", "B"] where A is unknown, B is inserted
                            // at position 1.
                            index1++;
                        }
                        i += 1;
                    }
                    // Reassigns the same table to the grid once all rows are in place.
                    ugDanhSach.DataSource = _tableNhanSu;
                    Stt();
                    // Marks the control as having unsaved changes.
                    issaved = false;
                }
                // Empties the code list taken from the dialog, whether or not any rows were added.
                lstMaNhanSu.Clear();
            }
            catch (Exception ex)
            {
                // Shows the error instead of rethrowing it, so the grid update and the unsaved
                // mark above are skipped after a failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
