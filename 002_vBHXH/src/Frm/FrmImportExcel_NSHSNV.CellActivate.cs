/*
 * Gives the active cell of the ugDanhSach grid a dropdown list filtered by another cell in the
 * same row. Each case reads a parent cell, asks a service for the matching records, stores them in
 * a form field (dmHuyen, dmXa, dmBenhVien or dmThon) and turns them into a ValueList through
 * CaseClass. Some lists chain: MaTinh_ChuHo filters MaHuyen_ChuHo, which filters MaXa_ChuHo, which
 * filters MaThon_ChuHo. An empty parent gives the cell an empty list, and columns not named in the
 * switch keep whatever list they had.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH.Base;
using nhibernateCor.IService;
using Infragistics.Win;
using Infragistics.Versioning;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// The list is rebuilt on every activation, so it always follows the parent value at the
        /// moment the cell is entered, even if the parent changed after an earlier visit.
        /// </summary>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // The case labels are compared with this column key, so each label must equal the grid
            // column key, which is also the name map.NameProperty returns for the matching
            // property.
            string x = ugDanhSach.ActiveCell.Column.Key;
            // A single empty list is created per call and assigned only when the parent cell is
            // blank.
            ValueList vl = new ValueList();
            // Holds the parent cell's text in every case, including cases whose parent is a
            // QuanHuyen, Xa or TinhThanhNoiKCB column.
            string _tinh;
            switch (x)
            {
                case "KhaiSinhQuanHuyen":
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.KhaiSinhTinhThanh)].Value.ToString();
                    // Only an exact empty string counts as blank, so a value of only spaces still
                    // goes to the service.
                    if (_tinh == "")
                    {
                        // Replacing the list with an empty one clears choices left over from an
                        // earlier lookup. For example, if KhaiSinhTinhThanh was cleared, the old
                        // KhaiSinhQuanHuyen options no longer appear.
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.KhaiSinhQuanHuyen)].ValueList = vl;
                        break;
                    }

                    // The result overwrites the dmHuyen field each time one of the four
                    // QuanHuyen/MaHuyen cases runs.
                    dmHuyen = IdmHuyenService.GetHuyenByTinh(_tinh);
                    // A literal key is used here, while the other cases use map.NameProperty; both
                    // must name the same column.
                    ugDanhSach.ActiveCell.Row.Cells["KhaiSinhQuanHuyen"].ValueList = CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);

                    break;
                case "MaHuyen_ChuHo":
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaTinh_ChuHo)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaHuyen_ChuHo)].ValueList = vl;
                        break;
                    }

                    // The same lookup as KhaiSinhQuanHuyen, with MaTinh_ChuHo as the parent.
                    dmHuyen = IdmHuyenService.GetHuyenByTinh(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaHuyen_ChuHo)].ValueList = CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);

                    break;
                case "HoKhauQuanHuyen":
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauTinhThanh)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauQuanHuyen)].ValueList = vl;
                        break;
                    }

                    dmHuyen = IdmHuyenService.GetHuyenByTinh(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauQuanHuyen)].ValueList = CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);

                    break;
                case "DiaChiQuanHuyen":
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiTinhThanh)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiQuanHuyen)].ValueList = vl;
                        break;
                    }

                    dmHuyen = IdmHuyenService.GetHuyenByTinh(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiQuanHuyen)].ValueList = CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);

                    break;
                case "KhaiSinhPhuongXa":
                    // The parent here is the KhaiSinhQuanHuyen cell, and its value is passed to
                    // GetXaByMaHuyen, so that cell must hold the code the service expects.
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.KhaiSinhQuanHuyen)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.KhaiSinhPhuongXa)].ValueList = vl;
                        break;
                    }

                    dmXa = IdmXaService.GetXaByMaHuyen(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.KhaiSinhPhuongXa)].ValueList = CaseClass.Vlstdm_xaAllbyHuyen(dmXa);

                    break;
                case "MaXa_ChuHo":
                    // MaHuyen_ChuHo is the parent, so the MaXa_ChuHo list depends on what was
                    // chosen in the list built by the MaHuyen_ChuHo case.
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaHuyen_ChuHo)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaXa_ChuHo)].ValueList = vl;
                        break;
                    }

                    dmXa = IdmXaService.GetXaByMaHuyen(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaXa_ChuHo)].ValueList = CaseClass.Vlstdm_xaAllbyHuyen(dmXa);

                    break;
                case "HoKhauPhuongXa":
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauQuanHuyen)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauPhuongXa)].ValueList = vl;
                        break;
                    }

                    dmXa = IdmXaService.GetXaByMaHuyen(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.HoKhauPhuongXa)].ValueList = CaseClass.Vlstdm_xaAllbyHuyen(dmXa);

                    break;
                case "DiaChiPhuongXa":
                    // The DiaChi chain repeats the KhaiSinh pattern: DiaChiTinhThanh filters
                    // DiaChiQuanHuyen, which filters this column.
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiQuanHuyen)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiPhuongXa)].ValueList = vl;
                        break;
                    }

                    dmXa = IdmXaService.GetXaByMaHuyen(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.DiaChiPhuongXa)].ValueList = CaseClass.Vlstdm_xaAllbyHuyen(dmXa);

                    break;
                case "NoiKhamChuaBenh":
                    // The NoiKhamChuaBenh list is filtered by TinhThanhNoiKCB, not by any of the
                    // address columns.
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.TinhThanhNoiKCB)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.NoiKhamChuaBenh)].ValueList = vl;
                        break;
                    }

                    // The records are kept in dmBenhVien and turned into choices by
                    // Vlstdm_BVAllbyTinh.
                    dmBenhVien = IdmBenhVienService.Get_dm_benhvien_ma_tinh(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.NoiKhamChuaBenh)].ValueList = CaseClass.Vlstdm_BVAllbyTinh(dmBenhVien);

                    break;
                case "MaThon_ChuHo":
                    // This is the last link of the ChuHo chain; MaXa_ChuHo filters it.
                    _tinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaXa_ChuHo)].Value.ToString();
                    if (_tinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaThon_ChuHo)].ValueList = vl;
                        break;
                    }

                    // The parent value goes to SearchThon, and the result replaces the dmThon
                    // field.
                    dmThon = IdmThonService.SearchThon(_tinh);
                    ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(p => p.MaThon_ChuHo)].ValueList = CaseClass.Vlstdm_thonAllbyxa(dmThon);

                    break;
            }
        }
    }
}
