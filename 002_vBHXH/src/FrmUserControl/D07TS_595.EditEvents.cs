/*
 * Event handlers for the D07TS grid. When a cell leaves edit mode, the first handler sets the
 * row's IsNew flag to true if it was false. An edited MaNhanVien value is looked up in _lstNhanSu,
 * and the matching employee's data is copied into the row. The row's family-member entries in
 * listThanhVien are then replaced with members loaded through _nsgiadinhsrv, and values in the
 * TuThang or DenThang columns are normalized. Any exception is reported through
 * FormatProcess.ShowException. The delete handler turns off the grid's own confirmation prompt.
 */
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using  Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using Infragistics.Win;
using nhibernateCor.IService;
using nhibernateCor;
using System.Linq;
using System;

namespace vBHXH.FrmUserControl
{
    public partial class D07TS_595 : FunctionControlHasGrid
    {
        #region Su Kien

        private void uG_D07TS_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                var row = uG_D07TS.ActiveCell.Row;
                var ma = uG_D07TS.ActiveCell.Value;

                // The STT column is skipped, and the flag changes only when IsNew holds a
                // non-empty value that is false.
                if(uG_D07TS.ActiveCell!=null && uG_D07TS.ActiveCell.Column.Key!= "STT" && !string.IsNullOrEmpty(uG_D07TS.ActiveCell.Row.Cells["IsNew"].Value.ToString()) && !(bool) uG_D07TS.ActiveCell.Row.Cells["IsNew"].Value)
                {
                    uG_D07TS.ActiveCell.Row.Cells["IsNew"].Value = true;
                }

                var columnCellName = uG_D07TS.ActiveCell.Column.Key;

                // The rest of this block runs only for a non-empty employee code that matches an
                // entry in a loaded _lstNhanSu; otherwise the row is left as it is.
                if (uG_D07TS.ActiveCell != null && uG_D07TS.ActiveCell.Column.Key == "MaNhanVien")
                {
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_lstNhanSu != null)
                        {
                            if (_lstNhanSu.FirstOrDefault(p => p.MaNhanVien == ma.ToString()) != null)
                            {
                                var ns = _lstNhanSu.FirstOrDefault(p => p.MaNhanVien == ma.ToString());

                                // Fill_Data copies the employee's fields into the active row using
                                // the MapTableName mapping.
                                DataTableProcess.Fill_Data(uG_D07TS.Rows[uG_D07TS.ActiveCell.Row.Index], ns, MapTableName);
                                uG_D07TS.Rows[uG_D07TS.ActiveCell.Row.Index].Cells["DaCoPhuLuc"].Value = "DaCoPhuLuc";
                                object id_tk01 = uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value;
                                // Members belong to this row when their Id_TK01 equals the row's
                                // ID_TK01 as a string.
                                var dsThanhVienByThongKe = listThanhVien.Where(p => p.Id_TK01.Equals(id_tk01.ToString())).ToList();

                                uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.PhongBan)].Value = CaseClass.GetTenPhongBanbyMa(ns.MaPhongBan);

                                if (dsThanhVienByThongKe.Count > 0)
                                {
                                    // The loop walks a separate list built by ToList, so removing
                                    // items from listThanhVien inside it is allowed. Members with
                                    // an ID above zero are also queued in DanhSachTVDelete, while
                                    // members with an ID of zero or less are only dropped from
                                    // memory.
                                    foreach (var item in dsThanhVienByThongKe)
                                    {
                                        if (item.ID > 0)
                                        {
                                            this.DanhSachTVDelete.Add(item.ID);
                                        }

                                        listThanhVien.Remove(item);
                                    }
                                }

                                // Family records are loaded by employee code to rebuild this row's
                                // member list.
                                var giaDinh = _nsgiadinhsrv.Get_ByMaNhanVien(ma.ToString());

                                if (giaDinh != null && giaDinh.Count > 0)
                                {
                                    uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = true;

                                    listTV = CaseClass.ToDSThanhVien(giaDinh).ToList();
                                    foreach (var item in listTV)
                                    {
                                        // Each new member gets a key from RanDomGuid with the
                                        // current listkey. The key is added to listkey before the
                                        // next iteration, so each later call receives it.
                                        key = RanDomGuid(listkey);
                                        listkey.Add(key);
                                        item.IdThanhVien = key;
                                        item.Id_TK01 = id_tk01.ToString();
                                    }
                                    listThanhVien.AddRange(listTV);
                                }
                                else
                                {
                                    // When no family records exist, DaCoPhuLuc stays true if a
                                    // household-head name is filled in. Otherwise it is set to
                                    // false only when no members remain for this row.
                                    if (!ConvertProcess.IsNullOrEmpty(uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value))
                                    {
                                        uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = true;
                                    }
                                    else
                                    {
                                        var listThanhVienSoSanh = listThanhVien.Where(p => p.Id_TK01.Equals(id_tk01.ToString())).ToList();

                                        if (listThanhVienSoSanh.ToList().Count <= 0)
                                        {
                                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The value in ma was read when the handler started, so the text passed to
                // checkNhapThangNam is the month the user just entered. The normalized result
                // replaces the cell's value.
                if (uG_D07TS.ActiveCell.Column.Key == _mapName.NameProperty(x => x.TuThang)
                    || uG_D07TS.ActiveCell.Column.Key == _mapName.NameProperty(x => x.DenThang))
                {
                    if (!string.IsNullOrEmpty(ma.ToString()))
                    {
                        string value = CaseClass.checkNhapThangNam(ma.ToString());

                        uG_D07TS.ActiveCell.Value = value;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_D07TS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's built-in confirmation message.
            e.DisplayPromptMsg = false;
        }

        #endregion

    }
}
