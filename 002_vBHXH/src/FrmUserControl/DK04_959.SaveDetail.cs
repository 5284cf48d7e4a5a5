/*
 * Turns each row of the uG_DK04_959 grid into an hs_DK04_959_dt record and writes the changes
 * through _hsdk04Service. Each row is either a new record, when its first cell has no ID, or a
 * changed record, when it has an ID and its Select box is ticked. New records are added first,
 * then changed records are updated, and finally the IDs held in IdDelete are deleted. Any
 * exception is shown to the user and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true only when every service call that ran finished without throwing. There is
        /// no rollback here, so if Update throws, the records already added stay added.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var lstUpdate = new List<hs_DK04_959_dt>();
                var lstAdd = new List<hs_DK04_959_dt>();
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    hs_DK04_959_dt item = null;
                    hs_DK04_959_dt tempItem = new hs_DK04_959_dt();

                    // IdRef is the parent key for every record; a non-numeric IdRef throws, which
                    // the catch turns into a false result.
                    tempItem.IdRef = int.Parse(this.IdRef);
                    // An empty first cell becomes "-1" and then -1, which sends the row to the add
                    // branch below. For example, a blank cell gives ID -1 and the row is added; a
                    // cell holding "12" gives ID 12 and the row is updated.
                    tempItem.ID = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "-1" : row.Cells[0].Value.ToString());
                    // Cells are looked up by the property name that _mapName.NameProperty returns,
                    // so the grid columns must use those names. Some fields are trimmed and others
                    // are stored exactly as typed.
                    tempItem.TenTinh = row.Cells[_mapName.NameProperty(x => x.TenTinh)].Value.ToString().Trim();
                    tempItem.TenHuyen = vBHXH.Base.CaseClass.GetValue(row.Cells[_mapName.NameProperty(x => x.TenHuyen)].Value.ToString()).Trim();
                    tempItem.TenXa = vBHXH.Base.CaseClass.GetValue(row.Cells[_mapName.NameProperty(x => x.TenXa)].Value.ToString());
                    tempItem.MaXa = row.Cells[_mapName.NameProperty(x => x.MaXa)].Value.ToString();
                    tempItem.MaThon = row.Cells[_mapName.NameProperty(x => x.MaThon)].Value.ToString().Trim();
                    tempItem.TenThon = row.Cells[_mapName.NameProperty(x => x.TenThon)].Value.ToString().Trim();
                    tempItem.MaHoGiaDinh = row.Cells[_mapName.NameProperty(x => x.MaHoGiaDinh)].Value.ToString().Trim();
                    tempItem.TenChuHo = row.Cells[_mapName.NameProperty(x => x.TenChuHo)].Value.ToString().Trim();
                    tempItem.SothutuHGD = row.Cells[_mapName.NameProperty(x => x.SothutuHGD)].Value.ToString();
                    tempItem.SothutuNguoiThamGia = row.Cells[_mapName.NameProperty(x => x.SothutuNguoiThamGia)].Value.ToString().Trim();
                    tempItem.HoTen = row.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim();
                    tempItem.SoDinhDanh = row.Cells[_mapName.NameProperty(x => x.SoDinhDanh)].Value.ToString().Trim();
                    tempItem.NgaySinh = row.Cells[_mapName.NameProperty(x => x.NgaySinh)].Value.ToString();
                    tempItem.GioiTinh = row.Cells[_mapName.NameProperty(x => x.GioiTinh)].Value.ToString();
                    tempItem.NgayThuTien = row.Cells[_mapName.NameProperty(x => x.NgayThuTien)].Value.ToString();
                    tempItem.SoThangDong = row.Cells[_mapName.NameProperty(x => x.SoThangDong)].Value.ToString().Trim();
                    tempItem.SoTienDong = row.Cells[_mapName.NameProperty(x => x.SoTienDong)].Value.ToString().Trim();
                    tempItem.MaTinhKCB = row.Cells[_mapName.NameProperty(x => x.MaTinhKCB)].Value.ToString();
                    tempItem.MaBenhVienKCB =
                        vBHXH.Base.CaseClass.GetValue(
                            row.Cells[_mapName.NameProperty(x => x.MaBenhVienKCB)].Value.ToString());
                    // When hue is true and the note is blank after trimming, the fixed text "Không
                    // có dữ liệu thẻ" is stored. Otherwise the trimmed note is kept, which may be
                    // empty.
                    tempItem.GhiChu = (hue == true && string.IsNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.GhiChu)].Value.ToString().Trim())
                                           ? "Không có dữ liệu thẻ"
                                           : row.Cells[_mapName.NameProperty(x => x.GhiChu)].Value.ToString().Trim());
                    tempItem.MucHuongBHYT = row.Cells[_mapName.NameProperty(x => x.MucHuongBHYT)].Value.ToString();
                    tempItem.ChiCoNamSinh = row.Cells[_mapName.NameProperty(x => x.CCNS)].Value.ToBool();
                    tempItem.MaVung = row.Cells[_mapName.NameProperty(x => x.MaVung)].Value.ToString(); //MaVung
                    tempItem.PhuongAn = row.Cells[_mapName.NameProperty(x => x.PhuongAn)].Value.ToString(); //PhuongAn
                    // An empty MapTK01 cell is stored as null, not as an empty string.
                    tempItem.MapTK01 = (row.Cells[_mapName.NameProperty(x => x.MapTK01)].Value.ToString() == "" ? null : row.Cells[_mapName.NameProperty(x => x.MapTK01)].Value.ToString()); //MapTK01
                    tempItem.CMT = row.Cells[_mapName.NameProperty(x => x.CMT)].Value.ToString();
                    tempItem.QuocTich = row.Cells[_mapName.NameProperty(x => x.QuocTich)].Value.ToString();
                    tempItem.Tinh_HK = row.Cells[_mapName.NameProperty(x => x.Tinh_HK)].Value.ToString();
                    tempItem.Huyen_HK = row.Cells[_mapName.NameProperty(x => x.Huyen_HK)].Value.ToString();
                    tempItem.Xa_HK = row.Cells[_mapName.NameProperty(x => x.Xa_HK)].Value.ToString();
                    tempItem.Tinh_KS = row.Cells[_mapName.NameProperty(x => x.Tinh_KS)].Value.ToString();
                    tempItem.Huyen_KS = row.Cells[_mapName.NameProperty(x => x.Huyen_KS)].Value.ToString();
                    tempItem.Xa_KS = row.Cells[_mapName.NameProperty(x => x.Xa_KS)].Value.ToString();
                    tempItem.DiaChi_LH = row.Cells[_mapName.NameProperty(x => x.DiaChi_LH)].Value.ToString();
                    tempItem.DiaChi_HK = row.Cells[_mapName.NameProperty(x => x.DiaChi_HK)].Value.ToString();
                    tempItem.Tinh_LH = row.Cells[_mapName.NameProperty(x => x.Tinh_LH)].Value.ToString();
                    tempItem.Huyen_LH = row.Cells[_mapName.NameProperty(x => x.Huyen_LH)].Value.ToString();
                    tempItem.Xa_LH = row.Cells[_mapName.NameProperty(x => x.Xa_LH)].Value.ToString();
                    tempItem.SoKCB = row.Cells[_mapName.NameProperty(x => x.SoKCB)].Value.ToString().Trim();
                    tempItem.MaPB = row.Cells[_mapName.NameProperty(x => x.MaPB)].Value.ToString().Trim(); //MaPB
                    tempItem.TuThang = row.Cells[_mapName.NameProperty(x => x.TuThang)].Value.ToString();
                    tempItem.DenThang = row.Cells[_mapName.NameProperty(x => x.DenThang)].Value.ToString();
                    tempItem.DanToc = row.Cells[_mapName.NameProperty(x => x.DanToc)].Value.ToString();
                    // MaNV comes from the SoDinhDanh column, untrimmed, and is null when that cell
                    // is empty.
                    tempItem.MaNV = row.Cells[_mapName.NameProperty(x => x.SoDinhDanh)].Value.ToString() == "" ? null : row.Cells[_mapName.NameProperty(x => x.SoDinhDanh)].Value.ToString(); 
                    item = tempItem;


                    // The birth date is rewritten with ConvertProcess.ConvertCCNS only when it is
                    // non-empty and item.CCNS is set.
                    if (!string.IsNullOrEmpty(item.NgaySinh))
                    {
                        if (item.CCNS)
                        {
                            item.NgaySinh = ConvertProcess.ConvertCCNS(item.NgaySinh);
                        }
                    }

                    // A row with an existing ID is updated only when its Select cell is ticked;
                    // unticked rows with an ID are skipped. The cast requires Select to hold a
                    // bool, and any other value throws into the catch.
                    if (item.ID > 0 && (bool) row.Cells["Select"].Value == true)
                    {
                        lstUpdate.Add(item);
                    }
                    else if (item.ID <= 0)
                    {
                        // A new row with an empty HoTen is dropped, so blank grid rows never
                        // become records.
                        if (item.HoTen != null && !string.IsNullOrEmpty(item.HoTen.ToString()))
                        {
                            lstAdd.Add(item);
                        }
                    }
                }

                // Each batch call runs only when its list is non-empty, and they run in the order
                // add, update, delete.
                if (lstAdd.Count > 0)
                {                                    
                    _hsdk04Service.Add(lstAdd);
                }

                if (lstUpdate.Count > 0)
                {                    
                    _hsdk04Service.Update(lstUpdate);
                }

                // IdDelete is only read here and is not cleared by this method.
                if (IdDelete.Count > 0)
                {                    
                    _hsdk04Service.Delete(IdDelete);
                }
            }
            catch (Exception ex)
            {
                // The exception is shown through FormatProcess, and false tells the caller that
                // saving did not finish.
                FormatProcess.ShowException(ex, false, "");
                return false;
            }

            return true;
        }
    }
}
