/*
 * Imports employee records from the personnel list into the grid of TK01_TS_959 and keeps the
 * grid's address dropdowns consistent. LayDuLieu_HSNS reads the codes gathered on
 * FrmLinkDataHSNS_TK01 and looks each one up through _nsHosonhansuSrv. It copies the employee's
 * name, identity, birth, registered, contact and clinic data into a new row of the DataTable
 * behind uG_TK01_959, rebinds the grid and then empties the form's list.
 * uG_TK01_959_CellListSelect clears the lower-level cells of a row when a higher-level dropdown
 * value is chosen, so a district or ward picked under an old province is not kept.
 */
using System;
using System.Data;
using System.Linq;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        // lấy dữ liệu từ hsns
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_TK01 frmLinkDataHSNS_TK01)
        {
            try
            {
                // count is the row position for the next insert. It follows the index in the code
                // list, not the number of rows actually added.
                int count = 0;
                // This is the form's own list, which is cleared at the end, so the caller sees it
                // empty afterwards. A null list throws at Count and is handled by the catch.
                var lstMaNv = frmLinkDataHSNS_TK01.listhsns;
                {

                    if (lstMaNv.Count > 0)
                    {
                        foreach (var maNv in lstMaNv)
                        {
                            if (maNv != null && !string.IsNullOrEmpty(maNv))
                            {
                                // The table is read back from the grid on each pass, and the new
                                // row takes that table's schema.
                                _dtTk01Ts = (DataTable)uG_TK01_959.DataSource;
                                var newRow = _dtTk01Ts.NewRow();
                                // Codes are trimmed before lookup. A null result, or a code with
                                // no match, adds no row but still advances count.
                                var lstNhanVien = _nsHosonhansuSrv.GetNVbyMa(maNv.Trim());
                                if (lstNhanVien != null)
                                {
                                    // Only the first match is used when a code returns several
                                    // employees. ns is a field, so after the loop it holds the
                                    // last employee found.
                                    ns = lstNhanVien.FirstOrDefault();
                                    if (ns != null)
                                    {
                                        newRow[mapName.NameProperty(c => c.HoTen)] = ns.HovaTen;
                                        newRow[mapName.NameProperty(c => c.SoDinhDanh)] = ns.MaSoBHXH;
                                        newRow[mapName.NameProperty(c => c.NgaySinh)] = ns.NgaySinh;
                                        newRow[mapName.NameProperty(c => c.GioiTinh)] = ns.GioiTinh;
                                        newRow[mapName.NameProperty(c => c.QuocTich)] = ns.QuocTich;
                                        // The birth province falls back to the fixed default code
                                        // only when it is null; an empty string is stored as is.
                                        // The district check below still reads the real value, so
                                        // a null province gives the default province with a DBNull
                                        // district.
                                        newRow[mapName.NameProperty(c => c.MaTinh_KS)] = ns.KhaiSinhTinhThanh ?? "109640";
                                        // The district cell takes the district code, the code the
                                        // save stores. It is filled only when the province is
                                        // there too; otherwise the cell gets DBNull.
                                        newRow[mapName.NameProperty(c => c.MaHuyen_KS)] =
                                            !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) &&
                                            !string.IsNullOrEmpty(ns.KhaiSinhTinhThanh)
                                                ? ns.KhaiSinhQuanHuyen
                                                : (object)DBNull.Value;
                                        // The ward cell takes the ward code. It needs all three
                                        // parts, so a record with only a province and district
                                        // leaves the ward cell empty.
                                        newRow[mapName.NameProperty(c => c.MaXa_KS)] =
                                            !string.IsNullOrEmpty(ns.KhaiSinhPhuongXa) &&
                                            !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) &&
                                            !string.IsNullOrEmpty(ns.KhaiSinhTinhThanh)
                                                ? ns.KhaiSinhPhuongXa
                                                : (object)DBNull.Value;
                                        newRow[mapName.NameProperty(c => c.CMND)] = ns.CMT;
                                        // Here both null and empty fall back to the default code,
                                        // unlike the birth province.
                                        newRow[mapName.NameProperty(c => c.MaTinh_HK)] =
                                            (ns.HoKhauTinhThanh == null || ns.HoKhauTinhThanh == "")
                                                ? "109640"
                                                : ns.HoKhauTinhThanh;
                                        // This follows the same cascade as the birth address: the
                                        // district needs a province in the record, and the ward
                                        // needs both. The default province alone does not fill
                                        // them.
                                        newRow[mapName.NameProperty(c => c.MaHuyen_HK)] = !string.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !string.IsNullOrEmpty(ns.HoKhauTinhThanh) 
                                                                                    ? ns.HoKhauQuanHuyen 
                                                                                    : (object)DBNull.Value;
                                        newRow[mapName.NameProperty(c => c.MaXa_HK)] = !string.IsNullOrEmpty(ns.HoKhauPhuongXa) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !string.IsNullOrEmpty(ns.HoKhauTinhThanh)
                                                                                    ? ns.HoKhauPhuongXa
                                                                                    : (object)DBNull.Value;
                                        newRow[mapName.NameProperty(c => c.DiaChi_HK)] = ns.HoKhau;

                                        // The contact address uses the same default and cascade as
                                        // the registered address.
                                        newRow[mapName.NameProperty(c => c.MaTinh_LH)] = (ns.DiaChiTinhThanh == null || ns.DiaChiTinhThanh == "") ? "109640" : ns.DiaChiTinhThanh;
                                        newRow[mapName.NameProperty(c => c.MaHuyen_LH)] = !string.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !string.IsNullOrEmpty(ns.DiaChiTinhThanh)
                                                                                    ? ns.DiaChiQuanHuyen
                                                                                    : (object)DBNull.Value;
                                        newRow[mapName.NameProperty(c => c.MaXa_LH)] = !string.IsNullOrEmpty(ns.DiaChiPhuongXa) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !string.IsNullOrEmpty(ns.DiaChiTinhThanh)
                                                                                    ? ns.DiaChiPhuongXa
                                                                                    : (object)DBNull.Value;
                                        newRow[mapName.NameProperty(c => c.DiaChi_LH)] = ns.DiaChi;
                                        // The hospital province is copied with no default, so a
                                        // null here also blanks the clinic cell below.
                                        newRow[mapName.NameProperty(c => c.MaTinhBenhVien)] = ns.TinhThanhNoiKCB;

                                        // The clinic cell takes the clinic code. Without the
                                        // province it becomes DBNull, to match how MaTinhBenhVien_
                                        // drives this column in the grid.
                                        newRow[mapName.NameProperty(c => c.NoiDangKCBBanDau)] = (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh)) 
                                                                                            ? ns.NoiKhamChuaBenh
                                                                                            : (object)DBNull.Value;

                                        // Rows are inserted at their list position, so imported
                                        // rows appear above existing ones in list order. Example:
                                        // for codes A, empty, C on an empty table, A goes in at 0
                                        // and C is asked for 2 while the table holds 1 row, and
                                        // InsertAt then appends it.
                                        _dtTk01Ts.Rows.InsertAt(newRow, count);
                                    }
                                }
                            }
                            // This runs for every list entry, including skipped ones.
                            count++;

                        }

                        // Rebinding and Stt run only when the list had entries, after all rows are
                        // in.
                        uG_TK01_959.DataSource = _dtTk01Ts;  
                        Stt();
                    }
                    
                }

                // The list is cleared even when it was empty, but this step is skipped when an
                // exception leaves the loop, so the codes remain in the list.
                lstMaNv.Clear();
            }
            catch (Exception ex)
            {
                // Any failure, including a lookup error partway through, is shown to the user.
                // Rows already inserted stay in the table.
                ex.ShowException();
            }
        }

        /// <summary>
        /// Handles a dropdown pick in a grid cell. Choosing a province clears that row's district
        /// and ward, choosing a district clears the ward, and choosing the hospital province clears
        /// the clinic, so the lower cells must be picked again.
        /// </summary>
        private void uG_TK01_959_CellListSelect(object sender, CellEventArgs e)
        {
            // Keys not listed below fall through with no change. The cleared cells get an empty
            // string, not the DBNull the import writes.
            var key = e.Cell.Column.Key;
            switch (key)
            {
                case "KhaiSinh_MaTinh_":
                    e.Cell.Row.Cells["KhaiSinh_MaHuyen_"].Value = "";
                    e.Cell.Row.Cells["KhaiSinh_MaXa_"].Value = "";
                    break;
                case "KhaiSinh_MaHuyen_":
                    e.Cell.Row.Cells["KhaiSinh_MaXa_"].Value = "";
                    break;
                case "HoKhau_MaTinh_":
                    e.Cell.Row.Cells["HoKhau_MaHuyen_"].Value = "";
                    e.Cell.Row.Cells["HoKhau_MaXa_"].Value = "";
                    break;
                case "HoKhau_MaHuyen_":
                    e.Cell.Row.Cells["HoKhau_MaXa_"].Value = "";
                    break;
                case "DiaChiLienHe_MaTinh_":
                    e.Cell.Row.Cells["DiaChiLienHe_MaHuyen_"].Value = "";
                    e.Cell.Row.Cells["DiaChiLienHe_MaXa_"].Value = "";
                    break;
                case "DiaChiLienHe_MaHuyen_":
                    e.Cell.Row.Cells["DiaChiLienHe_MaXa_"].Value = "";
                    break;
                case "MaTinhBenhVien_":
                    e.Cell.Row.Cells["NoiDangKCBBanDau_"].Value = "";
                    break;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call. The base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
