/*
 * Two methods of DanhSachToKhai build Excel workbooks from the D04-959 detail rows of one
 * declaration period: one for viewing, one for export. Each loads the rows by the period's ID and
 * writes the month and year onto the shared _CommonDvi. Each also stores the period's batch in the
 * shared field dk04ms959, rewrites display fields of every row in place, and then passes the rows
 * and a column map to an ExcelImpSupport writer with its template. The export variant also turns
 * gender codes and hospital and province codes into text. Both return the writer's result, or an
 * empty string when the period has no rows.
 */
#region


using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

#endregion

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region D04-959

        

        /// <summary>
        /// Builds the viewing workbook for a period and returns the writer's result, or "" when
        /// there are no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DK04_959_ExportExcel(kykekhai kykekhai,string pathBarcode)
        {
            
            var lstAll = _hsDK04Service.GetAll_hs_DK04_959_dt_ByIDRef(kykekhai.ID);
            var lst = new List<hs_DK04_959_dt>();
            var lstDelete = new List<hs_DK04_959_dt>();
            // These values and dk04ms959 are set before the loop because the writer reads both
            // _CommonDvi and dk04ms959; each call overwrites what an earlier call stored.
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            dk04ms959 = _ihsDK04msService.GetDot(kykekhai.Thang.ToString(), kykekhai.Nam.ToString(), kykekhai.ID);//cot dot
            List<DictonaryWriteExcel> dic;
            foreach (var itemKeKhai in lstAll)
            {
                // The same row objects are changed in place and then added to lst, so the list
                // handed to the writer holds the reformatted values.
                itemKeKhai.HoTen = GetHoTen(itemKeKhai.HoTen);

                //Ngay Sinh
                if (!itemKeKhai.NgaySinh.StrIsNullOrEmpty())
                {
                    // The CCNS flag picks the converter: ConvertDateCCNSToString when it is set,
                    // ConvertDateToStringFix otherwise; an empty date is left untouched.
                    if (itemKeKhai.CCNS)
                    {
                        itemKeKhai.NgaySinh = itemKeKhai.NgaySinh.ConvertDateCCNSToString();
                    }
                    else
                    {
                        itemKeKhai.NgaySinh = itemKeKhai.NgaySinh.ConvertDateToStringFix();
                    }
                }
                if (!string.IsNullOrEmpty(itemKeKhai.SoTienDong))
                {
                    // Count() counts characters, so only amounts of four or more characters are
                    // normalised with ChuanHoaChuoiDangSo("0"); for example "500" stays as it is,
                    // while "1500" is passed through.
                    if (itemKeKhai.SoTienDong.Count() > 3)
                    {
                        itemKeKhai.SoTienDong = itemKeKhai.SoTienDong.ChuanHoaChuoiDangSo("0");
                    }
                }

                if (!itemKeKhai.NgayThuTien.StrIsNullOrEmpty())
                {
                    itemKeKhai.NgayThuTien = itemKeKhai.NgayThuTien.ConvertDateToStringFix();
                }

                // MaXa must take the raw TenXa before TenXa is replaced by the GetTenXa lookup;
                // swapping these steps would put the looked-up name in both columns Q and R.
                itemKeKhai.MaXa = itemKeKhai.TenXa;
                if (!string.IsNullOrEmpty(itemKeKhai.TenXa))
                {
                    itemKeKhai.TenXa = CaseClass.GetTenXa(itemKeKhai.TenXa, itemKeKhai.TenTinh, itemKeKhai.TenHuyen);
                }
                lst.Add(itemKeKhai);
            }

            // Maps each row property to a worksheet column, 22 entries from A to V, all with the
            // same value 14; the row property named first is what the writer places in that
            // column.
            dic = new List<DictonaryWriteExcel>
                        {
                            new DictonaryWriteExcel("MaSoBHXH", CellExcel.A, 14, "MaSoBHXH"),
                            new DictonaryWriteExcel("DienGiai", CellExcel.B, 14, "DienGiai"),
                            new DictonaryWriteExcel("TTDT", CellExcel.C, 14, "TTDT"),
                            new DictonaryWriteExcel("SoBienLai", CellExcel.D, 14, "SoBienLai"),
                            new DictonaryWriteExcel("SoDienThoai", CellExcel.E, 14, "SoDienThoai"),
                            new DictonaryWriteExcel("NhomDoiTuong", CellExcel.F, 14, "NhomDoiTuong"),
                            new DictonaryWriteExcel("SoTienDong", CellExcel.G, 14, "SoTienDong"),
                            new DictonaryWriteExcel("NgayThuTien", CellExcel.H, 14, "NgayThuTien"),
                            new DictonaryWriteExcel("NguoiThu", CellExcel.I, 14, "NguoiThu"),
                            new DictonaryWriteExcel("CCCD", CellExcel.J, 14, "CCCD"),
                            new DictonaryWriteExcel("HoTen", CellExcel.K, 14, "HoTen"),
                            new DictonaryWriteExcel("NgaySinh", CellExcel.L, 14, "NgaySinh"),
                            new DictonaryWriteExcel("GioiTinh", CellExcel.M, 14, "GioiTinh"),
                            new DictonaryWriteExcel("MaSoHGD", CellExcel.N, 14, "MaSoHGD"),
                            new DictonaryWriteExcel("SoNha", CellExcel.O, 14, "SoNha"),
                            new DictonaryWriteExcel("TenThon", CellExcel.P, 14, "TenThon"),
                            new DictonaryWriteExcel("MaXa", CellExcel.Q, 14, "MaXa"),
                            new DictonaryWriteExcel("TenXa", CellExcel.R, 14, "TenXa"),
                            new DictonaryWriteExcel("MaHuyen", CellExcel.S, 14, "MaHuyen"),
                            new DictonaryWriteExcel("TenHuyen", CellExcel.T, 14, "TenHuyen"),
                            new DictonaryWriteExcel("MaTinh", CellExcel.U, 14, "MaTinh"),
                            new DictonaryWriteExcel("TenTinh", CellExcel.V, 14, "TenTinh")
                        };

            // The file is written only when rows were found; otherwise "" is returned so callers
            // can tell that nothing was exported.
            if (lstAll != null && lstAll.Count > 0)
            {
                // The "D04-959" tag passed to GetNameFileExport distinguishes this file's name
                // from the export file's "XUAT-D04-959".
                var nameFile = GetNameFileExport(kykekhai, "D04-959");
                // Uses the view template DK04_959Xem and the view writer, passing the pathBarcode
                // argument through unchanged.
                return ExcelImpSupport.Write_XLSX_ListToGrid_DK04_959_Xem(dk04ms959, nameFile, TemplateExcel.DK04_959Xem, lst, dic, _CommonDvi,pathBarcode);
            }
            return "";

        }
        /// <summary>
        /// Builds the export workbook; it follows the same steps as the viewing method but also
        /// rewrites gender, hospital and province fields before writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DK04_959_ExportExcel_Xuat(kykekhai kykekhai,string pathBarcode)
        {
            
            var lstAll = _hsDK04Service.GetAll_hs_DK04_959_dt_ByIDRef(kykekhai.ID);
            var lst = new List<hs_DK04_959_dt>();
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            dk04ms959 = _ihsDK04msService.GetDot(kykekhai.Thang.ToString(), kykekhai.Nam.ToString(), kykekhai.ID);//cot dot
            List<DictonaryWriteExcel> dic;
            foreach (var itemKeKhai in lstAll)
            {
                itemKeKhai.HoTen = GetHoTen(itemKeKhai.HoTen);

                // Same birth-date rule as the viewing method, written as a single if/else chain:
                // CCNS rows use the CCNS converter and other non-empty dates use
                // ConvertDateToStringFix.
                if (!itemKeKhai.NgaySinh.StrIsNullOrEmpty() && itemKeKhai.CCNS)
                {
                    itemKeKhai.NgaySinh = itemKeKhai.NgaySinh.ConvertDateCCNSToString();
                }
                else if(!itemKeKhai.NgaySinh.StrIsNullOrEmpty())
                {
                    itemKeKhai.NgaySinh = itemKeKhai.NgaySinh.ConvertDateToStringFix();
                }

                // The && short-circuits, so Count() is never reached for a null or empty amount.
                if (!string.IsNullOrEmpty(itemKeKhai.SoTienDong)&&itemKeKhai.SoTienDong.Count() > 3)
                {
                    itemKeKhai.SoTienDong = itemKeKhai.SoTienDong.ChuanHoaChuoiDangSo("0");
                }

                if (!itemKeKhai.NgayThuTien.StrIsNullOrEmpty())
                {
                    itemKeKhai.NgayThuTien = itemKeKhai.NgayThuTien.ConvertDateToStringFix();
                }
                // "0" becomes "Nam", and any other non-empty code becomes "Nữ", so "1" and "2"
                // both give "Nữ"; an empty gender is kept.
                if (!string.IsNullOrEmpty(itemKeKhai.GioiTinh))
                {
                    itemKeKhai.GioiTinh = itemKeKhai.GioiTinh.Equals("0") ? "Nam" : "Nữ";
                }

                // The raw hospital and province codes are copied here because MaBenhVienKCB and
                // MaTinhKCB are overwritten below.
                itemKeKhai.TenBenhVienKCB = itemKeKhai.MaBenhVienKCB;
                itemKeKhai.TenTinhKCB = itemKeKhai.MaTinhKCB;

                // Only a company whose ThanhPhoId is "01" gets the composite value: province code,
                // hospital code and hospital name joined by "_". Any other company gets the name
                // alone, or an empty value when MaTinhKCB is missing.
                if(vBHXH.Frm.DangNhap.ThongTinCongTy.ThanhPhoId.Equals("01"))
                {
                    // For example, province "01" and hospital "001" give "01_001_" followed by the
                    // looked-up name; if either code is empty the raw hospital code is kept.
                    if (itemKeKhai.MaBenhVienKCB != null && itemKeKhai.MaTinhKCB != null && !string.IsNullOrEmpty(itemKeKhai.MaBenhVienKCB) && !string.IsNullOrEmpty(itemKeKhai.MaTinhKCB))
                    {
                        itemKeKhai.MaBenhVienKCB = itemKeKhai.MaTinhKCB + "_" + itemKeKhai.MaBenhVienKCB + "_" + CaseClass.GetTendm_BenhVien2(itemKeKhai.MaBenhVienKCB, itemKeKhai.MaTinhKCB.ToString());
                    }
                }
                else
                {
                    itemKeKhai.MaBenhVienKCB = itemKeKhai.MaTinhKCB == null ? "" : CaseClass.GetTendm_BenhVien2(itemKeKhai.MaBenhVienKCB, itemKeKhai.MaTinhKCB.ToString());
                }

                itemKeKhai.MaXa = itemKeKhai.TenXa;
                // This must run after the hospital value is built, since that step still needs
                // MaTinhKCB as a code; from here on MaTinhKCB holds the GetTenTinh result.
                itemKeKhai.MaTinhKCB = CaseClass.GetTenTinh(itemKeKhai.MaTinhKCB);
                if (!string.IsNullOrEmpty(itemKeKhai.TenXa))
                {
                    itemKeKhai.TenXa = CaseClass.GetTenXa(itemKeKhai.TenXa, itemKeKhai.TenTinh, itemKeKhai.TenHuyen);
                }
                lst.Add(itemKeKhai);
            }

            dic = new List<DictonaryWriteExcel>
                        {
                            new DictonaryWriteExcel("MaSoBHXH", CellExcel.A, 14, "MaSoBHXH"),
                            new DictonaryWriteExcel("DienGiai", CellExcel.B, 14, "DienGiai"),
                            new DictonaryWriteExcel("TTDT", CellExcel.C, 14, "TTDT"),
                            new DictonaryWriteExcel("SoBienLai", CellExcel.D, 14, "SoBienLai"),
                            new DictonaryWriteExcel("SoDienThoai", CellExcel.E, 14, "SoDienThoai"),
                            new DictonaryWriteExcel("NhomDoiTuong", CellExcel.F, 14, "NhomDoiTuong"),
                            new DictonaryWriteExcel("SoTienDong", CellExcel.G, 14, "SoTienDong"),
                            new DictonaryWriteExcel("NgayThuTien", CellExcel.H, 14, "NgayThuTien"),
                            new DictonaryWriteExcel("NguoiThu", CellExcel.I, 14, "NguoiThu"),
                            new DictonaryWriteExcel("CCCD", CellExcel.J, 14, "CCCD"),
                            new DictonaryWriteExcel("HoTen", CellExcel.K, 14, "HoTen"),
                            new DictonaryWriteExcel("NgaySinh", CellExcel.L, 14, "NgaySinh"),
                            new DictonaryWriteExcel("GioiTinh", CellExcel.M, 14, "GioiTinh"),
                            new DictonaryWriteExcel("MaSoHGD", CellExcel.N, 14, "MaSoHGD"),
                            new DictonaryWriteExcel("SoNha", CellExcel.O, 14, "SoNha"),
                            new DictonaryWriteExcel("TenThon", CellExcel.P, 14, "TenThon"),
                            new DictonaryWriteExcel("MaXa", CellExcel.Q, 14, "MaXa"),
                            new DictonaryWriteExcel("TenXa", CellExcel.R, 14, "TenXa"),
                            new DictonaryWriteExcel("MaHuyen", CellExcel.S, 14, "MaHuyen"),
                            new DictonaryWriteExcel("TenHuyen", CellExcel.T, 14, "TenHuyen"),
                            new DictonaryWriteExcel("MaTinh", CellExcel.U, 14, "MaTinh"),
                            new DictonaryWriteExcel("TenTinh", CellExcel.V, 14, "TenTinh")
                        };

            if (lstAll != null && lstAll.Count > 0)
            {
                // The "XUAT-D04-959" tag keeps the export file's name apart from the viewing
                // file's name.
                var nameFile = GetNameFileExport(kykekhai, "XUAT-D04-959");
                // Uses the export template DK04_959 and the Xuat writer with the same column map
                // and shared _CommonDvi.
                return ExcelImpSupport.Write_XLSX_ListToGrid_DK04_959_Xuat(dk04ms959, nameFile, TemplateExcel.DK04_959, lst, dic, _CommonDvi, pathBarcode);
            }
            return "";
        }
        #endregion
    }
}
