/*
 * Reacts to edits in the ugDanhSach grid according to which column changed. Changing a province,
 * district or commune code, in either the plain or the _KS code set, blanks the codes that depend
 * on it. Ticking CheckChuHo on a row with no MaSoBHXH fills the row's household-head columns and
 * appends a ThanhVien_595 head record to the shared listThanhVien. Unticking clears those columns
 * and removes the auto-created records. Every path except the cancelled prompt ends by setting
 * issaved to false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using System.Net.Mail;
using sdenum;
using Infragistics.Win.UltraWinStatusBar;
using vBHXH.Utils;
using RestSharp.Authenticators;
using RestSharp;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using System.Xml.Linq;
using Label = System.Windows.Forms.Label;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
 
        /// <summary>
        /// Chooses an action from the changed column's key; keys not listed fall to default, which
        /// does nothing. NoInlining stops the JIT from inlining this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            ValueList v = new ValueList();
            switch (key)
            {
                // A new province leaves the old district and commune without a valid parent, so
                // both are blanked and must be picked again.
                case "MaTinh":
                    {
                        e.Cell.Row.Cells["MaHuyen"].Value = "";
                        e.Cell.Row.Cells["MaXa"].Value = "";
                    }
                break;
                // A district change affects only the commune below it.
                case "MaHuyen":
                    {
                        e.Cell.Row.Cells["MaXa"].Value = "";
                    }
                break;
                // The _KS codes cascade the same way but are kept apart from MaTinh, MaHuyen and
                // MaXa.
                case "MaTinh_KS":
                    {
                        e.Cell.Row.Cells["MaHuyen_KS"].Value = "";
                        e.Cell.Row.Cells["MaXa_KS"].Value = "";
                    }
                break;
                case "MaHuyen_KS":
                    {
                        e.Cell.Row.Cells["MaXa_KS"].Value = "";
                    }
                break;
                // MaThon sits under the commune, so a new commune blanks it.
                case "MaXa":
                    {
                        e.Cell.Row.Cells["MaThon"].Value = "";
                    }
                break;
                    case "CheckChuHo":
                        {
                            // UpdateData commits the edit in progress so the CheckChuHo value read
                            // below is the new tick, not the previous value; Update then repaints
                            // the grid.
                            ugDanhSach.UpdateData();
                            ugDanhSach.Update();

                            // The else branch runs when the box is empty or unticked, or the row
                            // already has a MaSoBHXH. In each case the head fields are cleared and
                            // the auto-created record is removed.
                            if (e.Cell.Row.Cells[_mapName.NameProperty(c => c.CheckChuHo)].Value.IsNotNullOrEmpty() && e.Cell.Row.Cells[_mapName.NameProperty(c => c.CheckChuHo)].Value.ToBool() == true && e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaSoBHXH)].Value.IsNullOrEmpty())
                            {
                                if (e.Cell.Row.Cells[_mapName.NameProperty(c => c.CheckChuHo)].Value.ToBool()==true)
                                {
                                    var itemThanhVien = new ThanhVien_595();
                                    // The row's ID_D02, or "" when the cell is empty, in which
                                    // case it matches records whose Id_TK01 is also "".
                                    string check = e.Cell.Row.Cells[_mapName.NameProperty(c => c.ID_D02)].Value.IsNotNullOrEmpty() ? e.Cell.Row.Cells[_mapName.NameProperty(c => c.ID_D02)].Value.ToString() : "";
                                    // A household counts as already having a head only if a record
                                    // flagged CheckChuHo == 1 carries this row's ID_D02.
                                    var listsoBHXH=listThanhVien.Where(x=>x.CheckChuHo==1 && x.Id_TK01==check).ToList();
                                    // When this row's household (its members link to it through
                                    // ID_D02) already has a head entry, the box is set back to
                                    // "0" whether or not the user confirms. In that case no
                                    // member record is added.
                                    if (listsoBHXH.Count > 0)
                                    {
                                        // OK shows the addendum for the active row before
                                        // resetting the box. Cancel resets it too but returns at
                                        // once, so issaved stays as it was.
                                        if (MessageBox.Show("Hộ này đã có mã số BHXH!. Có đồng ý cập nhật không?", "Chú ý", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                        {
                                            ShowAddendum(ugDanhSach.ActiveCell.Row);//Hiển thị phụ lục
                                            e.Cell.Row.Cells[_mapName.NameProperty(c => c.CheckChuHo)].Value = "0";
                                        }
                                        else
                                        {
                                            e.Cell.Row.Cells[_mapName.NameProperty(c => c.CheckChuHo)].Value = "0";
                                            return;
                                        }      
                                    }
                                    else
                                    {
                                        // No head exists yet: the document and contact columns are
                                        // blanked, and DaCoPhuLuc is set to "1" to show that the
                                        // row now has addendum data.
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.SoGiayTo)].Value = "";
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.LoaiGiayTo)].Value = "";
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.DienThoai)].Value = "";
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaThon)].Value = "";
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.DaCoPhuLuc)].Value = "1";
                                        // The row's own name becomes the head name, which makes
                                        // the ticked person the household head.
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen_ChuHo)].Value = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen)].Value;
                                        // Residence codes are filled from the birth-place (_KS)
                                        // codes. The province is copied whole. District and
                                        // commune keep only the text before the first '_', so
                                        // "12_abc" becomes "12".
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh)].Value = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value ;
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen)].Value = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString().Split('_')[0];
                                        e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa)].Value = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value.ToString().Split('_')[0];
                                        // Each member field is copied as a string, and a null or
                                        // empty cell gives "".
                                        itemThanhVien.HoTen = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen)].Value.ToString();
                                        // Only the first 10 characters of the date's string form
                                        // are kept, so "01/02/1990 00:00:00" gives "01/02/1990".
                                        itemThanhVien.NgaySinh = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value.ToString().Substring(0,10);
                                        itemThanhVien.CCNS = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.CCNS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.CCNS)].Value.ToString();
                                        itemThanhVien.GioiTinh = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.GioiTinh)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.GioiTinh)].Value.ToString();
                                        itemThanhVien.MaTinh_KS = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh_KS)].Value.ToString();
                                        // Uses the same '_' split as the row cells, so the record
                                        // and the row hold the same short codes.
                                        itemThanhVien.MaHuyen_KS = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen_KS)].Value.ToString().Split('_')[0];
                                        itemThanhVien.MaXa_KS = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa_KS)].Value.ToString().Split('_')[0];
                                        itemThanhVien.CMND = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.CMND)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.CMND)].Value.ToString();
                                        // Id_TK01 links the record to this row's ID_D02. Both the
                                        // head lookup above and the removal in the else branch
                                        // match on it.
                                        itemThanhVien.Id_TK01 = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.ID_D02)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.ID_D02)].Value.ToString();
                                        itemThanhVien.DanToc = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.DanToc)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.DanToc)].Value.ToString();
                                        itemThanhVien.QuocTich = !(e.Cell.Row.Cells[_mapName.NameProperty(c => c.QuocTich)].Value).IsNotNullOrEmpty() ? "" : e.Cell.Row.Cells[_mapName.NameProperty(c => c.QuocTich)].Value.ToString();
                                        // The record is marked as the head. checkCH = 2 tags it as
                                        // created by this handler, which is the flag the removal
                                        // branch looks for.
                                        itemThanhVien.NguoiThamGia = Address.CHAR.CHUHO;
                                        itemThanhVien.MoiQuanHe = "Chủ hộ";
                                        itemThanhVien.checkCH = 2;
                                        // IdRef is held as a string and parsed here, so a
                                        // non-numeric value makes int.Parse throw.
                                        itemThanhVien.IdRef = int.Parse(IdRef);
                                        // The key variable is reused for the new member id,
                                        // because the switch has already chosen this branch. The
                                        // new key is added to listkey so that later RanDomGuid
                                        // calls get every key issued so far.
                                        key = RanDomGuid(listkey );
                                        listkey.Add(key);
                                        itemThanhVien.IdThanhVien = key;
                                        // The record joins the shared list that both the head
                                        // lookup and the removal read.
                                        listThanhVien.Add(itemThanhVien);
                                    }
                                }
                            }
                            else
                            {
                                // Reverses what the ticked branch filled in: the document and
                                // contact columns, the head name and the residence codes copied
                                // from the _KS cells.
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.SoGiayTo)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.LoaiGiayTo)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.DienThoai)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaThon)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.HoTen_ChuHo)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaTinh)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaHuyen)].Value = "";
                                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaXa)].Value = "";
                                var itemReset = new List<ThanhVien_595>();
                                // Matches the checkCH = 2 records of this declaration that are
                                // linked to the edited row through its ID_D02, so other rows'
                                // households stay.
                                itemReset = listThanhVien.Where(x => x.checkCH == 2 && x.IdRef.ToString() == IdRef && x.Id_TK01 == e.Cell.Row.Cells[_mapName.NameProperty(c => c.ID_D02)].Value.ToString()).ToList();
                                // With no matching records, nothing is removed, but the DaCoPhuLuc
                                // check below still runs.
                                if (itemReset.Count > 0)
                                {
                                    // Removing from listThanhVien while looping is allowed here
                                    // because the loop runs over the separate itemReset list made
                                    // by ToList.
                                    foreach (var thongtin in itemReset)
                                    {
                                        listThanhVien.Remove(thongtin);
                                        // Records with a positive ID are kept in listID. Records
                                        // whose ID is empty or 0 are only dropped from
                                        // listThanhVien.
                                        if (thongtin.ID.IsNotNullOrEmpty() && thongtin.ID > 0)
                                        {
                                            listID.Add(thongtin.ID);
                                        }
                                    }
                                }
                               
                                // This check covers every record of this IdRef with checkCH > 0,
                                // not only those of the edited row. DaCoPhuLuc returns to "0" only
                                // when none of them remain.
                                var listThanhVienInfo=listThanhVien.Where(x=>x.checkCH>0&&x.IdRef.ToString()==IdRef).ToList();
                                if(listThanhVienInfo.Count <1)
                                {
                                    e.Cell.Row.Cells[_mapName.NameProperty(c => c.DaCoPhuLuc)].Value = "0";
                                }
                            }
                          

                        }
                        break;
                // Any other column needs no cascade or household handling.
                default:
                    {
                    }
                    break;
            }
            // Runs after every handled change, including the cascades and a confirmed head prompt,
            // so the form counts as having unsaved edits.
            issaved = false;
        }
    }
}
