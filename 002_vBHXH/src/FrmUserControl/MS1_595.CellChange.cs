/*
 * Keeps grid rows and the shared listThanhVien in step when a cell in the MaSoBHXH column changes,
 * driven by the row's IsChuHo flag. When the flag is true and no member in the list matches the
 * row, the row's contact and address cells are reset or copied from the _KS cells, and a new
 * ThanhVien_595 with a fresh key is appended. When a member does match, the user is prompted and
 * the row's IsChuHo cell is marked. When the flag is false, the row's cells are blanked, matching
 * members are removed and their stored IDs are gathered in listID. listThanhVien, listkey, listID,
 * key and IdRef are fields shared with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Service;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handles a grid cell change; edits in any column other than the one keyed by the
        /// MS1_595_MaSoBHXH_05 resource string are ignored.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {

                if (e.Cell.Column.Key == StringHelper.GetString(StringUtils.MS1_595_MaSoBHXH_05)) // ma so bhxh
                {
                    // Commits the pending edit and repaints, so the cell values read below reflect
                    // what the user has just entered.
                    ugDanhSach.UpdateData();
                    ugDanhSach.Update();
                    // Goes on only when IsChuHo holds a value and the MaSoBHXH cell counts as
                    // empty to ConvertProcess.
                    if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.IsChuHo)].Value) &&
                    ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaSoBHXH)].Value))
                    {
                        // IsChuHo is turned into a boolean; true adds or flags a member, false
                        // clears the row and removes members.
                        if (ConvertProcess.ToBool(e.Cell.Row.Cells[_mapName.NameProperty(m => m.IsChuHo)].Value))
                        {
                            // Members match when their IdThanhVien equals the string form of the
                            // row's MaSoBHXH cell.
                            List<ThanhVien_595> lsConditions = listThanhVien.Where(x => x.IdThanhVien == e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaSoBHXH)].Value.ToString()).ToList();
                            if (lsConditions.Count > 0)
                            {
                                // Both answers set IsChuHo to the MS9_01_DaThemThanhVien text;
                                // only OK also opens the addendum, for the grid's active row.
                                if (MessageBox.Show("Thành viên này đã được thêm vào danh sách", StringHelper.GetString(StringUtils.THONGBAO), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    ShowAddendum(ugDanhSach.ActiveCell.Row);
                                    e.Cell.Row.Cells[_mapName.NameProperty(m => m.IsChuHo)].Value = StringHelper.GetString(StringUtils.MS9_01_DaThemThanhVien);

                                }
                                else
                                {
                                    e.Cell.Row.Cells[_mapName.NameProperty(m => m.IsChuHo)].Value = StringHelper.GetString(StringUtils.MS9_01_DaThemThanhVien);
                                }
                            }
                            else
                            {
                                // No match: contact cells are blanked and DaCoPhuLuc is set to the
                                // NO text before the row is copied into a new member.
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.SoGiayTo)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.LoaiGiayTo)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.DienThoai)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaThon)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.DaCoPhuLuc)].Value = StringHelper.GetString(StringUtils.NO);
                                // Each copy falls back to "" when the source cell is null or
                                // empty.
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen_ChuHo)].Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen)].Value;
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh)].Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh_KS)].Value;
                                // Only the text before the first underscore is kept, so a
                                // MaHuyen_KS value "001_ABC" gives "001"; a value with no
                                // underscore is kept whole.
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen)].Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen_KS)].Value.ToString().Split('_')[0];
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa)].Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa_KS)].Value.ToString().Split('_')[0];

                                // Builds the member from the row's cells. NgaySinh is cast to
                                // DateTime and written as dd/MM/yyyy with the invariant culture,
                                // so 5 March 1990 becomes "05/03/1990". checkCH = 2 is the marker
                                // tested later when members are removed. IdRef is parsed with
                                // int.Parse, which throws if the field does not hold an integer.
                                ThanhVien_595 tvMoi = new ThanhVien_595
                                {
                                    HoTen = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen)].Value.ToString(),
                                    NgaySinh = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.NgaySinh)].Value) ? "" : ((DateTime)e.Cell.Row.Cells[_mapName.NameProperty(m => m.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                                    CCNS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.CCNS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.CCNS)].Value.ToString(),
                                    GioiTinh = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.GioiTinh)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.GioiTinh)].Value.ToString(),
                                    MaTinh_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh_KS)].Value.ToString(),
                                    MaHuyen_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen_KS)].Value.ToString().Split('_')[0],
                                    MaXa_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa_KS)].Value.ToString().Split('_')[0],
                                    CMND = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.CMND)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.CMND)].Value.ToString(),
                                    Id_TK01 = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(m => m.ID_TK01)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(m => m.ID_TK01)].Value.ToString(),
                                    NguoiThamGia = StringUtils.VALUE_HD595_NguoiThamGia,
                                    MoiQuanHe = StringUtils.MS9_01_LoaiQuanHe_ChuHo,
                                    checkCH = 2,
                                    IdRef = int.Parse(IdRef)
                                };
                                // RanDomGuid is given listkey, and each new key is added to it, so
                                // the keys already handed out stay recorded.
                                key = RanDomGuid(listkey);
                                listkey.Add(key);
                                tvMoi.IdThanhVien = key;

                                // The member is appended to the shared list; nothing is written
                                // back to the row's MaSoBHXH cell here.
                                listThanhVien.Add(tvMoi);
                            }
                        }
                        else
                        {
                            // IsChuHo is false: the same contact and address cells are blanked,
                            // without copying any values.
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.SoGiayTo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.LoaiGiayTo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.DienThoai)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaThon)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.HoTen_ChuHo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaTinh)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaHuyen)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaXa)].Value = "";
                            // listID is replaced on each call, so it holds only the IDs removed by
                            // this change.
                            listID = new List<int>();
                            // ToList makes a separate list, so removing items from listThanhVien
                            // inside the loop below does not disturb the iteration.
                            List<ThanhVien_595> lsChuHo = listThanhVien.Where(x => x.IdThanhVien == e.Cell.Row.Cells[_mapName.NameProperty(m => m.MaSoBHXH)].Value.ToString()).ToList();
                            if (lsChuHo.Count > 0)
                            {
                                foreach (ThanhVien_595 thanhVien in lsChuHo)
                                {
                                    listThanhVien.Remove(thanhVien);
                                    // Only stored IDs above zero are collected; a member whose ID
                                    // is 0 is removed without being recorded.
                                    if (ConvertProcess.IsNotNullOrEmpty(thanhVien.ID) && thanhVien.ID > 0)
                                    {
                                        listID.Add(thanhVien.ID);
                                    }
                                }
                            }
                            // DaCoPhuLuc is reset only when no member with checkCH 2 remains
                            // anywhere in listThanhVien, not only for this row.
                            List<ThanhVien_595> lsCheck = listThanhVien.Where(x => x.checkCH == 2).ToList();
                            if (lsCheck.Count < 1)
                            {
                                e.Cell.Row.Cells[_mapName.NameProperty(m => m.DaCoPhuLuc)].Value = StringHelper.GetString(StringUtils.NO);
                            }
                        }
                    }
                }
        }
    }
}
