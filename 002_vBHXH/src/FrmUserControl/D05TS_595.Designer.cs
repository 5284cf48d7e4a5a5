using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    partial class D05TS_595
    {
        private void ugDanhSach_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == cSoLaydienKhiCoTaiSan)
            {
                ugDanhSach.UpdateData();
                ugDanhSach.Update();

                var cells = e.Cell.Row.Cells;
                if (cells[_mapName.NameProperty(p => p.CheckChuHo)].Value.IsNotNullOrEmpty() && cells[_mapName.NameProperty(p => p.MasoBHXH)].Value.IsNullOrEmpty())
                {
                    if (cells[_mapName.NameProperty(p => p.CheckChuHo)].Value.ToBool())
                    {
                        ThanhVien_595 tv = new ThanhVien_595();

                        var checkTV = listThanhVien.Where(x => x.HoTen == cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString().Trim()
                                             && x.GioiTinh == cells[_mapName.NameProperty(p => p.GioiTinh)].Value.ToString().Trim()
                                             && x.NgaySinh == cells[_mapName.NameProperty(p => p.NgaySinh)].Value.ToString().Substring(0, 10)
                                        ).ToList();
                        if (checkTV.Count > 0)
                        {
                            if (MessageBox.Show("Đã tồn tại Nhân viên này, bạn có muốn thêm ?", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                ShowAddendum(ugDanhSach.ActiveCell.Row);
                                cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = "3";
                            }else
                            {
                                cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = "3";
                                return;
                            }
                            
                        }
                        else
                        {
                            //Lưu vào bảng thanh viên
                            cells[_mapName.NameProperty(p => p.SoGiayTo)].Value = "";
                            cells[_mapName.NameProperty(p => p.LoaiGiayTo)].Value = "";
                            cells[_mapName.NameProperty(p => p.DienThoai)].Value = "";
                            cells[_mapName.NameProperty(p => p.MaThon)].Value = "";
                            cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = "18";
                            UltraGridCell uGridChuHo = cells[_mapName.NameProperty(p => p.HoTen_ChuHo)];
                            uGridChuHo.Value = cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.HoTen)].Value;
                            UltraGridCell uGridTinh = cells[_mapName.NameProperty(p => p.MaTinh)];
                            uGridTinh.Value = cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value;
                            UltraGridCell uGridHuyen = cells[_mapName.NameProperty(p => p.MaHuyen)];
                            uGridHuyen.Value = cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            UltraGridCell uGridXa = cells[_mapName.NameProperty(p => p.MaXa)];
                            uGridXa.Value = cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.ToString().Split('_')[0];
                            // Chuyển qua Master
                            tv.HoTen = cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString();
                            tv.NgaySinh = cells[_mapName.NameProperty(p => p.NgaySinh)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.NgaySinh)].Value.ToString().Substring(0, 10);
                            tv.CCNS = cells[_mapName.NameProperty(p => p.CCNS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.CCNS)].Value.ToString();
                            tv.GioiTinh = cells[_mapName.NameProperty(p => p.GioiTinh)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.GioiTinh)].Value.ToString();
                            tv.MaTinh_KS = cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.ToString();
                            tv.MaHuyen_KS = cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            tv.MaXa_KS = cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.ToString().Split('_')[0];
                            tv.CMND = cells[_mapName.NameProperty(p => p.CMND)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.CMND)].Value.ToString();
                            tv.Id_TK01 = cells[_mapName.NameProperty(p => p.ID_TK01)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.ID_TK01)].Value.ToString();
                            tv.DanToc = cells[_mapName.NameProperty(p => p.DanToc)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.DanToc)].Value.ToString();
                            tv.QuocTich = cells[_mapName.NameProperty(p => p.QuocTich)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.QuocTich)].Value.ToString();
                            tv.NguoiThamGia = "Không tham gia BHYT";
                            tv.MoiQuanHe = "Chủ hộ";
                            tv.checkCH = 2;
                            tv.IdRef = int.Parse(IdRef);
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            tv.IdThanhVien = key;

                            listThanhVien.Add(tv);
                        }
                    }
                    else
                    {
                        cells[_mapName.NameProperty(p => p.SoGiayTo)].Value = "";
                        cells[_mapName.NameProperty(p => p.LoaiGiayTo)].Value = "";
                        cells[_mapName.NameProperty(p => p.DienThoai)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaThon)].Value = "";
                        cells[_mapName.NameProperty(p => p.HoTen_ChuHo)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaTinh)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaHuyen)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaXa)].Value = "";
                        List<ThanhVien_595> list = listThanhVien.Where(p => p.MoiQuanHe == "Chủ hộ").ToList();
                        if(list.Count > 0)
                        {
                            foreach(ThanhVien_595 tv in list)
                            {
                                listThanhVien.Remove(tv);
                                if (tv.ID.IsNotNullOrEmpty() && tv.ID > 0)
                                {
                                    DanhSachTVDelete.Add(tv.ID);
                                }
                            }
                        }

                        List<ThanhVien_595> listCount = listThanhVien.Where(p => p.IdRef == int.Parse(IdRef)).ToList();

                        if (listCount.Count < 1)
                        {
                            cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = "3";
                        }
                    }
                    
                }
            }
            
            issaved = false;
        }
    }
}
