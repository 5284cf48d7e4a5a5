/*
 * Exports one declaration period's C70A_HD data to an Excel workbook in two variants that share
 * one writer and one template. Each method loads a first-part list, its companion ms list and a
 * second-part list by the period's ID. It then replaces every row's HoTen with the result of
 * GetHoTen and copies the period's month and year onto the shared _CommonDvi object. Finally it
 * hands the lists and two column mappings to
 * ExcelImpSupport.Write_XLSX_ListToSheet_C70A_HD_TS_959, whose result it returns. The variants
 * differ in the file name tag, in which null list skips the export, and in the second-part columns
 * they fill.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region C70A_HD
        /// <summary>
        /// Returns the writer's result, or an empty string when both row lists come back null.
        /// pathBarcode is passed through to the writer unchanged.
        /// </summary>
        private string C70A_HD_959_ExportExcel(kykekhai kykekhai, string pathBarcode)
        {
             // All three lookups use kykekhai.ID. The ms list goes to the writer as loaded, with
             // no null check and no HoTen processing.
             IList<hs_C70A_HD_P1_959_dt> listC70aP1 = _ihsC70AHD_P1_959Service.GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(kykekhai.ID);
            IList<hs_C70A_HD_P1_959_ms> listC70aP1Ms = _ihsC70AHD_P1_959_msService.GetAll_C70aP1_959_ByIDRef(kykekhai.ID);
            IList<hs_C70A_HD_P2_959_dt> listC70aP2 = _ihsC70AHD_P2_959Service.Load_hs_C70A_HD_P2_dt(kykekhai.ID);
            List<hs_C70A_HD_P1_959_dt> wlistC70aP1 = new List<hs_C70A_HD_P1_959_dt>();
            List<hs_C70A_HD_P2_959_dt> wlistC70aP2 = new List<hs_C70A_HD_P2_959_dt>();
            // These values are stored on the shared _CommonDvi, so the writer reads this period's
            // month and year from it. Each later export overwrites them.
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            // This flag becomes true as soon as either list is non-null, even if that list has no
            // rows. For example, an empty first-part list with a null second-part list still
            // produces a file.
            bool _isHaveData = false;
            if (listC70aP1 != null)
            {
                foreach (var item in listC70aP1)
                {
                    // The loaded entity's HoTen is overwritten in place before the item is added,
                    // so the object from the service keeps the processed value afterwards.
                    item.HoTen = GetHoTen(item.HoTen);
                    wlistC70aP1.Add(item);
                }
                _isHaveData = true;
            }
            if (listC70aP2 != null)
            {
                foreach (var item in listC70aP2)
                {
                    item.HoTen = GetHoTen(item.HoTen);
                    wlistC70aP2.Add(item);
                }
                _isHaveData = true;
            }
            if (_isHaveData)
            {
                #region Đối chiếu

                // The first part's row cells (the fields of hs_C70A_HD_P1_959_dt), columns B to J.
                List<DictonaryWriteExcel> colGroup = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("HoTen", CellExcel.B, 10, "HoTen"),
                    new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 10, "SoSoBHXH"),
                    new DictonaryWriteExcel("TinhTrang", CellExcel.D, 10, "TinhTrang"),
                    new DictonaryWriteExcel("ThoiDiem", CellExcel.E, 10, "ThoiDiem"),
                    new DictonaryWriteExcel("TuNgay", CellExcel.F, 10, "TuNgay"),
                    new DictonaryWriteExcel("DenNgay", CellExcel.G, 10, "DenNgay"),
                    new DictonaryWriteExcel("TongSo", CellExcel.H, 10, "TongSo"),
                    new DictonaryWriteExcel("HinhThuc", CellExcel.I, 10, "HinhThuc"),
                    new DictonaryWriteExcel("GhiChu", CellExcel.J, 10, "GhiChu")
                };
               
                // The second part's row cells (the fields of hs_C70A_HD_P2_959_dt, in the columns the
                // TỔNG CỘNG row writes them). Columns F and H are not listed, so the template's own
                // content stays there.
                List<DictonaryWriteExcel> colGroupCacNamTruoc = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("HoTen", CellExcel.B, 49, "HoTen"), 
                    new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 49, "SoSoBHXH"),
                    new DictonaryWriteExcel("DotGiaiQuyet", CellExcel.D, 49, "DotGiaiQuyet"),
                    new DictonaryWriteExcel("NoiDungDieuChinh", CellExcel.E, 49, "NoiDungDieuChinh"), 
                    new DictonaryWriteExcel("LyDoDieuChinh", CellExcel.G, 49,"LyDoDieuChinh"),
                    new DictonaryWriteExcel("HinhThucTroCap", CellExcel.I, 49, "HinhThucTroCap"), 
                    new DictonaryWriteExcel("GhiChu", CellExcel.J, 49, "GhiChu") 
                };
                // "FileExport" is the tag given to GetNameFileExport. The Xuat variant passes a
                // different tag, so the two exports are named apart.
                var pathFile = GetNameFileExport(kykekhai, "FileExport");
               return ExcelImpSupport.Write_XLSX_ListToSheet_C70A_HD_TS_959(pathFile, TemplateExcel.C70A_HD_959,
                    wlistC70aP1, wlistC70aP2, listC70aP1Ms, colGroup, colGroupCacNamTruoc, _CommonDvi,pathBarcode);
                #endregion


            }
            // Reached only when both the first-part and second-part lists were null.
            return "";
        }
        #endregion
        
        
        #region C70a_HD_Xuat
         /// <summary>
         /// Follows the same flow as C70A_HD_959_ExportExcel. Here, though, only a null first-part
         /// list prevents the export, and the second part fills fewer columns.
         /// </summary>
         private string C70A_HD_959_Xuat_ExportExcel(kykekhai kykekhai,string pathBarcode)
        {
             IList<hs_C70A_HD_P1_959_dt> listC70aP1 = _ihsC70AHD_P1_959Service.GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(kykekhai.ID);
            IList<hs_C70A_HD_P1_959_ms> listC70aP1Ms = _ihsC70AHD_P1_959_msService.GetAll_C70aP1_959_ByIDRef(kykekhai.ID);
            IList<hs_C70A_HD_P2_959_dt> listC70aP2 = _ihsC70AHD_P2_959Service.Load_hs_C70A_HD_P2_dt(kykekhai.ID);
            List<hs_C70A_HD_P1_959_dt> wlistC70aP1 = new List<hs_C70A_HD_P1_959_dt>();
            List<hs_C70A_HD_P2_959_dt> wlistC70aP2 = new List<hs_C70A_HD_P2_959_dt>();
            // Overwrites the same shared _CommonDvi fields as the other export.
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
          // Only a null first-part list skips the export. A null listC70aP2 leaves the second
          // part empty.
          if (listC70aP1 != null)
            {
                foreach (var item in listC70aP1)
                {
                    // As in the other method, HoTen is rewritten on the loaded object itself, not
                    // on a copy.
                    item.HoTen = GetHoTen(item.HoTen);
                    wlistC70aP1.Add(item);
                }
                // This if guards only the foreach that follows. The column setup and the export
                // below run whether or not listC70aP2 is null.
                if (listC70aP2 != null)
                foreach (var item in listC70aP2)
                {
                    item.HoTen = GetHoTen(item.HoTen);
                    wlistC70aP2.Add(item);
                }
              
                #region Đối chiếu

                // This first-part mapping is identical to the one in C70A_HD_959_ExportExcel, so
                // both variants lay out the first part the same way.
                List<DictonaryWriteExcel> colGroup = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("HoTen", CellExcel.B, 10, "HoTen"),
                    new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 10, "SoSoBHXH"),
                    new DictonaryWriteExcel("TinhTrang", CellExcel.D, 10, "TinhTrang"),
                    new DictonaryWriteExcel("ThoiDiem", CellExcel.E, 10, "ThoiDiem"),
                    new DictonaryWriteExcel("TuNgay", CellExcel.F, 10, "TuNgay"),
                    new DictonaryWriteExcel("DenNgay", CellExcel.G, 10, "DenNgay"),
                    new DictonaryWriteExcel("TongSo", CellExcel.H, 10, "TongSo"),
                    new DictonaryWriteExcel("HinhThuc", CellExcel.I, 10, "HinhThuc"),
                    new DictonaryWriteExcel("GhiChu", CellExcel.J, 10, "GhiChu")
                };
               
                // Only columns B to G of the second part's rows are filled here. HinhThucTroCap and
                // GhiChu are left to the template.
                List<DictonaryWriteExcel> colGroupCacNamTruoc = new List<DictonaryWriteExcel>
                {
                    new DictonaryWriteExcel("HoTen", CellExcel.B, 49, "HoTen"), 
                    new DictonaryWriteExcel("SoSoBHXH", CellExcel.C, 49, "SoSoBHXH"),
                    new DictonaryWriteExcel("DotGiaiQuyet", CellExcel.D, 49, "DotGiaiQuyet"),
                    new DictonaryWriteExcel("NoiDungDieuChinh", CellExcel.E, 49, "NoiDungDieuChinh"), 
                    new DictonaryWriteExcel("LyDoDieuChinh", CellExcel.G, 49,"LyDoDieuChinh")
                };
                // "Du_lieu_doi_chieu" is the tag that sets this export's file name apart from the
                // "FileExport" one.
                var pathFile = GetNameFileExport(kykekhai,"Du_lieu_doi_chieu");
               // Uses the same writer and template as the other method. Only the target path and
               // the shorter second-part mapping differ.
               return ExcelImpSupport.Write_XLSX_ListToSheet_C70A_HD_TS_959(pathFile, TemplateExcel.C70A_HD_959,
                    wlistC70aP1, wlistC70aP2, listC70aP1Ms, colGroup, colGroupCacNamTruoc, _CommonDvi,pathBarcode);
                #endregion


            }
            // Reached only when listC70aP1 is null, whatever listC70aP2 holds.
            return "";
        }
        #endregion
        
        
       
    }
}
