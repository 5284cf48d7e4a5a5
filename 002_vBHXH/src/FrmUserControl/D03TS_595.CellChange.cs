/*
 * Handles edits on the D03TS_595 record grid, reacting specially when the head-of-household
 * checkbox changes on a row that has no MaSoBHXH value. Ticking it builds a ThanhVien_595 from the
 * row, flags it with checkCH = 2 and appends it to listThanhVien; if such a member already exists,
 * the user is asked instead and the tick is undone. Unticking clears the row's household cells,
 * drops every checkCH = 2 member and queues saved ones in DanhSachTVDelete. The handler shares
 * listThanhVien, listkey, DanhSachTVDelete, IdRef and issaved with the rest of the partial class.
 */
using NHibernate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using Newtonsoft.Json;
using RestSharp;
using Newtonsoft.Json.Linq;
using vBHXH.Utils;
using System.Xml.Linq;
using System.Xml.XPath;
using HtmlAgilityPack;
using System.Xml.Serialization;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using DocumentFormat.OpenXml.Office2010.Excel;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region Event


        /// <summary>
        /// Dùng để xử lý sự kiện sửa thông tin trên lưới danh sách hồ sơ D03TS_595
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Only the head-of-household checkbox column gets special handling; edits to any other
            // column fall through to the issaved reset at the end.
            if (e.Cell.Column.Key == _mapName.NameProperty(t => t.CheckChuHo))
            {
                // Commits the pending checkbox edit, so the Cell.Value reads below see the new
                // checked state rather than the value from before the click.
                ugDanhSach.UpdateData();
                ugDanhSach.Update();

                // Rows that already carry a MaSoBHXH value are left untouched, and so is a
                // checkbox cell whose value is empty.
                if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.CheckChuHo)].Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaSoBHXH)].Value))
                {
                    if (ConvertProcess.ToBool(e.Cell.Row.Cells[_mapName.NameProperty(t => t.CheckChuHo)].Value))
                    {
                        ThanhVien_595 ThanhVien = new ThanhVien_595();
                        // A checkCH value of 2 marks the member this handler adds for a head of
                        // household, so a non-empty list means one is already recorded.
                        List<ThanhVien_595> ListTV = listThanhVien.Where(x => x.checkCH == 2).ToList();

                        if (ListTV.Count > 0)
                        {
                            // On OK the addendum for the active row is opened and the box is
                            // unticked, then execution continues to the issaved reset; Cancel only
                            // unticks and returns early, leaving issaved as it was.
                            if (MessageBox.Show(MessageConstant.CHUH0, MessageConstant.INFO_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                ShowAddendum(ugDanhSach.ActiveCell.Row);
                                e.Cell.Row.Cells[_mapName.NameProperty(t => t.CheckChuHo)].Value = false;
                            }
                            else
                            {
                                e.Cell.Row.Cells[_mapName.NameProperty(t => t.CheckChuHo)].Value = false;
                                return;
                            }
                        }
                        else
                        {
                            // Clears the contact and document cells and sets DaCoPhuLuc to the
                            // "no" text before the head-of-household fields are filled in from
                            // this row.
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.SoGiayTo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.LoaiGiayTo)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.DienThoai)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaThon)].Value = "";
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.DaCoPhuLuc)].Value = MessageConstant.TEXT_NO;
                            var hoTenCH = e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen_ChuHo)];
                            // HoTen_ChuHo copies the row's own HoTen, or becomes an empty string
                            // when HoTen is empty.
                            hoTenCH.Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen)].Value;
                            var tinhTr = e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh)];
                            // The province code is copied whole, while the district and ward
                            // values below keep only the text before the first underscore, for
                            // example "123_abc" becomes "123".
                            tinhTr.Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh_KS)].Value;
                            var huyenTr = e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen)];
                            huyenTr.Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            var xatr = e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa)];
                            xatr.Value = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa_KS)].Value.ToString().Split('_')[0];

                            // Every member field is taken as a string from the matching row cell,
                            // with an empty cell giving an empty string.
                            ThanhVien.HoTen = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen)].Value.ToString();
                            // The date is written as dd/MM/yyyy whatever the current culture, so
                            // any time part is dropped.
                            ThanhVien.NgaySinh = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.NgaySinh)].Value) ? "" : ((DateTime)e.Cell.Row.Cells[_mapName.NameProperty(t => t.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            ThanhVien.CCNS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.CCNS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.CCNS)].Value.ToString();
                            ThanhVien.GioiTinh = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.GioiTinh)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.GioiTinh)].Value.ToString();
                            ThanhVien.MaTinh_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh_KS)].Value.ToString();
                            ThanhVien.MaHuyen_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            ThanhVien.MaXa_KS = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa_KS)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa_KS)].Value.ToString().Split('_')[0];
                            ThanhVien.CMND = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.CMND)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.CMND)].Value.ToString();
                            ThanhVien.Id_TK01 = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.ID_TK01)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.ID_TK01)].Value.ToString();
                            ThanhVien.DanToc = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.DanToc)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.DanToc)].Value.ToString();
                            ThanhVien.QuocTich = !ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(t => t.QuocTich)].Value) ? "" : e.Cell.Row.Cells[_mapName.NameProperty(t => t.QuocTich)].Value.ToString();
                            // NguoiThamGia, MoiQuanHe and checkCH are fixed values that do not
                            // depend on the row.
                            ThanhVien.NguoiThamGia = "0503";
                            ThanhVien.MoiQuanHe = "14462";
                            ThanhVien.checkCH = 2;
                            // int.Parse throws if IdRef does not hold an integer string.
                            ThanhVien.IdRef = int.Parse(IdRef);
                            // The key is produced by RanDomGuid from listkey and then added to
                            // listkey, so the next call is given the keys already handed out.
                            keyThanhVien = RanDomGuid(listkey);
                            listkey.Add(keyThanhVien);
                            ThanhVien.IdThanhVien = keyThanhVien;
                            listThanhVien.Add(ThanhVien);
                        }

                    }
                    else
                    {
                        // Unticking clears every household cell that the ticking path filled in,
                        // including HoTen_ChuHo and the province, district and ward codes.
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.SoGiayTo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.LoaiGiayTo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.DienThoai)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaThon)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.HoTen_ChuHo)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaTinh)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaHuyen)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(t => t.MaXa)].Value = "";
                        // Iterating over a ToList copy lets the loop remove items from
                        // listThanhVien without invalidating the enumerator.
                        List<ThanhVien_595> ThanhVienDelete = listThanhVien.Where(x => x.checkCH == 2).ToList();
                        if (ThanhVienDelete.Count > 0)
                        {
                            foreach (ThanhVien_595 ThanhVien in ThanhVienDelete)
                            {
                                listThanhVien.Remove(ThanhVien);
                                // Only members with an ID greater than zero go into
                                // DanhSachTVDelete; those without an ID are simply dropped from
                                // the list.
                                if (ConvertProcess.IsNotNullOrEmpty(ThanhVien.ID) && ThanhVien.ID > 0)
                                {
                                    DanhSachTVDelete.Add(ThanhVien.ID);
                                }
                            }
                        }

                        // DaCoPhuLuc is set to the "yes" text only when no member with checkCH = 1
                        // remains; otherwise the cell keeps its current value.
                        List<ThanhVien_595> ListTV_2 = listThanhVien.Where(x => x.checkCH == 1).ToList();
                        if (ListTV_2.Count < 1)
                        {
                            e.Cell.Row.Cells[_mapName.NameProperty(t => t.DaCoPhuLuc)].Value = MessageConstant.TEXT_YES;
                        }
                    }
                }
            }
            // Reached after any cell change except the Cancel path above, so nearly every edit
            // marks the form as unsaved.
            issaved = false;
        }
        #endregion
    }
}
