/*
 * Handles the events of the ugDanhSach grid in TK01_TS. Clicking the "Ct" cell button opens the
 * modal _frmChiTiet detail form, with child records taken from _dictionaryhsChiTiet. After a
 * MaTheBHXH cell is edited, the code finds the person in _nhansu by that code, loads their
 * contract, salary and family records through the services, and copies them into the row.
 * flagHoSoNS remembers the last code entered in each row, so a changed code can reset the row.
 * Other handlers limit the CMND length, reword grid error text and set IsCheckedParent once a
 * row's key cells are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : vBHXH.Base.FunctionControlHasGrid
    {
        #region Event
        /// <summary>
        /// Picks the child list and the Tk01Enum state to pass to the detail form, based on whether
        /// the parent row already has a saved id in its first cell.
        /// </summary>
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                // Only the "Ct" button column is handled here; clicks on other button columns do
                // nothing.
                if (e.Cell.Row.Index >= 0 && e.Cell.Column.Key == "Ct" )
                {
                    // An empty first cell means the parent row is unsaved and gives 0. A value of
                    // "15" gives 15. Text that is not a number makes int.Parse throw, and the
                    // catch below shows that error.
                    int idRowParent = string.IsNullOrEmpty(ugDanhSach.Rows[e.Cell.Row.Index].Cells[0].Value.ToString()) ? 0 : int.Parse(ugDanhSach.Rows[e.Cell.Row.Index].Cells[0].Value.ToString());
                    List<hs_TK01TS_po> data;
                    Tk01Enum value;
                    if (idRowParent > 0)
                    {
                        if (_dictionaryhsChiTiet != null && _dictionaryhsChiTiet.ContainsKey(idRowParent)
                            && _dictionaryhsChiTiet[idRowParent] != null)
                        {
                            // ToList gives the form a new list object, but the list still holds
                            // the same hs_TK01TS_po instances as the dictionary entry.
                            data = _dictionaryhsChiTiet[idRowParent].ToList();
                            value = Tk01Enum.CoChaDaGhiVaConDaGhi;
                        }
                        else
                        {
                            data = new List<hs_TK01TS_po>();
                            value = Tk01Enum.CoChaDaGhiConChuaGhi;
                        }
                    }
                    else
                    {
                        // A row with no saved id can still reach its child entry through the subid
                        // cell. A subid that is not in the dictionary gives an empty list.
                        if (!string.IsNullOrEmpty(e.Cell.Row.Cells["subid"].Value.ToString()))
                        {
                            idRowParent = int.Parse(e.Cell.Row.Cells["subid"].Value.ToString());
                            data = _dictionaryhsChiTiet.ContainsKey(idRowParent) ? _dictionaryhsChiTiet[idRowParent].ToList() : new List<hs_TK01TS_po>();
                        }
                        else
                        {
                            // With neither an id nor a subid, the row is keyed by its index plus
                            // one, so row 0 uses key 1. An empty entry is registered so later
                            // lookups find it. idRowParent stays 0 for the form in this case.
                            if (!_dictionaryhsChiTiet.ContainsKey(e.Cell.Row.Index + 1))
                                _dictionaryhsChiTiet[e.Cell.Row.Index + 1] = new List<hs_TK01TS_po>();
                            data = new List<hs_TK01TS_po>();
                        }
                        value = Tk01Enum.CoChaChuaGhiVaConChuaGhi;
                    }

                    // IdRef must parse as an integer. ShowDialog is modal, so this handler resumes
                    // only after the detail form closes.
                    _frmChiTiet.Load_Data(int.Parse(IdRef), value, idRowParent, data);
                    _frmChiTiet.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Every handler in this file catches its exceptions and shows them with
                // FormatProcess.ShowException, so they do not reach the grid.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                bool isFil = false;
                // The lookup runs only when the edit ended in the MaTheBHXH column and that cell
                // is not empty.
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "MaTheBHXH")
                {
                    var Col01 = ugDanhSach.ActiveCell.Value;
                    if (Col01 != null && !string.IsNullOrEmpty(Col01.ToString()))
                    {
                        if (_nhansu != null)
                        {
                            // Exact string match on MaTheBHXH. If several people share a code, the
                            // first one in _nhansu is used.
                            ns_hosonhansu hosonhansu = _nhansu.FirstOrDefault(x => x.MaTheBHXH == Col01.ToString());
                            if (hosonhansu != null)
                            {
                                // The contract and salary lists give their last item, while the
                                // family list gives its first. Each of these fields is assigned
                                // only when its service returns a list.
                                var hoplkt = _nsHosonhansu_HDLDSrv.Get_ByIDNhanVien(hosonhansu.ID);

                                if (hoplkt != null) _HDLD = hoplkt.ToList().LastOrDefault();
                                var luong = _nsHosonhansu_LuongSrv.Get_ByIDNhanVien(hosonhansu.ID);

                                if (luong != null) _Luong = luong.ToList().LastOrDefault();
                                var gd = _nsHosonhansu_GiaDinhSrv.Get_ByIDNhanVien(hosonhansu.ID);

                                if (gd != null) _GiaDinh = gd.ToList().FirstOrDefault();
                                if (!isFil && hosonhansu != null)
                                {
                                    // The row is filled with the contract, salary and family
                                    // records and then with the person record, using MapTableName.
                                    // Value lists are then reloaded on every row, not just the
                                    // edited one.
                                    if (hoplkt != null) ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_HDLD, MapTableName);
                                    if (luong != null) ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_Luong, MapTableName);
                                    if (gd != null)
                                    {
                                        ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_GiaDinh, MapTableName);
                                    }
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data<ns_hosonhansu>(hosonhansu, MapTableName);
                                    foreach (var row in ugDanhSach.Rows)
                                    {
                                        LoadValueListToRow(row);
                                    }
                                }
                                else
                                {
                                    if (flagHoSoNS.ContainsKey(ugDanhSach.ActiveCell.Row.Index))
                                    {
                                        if (!Col01.ToString().Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]))
                                        {
                                        var arrayList = _nhansu.FirstOrDefault(x => x.MaTheBHXH == Col01.ToString()); if (arrayList != null)
                                            {
                                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(new ns_hosonhansu(), MapTableName);
                                                foreach (var arr in ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells)
                                                {
                                                    arr.Activation = Activation.AllowEdit;
                                                    if (arr.Column.Key == _mapName.NameProperty(x => x.DanToc) || 
                                                        arr.Column.Key == _mapName.NameProperty(x => x.ChucVu) || 
                                                        arr.Column.Key == _mapName.NameProperty(x => x.GioiTinh))
                                                    {
                                                        arr.Value = DBNull.Value;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }

                                // Stores the code just entered for this row index. The next edit
                                // of the row compares against it to decide whether the row must be
                                // reset.
                                flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = Col01.ToString();
                            }
                            else
                            {
                                // No person has this code. If the row earlier held a different
                                // code, the row is refilled from a blank ns_hosonhansu, every cell
                                // becomes editable, and DanToc, ChucVu and GioiTinh are set to
                                // DBNull.
                                if (flagHoSoNS.ContainsKey(ugDanhSach.ActiveCell.Row.Index))
                                {
                                    if (!Col01.ToString().Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]))
                                    {
                                        // Uses the same search that already returned null above,
                                        // so arrayList is null here and the reset always runs.
                                        ns_hosonhansu arrayList = _nhansu.FirstOrDefault(x => x.MaTheBHXH == Col01.ToString()); if (arrayList == null)
                                        {
                                            ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(new ns_hosonhansu(), MapTableName);
                                            foreach (var arr in ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells)
                                            {
                                                arr.Activation = Activation.AllowEdit;
                                                if (arr.Column.Key == _mapName.NameProperty(x => x.DanToc) ||
                                                    arr.Column.Key == _mapName.NameProperty(x => x.ChucVu) ||
                                                    arr.Column.Key == _mapName.NameProperty(x => x.GioiTinh))
                                                {
                                                    arr.Value = DBNull.Value;
                                                }

                                            }
                                        }
                                    }
                                }
                            }

                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = Col01.ToString();
                        }
                    }
                }


                // Applies after any edit in the CMND column. A value longer than 21 characters
                // (for example 22) brings up the warning box and then clears the cell to an empty
                // string.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.CMND))
                {
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value.ToString()))
                    {
                        int l = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value.ToString().Length;
                        if (l > 21)
                        {
                            MessageBox.Show("Số CMND/ Thẻ căn cước chỉ được phép nhập tối đa 31 ký tự", "Thông tin cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the grid's data-error text: errors in the SoDinhDanh or DienThoai columns get a
        /// duplicate-value message.
        /// </summary>
        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == _mapName.NameProperty(x => x.SoDinhDanh))
                {
                    e.ErrorText = "Mã định danh đã tồn tại trong hệ thống";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == _mapName.NameProperty(x => x.DienThoai))
                {
                    e.ErrorText = "Số điện thoại đã tồn tại trong hệ thống";
                }
                // This check runs after the column checks, so only text still equal to the grid's
                // default "Value is invalid." is replaced by the localized message.
                if (e.ErrorText == "Value is invalid.")
                {
                    e.ErrorText = @"Giá trị nhập không đúng";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Sets IsCheckedParent to true once every key cell in the row has a value. This handler
        /// never sets it back to false.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                List<string> listKeys = new List<string>()
                {
                    "IsCheckedParent", _mapName.NameProperty(x => x.MaNhanVien), "subid", "Ct",
                    StaticInfo.Key.KeyRowNgoai
                };
                // The (bool) cast throws if IsCheckedParent holds null or DBNull, and the catch
                // shows that error. IsCheckedParent is in the key list, but while it is false its
                // text is "False", which is not empty, so it passes the All test.
                if (e.Cell != null && !(bool)e.Cell.Row.Cells["IsCheckedParent"].Value && listKeys.All(key => e.Cell.Row.Cells[key].Value != null && !string.IsNullOrEmpty(e.Cell.Row.Cells[key].Value.ToString())))
                    e.Cell.Row.Cells["IsCheckedParent"].Value = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion
    }
}
