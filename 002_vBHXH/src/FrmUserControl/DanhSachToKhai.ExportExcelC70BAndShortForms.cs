/*
 * Turns one declaration period's stored records into Excel files, one method per form, each with a
 * "_Xuat" companion that writes the "XUAT-" file. Each export loads its records through a service
 * keyed by kykekhai.ID, copies the period's month and year onto the shared _CommonDvi, and passes
 * the records, a template and a list of DictonaryWriteExcel cell mappings to an ExcelImpSupport
 * writer, whose string result it returns. _CommonDvi is shared by every export on this control, so
 * its month and year must be set before each writer runs. Most exports return "" at once when the
 * period has no records; the C70B, HSB-13 and HSB-14 exports call their writer even then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using log4net;
using System.Runtime.CompilerServices;

namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : UserControl
    {

		
		/// <summary>
		/// Loads the six detail lists and three headers of the C70B form for the period, rewrites
		/// each row's HoTen through GetHoTen, and sums SoTien of list1, list3 and list5 into num1,
		/// num2 and num3, with num4 as their total. It also takes the last non-empty value of each
		/// list6 field, spells out num4 with ConvertMoney.DocSo, and hands all of it to one writer.
		/// There is no empty check here, so a period without rows still reaches the writer with
		/// empty lists and zero totals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string C70B_HD_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "#TK")
        {
            // Each detail list is fetched by the period's ID and may come back null; every loop
            // below checks for null and for a count of zero before reading it.
            var list1 = _ihsC70BHD_PA1_Service.GetAll_hs_C70B_HD_PA_Muc1_959_dt_ByIDRef(kykekhai.ID);
            var list2 = _ihsC70BHD_PA2_Service.Load_hs_C70B_HD_PA_Muc2_959_dt(kykekhai.ID);
            var list3 = _ihsC70BHD_PB1_Service.GetAll_hs_C70B_HD_PB_Muc1_959_dt_ByIDRef(kykekhai.ID);
            var list4 = _ihsC70BHD_PB2_Service.Load_hs_C70B_HD_PB_Muc2_959_dt(kykekhai.ID);
            var list5 = _ihsC70BHD_PC_Service.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(kykekhai.ID);
            var list6 = _ihsC70BHD_PE_Service.GetAll_hs_C70B_HD_PE_959_dt_ByIDRef(kykekhai.ID);
            // The headers are looked up by the ID as a string. The next check reads part A's
            // header's ID and the fallback reads part C's header, so a null from either Get would
            // throw there.
            var hsC70BhdPaMsMss = _ihsC70BHD_PA_msService.Get(kykekhai.ID.ToString());
            var hsC70BhdPbMsMss = _ihsC70BHD_PB_msService.Get(kykekhai.ID.ToString());
            var hsC70BhdPcMsMss = _ihsC70BHD_PC_msService.Get(kykekhai.ID.ToString());
            // No screen stores part A's header (the writer's date, account and bank): where it is absent
            // the date is the period's and the account and bank are those typed in part C's header.
            if (hsC70BhdPaMsMss.ID <= 0)
                hsC70BhdPaMsMss = new hs_C70B_HD_PA_959_ms { Dot = kykekhai.Dot.ToString(), Thang = kykekhai.Thang.ToString(), Nam = kykekhai.Nam.ToString(), SoHieuTK = hsC70BhdPcMsMss.SoHieuTK, MoTai = hsC70BhdPcMsMss.MoTai };
            // The writer receives these lists instead of the loaded ones, so it always gets a
            // non-null list, empty when the service returned null or nothing.
            var source1 = new List<hs_C70B_HD_PA_Muc1_959_dt>();
            var source2 = new List<hs_C70B_HD_PA_Muc2_959_dt>();
            var source3 = new List<hs_C70B_HD_PB_Muc1_959_dt>();
            var source4 = new List<hs_C70B_HD_PB_Muc2_959_dt>();
            var source5 = new List<hs_C70B_HD_PC_959_dt>();
            var source6 = new List<hs_C70B_HD_PE_959_dt>();
            // This does the same work as KyKeKhaiChoCommonDvi, which the other exports call.
            this._CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            this._CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            // Example: SoTien "1000000" and "500000" in list1, "200000" in list3 and nothing in
            // list5 give num1 = 1500000, num2 = 200000, num3 = 0 and num4 = 1700000.
            double num1 = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            // str1 to str6 start as "" and keep that value when list6 is null, empty, or has no
            // non-empty value in the matching field.
            var str1 = "";
            var str2 = "";
            var str3 = "";
            var str4 = "";
            var str5 = "";
            var str6 = "";
            // GetHoTen rewrites HoTen on the loaded objects themselves, and source1 holds those
            // same objects. The sum loop over list1 further down therefore sees the rewritten
            // rows, though it reads only SoTien.
            if (list1 != null && list1.Count > 0)
            {
                foreach (var pa1 in list1)
                {
                    pa1.HoTen = GetHoTen(pa1.HoTen);
                    source1.Add(pa1);
                }
            }
            if (list2 != null && list2.Count > 0)
            {
                foreach (var pa2 in list2)
                {
                    pa2.HoTen = GetHoTen(pa2.HoTen);
                    source2.Add(pa2);
                }
            }
            if (list3 != null && list3.Count > 0)
            {
                foreach (var pb1 in list3)
                {
                    pb1.HoTen = GetHoTen(pb1.HoTen);
                    source3.Add(pb1);
                }
            }
            if (list4 != null && list4.Count > 0)
            {
                foreach (var pb2 in list4)
                {
                    pb2.HoTen = GetHoTen(pb2.HoTen);
                    source4.Add(pb2);
                }
            }
            if (list5 != null && list5.Count > 0)
            {
                foreach (var C70BhdPc in list5)
                {
                    C70BhdPc.HoTen = GetHoTen(C70BhdPc.HoTen);
                    source5.Add(C70BhdPc);
                }
            }
            // Unlike the other five lists, list6's rows are copied without a HoTen rewrite.
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    source6.Add(C70BhdPc);
                }
            }
            if (list1 != null && list1.Count > 0)
            {
                foreach (var pa1 in list1)
                {
                    if (!string.IsNullOrEmpty(pa1.SoTien))
                        num1 += Convert.ToDouble(pa1.SoTien);
                }
            }
            if (list3 != null && list3.Count > 0)
            {
                foreach (var pb1 in list3)
                {
                    if (!string.IsNullOrEmpty(pb1.SoTien))
                        num2 += Convert.ToDouble(pb1.SoTien);
                }
            }
            if (list5 != null && list5.Count > 0)
            {
                foreach (var C70BhdPc in list5)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoTien))
                        num3 += Convert.ToDouble(C70BhdPc.SoTien);
                }
            }
            // Each pass overwrites its string on every non-empty value, so the last row wins.
            // Example: SoNguoiNhantrucTiep values "3", "" and "5" leave str1 = "5".
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoNguoiNhantrucTiep))
                        str1 = C70BhdPc.SoNguoiNhantrucTiep;
                }
            }
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoTienNhanTrucTiep))
                        str2 = C70BhdPc.SoTienNhanTrucTiep;
                }
            }
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoNguoiThongQuaTK))
                        str3 = C70BhdPc.SoNguoiThongQuaTK;
                }
            }
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoTienThongQuaTK))
                        str4 = C70BhdPc.SoTienThongQuaTK;
                }
            }
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoNguoiThongQuaNguoiSD))
                        str5 = C70BhdPc.SoNguoiThongQuaNguoiSD;
                }
            }
            if (list6 != null && list6.Count > 0)
            {
                foreach (var C70BhdPc in list6)
                {
                    if (!string.IsNullOrEmpty(C70BhdPc.SoTienThongQuaNguoiSD))
                        str6 = C70BhdPc.SoTienThongQuaNguoiSD;
                }
            }
            // The amounts in list6 are kept as strings (str2, str4, str6) and are not part of this
            // total.
            num4 = num1 + num2 + num3;
            // The total is printed with ToString and parsed back with Convert.ToInt32 before DocSo
            // spells it. Example: 1700000 becomes "1700000" and then 1700000. A total with a
            // fractional part, or one above 2147483647, makes Convert.ToInt32 throw instead of
            // returning a value.
            var str7 = ConvertMoney.DocSo(Convert.ToInt32(num4.ToString()));
			// The row cells of each part (the fields of its rows), from column B; the amount sits in the column of its
			// part's totals (L in part A item 1, F in part B item 1 and part C). The row numbers are the parts' first
			// rows in the template; the writer places each row by its kind.
			var list55 = new List<DictonaryWriteExcel>
			{
				new DictonaryWriteExcel("HoTen", CellExcel.B, 22, "HoTen"),
				new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 22, "SoSoBHXH"),
				new DictonaryWriteExcel("ThoiGianDong", CellExcel.D, 22, "ThoiGianDong"),
				new DictonaryWriteExcel("TienLuong", CellExcel.E, 22, "TienLuong"),
				new DictonaryWriteExcel("TinhTrang", CellExcel.F, 22, "TinhTrang"),
				new DictonaryWriteExcel("ThoiDiem", CellExcel.G, 22, "ThoiDiem"),
				new DictonaryWriteExcel("TuNgay", CellExcel.H, 22, "TuNgay"),
				new DictonaryWriteExcel("DenNgay", CellExcel.I, 22, "DenNgay"),
				new DictonaryWriteExcel("TongSo", CellExcel.J, 22, "TongSo"),
				new DictonaryWriteExcel("LuyKe", CellExcel.K, 22, "LuyKe"),
				new DictonaryWriteExcel("SoTien", CellExcel.L, 22, "SoTien")
			};
            // This list maps the same four fields to columns B to E as list58 does; the two differ
            // only in their start row, 62 here and 142 there.
            var list56 = new List<DictonaryWriteExcel>
			{
				new DictonaryWriteExcel("HoTen", CellExcel.B, 62, "HoTen"),
				new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 62, "SoSoBHXH"),
				new DictonaryWriteExcel("LyDo", CellExcel.D, 62, "LyDo"),
				new DictonaryWriteExcel("GhiChu", CellExcel.E, 62, "GhiChu")
			};
            // This list shares columns B to F with list59 and adds NoiDung and DotXetDuyet in G
            // and H.
            var list57 = new List<DictonaryWriteExcel>
			{
				new DictonaryWriteExcel("HoTen", CellExcel.B, 102, "HoTen"),
				new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 102, "SoSoBHXH"),
				new DictonaryWriteExcel("TrongKy", CellExcel.D, 102, "TrongKy"),
				new DictonaryWriteExcel("LuyKe", CellExcel.E, 102, "LuyKe"),
				new DictonaryWriteExcel("SoTien", CellExcel.F, 102, "SoTien"),
				new DictonaryWriteExcel("NoiDung", CellExcel.G, 102, "NoiDung"),
				new DictonaryWriteExcel("DotXetDuyet", CellExcel.H, 102, "DotXetDuyet")
			};
            // It is the same mapping as list56, with 142 as its start row.
            var list58 = new List<DictonaryWriteExcel>
			{
				new DictonaryWriteExcel("HoTen", CellExcel.B, 142, "HoTen"),
				new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 142, "SoSoBHXH"),
				new DictonaryWriteExcel("LyDo", CellExcel.D, 142, "LyDo"),
				new DictonaryWriteExcel("GhiChu", CellExcel.E, 142, "GhiChu")
			};
            // The mapping stops at column F, its amount column, with SoTien as the last field.
            var list59 = new List<DictonaryWriteExcel>
			{
				new DictonaryWriteExcel("HoTen", CellExcel.B, 181, "HoTen"),
				new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 181, "SoSoBHXH"),
				new DictonaryWriteExcel("TrongKy", CellExcel.D, 181, "TrongKy"),
				new DictonaryWriteExcel("LuyKe", CellExcel.E, 181, "LuyKe"),
				new DictonaryWriteExcel("SoTien", CellExcel.F, 181, "SoTien")
			};
            // loai ("#TK" unless the caller names another) is passed on to GetNameFileExport to build the output file name.
            var nameFileExport1 = this.GetNameFileExport(kykekhai, loai);
            // The generic argument is list1's row type. The writer also gets the five mappings,
            // the four totals, the six list6 strings, the amount in words, _CommonDvi and the
            // barcode path, and its return value goes back to the caller unchanged.
            return Utils.ExcelImpSupport.Write_XLSX_ListToSheet_C70B_HD_TS_959<hs_C70B_HD_PA_Muc1_959_dt>(nameFileExport1,
                vBHXH.Utils.TemplateExcel.C70BHD_959, source1,
                source2, source3, source4, source5, source6, hsC70BhdPaMsMss, hsC70BhdPbMsMss, hsC70BhdPcMsMss, list55,
                list56, list57, list58, list59, num1, num2, num3, num4, str1, str2, str3, str4, str5, str6, str7,
                this._CommonDvi, pathBarcode);
        }

        /// <summary>
        /// Excel files of the 959 forms that the list exports, signs and sends. Each form has the file that
        /// is signed (loai = the form's name) and an "XUAT-" copy kept beside it; both come from the same
        /// writer. The period's month and year are set on _CommonDvi for the sheet header, as in the other
        /// exports of this screen, and a period with nothing to write gives "".
        /// </summary>
        private string C70B_HD_Xuat_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
            // Only the file-name key differs from the signed file; the rows, totals, mappings and
            // template are the same.
            return C70B_HD_ExportExcel(kykekhai, pathBarcode, "XUAT-C70B-HD");
        }

        /// <summary>
        /// Callers run this after their empty check, so a period that returns "" early leaves
        /// _CommonDvi as the previous export left it.
        /// </summary>
        private void KyKeKhaiChoCommonDvi(kykekhai kykekhai)
        {
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
        }

        /// <summary>
        /// ToList materialises the records once, so the count check and the name rewrite walk the
        /// same list. An empty period returns "" before _CommonDvi is touched.
        /// </summary>
        private string BangKe_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "BangKe")
        {
            var lst = _hs_BangKe_959_dtSrv.GetAll_hs_Bangke_959_dt_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            // The rewrite changes the listed objects themselves, and these are the objects the
            // writer receives.
            foreach (var item in lst) item.HoTen = GetHoTen(item.HoTen);
            var dic = new List<DictonaryWriteExcel>
            {
                new DictonaryWriteExcel("HoTen", CellExcel.B, 10, "HoTen"),
                new DictonaryWriteExcel("SoDinhDanh", CellExcel.C, 10, "SoDinhDanh"),
                new DictonaryWriteExcel("TenLoaiVanBan", CellExcel.D, 10, "TenLoaiVanBan"),
                new DictonaryWriteExcel("SoVanBan", CellExcel.E, 10, "SoVanBan"),
                new DictonaryWriteExcel("NgayVanBan", CellExcel.F, 10, "NgayVanBan"),
                new DictonaryWriteExcel("CoQuanVanBan", CellExcel.G, 10, "CoQuanVanBan"),
                new DictonaryWriteExcel("TrichYeuVanBan", CellExcel.H, 10, "TrichYeuVanBan"),
                new DictonaryWriteExcel("GhiChu", CellExcel.I, 10, "GhiChu")
            };
            // Row 10 appears both in every mapping and as a separate argument. The header comes
            // from _ihsBangKeMsService.Get with the period's ID as a string and is passed along
            // without a check.
            return ExcelImpSupport.Write_XLSX_ListToSheet_BangKe<hs_BangKe_959_dt>(GetNameFileExport(kykekhai, loai), TemplateExcel.BangKe,
                _ihsBangKeMsService.Get(kykekhai.ID.ToString()), lst, dic, 10, _CommonDvi, pathBarcode);
        }

        private string BangKe_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return BangKe_ExportExcel(kykekhai, pathBarcode, "XUAT-BangKe");
        }

        /// <summary>
        /// Unlike BangKe, this form maps a record STT field to column A and gives row 0 in each
        /// mapping, with 10 passed separately to the writer.
        /// </summary>
        private string C65HD_959_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "C65HD-959")
        {
            var lst = _ihsC65HD959Service.GetAll_hs_C65HD_dt_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            foreach (var item in lst) item.HoTen = GetHoTen(item.HoTen);
            var dic = new List<DictonaryWriteExcel>
            {
                new DictonaryWriteExcel("STT", CellExcel.A, 0, "STT"),
                new DictonaryWriteExcel("HoTen", CellExcel.B, 0, "HoTen"),
                new DictonaryWriteExcel("NgaySinh", CellExcel.C, 0, "NgaySinh"),
                new DictonaryWriteExcel("DonVi", CellExcel.D, 0, "DonVi"),
                new DictonaryWriteExcel("LyDoNghiViec", CellExcel.E, 0, "LyDoNghiViec"),
                new DictonaryWriteExcel("SoNgayNghi", CellExcel.F, 0, "SoNgayNghi"),
                new DictonaryWriteExcel("TuNgay", CellExcel.G, 0, "TuNgay"),
                new DictonaryWriteExcel("DenNgay", CellExcel.H, 0, "DenNgay"),
                new DictonaryWriteExcel("QuyenSo", CellExcel.I, 0, "QuyenSo"),
                new DictonaryWriteExcel("So", CellExcel.J, 0, "So")
            };
            // Write_XLSX_ListToGrid is the same writer that PGN-606 and HSB-12 use, each with its
            // own template and start row.
            return ExcelImpSupport.Write_XLSX_ListToGrid(GetNameFileExport(kykekhai, loai), TemplateExcel.C65HD_959, lst, dic, 10, _CommonDvi, pathBarcode);
        }

        private string C65HD_959_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return C65HD_959_ExportExcel(kykekhai, pathBarcode, "XUAT-C65HD-959");
        }

        /// <summary>
        /// No name rewrite is done here, and the mapping list is empty, so
        /// Write_XLSX_ListToGrid_PGN_601 decides where the fields go.
        /// </summary>
        private string PGN_601_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "PGN-601")
        {
            var lst = _ihsPGN601Service.GetAll_hs_PGN_601_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_PGN_601<hs_PGN_601>(GetNameFileExport(kykekhai, loai), TemplateExcel.PGN601, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        private string PGN_601_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return PGN_601_ExportExcel(kykekhai, pathBarcode, "XUAT-PGN-601");
        }

        private string PGN_606_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "PGN-606")
        {
            // The header record is a single object rather than a list, so the empty test is a null
            // check.
            var ms = _iPGN_606_msService.GetAll_PGN_606_ms_ByIdRef(kykekhai.ID);
            if (ms == null) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            // Each name's position becomes its CellExcel value through the cast, so the 26 names
            // here get values 0 to 25. Inserting or removing a name shifts every name after it to
            // another cell.
            var dic = new[] { "TenDonVi", "MaDV", "MaHuyen", "SDT", "Email", "DiaChiNhanKetQua", "A1", "A2", "AI3", "AI4", "AI5", "AII6", "AII7", "AII8", "AII9", "AII10", "AII11", "AIII12", "AIII13", "AIII141", "AIII142", "AIV151", "AIV152", "AIV153", "GiayToKhac", "GTKSL" }
                .Select((ten, i) => new DictonaryWriteExcel(ten, (CellExcel)i, 0, ten)).ToList();
            // The one record is wrapped in a list so the grid writer can take it, with 2 as the
            // row argument.
            return ExcelImpSupport.Write_XLSX_ListToGrid(GetNameFileExport(kykekhai, loai), TemplateExcel.PGN606, new List<PGN_606_ms> { ms }, dic, 2, _CommonDvi, pathBarcode);
        }

        private string PGN_606_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return PGN_606_ExportExcel(kykekhai, pathBarcode, "XUAT-PGN-606");
        }

        private string HSB_12_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "HSB-12")
        {
            // Seven names give CellExcel values 0 to 6. Thang and Nam are read from the record and
            // not from kykekhai; kykekhai's values go only onto _CommonDvi.
            var ms = _iHSB_12_msService.GetAll_Hsb12_ByIdRef(kykekhai.ID);
            if (ms == null) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            var dic = new[] { "TenDonVi", "XetDeNghi", "Dot", "ChucDanh", "QuyetDinh", "Thang", "Nam" }
                .Select((ten, i) => new DictonaryWriteExcel(ten, (CellExcel)i, 0, ten)).ToList();
            return ExcelImpSupport.Write_XLSX_ListToGrid(GetNameFileExport(kykekhai, loai), TemplateExcel.HSB12, new List<HSB_12_ms> { ms }, dic, 2, _CommonDvi, pathBarcode);
        }

        private string HSB_12_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return HSB_12_ExportExcel(kykekhai, pathBarcode, "XUAT-HSB-12");
        }

        private string HSB_13_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "HSB-13")
        {
            // The records go to the writer as the service returns them, with no empty or null
            // check, and the file name is prefixed with a backslash, unlike the other forms.
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_HSB13<HSB_13_dt>("\\" + GetNameFileExport(kykekhai, loai), TemplateExcel.HSB13, _iHSB_13_dtService.GetAll_Hsb13_ByIdRef(kykekhai.ID), _CommonDvi, pathBarcode);
        }

        private string HSB_13_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return HSB_13_ExportExcel(kykekhai, pathBarcode, "XUAT-HSB-13");
        }

        private string HSB_14_ExportExcel(kykekhai kykekhai, string pathBarcode, string loai = "HSB-14")
        {
            KyKeKhaiChoCommonDvi(kykekhai);
            // This follows the HSB-13 path exactly, with its own service, template and writer.
            return ExcelImpSupport.Write_XLSX_ListToGrid_HSB14<HSB_14_dt>("\\" + GetNameFileExport(kykekhai, loai), TemplateExcel.HSB14, _iHSB_14_dtService.GetAll_Hsb14_ByIdRef(kykekhai.ID), _CommonDvi, pathBarcode);
        }

        private string HSB_14_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            return HSB_14_ExportExcel(kykekhai, pathBarcode, "XUAT-HSB-14");
        }

        /// <summary>
        /// There is no loai parameter; the file key is fixed, and the companion method uses
        /// "XUAT-TB3590321" in its place.
        /// </summary>
        private string TB3590321_959_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
            var lst = _ihsTB3950321Service.GetAll_hs_TB3950321_959_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950321_959<hs_TB3950321_959>(GetNameFileExport(kykekhai, "TB3590321"), TemplateExcel.TB3590321, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// The records are loaded again, not shared with the signed export. lst[0] is passed as its
        /// own argument, which the count check above makes safe to read.
        /// </summary>
        private string TB3590321_959_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            var lst = _ihsTB3950321Service.GetAll_hs_TB3950321_959_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950321_959_Xuat<hs_TB3950321_959>(lst[0], GetNameFileExport(kykekhai, "XUAT-TB3590321"), TemplateExcel.TB3590321, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// The records come from _ihsPhieuGiaoNhanService, with an empty mapping list that leaves
        /// cell placement to the writer.
        /// </summary>
        private string TB3590301_959_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
            var lst = _ihsPhieuGiaoNhanService.GetAll_hs_PhieuGiaoNhan_959_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950301_959<hs_PhieuGiaoNhan_959>(GetNameFileExport(kykekhai, "TB3590301"), TemplateExcel.TB3590301, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// The same records go to a separate _Xuat writer with the "XUAT-" key.
        /// </summary>
        private string TB3590301_959_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            var lst = _ihsPhieuGiaoNhanService.GetAll_hs_PhieuGiaoNhan_959_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950301_959_Xuat<hs_PhieuGiaoNhan_959>(GetNameFileExport(kykekhai, "XUAT-TB3590301"), TemplateExcel.TB3590301, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>The 22/02/2016 version of TB3590301, kept in its own table and written by the new writer.</summary>
        private string TB3590301_959_22022016_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
            // Both versions use the file key "TB3590301" and the template TemplateExcel.TB3590301.
            // Only the service and the writer differ, so exporting either version gives the same
            // file-name arguments for a period.
            var lst = _ihsPhieuGiaoNhanMoiService.GetAll_hs_PhieuGiaoNhan_959_moi_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950301_959_Moi(GetNameFileExport(kykekhai, "TB3590301"), TemplateExcel.TB3590301, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// This mirrors the older _Xuat method, with the newer service and its _Moi_Xuat writer.
        /// </summary>
        private string TB3590301_959_22022016_ExportExcel_Xuat(kykekhai kykekhai, string pathBarcode)
        {
            var lst = _ihsPhieuGiaoNhanMoiService.GetAll_hs_PhieuGiaoNhan_959_moi_ByIDRef(kykekhai.ID).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            return ExcelImpSupport.Write_XLSX_ListToGrid_TB3950301_959_Moi_Xuat(GetNameFileExport(kykekhai, "XUAT-TB3590301"), TemplateExcel.TB3590301, lst, new List<DictonaryWriteExcel>(), _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// The D01-TS records of the period kept under loaiHoSo (the form's key, the kind its screen saves
        /// them under), one row each from row 10.
        /// </summary>
        private string D01TS_ExportExcel(kykekhai kykekhai, string loaiHoSo, int loaiKeKhai, string pathBarcode, bool xuat = false)
        {
            // Only the records stored under this loaiHoSo are loaded, so each form key gets its
            // own file, and an empty key set returns "".
            var lst = _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(kykekhai.ID, loaiHoSo).ToList();
            if (lst.Count == 0) return "";
            KyKeKhaiChoCommonDvi(kykekhai);
            foreach (var item in lst) item.HoTen = GetHoTen(item.HoTen);
            // The cast uses i + 1, so the ten names get CellExcel values 1 to 10, one past the
            // zero-based scheme of PGN-606 and HSB-12.
            var dic = new[] { "HoTen", "MaSoQuanLy", "NgaySinh", "GioiTinh", "SoCMND", "NoiCap", "NgayCap", "DonVi", "NoiDung", "HoSoGuiKem" }
                .Select((ten, i) => new DictonaryWriteExcel(ten, (CellExcel)(i + 1), 10, ten)).ToList();
            // Example: loaiHoSo "ABC" gives the key "D01-TS_ABC", or "XUAT-D01-TS_ABC" when xuat
            // is true.
            var file = GetNameFileExport(kykekhai, (xuat ? "XUAT-D01-TS_" : "D01-TS_") + loaiHoSo);
            // Both writers receive the same arguments; the flag only picks the writer, and the
            // file name differs only by the prefix chosen above.
            return xuat
                ? ExcelImpSupport.Write_XLSX_ListToSheet_Xuat(file, TemplateExcel.D01, lst, dic, "HoTen", "", null, 0, _CommonDvi, pathBarcode)
                : ExcelImpSupport.Write_XLSX_ListToSheet(file, TemplateExcel.D01, lst, dic, "HoTen", "", null, 0, _CommonDvi, pathBarcode);
        }

        /// <summary>
        /// The flag is set to true, so this goes down the same path with the "XUAT-" file key and
        /// Write_XLSX_ListToSheet_Xuat.
        /// </summary>
        private string D01TS_ExportExcel_Xuat(kykekhai kykekhai, string loaiHoSo, int loaiKeKhai, string pathBarcode)
        {
            return D01TS_ExportExcel(kykekhai, loaiHoSo, loaiKeKhai, pathBarcode, true);
        }
	}
}
