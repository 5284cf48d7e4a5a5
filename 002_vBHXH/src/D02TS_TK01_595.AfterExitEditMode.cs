/*
 * Responds when the user leaves a cell in the employee grid, acting on which column was edited.
 * Entering an employee code loads that person's latest salary record, labour contracts and family
 * members from services and fills the row. It then runs TinhCong, rebuilds the member entries tied
 * to the row's ID_D02 and calls ResetMaster. Social insurance number edits are length-checked and
 * normalized, and position edits copy the position group. Fields of the partial class such as
 * _Luong, listThanhVien, listkey and DanhSachTVDelete are changed here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH
{
  public partial class D02TS_TK01_595 : FunctionControlHasGrid
  {

    #region Nguyen
    private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
    {
      // Without an active cell there is nothing to react to; later steps read ActiveCell again, so
      // it must stay set.
      if (ugDanhSach.ActiveCell == null) return;
      var columName = ugDanhSach.ActiveCell.Column.Key;
      var ma = ugDanhSach.ActiveCell.Value;
      var indexRow = ugDanhSach.ActiveCell.Row.Index;
      var row = ugDanhSach.ActiveCell.Row;
      switch (columName)
      {
        case nameof(hs_D02TS_595_dt.MaNhanVien):
          #region MaNhanVien
          if (ConvertProcess.IsNotNullOrEmpty(ma))
          {
            if (_lstNhanSu != null)
            {
              // The code is matched as a string; an unknown code fills nothing here but still
              // reaches the NoiLamViec default below.
              var ns = _lstNhanSu.FirstOrDefault(a => a.Ma == ma.ToString());
              if (ns != null)
              {
                List<ns_hosonhansu_Luong> lst_luong = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(ns.Ma);
                var listHDLD = _ns_hdldService.Get_ByMaNhanVien(ns.Ma);
                // With no salary history an empty record is used, so Fill_Luong_D02595 and the
                // MucLuong check below always get an object; otherwise the last record in the
                // service's order is taken.
                if (lst_luong != null && lst_luong.Count > 0)
                  _Luong = lst_luong.ToList().LastOrDefault();
                else
                  _Luong = new ns_hosonhansu_Luong();
                row.Fill_Luong_D02595(_Luong, MapTableName);
                row.Fill_Data_D02595(ns, MapTableName);
                row.Cells[_mapName.Name(a => a.MaPhongBan)].Value = CaseClass.GetTenPhongBanbyMa(ns.MaPhongBan);

                #region Set Tổng Chỉ lấy Mã Số BHXH của  Nhân sự
                //Nếu mã số BHXH của bảng NS rỗng thì lấy Số số BHXH của bảng NS
                if (ConvertProcess.IsNullOrEmpty(ns.MaSoBHXH) && ConvertProcess.IsNotNullOrEmpty(ns.SoSoBHXH))
                {
                  row.SetValue(_mapName.Name(a => a.MaSoBHXH), ns.SoSoBHXH);
                }
                #endregion

                // Runs only after salary, personal and department data are in the row.
                TinhCong(true);

                #region Them
                // ThuTuc600 decides whether the row is flagged DaCoSo or XuatTK01.
                if (!ThuTuc600)
                {
                  row.Cells[_mapName.Name(a => a.DaCoSo)].Value = true;
                }
                else
                {
                  row.Cells[_mapName.Name(a => a.XuatTK01)].Value = true;
                }
                // MucDong is copied from TienLuong only if it is still empty and MucLuong is above
                // 100; decimal.Parse throws if MucLuong is not a number.
                if (row.Cells[_mapName.Name(a => a.MucDong)].Value == DBNull.Value
                    && !ConvertProcess.StrIsNullOrEmpty(_Luong.MucLuong) && decimal.Parse(_Luong.MucLuong) > 100)
                  row.Cells[_mapName.Name(a => a.MucDong)].Value = row.Cells[_mapName.Name(a => a.TienLuong)].Value;
                if (ConvertProcess.IsNotNullOrEmpty(ns.ChucVuNew))
                {
                  row.Cells[_mapName.Name(a => a.NhomChucVu)].Value = _chucVus.FirstOrDefault(a => a.Ten == ns.ChucVuNew)?.NhomChucVu ?? (object)DBNull.Value;
                }
                if (listHDLD != null)
                {
                  // Sorting by HieuLucTu picks the contract that starts latest.
                  var lhd = listHDLD.OrderBy(a => a.HieuLucTu).LastOrDefault();
                  if (lhd != null)
                  {
                    row.Cells[_mapName.Name(a => a.TuNgayHDLD)].Value = lhd.HieuLucTu.ConvertCultureVNFix() ?? (object)DBNull.Value;
                    row.Cells[_mapName.Name(a => a.DenNgayHDLD)].Value = lhd.HieuLucDen.ConvertCultureVNFix() ?? (object)DBNull.Value;
                    if (lhd.HieuLucTu.ConvertCultureVNFix() != null && lhd.HieuLucDen.ConvertCultureVNFix() != null)
                    {
                      var TuNgay = lhd.HieuLucTu.ConvertCultureVNFix();
                      var DenNgay = lhd.HieuLucDen.ConvertCultureVNFix();
                      if (DenNgay > TuNgay)
                      {
                        // Contracts shorter than two months count as "N", longer as "B": 1 Jan to
                        // 15 Feb gives 1 Mar > 15 Feb, so "N"; 1 Jan to 1 Jun gives "B". An end on
                        // or before the start leaves LoaiHDLD unchanged.
                        if (TuNgay.Value.AddMonths(2) > DenNgay.Value)
                        {
                          row.Cells[_mapName.Name(a => a.LoaiHDLD)].Value = "N";
                        }
                        else
                        {
                          row.Cells[_mapName.Name(a => a.LoaiHDLD)].Value = "B";
                        }
                      }
                    }
                    else if (lhd.HieuLucTu.ConvertCultureVNFix() != null && lhd.HieuLucDen.ConvertCultureVNFix() == null)
                    {
                      // A contract with a start but no end is also marked "N".
                      row.Cells[_mapName.Name(a => a.LoaiHDLD)].Value = "N";
                    }
                  }
                }

                #endregion
                loadlist(row);

                object braverix;
                #region 28-09-2023              

                // ID_D02 is the row key that links family members in listThanhVien to this row.
                braverix = ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.ID_D02)].Value;
                var lstIDThanhVien = _nsgiadinhsrv.Get_ByMaNhanVien(ma.ToString());
                // Members already linked to this row are dropped before reloading; those with a
                // saved ID above 0 are queued in DanhSachTVDelete.
                var lstRemove = listThanhVien.Where(a => a.Id_TK01 == braverix.ToString()).ToList();
                if (lstRemove.Count > 0)
                {
                  foreach (var item in lstRemove)
                  {
                    if (item.ID > 0)
                    {
                      DanhSachTVDelete.Add(item.ID);
                    }
                    listThanhVien.Remove(item);
                  }
                }
                if (lstIDThanhVien != null && lstIDThanhVien.Count > 0)
                {
                  listTV = CaseClass.ToDSThanhVien(lstIDThanhVien).ToList();
                  foreach (var item in listTV)
                  {
                    // Each member gets a new key not yet in listkey, and adding it at once keeps
                    // later keys in the loop distinct.
                    key = RanDomGuid(listkey);
                    listkey.Add(key);

                    item.NguoiThamGia = "NHAN_SU";
                    item.IdThanhVien = key;
                    item.Id_TK01 = braverix.ToString();
                  }

                  listThanhVien.AddRange(listTV);
                  ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.DaCoPhuLuc)].Value = true;
                }
                else
                {
                  // After the removal above this list is empty, so DaCoPhuLuc ends false unless
                  // HoTen_ChuHo holds a value.
                  lstRemove = listThanhVien.Where(a => a.Id_TK01 == braverix.ToString()).ToList();
                  if (!ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.HoTen_ChuHo)].Value))
                  {
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.DaCoPhuLuc)].Value = true;
                  }
                  else if (lstRemove.Count == 0)
                  {
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.DaCoPhuLuc)].Value = false;
                  }
                }

                #endregion

                ResetMaster();
              }
            }
            // Applies to any non-empty code, matched or not.
            if (ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.NoiLamViec)].Value))
            {
              ugDanhSach.ActiveCell.Row.Cells[_mapName.Name(a => a.NoiLamViec)].Value = ThongTinCongTy.TenCongTy;
            }
            #endregion
          }
          break;
        case nameof(hs_D02TS_595_dt.MaSoBHXH):
          if (ConvertProcess.IsNotNullOrEmpty(ma))
          {
            // Over 21 characters the cell is cleared and break skips the normalization below.
            if (ma.ToString().Length > 21)
            {
              MessageBox.Show("Số sổ BHXH bạn nhập quá 21 kí tự, bạn vui lòng nhập số sổ BHXH chuẩn", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
              ugDanhSach.ActiveCell.Value = "";
              break;
            }
            // The value returned by CheckNhapThangNam replaces what was typed.
            var s = CaseClass.CheckNhapThangNam(ma.ToString());
            ugDanhSach.ActiveCell.Value = s;

          }
          break;
        case nameof(hs_D02TS_595_dt.DaCoSo):
          // Only the 21-character length check applies here; the value is not normalized.
          if (ConvertProcess.IsNotNullOrEmpty(ma))
          {
            var he = ma.ToString().Length;
            if (he > 21)
            {
              MessageBox.Show("Số sổ BHXH bạn nhập quá 21 kí tự, bạn vui lòng nhập số sổ BHXH chuẩn", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
              ugDanhSach.ActiveCell.Value = "";
            }
          }
          break;
        case nameof(hs_D02TS_595_dt.ChucVuNew):
          var check = _chucVus.FirstOrDefault(a => a.Ten == ma.ToString());
          // The group is set only when a position with that exact name exists and has a group;
          // otherwise the cell keeps its value.
          if (check != null && ConvertProcess.IsNotNullOrEmpty(check.NhomChucVu))
          {
            row.Cells[_mapName.Name(a => a.NhomChucVu)].Value = check.NhomChucVu;
          }
          break;
      }
    }
    #endregion
  }
}
