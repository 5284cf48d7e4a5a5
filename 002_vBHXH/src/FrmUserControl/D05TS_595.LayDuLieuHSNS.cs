/*
 * Adds rows to the D05TS_595 grid from the employee codes chosen in an FrmLinkDataHSNS_D05595
 * form. LayDuLieu_HSNS finds where the chosen region group starts in ugDanhSach and builds one
 * DataRow per non-empty code. Each row is filled from the employee's profile, latest salary record
 * and household members, and the rows are inserted in list order. Every row gets a fresh key in
 * ID_TK01, and household members in listThanhVien point back to it through Id_TK01. After
 * insertion it rebinds the grid, recomputes totals and the BHXH count, and marks the form unsaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using PerpetuumSoft.Reporting.Core;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.Security.Cryptography.X509Certificates;
using System.Data.Sql;
using System.Net.Sockets;
using vBHXH.Base;
using PerpetuumSoft.Reporting;
using HtmlAgilityPack;
using Microsoft.SqlServer.Management.Smo;
using vBHXH.Utils;
using DocumentFormat.OpenXml.Spreadsheet;
using vBHXH.Frm;
using iTextSharp.text;
using sdenum;
using Ionic.Zip;
using RestSharp;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Reads its inputs from the form's public members. It changes the grid's table, listkey,
        /// listThanhVien and the fields key, key2, ns, _Luong and listTV. It empties the form's
        /// list when it finishes without an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_D05595 frmLinkDataHSNS)
        {
            try
            {
                var stt = 0;
                List<string> listhsns = frmLinkDataHSNS.listhsns;
                string sothongdong = frmLinkDataHSNS.SoThangDong;
                string tiendong = frmLinkDataHSNS.TienDong;
                string tuthang = frmLinkDataHSNS.TuThang;
                int sttvung = frmLinkDataHSNS.STTVungDL;
                // Rows are added to this same table object, so rows already in the grid stay and
                // the new ones go between them.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                string phuongan = frmLinkDataHSNS.PhuongAn;
                var phuongthuc = frmLinkDataHSNS.PhuongThuc;

                // With no codes or with STTVungDL 0, nothing is added; only the list is cleared at
                // the end.
                if (listhsns.Count > 0 && frmLinkDataHSNS.STTVungDL != 0)
                {
                    var dem = 0;
                    // Both are reset before any row is added, and UpdateSoSoBHXH runs once all
                    // rows are in.
                    txtSoSoBHXH.Value = null;
                    _daSuaSoBHXH = false;

                    // The insert position is the grid index of the first row in the chosen group.
                    // For example, if that row is at index 2 and has a HoTen, stt becomes 3 and
                    // new rows go after it. If its HoTen is blank, stt stays 2 and new rows go in
                    // front of it. If no row matches, stt stays 0 and rows go at the top.
                    for (int i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        // int.Parse throws on a null or non-numeric STT_VungDL cell, and control
                        // then goes to the catch block.
                        if (int.Parse(ugDanhSach.Rows[i].Cells["STT_VungDL"].Value.ToString()) == sttvung)
                        {
                            if (ugDanhSach.Rows[i].Cells[_mapName.NameProperty(m => m.HoTen)].Value.ToString() != "")
                            {
                                stt = i + 1;
                            }
                            else
                            {
                                stt = i;
                            }
                            break;
                        }
                    }

                    foreach (var item in listhsns)
                    {
                        // Blank codes produce no row and do not advance stt.
                        if (item != null && !string.IsNullOrEmpty(item))
                        {

                            DataRow dr = _tableNhanSu.NewRow();

                            dr[_mapName.NameProperty(m => m.STT)] = frmLinkDataHSNS.STTVungDL;
                            dr[_mapName.NameProperty(m => m.PA)] = phuongan;
                             dr[_mapName.NameProperty(m => m.Phuongthuc)] = phuongthuc;
                            dr[_mapName.NameProperty(m => m.ID)] = 0;

                            // Each key is added to listkey, which is passed to RanDomGuid for
                            // every later row and family member.
                            key = RanDomGuid(listkey);
                            listkey.Add(key);

                            dr[_mapName.NameProperty(m => m.ID_TK01)] = key;
                            // If no profile is found, the row still goes in with only STT, PA,
                            // Phuongthuc, ID and ID_TK01 set.
                            List<ns_hosonhansu> nv = _nsHosonhansuSrv.GetNVbyMa(item);
                            if (nv != null)
                            {
                                List<ns_hosonhansu_Luong> ns_luong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(item);
                                ns = nv.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    if (ns_luong != null)
                                    {
                                        // The last salary record in the list is the one used.
                                        _Luong = ns_luong.LastOrDefault();
                                    }
                                    else
                                    {
                                        _Luong = new ns_hosonhansu_Luong();
                                    }

                                    ns = nv.FirstOrDefault();
                                    // MucTien is taken from MucLuong only when MucLuong is above
                                    // zero and TuyChonMucDong is false.
                                    if (_Luong != null && _Luong.MucLuong != null && _Luong.MucLuong.ToDecimal() > 0)
                                    {
                                        // chon phuong an tu dong, chi lay luong date can cu
                                        if (!_Luong.TuyChonMucDong)
                                        {
                                            dr[_mapName.NameProperty(m => m.MucTien)] = _Luong.MucLuong;
                                        }
                                    }

                                    dr[_mapName.NameProperty(m => m.HoTen)] = ns.HovaTen;
                                    if (!sothongdong.StrIsNullOrEmpty())
                                    {
                                        dr[_mapName.NameProperty(m => m.Sothang)] = sothongdong;
                                    }
                                    // A positive amount from the form overrides the MucTien taken
                                    // from the salary record.
                                    if (tiendong.ToDecimal() > 0)
                                    {
                                        dr[_mapName.NameProperty(m => m.MucTien)] = tiendong;
                                    }
                                    if (!tuthang.StrIsNullOrEmpty())
                                    {
                                        dr[_mapName.NameProperty(m => m.Tuthang)] = tuthang;
                                    }
                                    if (phuongan != null && !string.IsNullOrEmpty(phuongan))
                                    {
                                        dr[_mapName.NameProperty(m => m.Ghichu)] = CaseClass.GetTendm_PhuongAn(phuongan);
                                    }
                                    // SoSoBHXH is used only when MaSoBHXH is empty and SoSoBHXH is
                                    // not; otherwise MaSoBHXH is copied as it is, even when empty.
                                    if (ns.MaSoBHXH.IsNullOrEmpty() && !ns.SoSoBHXH.IsNullOrEmpty())
                                    {
                                        dr[_mapName.NameProperty(m => m.MasoBHXH)] = ns.SoSoBHXH;
                                    }
                                    else
                                    {
                                        dr[_mapName.NameProperty(m => m.MasoBHXH)] = ns.MaSoBHXH;
                                    }
                                    dr[_mapName.NameProperty(m => m.CMND)] = ns.CMT ?? "";
                                    dr[_mapName.NameProperty(m => m.Ten_ChaMe_GiamHo)] = ns.NguoiGiamHo ?? "";
                                    dr[_mapName.NameProperty(m => m.DienThoaiLH)] = ns.DienThoai ?? "";
                                    dr[_mapName.NameProperty(m => m.Email_LH)] = ns.Email ?? "";
                                    dr[_mapName.NameProperty(m => m.MaHo_GiaDinh)] = ns.MaSoHoGiaDinh ?? "";
                                    dr[_mapName.NameProperty(m => m.HoTen_ChuHo)] = ns.HoTen_ChuHo ?? "";
                                    dr[_mapName.NameProperty(m => m.DienThoai)] = ns.SoDienThoai_ChuHo ?? "";
                                    dr[_mapName.NameProperty(m => m.SoGiayTo)] = ns.SoGiayTo ?? "";
                                    dr[_mapName.NameProperty(m => m.LoaiGiayTo)] = ns.LoaiGiayTo ?? "";
                                    dr[_mapName.NameProperty(m => m.MaTinh)] = ns.MaTinh_ChuHo ?? "";
                                    dr[_mapName.NameProperty(m => m.MaHuyen)] = ns.MaHuyen_ChuHo ?? "";
                                    dr[_mapName.NameProperty(m => m.MaXa)] = ns.MaXa_ChuHo ?? "";
                                    dr[_mapName.NameProperty(m => m.MaThon)] = ns.MaThon_ChuHo ?? "";
                                    // Empty or missing DanToc and NgaySinh are stored as DBNull
                                    // rather than an empty string.
                                    dr[_mapName.NameProperty(m => m.DanToc)] = ns.DanToc.HasValue ? ns.DanToc.Value : (object)DBNull.Value;
                                    dr[_mapName.NameProperty(m => m.DiaChi_NN)] = ns.DiaChi ?? "";
                                    dr[_mapName.NameProperty(m => m.CCNS)] = ns.CCNS;
                                    dr[_mapName.NameProperty(m => m.NgaySinh)] = string.IsNullOrEmpty(ns.NgaySinh) ? (object)DBNull.Value : ns.NgaySinh;
                                    dr[_mapName.NameProperty(m => m.MaNV)] = ns.Ma ?? "";
                                    dr[_mapName.NameProperty(m => m.GioiTinh)] = ns.GioiTinh;
                                    dr[_mapName.NameProperty(m => m.QuocTich)] = ns.QuocTich ?? "";
                                    dr[_mapName.NameProperty(m => m.MaTinh_KS)] = ns.KhaiSinhTinhThanh ?? "";
                                    dr[_mapName.NameProperty(m => m.MaHuyen_KS)] = ns.KhaiSinhQuanHuyen ?? "";
                                    dr[_mapName.NameProperty(m => m.MaXa_KS)] = ns.KhaiSinhPhuongXa ?? "";
                                    dr[_mapName.NameProperty(m => m.MaTinh_NN)] = ns.DiaChiTinhThanh ?? "";
                                    dr[_mapName.NameProperty(m => m.MaHuyen_NN)] = ns.DiaChiQuanHuyen ?? "";
                                    dr[_mapName.NameProperty(m => m.MaXa_NN)] = ns.DiaChiPhuongXa ?? "";
                                    dr[_mapName.NameProperty(m => m.DiaChi_NN)] = ns.DiaChi ?? "";
                                    dr[_mapName.NameProperty(m => m.MaTinh_DangSS)] = ns.DiaChiTinhThanh ?? "";
                                    dr[_mapName.NameProperty(m => m.MaHuyen_DangSS)] = ns.DiaChiQuanHuyen ?? "";
                                    dr[_mapName.NameProperty(m => m.MaXa_DangSS)] = ns.DiaChiPhuongXa ?? "";
                                    dr[_mapName.NameProperty(m => m.DiaChi_DangSS)] = ns.DiaChi ?? "";
                                    dr[_mapName.NameProperty(m => m.XuatTK01)] = frmLinkDataHSNS.xuattk1;
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB))
                                    {
                                        dr[_mapName.NameProperty(m => m.MaTinh_BV)] = ns.TinhThanhNoiKCB;
                                    }
                                    // Ma_BV is set only when the province is present as well.
                                    if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh))
                                    {
                                        dr[_mapName.NameProperty(m => m.Ma_BV)] = ns.NoiKhamChuaBenh;
                                    }

                                    //load thanh vien hộ gia đình
                                    List<ns_hosonhansu_GiaDinh> _listgdinh = _nsgiadinhsrv.Get_ByMaNhanVien(ns.Ma.ToString());

                                    if (_listgdinh != null && _listgdinh.Count > 0)
                                    {
                                        // luu TV cua bien listThanhVien
                                        listTV = CaseClass.ToDSThanhVien(_listgdinh).ToList();
                                        // Each member gets its own key in IdThanhVien and is
                                        // linked to this row by setting Id_TK01 to the row's key.
                                        foreach (ThanhVien_595 tv in listTV)
                                        {

                                            key2 = RanDomGuid(listkey);
                                            listkey.Add(key2);
                                            tv.NguoiThamGia = "Người thứ";
                                            tv.IdThanhVien = key2;
                                            tv.Id_TK01 = key;
                                        }
                                        // Members are appended to the shared listThanhVien, so
                                        // members added by earlier calls stay.
                                        listThanhVien.AddRange(listTV);

                                        // DaCoPhuLuc is true when the person has household members
                                        // or a HoTen_ChuHo, and false otherwise.
                                        dr[_mapName.NameProperty(m => m.DaCoPhuLuc)] = true;
                                    }
                                    else if (!dr[_mapName.NameProperty(m => m.HoTen_ChuHo)].IsNullOrEmpty())
                                    {
                                        dr[_mapName.NameProperty(m => m.DaCoPhuLuc)] = true;
                                    }
                                    else
                                    {
                                        dr[_mapName.NameProperty(m => m.DaCoPhuLuc)] = false;
                                    }

                                    // Tongtien is calculated only when both MucTien and Sothang
                                    // are present. For example, MucTien 2,000,000, Sothang 3 and
                                    // tyletinh 0.5 give 3,000,000.
                                    if (dr[_mapName.Name(m => m.MucTien)].IsNotNullOrEmpty() && dr[_mapName.NameProperty(m => m.Sothang)].IsNotNullOrEmpty())
                                    {
                                        dr[_mapName.Name(m => m.Tongtien)] = (Convert.ToDouble(dr[_mapName.Name(m => m.MucTien)].ToString())) * Convert.ToDouble(dr[_mapName.NameProperty(m => m.Sothang)].ToString()) * tyletinh;
                                    }

                                    // TienHotro is not set here, so the new row's default is used.
                                    // With Tongtien 3,000,000 and TienHotro 1,000,000, TienTudong
                                    // is 2,000,000. A TienHotro of 3,000,000 or more gives 0.
                                    dr[_mapName.Name(m => m.TienTudong)] = dr[_mapName.Name(m => m.Tongtien)].ToDecimal() <= dr[_mapName.Name(m => m.TienHotro)].ToDecimal() ? 0 : dr[_mapName.Name(m => m.Tongtien)].ToDecimal() - dr[_mapName.Name(m => m.TienHotro)].ToDecimal();
                                }
                            }
                            // Runs on every row, including rows with no profile, before insertion.
                            BatLoiDongCotSai(dr);
                            _tableNhanSu.Rows.InsertAt(dr, stt);
                            // Advancing stt keeps the inserted rows in the same order as listhsns.
                            stt += 1;
                        }
                        dem += 1;
                    }

                    // Rebinding and the three calls that follow run once after all rows are
                    // inserted, not once per row.
                    ugDanhSach.DataSource = _tableNhanSu;

                    UpdateGrid();
                    TinhTongTangGiam(true, true);
                    UpdateSoSoBHXH();
                    // Marks the grid as changed since it was last saved.
                    issaved = false;
                }

                // This clears the form's own list object. An exception skips this step, and the
                // list keeps its codes.
                listhsns.Clear();
            }
            catch (Exception ex)
            {
                // Rows inserted before the failure stay in the table, but the grid is not
                // refreshed.
                ex.ShowException();
            }
        }
    }
}
