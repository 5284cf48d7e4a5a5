/*
 * Handles the TK01 grid for one declaration period. After a cell edit it marks the row and, when
 * the name column holds an employee code, fills the row from that employee's staff record, last
 * labour contract and last salary record. It then replaces the family-member entries tied to the
 * row's key in listThanhVien, and queues stored ones in DanhSachTVDelete. The employee lookup only
 * runs once _nhansu has been filled, which LocDuLieu does for the logged-in company. LoadData sets
 * the captions and empties the pending member lists before LoadDetail runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using static vBHXH.Frm.DangNhap;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        #region HantelDeclare

        #region HandlerEvent
        #region Fill dữ liệu

        /// <summary>
        /// chon nhan vien tu danh sach co san
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uG_TK01_595_AfterExitEditMode(object sender, EventArgs e)
        {
            // Any exception from the lookups or from grid access is shown through
            // FormatProcess.ShowException instead of leaving the grid event.
            try
            {
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key != "TT")
                {
                    // An edit to any column other than TT sets an empty CheckDatToanBoNhanVien
                    // cell to true, so touched rows end up marked.
                    if (ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells["CheckDatToanBoNhanVien"].Value))
                    {
                        ugDanhSach.ActiveCell.Row.Cells["CheckDatToanBoNhanVien"].Value = true;
                    }
                }
                #region chon tu danh sach
                var uiActiveRow = ugDanhSach.ActiveCell.Row;
                // Only an edit in the HoTen column triggers the fill, and the cell's value is
                // matched as an employee code (Ma).
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(p => p.HoTen))
                {
                    var dto = new
                    {
                        ma = ugDanhSach.ActiveCell.Value,
                    };
                    if (dto.ma != null && !string.IsNullOrEmpty(dto.ma.ToString()))
                    {
                        if (_nhansu != null)
                        {
                            // The code is matched exactly against the cached staff list, and when
                            // nothing matches the row is left as it is.
                            var nhansu = _nhansu.FirstOrDefault(s => s.Ma == dto.ma.ToString());
                            if (nhansu != null)
                            {
                                object braverix = null;
                                // The last item of each returned list is taken as the current
                                // contract and salary record, so the result depends on the order
                                // the service returns.
                                var dsHDLD = _nsHosonhansu_HDLDSrv.Get_ByIDNhanVien(nhansu.ID);
                                if (dsHDLD != null)
                                    _HDLD = dsHDLD.ToList().LastOrDefault();
                                var dsLuong = _nsHosonhansu_LuongSrv.Get_ByIDNhanVien(nhansu.ID);
                                if (dsLuong != null)
                                    _Luong = dsLuong.ToList().LastOrDefault();
                                // The contract, the salary record and then the staff record are
                                // filled into the active row in that order. Each of the first two
                                // is skipped only when its service returned null.
                                if (dsHDLD != null)
                                    DataTableProcess.Fill_Data(this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index], _HDLD, MapTableName);
                                if (dsLuong != null)
                                    DataTableProcess.Fill_Data(this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index], _Luong, MapTableName);
                                DataTableProcess.Fill_Data(this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index], nhansu, MapTableName);
                                // When the staff record has no MaSoBHXH but does have SoSoBHXH,
                                // that number is copied into the row's MaSoBHXH column.
                                if (ConvertProcess.IsNullOrEmpty(nhansu.MaSoBHXH) && ConvertProcess.IsNotNullOrEmpty(nhansu.SoSoBHXH))
                                    uiActiveRow.SetValue(_mapName.Name(p => p.MaSoBHXH), nhansu.SoSoBHXH);
                                ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index].Cells["CheckDatToanBoNhanVien"].Value = true;
                                loadlist(ugDanhSach.ActiveCell.Row);
                                // KhoaTK01 yields the row key (braverix) that links family members
                                // in listThanhVien to this row.
                                braverix = KhoaTK01(ugDanhSach.ActiveCell.Row);
                                var thanhvien = _nsgiadinhsrv.Get_ByMaNhanVien(dto.ma.ToString());
                                // All members already under this key are dropped. Those with ID >
                                // 0 also go into DanhSachTVDelete, while those with ID 0 are
                                // simply removed from the list.
                                var list = listThanhVien.Where(s => s.Id_TK01 == braverix.ToString()).ToList();
                                if (list.Count > 0)
                                {
                                    foreach (var x in list)
                                    {
                                        if (x.ID > 0)
                                        {
                                            DanhSachTVDelete.Add(x.ID);
                                        }
                                        listThanhVien.Remove(x);
                                    }
                                }
                                if (thanhvien != null && thanhvien.Count > 0)
                                {
                                    // The family records are found by the employee code and turned
                                    // into new member entries for this row.
                                    listTV = thanhvien.ToDSThanhVien().ToList();

                                    foreach (var d in listTV)
                                    {
                                        // Each member gets a fresh key from RanDomGuid, checked
                                        // against listkey. The key is then added to listkey, so
                                        // later calls treat it as taken.
                                        key = RanDomGuid(listkey);
                                        listkey.Add(key);
                                        d.IdThanhVien = key;
                                        d.Id_TK01 = braverix.ToString();
                                        // The staff record's household, by whose province and district the save knows them.
                                        d.MaTinh = nhansu.MaTinh_ChuHo;
                                        d.MaHuyen = nhansu.MaHuyen_ChuHo;
                                    }
                                    listThanhVien.AddRange(listTV);
                                    // DaCoPhuLuc = true marks the row as having a member appendix.
                                    this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = true;

                                }
                                else
                                {
                                    // With no family records, DaCoPhuLuc is true if the row has a
                                    // household-head name or listThanhVien still has members under
                                    // this key, and false otherwise.
                                    var list1 = listThanhVien.Where(s => s.Id_TK01 == braverix.ToString()).ToList();
                                    if (ConvertProcess.IsNullOrEmpty(this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HoTen_ChuHo)].Value) == false)
                                    {
                                        this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = true;
                                    }
                                    else if (list1.Count > 0)
                                    {
                                        this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = true;
                                    }
                                    else { this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = false; }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region check box chu ho
                // An empty CheckChuHo cell is set to false, so the checkbox holds a boolean rather
                // than null.
                if (ConvertProcess.IsNullOrEmpty(this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CheckChuHo)].Value))
                {
                    this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = false;
                }
                #endregion
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(p => p.CMND))
                {
                    if (!string.IsNullOrEmpty((this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CMND)].Value).ToString()))
                    {
                        int leninput = this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CMND)].Value.ToString().Length;
                        // Values longer than 21 characters (22 and up) raise an error box and
                        // clear the cell, while a value of exactly 21 is kept.
                        if (leninput > 21)
                        {
                            MessageBox.Show("Số CMND, số HC, Số thẻ của bạn phải ít hơn hoặc bằng 21 kí tự", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.CMND)].Value = string.Empty;
                        }
                    }
                }
                // _tableNhanSu is pointed at the grid's DataTable after every edit.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
        }
        #endregion
        #region File mau
        public void FileMau()
        {
            // Writes the embedded TK01_595 workbook resource out under the given file name and
            // opens it, passing the remaining arguments through as they are.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.ExcelTemplate.TK01_595.xlsx", "Chi tiết số lao động TK.xlsx", "KeKhai-TK01", new string[] { "595" });
        }
        #endregion
        #region ExcelExport
        private void LocDuLieu()
        {
            try
            {
                // IdRef must parse as an int; a non-numeric value throws, and the catch below
                // reports it.
                var aa = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // Loads every staff record of the logged-in company into _nhansu, which the HoTen
                // lookup searches. A null result keeps whatever list was there before.
                var tmp = _nsHosonhansuSrv.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID);
                if (tmp != null)
                    _nhansu = tmp.ToList();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
        }
        #endregion
        #endregion// HandlerEvent
        #endregion// HantelDeclare

        #region Protected
        protected override void LoadData()
        {
            try
            {
                // A Loai whose text starts with "00" selects the issue-book caption, and any other
                // value selects the collect-book caption.
                if (_kykekhai.Loai.ToString().StartsWith("00"))
                {
                    label2.Text = "Danh sách tham gia BHXH cấp sổ";
                }
                else label2.Text = "Danh sách tham gia BHXH thu sổ";

                // The caption shows the month and year, the month again as the adjustment month,
                // and the batch number (Dot) at the end.
                txtDotKeKhai.Text = "Hoạt động tháng " + Thang.ToString() + "/" + Nam.ToString() + " điều chỉnh phát sinh tại tháng " + Thang.ToString() + " ĐỢT " + Dot.ToString();
                // New, empty add and delete lists are created before LoadDetail, so member changes
                // queued for a previously loaded period are not carried over.
                DanhSachTVAdd = new List<ThanhVien_595>();
                DanhSachTVDelete = new List<int>();
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, string.Empty);
            }
        }
        #endregion// Protected
    }
}
