/*
 * Keeps the import grid ugDanhSach consistent in two ways. When a location or hospital cell
 * becomes active, its dropdown is rebuilt from the parent code in the same row: province to
 * district, district to ward, and province to hospital. The fetched lists are stored in the shared
 * fields dmHuyen, dmXa and dmBenhVien. ValidateData checks every row of the DataTable bound to the
 * grid through CheckExitsDataInDB and highlights the rows that fail, while a loading form stays
 * open for the whole check.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;
using Infragistics.Documents.Excel;
using NHibernate.Util;
using Infragistics.Win;
using vBHXH.Utils;
using sdenum;
using System.Data.SqlClient;
using System.Data.OleDb;
using nhibernateHlp;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
    {
        /// <summary>
        /// Rebuilds the active cell's dropdown each time it is entered, so the choices always match
        /// the parent cell's current value in that row; columns not listed in the switch keep their
        /// existing list.
        /// </summary>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            var s = ugDanhSach.ActiveCell.Column.Key;

            // An empty list assigned when the parent code is blank, so no choices remain from an
            // earlier row or an earlier parent value.
            var vlstTinhBak = new Infragistics.Win.ValueList();
            string MaTinh;

            switch (s)
            {
                case "HoKhauQuanHuyen":
                    // The district dropdown depends on the HoKhauTinhThanh cell of the same row;
                    // an empty string means no province has been picked yet.
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.HoKhauTinhThanh)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.HoKhauQuanHuyen)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        // Overwrites the shared dmHuyen field on every activation, so it always
                        // holds the districts of the province most recently looked up.
                        dmHuyen = IdmHuyenService.GetHuyenByTinh(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["HoKhauQuanHuyen"].ValueList = vBHXH.Base.CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);
                    }
                    break;
                case "DiaChiQuanHuyen":
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.DiaChiTinhThanh)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.DiaChiQuanHuyen)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmHuyen = IdmHuyenService.GetHuyenByTinh(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["DiaChiQuanHuyen"].ValueList = vBHXH.Base.CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);
                    }

                    break;
                case "KhaiSinhQuanHuyen":
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.KhaiSinhTinhThanh)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.KhaiSinhQuanHuyen)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmHuyen = IdmHuyenService.GetHuyenByTinh(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["KhaiSinhQuanHuyen"].ValueList = vBHXH.Base.CaseClass.Vlstdm_huyenAllbyTinh(dmHuyen);
                    }
                    break;
                case "KhaiSinhPhuongXa":
                    // In the ward cases MaTinh holds a district code read from the matching
                    // QuanHuyen cell, and the lookup goes through GetXaByMaHuyen instead of a
                    // province lookup.
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.KhaiSinhQuanHuyen)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.KhaiSinhPhuongXa)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmXa = IdmXaService.GetXaByMaHuyen(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["KhaiSinhPhuongXa"].ValueList = vBHXH.Base.CaseClass.Vlstdm_xaAllbyHuyen(dmXa);
                    }
                    break;
                case "HoKhauPhuongXa":
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.HoKhauQuanHuyen)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.HoKhauPhuongXa)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmXa = IdmXaService.GetXaByMaHuyen(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["HoKhauPhuongXa"].ValueList = vBHXH.Base.CaseClass.Vlstdm_xaAllbyHuyen(dmXa);
                    }
                    break;
                case "DiaChiPhuongXa":
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.DiaChiQuanHuyen)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.DiaChiPhuongXa)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmXa = IdmXaService.GetXaByMaHuyen(MaTinh);
                        ugDanhSach.ActiveCell.Row.Cells["DiaChiPhuongXa"].ValueList = vBHXH.Base.CaseClass.Vlstdm_xaAllbyHuyen(dmXa);
                    }
                    break;
                // The hospital list is filtered by the province in TinhThanhNoiKCB, and it is
                // materialised with ToList before it is stored in dmBenhVien.
                case "NoiKhamChuaBenh":
                    MaTinh = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.TinhThanhNoiKCB)].Value.ToString();
                    if (MaTinh == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].ValueList = vlstTinhBak;
                    }
                    else
                    {
                        dmBenhVien = IdmBenhVienService.Get_dm_benhvien_ma_tinh(MaTinh).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["NoiKhamChuaBenh"].ValueList = vBHXH.Base.CaseClass.Vlstdm_BVAllbyTinh(dmBenhVien);
                    }
                    break;
            }
        }


        /// <summary>
        /// Returns true when at least one row fails the check, so true means errors were found. It
        /// returns false when there is nothing to check.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                ZThreadLoadingFrm.ShowForm("Đang kiểm tra thông tin trên file tải lên ...", 0);
                bool val = false;
                var dt = (DataTable)ugDanhSach.DataSource;

                // This early return sits inside the try block, so the finally block still closes
                // the loading form.
                if (lstHSNS == null || lstHSNS.Count == 0) return val;

                foreach (DataRow dr in dt.Rows)
                {
                    // Grid rows are found by the DataRow's index in the table; for example, table
                    // row 3 maps to ugDanhSach.Rows element 3. The tooltip is cleared first so
                    // messages from an earlier run do not linger on rows that now pass.
                    ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(dr)).ToolTipText = "";
                    if (!CheckExitsDataInDB(dr))
                    {
                        ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(dr)).CellAppearance.BackColor = System.Drawing.Color.YellowGreen;
                        ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(dr)).ToolTipText = "Chi tiết lỗi bị bôi vàng";
                        // Once set, val stays true. The loop keeps going so that every failing row
                        // is marked, not just the first one.
                        val = true;
                    }
                }
                return val;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so this catch only lets the finally
                // block run before the error propagates.
                throw;
            }
            finally
            {
                // Runs on every exit path, including the early return and any exception.
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
