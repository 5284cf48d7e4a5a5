/*
 * Adds employees picked in the HSNS link dialog as new rows in the declaration grid's DataTable.
 * Each row is filled from the employee record, the employee's latest salary entry, the dialog's
 * optional overrides and the form's current object group. Rows go in next to the grid row whose
 * STT matches the dialog's region number, in the order the codes were picked. Family members are
 * linked to their row through a shared key that is kept in listkey. Afterwards every grid row is
 * reloaded and recalculated, and the form is marked unsaved.
 */
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using log4net.Repository.Hierarchy;
using nhibernateDa;
using vBHXH.Base;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using System.Data;
using Microsoft.Win32;
using AppLimit.CloudComputing.SharpBox;
using System.Windows.Forms.VisualStyles;
using vBHXH.Utils;
using vBHXH.Frm;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region function
        #region phương thức trước khi lưu
        /// <summary>
        /// Reads the dialog's selections, inserts one row per non-empty employee code, then
        /// refreshes the whole grid; the dialog's code list is emptied at the end.
        /// </summary>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_D03595 frmLinkDataHSNS)
        {
            try
            {
                // Insertion index into tempsource; it rises after each insert so the new rows keep
                // their selection order.
                int id = 0;
                List<string> listhsns = frmLinkDataHSNS.listhsns;
                string SoThangDong = frmLinkDataHSNS.SoThangDong;
                string TienDong = frmLinkDataHSNS.TienDong;
                string TuThang = frmLinkDataHSNS.TuThang;
                int Stt = frmLinkDataHSNS.STTVungDL;
                // The grid's DataSource is cast to a DataTable, and rows are inserted there rather
                // than into the grid.
                DataTable tempsource = (DataTable)ugDanhSach.DataSource;
                string PhuongAn = frmLinkDataHSNS.PhuongAn;
                List<string> listphongban = frmLinkDataHSNS.PhongBan;
                // Nothing is inserted unless at least one code was picked and a non-zero region
                // number was chosen; the code list is still cleared below.
                if (listhsns.Count > 0 && frmLinkDataHSNS.STTVungDL != 0)
                {
                    int j = 0;
                    // Clears the BHYT card box and its edited flag, so UpdateSoTheBHYT later
                    // starts fresh.
                    txtSoTheBHYT.Value = null;
                    _daSuaSoBHYT = false;
                    // Finds the first row whose STT equals the region number. If that row has a
                    // name, insertion starts after it: a match at index 3 gives id 4. A blank row
                    // is pushed down instead: id 3. With no match, id stays 0 and the rows go to
                    // the top.
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        if (int.Parse(ugDanhSach.Rows[i].Cells[_mapName.NameProperty(x => x.STT)].Value.ToString()) == Stt)
                        {
                            if (ugDanhSach.Rows[i].Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString() != "")
                            {
                                id = i + 1;
                            }
                            else
                            {
                                id = i;
                            }
                            break;
                        }
                    }
                    // j walks listphongban in step with listhsns, so that list needs an entry for
                    // every position in listhsns.
                    foreach (var item in listhsns)
                    {
                        if (item != null && !string.IsNullOrEmpty(item))
                        {
                            // NewRow only takes the table's schema; the row joins the table at
                            // InsertAt below.
                            DataRow newrow = tempsource.NewRow();
                            newrow[_mapName.NameProperty(x => x.STT)] = frmLinkDataHSNS.STTVungDL;
                            newrow[_mapName.NameProperty(x => x.PA)] = PhuongAn;
                            newrow[_mapName.NameProperty(x => x.ID)] = 0;
                            newrow[_mapName.NameProperty(x => x.MaPhongBan)] = listphongban[j];
                            // Each generated key is added to listkey, and that list is passed to
                            // RanDomGuid on the next call; the same key ties family members to
                            // this row.
                            var keyTK01 = RanDomGuid(listkey);
                            listkey.Add(keyTK01);
                            newrow[_mapName.NameProperty(x => x.ID_TK01)] = keyTK01;
                            // When no employee list comes back, the row keeps only STT, PA, ID,
                            // department, key and possibly the benefit level.
                            List<ns_hosonhansu> nhanvienss = _nsHosonhansuSrv.GetNVbyMa(item);
                            if (nhanvienss != null)
                            {
                                List<ns_hosonhansu_Luong> _dsLuongObT = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(item);
                                ns = nhanvienss.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    // The last salary entry is used; with no salary list, an empty
                                    // entry makes the check below fall through to the fallback.
                                    if (_dsLuongObT != null)
                                    {
                                        _Luong = _dsLuongObT.ToList().LastOrDefault();
                                    }
                                    else
                                    {
                                        _Luong = new ns_hosonhansu_Luong();
                                    }
                                    ns = nhanvienss.ToList().FirstOrDefault();
                                    if (_Luong != null && _Luong.MucLuong != null && !string.IsNullOrEmpty(_Luong.MucLuong) && !_Luong.MucLuong.Equals("null"))
                                    {
                                        newrow[_mapName.NameProperty(x => x.TienDong)] = _Luong.MucLuong;
                                    }
                                    else
                                    {
                                        if (ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) == 2 || ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value) == 3)
                                        {
                                            newrow[_mapName.NameProperty(x => x.TienDong)] = MucluongCS;
                                        }
                                    }
                                    newrow[_mapName.NameProperty(x => x.HoTen)] = ns.HovaTen;
                                    // Dialog values for months, amount and start month are written
                                    // only when given, so blank dialog fields leave the row's
                                    // defaults alone.
                                    if (!ConvertProcess.StrIsNullOrEmpty(SoThangDong))
                                    {
                                        newrow[_mapName.NameProperty(x => x.SoThang)] = SoThangDong;
                                    }
                                    if (ConvertProcess.IsNotNullOrEmpty(TienDong))
                                    {
                                        newrow[_mapName.NameProperty(x => x.TienDong)] = TienDong;
                                    }
                                    if (ConvertProcess.IsNotNullOrEmpty(TuThang))
                                    {
                                        newrow[_mapName.NameProperty(x => x.TuNgay)] = TuThang;
                                    }
                                    if (PhuongAn != null && !string.IsNullOrEmpty(PhuongAn))
                                    {
                                        // GhiChu gets the display name of the chosen option code.
                                        newrow[_mapName.NameProperty(x => x.GhiChu)] = CaseClass.GetTendm_PhuongAn(PhuongAn);
                                    }
                                    // SoSoBHXH stands in for the social insurance number only when
                                    // MaSoBHXH is empty and SoSoBHXH is not.
                                    if (ConvertProcess.IsNullOrEmpty(ns.MaSoBHXH) && !ConvertProcess.IsNullOrEmpty(ns.SoSoBHXH))
                                    {
                                        newrow[_mapName.NameProperty(x => x.MaSoBHXH)] = ns.SoSoBHXH;
                                    }
                                    else
                                    {
                                        newrow[_mapName.NameProperty(x => x.MaSoBHXH)] = ns.MaSoBHXH;
                                    }
                                    // Missing text fields become empty strings, while DanToc and
                                    // NgaySinh below become DBNull when absent.
                                    newrow[_mapName.NameProperty(x => x.CMND)] = ns.CMT ?? "";
                                    newrow[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)] = ns.NguoiGiamHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.DienThoaiLH)] = ns.DienThoai ?? "";
                                    newrow[_mapName.NameProperty(x => x.Email_LH)] = ns.Email ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaHo_GiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    newrow[_mapName.NameProperty(x => x.HoTen_ChuHo)] = ns.HoTen_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.DienThoai)] = ns.SoDienThoai_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.SoGiayTo)] = ns.SoGiayTo ?? "";
                                    newrow[_mapName.NameProperty(x => x.LoaiGiayTo)] = ns.LoaiGiayTo ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaTinh)] = ns.MaTinh_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaHuyen)] = ns.MaHuyen_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaXa)] = ns.MaXa_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaThon)] = ns.MaThon_ChuHo ?? "";
                                    newrow[_mapName.NameProperty(x => x.DanToc)] = ns.DanToc.HasValue ? (object)ns.DanToc.Value : DBNull.Value;
                                    newrow[_mapName.NameProperty(x => x.DiaChi_NN)] = ns.DiaChi ?? "";
                                    newrow[_mapName.NameProperty(x => x.CCNS)] = ns.CCNS;
                                    newrow[_mapName.NameProperty(x => x.NgaySinh)] = !string.IsNullOrEmpty(ns.NgaySinh) ? (object)ns.NgaySinh : DBNull.Value;
                                    newrow[_mapName.NameProperty(x => x.MaNV)] = ns.Ma ?? "";
                                    newrow[_mapName.NameProperty(x => x.GioiTinh)] = ns.GioiTinh;
                                    newrow[_mapName.NameProperty(x => x.QuocTich)] = ns.QuocTich ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaTinh_KS)] = ns.KhaiSinhTinhThanh ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaHuyen_KS)] = ns.KhaiSinhQuanHuyen ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaXa_KS)] = ns.KhaiSinhPhuongXa ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaTinh_NN)] = ns.DiaChiTinhThanh ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaHuyen_NN)] = ns.DiaChiQuanHuyen ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaXa_NN)] = ns.DiaChiPhuongXa ?? "";
                                    newrow[_mapName.NameProperty(x => x.DiaChi_NN)] = ns.DiaChi ?? "";
                                    // The registration address columns copy the residential
                                    // province, district, ward and address.
                                    newrow[_mapName.NameProperty(x => x.MaTinh_DangSS)] = ns.DiaChiTinhThanh ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaHuyen_DangSS)] = ns.DiaChiQuanHuyen ?? "";
                                    newrow[_mapName.NameProperty(x => x.MaXa_DangSS)] = ns.DiaChiPhuongXa ?? "";
                                    newrow[_mapName.NameProperty(x => x.DiaChi_DangSS)] = ns.DiaChi ?? "";
                                    newrow[_mapName.NameProperty(x => x.XuatTK01)] = frmLinkDataHSNS.xuattk1;
                                    // The hospital code is written only when its province is
                                    // present too, so Ma_BV never appears without MaTinh_BV.
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB))
                                    {
                                        newrow[_mapName.NameProperty(x => x.MaTinh_BV)] = ns.TinhThanhNoiKCB;
                                    }
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh))
                                    {
                                        newrow[_mapName.NameProperty(x => x.Ma_BV)] = ns.NoiKhamChuaBenh;
                                    }
                                    // Each family member gets its own key from the shared listkey
                                    // and is linked to this row through Id_TK01. Members are added
                                    // to listThanhVien, and the row is flagged as having an
                                    // appendix.
                                    List<ns_hosonhansu_GiaDinh> dsThanhVien = _nsgiadinhsrv.Get_ByMaNhanVien(ns.Ma.ToString());
                                    if (dsThanhVien != null && dsThanhVien.Count > 0)
                                    {
                                        listTV = CaseClass.ToDSThanhVien(dsThanhVien).ToList();
                                        foreach (var thanhVien in listTV)
                                        {
                                            keyThanhVien = RanDomGuid(listkey);
                                            listkey.Add(keyThanhVien);
                                            // NguoiThamGia is set to the text "null", not to a
                                            // null reference.
                                            thanhVien.NguoiThamGia = "null";
                                            thanhVien.IdThanhVien = keyThanhVien;
                                            thanhVien.Id_TK01 = keyTK01;
                                        }
                                        listThanhVien.AddRange(listTV);
                                        newrow[_mapName.NameProperty(x => x.DaCoPhuLuc)] = true;
                                    }
                                    else
                                    {
                                        // With no family records, the appendix flag depends on
                                        // whether a head-of-household name was filled in above.
                                        if (!ConvertProcess.IsNullOrEmpty(newrow[_mapName.NameProperty(x => x.HoTen_ChuHo)]))
                                        {
                                            newrow[_mapName.NameProperty(x => x.DaCoPhuLuc)] = true;
                                        }
                                        else
                                        {
                                            newrow[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                                        }
                                    }
                                }
                            }
                            // The form-level benefit level is applied even when the employee
                            // lookup returned nothing.
                            if (ConvertProcess.IsNotNullOrEmpty(_valueMucHuong))
                            {
                                newrow[_mapName.NameProperty(x => x.MucHuongBHYT)] = _valueMucHuong;
                            }
                            // Example: starting at id 4, three codes land at rows 4, 5 and 6.
                            tempsource.Rows.InsertAt(newrow, id);
                            id++;

                            // Group-specific editing rules and the column error check run only
                            // after the row is in the table.
                            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value))
                            {
                                ChangeEditRowByHSNS(newrow, ConvertProcess.ToInt(ultraCBNhomDoiTuong.Value));
                            }
                            BatLoiDongCotSai(newrow);
                        }
                        // j also moves on for skipped blank codes, which keeps departments matched
                        // to their code positions.
                        j++;
                    }
                    // After rebinding, every grid row is reloaded and its amount recalculated, not
                    // only the new ones.
                    ugDanhSach.DataSource = tempsource;
                    foreach (var item in ugDanhSach.Rows)
                    {

                        LoadObject(item, false);
                        TinhSoTienPhaiDong(item);
                    }
                    UpdateGrid();
                    UpdateSoTheBHYT();
                    // Marks the form as having unsaved changes.
                    issaved = false;
                }
                // listhsns is the dialog's own list, so the dialog's selections are emptied as
                // well. This step is skipped if an exception was thrown.
                listhsns.Clear();
            }
            catch (Exception e)
            {
                // Any failure, such as a non-numeric STT or too few departments, is shown to the
                // user. Rows inserted before the failure stay in the table.
                FormatProcess.ShowException(e);
            }
        }
        #endregion

        #endregion

    }
}
