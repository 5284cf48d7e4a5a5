/*
 * Handles each committed cell edit in a grid of declaration rows. It first marks the row as
 * modified and unsaved. It then branches on the edited column's key to do one of several things:
 * fill default flags, assign a generated row ID, validate a rate value, trigger recalculation
 * through TinhCong, or reset form-level flags. Cells are addressed either by literal keys or by
 * names obtained from _mapName.NameProperty. Generated IDs are tracked in the shared listkey
 * collection.
 */
using System;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using vBHXH.Utils;
using vBHXH.Service;
using qualaza;
using nhibernateCor.Domain;
using NHibernate.Hql.Ast.ANTLR.Tree;
using Control = System.Windows.Forms.Control;
using DocumentFormat.OpenXml.InkML;
namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs after the grid commits a cell value; the row comes from the edited cell, and later
        /// branches write to other cells of that same row.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            UltraGridRow activeRow = e.Cell.Row;
            if (e.Cell != null)
            {
                var columnName = e.Cell.Column.Key;
                // IsSuaDoi can switch to true only when it already holds false; an empty value is
                // left as it is.
                if (!string.IsNullOrEmpty(activeRow.Cells["IsSuaDoi"].Value.ToString()) && !(bool)activeRow.Cells["IsSuaDoi"].Value)
                {
                    // Edits to CT01 or State do not count as modifications, and the row must also
                    // pass CheckEnumD02TS595.IsColumnEdit.
                    if (columnName != _mapName.NameProperty(x => x.CT01) && columnName != "State")
                        if (CheckEnumD02TS595.IsColumnEdit(activeRow))
                            activeRow.Cells["IsSuaDoi"].Value = true;
                }
                // State is filled only when empty, so an existing status text is kept.
                if (string.IsNullOrEmpty(activeRow.Cells["State"].Value.ToString()) && CheckEnumD02TS595.IsColumnEdit(activeRow))
                    activeRow.Cells["State"].Value = "Chưa lưu";
                switch (columnName)
                {
                    case "NgheNghiep":
                        // An ID is generated only for a row that has HoTen but no ID_D02 yet, so
                        // later edits of NgheNghiep keep the first key.
                        if (!ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.HoTen)].Value) &&
                            string.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.ID_D02)].Value.ToString()))
                        {
                            if (ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.CheckChuHo)].Value))
                            {
                                activeRow.Cells[_mapName.NameProperty(x => x.CheckChuHo)].Value = false;
                            }
                            // RanDomGuid receives the keys already issued, and the new key joins
                            // listkey before it is stored in ID_D02.
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            activeRow.Cells[_mapName.NameProperty(x => x.ID_D02)].Value = key;
                        }
                        // ThuTuc600 selects which flag gets a default of true: DaCoSo when it is
                        // false, XuatTK01 when it is true; a value already set is left alone.
                        if (!ThuTuc600)
                        {
                            if (ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value))
                            {
                                activeRow.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value = true;
                            }
                        }
                        else
                        {
                            if (ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value))
                            {
                                activeRow.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value = true;
                            }
                        }

                        // uncheck phu luc
                        if (activeRow.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value == DBNull.Value)
                        {
                            // Only a DBNull DaCoPhuLuc is replaced by false; a stored true or
                            // false stays.
                            activeRow.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = false;
                        }



                        break;
                    case "CheckChuHo":
                        // check is true when the HoTen_ChuHo cell is empty.
                        bool check = ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value);

                        // IsThanhVien is recalculated only when the CheckChuHo cell was cleared to
                        // DBNull.
                        if ((e.Cell.Value == DBNull.Value && ConvertProcess.StrIsNullOrEmpty(e.Cell.Value.ToString())))
                        {
                            // The row is marked as a member when HoTen_ChuHo is filled, or when it
                            // is empty but listThanhVien has entries whose ID_Cha equals this
                            // row's Key.
                            if (!check || (check && listThanhVien.Where(x => x.ID_Cha == activeRow.Cells["Key"].Value.ToString()).ToList().Count > 0))
                            {
                                activeRow.Cells["IsThanhVien"].Value = true;
                            }
                            else
                                activeRow.Cells["IsThanhVien"].Value = false;
                        }
                        break;
                    case "Tong0D5":
                        //Đóng chậm
                        TinhCong(true);

                        // TinhCong has already run with the unchecked value; the checks below
                        // apply only to editable rows with a non-null value.
                        if (CheckEnumD02TS595.IsColumnEdit(activeRow) && e.Cell.Value != DBNull.Value)
                        {
                            // When a comma is present, trailing zeros and then a trailing comma are
                            // trimmed, so "12,50" becomes "12,5" and keeps its comma, while "100,00"
                            // becomes "100" with no comma.
                            var strval = e.Cell.Value.ToString();
                            if (strval.Contains(','))
                                strval = strval.TrimEnd('0').TrimEnd(',');
                            // Traced cases: "150,5" keeps its comma and is rejected; "12,50" trims
                            // to "12,5" and clears MucDong; "150" or "100,00" (trimmed to "100")
                            // copy into MucDong; "50" changes nothing. decimal.Parse follows the
                            // current culture, so the comma reads as a decimal separator only
                            // under such a culture.
                            if (strval.Contains(',') && decimal.Parse(strval) >= 100)
                            {
                                ZMessageNotify.OkError("Số đóng không được lớn hơn 100", "Đề nghị");
                                // The rejected value is cleared and break skips the remaining
                                // MucDong updates.
                                e.Cell.Value = DBNull.Value;
                                break;
                            }
                            else if (!strval.Contains(',') && decimal.Parse(strval) >= 100)
                            {
                                // MucDong receives the original cell value, not the trimmed
                                // string.
                                activeRow.Cells[_mapName.NameProperty(x => x.MucDong)].Value = e.Cell.Value;
                            }
                            else if (strval.Contains(',') && decimal.Parse(strval) < 100)
                            {
                                activeRow.Cells[_mapName.NameProperty(x => x.MucDong)].Value = DBNull.Value;
                            }
                        }
                        break;
                    case "DonViHCSN":
                    case "MucDong":
                    case "TienLuong":
                        // These three columns only trigger recalculation, with no validation.
                        TinhCong(true);
                        break;
                    case "SoBHXHChuHo":
                        // Editing SoBHXHChuHo clears txtsotheBHYT and resets dasua.
                        txtsotheBHYT.Value = null;
                        dasua = false;
                        // GhiChu takes the displayed Text of PA, not its underlying Value, and
                        // only when GhiChu is empty.
                        if (ConvertProcess.IsNullOrEmpty(activeRow.Cells[_mapName.NameProperty(x => x.GhiChu)].Value))
                            activeRow.Cells[_mapName.NameProperty(x => x.GhiChu)].Value = activeRow.Cells[_mapName.NameProperty(x => x.PA)].Text;
                        break;
                    case "CongTac":
                        // The chained assignment resets both flags to false at once.
                        daSuaToBia = daSuaToRoi = false;
                        break;
                    case "NhomDocHai":
                        // The edited row is passed to the helper, so only that row is
                        // reconfigured.
                        ConfigNganhNgheDocHai(e.Cell.Row);
                        break;
                    case "LoaiHopDong":
                        ConfigByLoaiHopDong(e.Cell.Row);
                        break;
                    default:
                        break;
                }



            }
        }

    }
}
