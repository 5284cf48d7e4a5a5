/*
 * Handles a cell edit in ugDanhSach, and acts only when the CheckChuHo column changes on a row
 * whose MaSoBHXH is empty. Ticking the box does one of two things. If listThanhVien already has an
 * entry with checkCH 1 and STT "1", it asks whether to replace it. Otherwise it copies the row's
 * fields into its household columns and appends a new ThanhVien_595 with checkCH 2 and a fresh
 * key. Unticking clears those columns, removes the checkCH 2 entries with STT "1" from
 * listThanhVien, and collects their positive IDs in a new listID. The shared state is
 * listThanhVien, listkey, key, listID and issaved, and every path except a cancelled replacement
 * sets issaved to false.
 */
using nhibernateCor.Domain;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using vBHXH.Base;
using System.Data.OleDb;
using Ionic.Zip;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;
namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {

            // Edits to any other column skip all the logic below and only fall through to clearing
            // issaved.
            if (e.Cell.Column.Key == "CheckChuHo")
            {
                // UpdateData commits the pending edit to the bound data, so the Value read below
                // holds the new tick state and not the previous one.
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                // Only rows with an empty MaSoBHXH are handled. When MaSoBHXH has a value,
                // toggling the tick changes nothing here beyond issaved.
                if (e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CheckChuHo)].Value.IsNotNullOrEmpty() && e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaSoBHXH)].Value.IsNullOrEmpty())
                {
                    // A ticked value goes to the add path and an unticked one to the clearing path
                    // below.
                    if (e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CheckChuHo)].Value.ToBool())
                    {
                        ThanhVien_595 TV_595 = new ThanhVien_595();
                        // An existing entry is one with checkCH 1 and STT "1". Entries this method
                        // adds use checkCH 2, so they never match here and never trigger the
                        // prompt.
                        List<ThanhVien_595> getTVCh = listThanhVien.Where((ThanhVien_595 x) => x.checkCH == 1 && x.STT == "1").ToList();
                        if (getTVCh.Count > 0)
                        {
                            DialogResult value = MessageBox.Show("Hệ thống phát hiện thấy đã có thành viên là chủ hộ, bạn có muốn thay thế bằng thành viên là chủ hộ hiện tại hay không ?", "Cảnh báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (value == DialogResult.OK)
                            {
                                // On OK, ShowAddendum runs for the active row and the tick is then
                                // written again as "1". No fields are copied and no member is
                                // added in this branch.
                                this.ShowAddendum(ugDanhSach.ActiveCell.Row);
                                e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CheckChuHo)].Value = "1";
                            }
                            else
                            {
                                // On Cancel the tick is reverted, and the early return skips
                                // setting issaved to false.
                                e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CheckChuHo)].Value = false;
                                return;
                            }
                        }
                        else
                        {
                            // Document, phone and hamlet fields are cleared and DaCoPhuLuc is
                            // reset to false before the household fields are filled from this
                            // person.
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.SoGiayTo)].Value = "";
                            // These cleared columns do not include MaSo_HoGiaDinh, which only the
                            // untick branch clears.
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.LoaiGiayTo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DienThoai)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaThon)].Value = "";
                            // DaCoPhuLuc is reset before the household columns are filled from the
                            // same row.
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DaCoPhuLuc)].Value = false;

                            UltraGridCell HoTen_ChuHo = e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen_ChuHo)];
                            // HoTen_ChuHo takes HoTen, or "" when HoTen is empty.
                            HoTen_ChuHo.Value = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen)].Value);
                            UltraGridCell MaTinh = e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh)];
                            // MaTinh takes MaTinh_KS whole, unlike the district and commune codes
                            // below, which are cut at an underscore.
                            MaTinh.Value = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh_KS)].Value);
                            UltraGridCell MaHuyen = e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen)];
                            // Only the part before the first underscore is kept, so "A_B" becomes
                            // "A", and a value with no underscore is kept whole.
                            MaHuyen.Value = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen_KS)].Value.ToString().Split(new char[1] { '_' })[0]);
                            UltraGridCell MaXa = e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa)];
                            MaXa.Value = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa_KS)].Value.ToString().Split(new char[1] { '_' })[0]);
                            UltraGridCell DiaChi_HK = e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DiaChi_HK)];
                            // DiaChi_HK is written back to itself, which only turns an empty value
                            // into "".
                            DiaChi_HK.Value = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DiaChi_HK)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DiaChi_HK)].Value);
                            // The new member takes the row's fields as strings, each falling back
                            // to "" when the cell is empty.
                            TV_595.HoTen = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen)].Value.ToString());
                            // The date is written as dd/MM/yyyy whatever the current culture.
                            TV_595.NgaySinh = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.NgaySinh)].Value.IsNotNullOrEmpty()) ? "" : ((DateTime)e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            TV_595.CCNS = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CCNS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CCNS)].Value.ToString());
                            TV_595.GioiTinh = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.GioiTinh)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.GioiTinh)].Value.ToString());
                            TV_595.MaTinh_KS = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh_KS)].Value.ToString());
                            // The same underscore cut as on the grid columns is applied, so the
                            // member and the row hold matching codes.
                            TV_595.MaHuyen_KS = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen_KS)].Value.ToString().Split(new char[1] { '_' })[0]);
                            TV_595.MaXa_KS = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa_KS)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa_KS)].Value.ToString().Split(new char[1] { '_' })[0]);
                            TV_595.CMND = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CMND)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.CMND)].Value.ToString());
                            TV_595.Id_TK01 = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.ID_TK01)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.ID_TK01)].Value.ToString());
                            TV_595.DanToc = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DanToc)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DanToc)].Value.ToString());
                            TV_595.QuocTich = ((!e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.QuocTich)].Value.IsNotNullOrEmpty()) ? "" : e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.QuocTich)].Value.ToString());


                            // These fixed labels together with checkCH 2 mark the entry as one
                            // created here, which the untick branch later finds and removes.
                            TV_595.NguoiThamGia = "Người có quan hệ với chủ hộ";
                            TV_595.MoiQuanHe = "Chủ hộ";
                            TV_595.checkCH = 2;
                            // IdRef must hold an integer string, or int.Parse throws before the
                            // entry is added.
                            TV_595.IdRef = int.Parse(IdRef);
                            // The new key is stored in listkey, which RanDomGuid receives on each
                            // call, and also in the shared key field.
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            TV_595.IdThanhVien = key;
                            listThanhVien.Add(TV_595);
                        }

                    }
                    else
                    {
                        // Ten columns are cleared, including MaSo_HoGiaDinh and the household
                        // columns that ticking filled.
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.SoGiayTo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.LoaiGiayTo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DienThoai)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaThon)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.HoTen_ChuHo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaTinh)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaHuyen)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaXa)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.MaSo_HoGiaDinh)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DiaChi_HK)].Value = "";
                        // listID is replaced rather than cleared, so afterwards it holds only the
                        // IDs removed by this untick.
                        listID = new List<int>();//create new list ID

                        // Only entries with checkCH 2 and STT "1" are removed, so an entry with
                        // checkCH 1 survives the untick.
                        List<ThanhVien_595> getCBDN = listThanhVien.Where((ThanhVien_595 x) => x.checkCH == 2 && x.STT == "1").ToList();
                        if (getCBDN.Count > 0)
                        {
                            // Removing from listThanhVien inside this loop is allowed because
                            // getCBDN is a separate list built by ToList.
                            foreach (ThanhVien_595 item in getCBDN)
                            {
                                listThanhVien.Remove(item);
                                // Only positive IDs are collected. For example, removed entries
                                // with IDs 0 and 7 leave listID as [7].
                                if (ConvertProcess.IsNotNullOrEmpty(item.ID) && item.ID > 0)
                                {
                                    listID.Add(item.ID);
                                }

                            }
                        }
                        List<ThanhVien_595> get2 = listThanhVien.Where((ThanhVien_595 x) => x.STT == "1").ToList();
                        // DaCoPhuLuc is reset only when no entry with STT "1" remains, so a
                        // surviving checkCH 1 entry leaves it unchanged.
                        if (get2.Count < 1)
                        {
                            e.Cell.Row.Cells[_mapName.NameProperty((hs_TK01TS_595_dt o) => o.DaCoPhuLuc)].Value = false;
                        }
                    }

                }
            }

            // Any change, including one to another column or to a row with MaSoBHXH set, marks the
            // form as unsaved.
            issaved = false;
        }
    }
}
