/*
 * Exports the detail rows of one declaration period (a kykekhai) to Excel workbooks built from
 * templates. Each method loads the period's rows through a service keyed by the period ID,
 * rewrites some fields in place (the name through GetHoTen, and some month/year strings cut to
 * drop their first three characters), then builds a list mapping header text to a target cell. It
 * then gets a file name from GetNameFileExport and passes everything, with the shared _CommonDvi
 * object and the barcode path, to an ExcelImpSupport writer, returning that writer's string.
 * Within the C15aTS pair and within the 03a pair, the two methods differ only in the file-name
 * prefix and in calling the writer variant ending in _Xuat.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.IService;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl {
    /// <summary>
    ///     usercontroller load danh sách tờ khai
    /// </summary>
    public partial class DanhSachToKhai : UserControl {
        /// <summary>
        /// Builds the D05TS959 workbook for the period; unlike the other exports here, it also
        /// stamps the period's month and year onto _CommonDvi before writing.
        /// </summary>
        private string D05TS_959_ExportExcel_Xuat(nhibernateCor.Domain.kykekhai kykekhai, string pathBarcode) {
            var objList = _ihsD05ts959Service.GetAll_hs_D05TS959dt_ByIDRef(kykekhai.ID);
            var list = new List<nhibernateCor.Domain.hs_D05TS_959_dt>();
            // These values stay on the shared _CommonDvi after this method returns, so any later
            // export that reads KyKeKhaiThang or KyKeKhaiNam sees this period unless it sets them
            // again.
            _CommonDvi.KyKeKhaiThang = kykekhai.Thang.ToString();
            _CommonDvi.KyKeKhaiNam = kykekhai.Nam.ToString();
            // A null result from the service skips the write and returns an empty string; an empty
            // but non-null list still goes to the writer with no data rows.
            if (objList != null) {
                foreach (var obj in objList) {
                    // The loaded object's own CT02 is overwritten with the GetHoTen result, so the
                    // rows the service returned are changed in place as well as collected into
                    // list.
                    obj.CT02 = GetHoTen(obj.CT02);
                    list.Add(obj);
                }
                // Each entry pairs a header text with a column letter, a row number and a cell
                // reference. All sixteen use row 10 and walk the columns in order from B through
                // Q.
                var colDics = new List<DictonaryWriteExcel> {
                    new DictonaryWriteExcel("Mã số BHXH", CellExcel.B, 10, "B10"),
                    new DictonaryWriteExcel("Số thẻ", CellExcel.C, 10, "C10"),
                    new DictonaryWriteExcel("Họ và tên", CellExcel.D, 10, "D10"),
                    new DictonaryWriteExcel("Ngày", CellExcel.E, 10, "E10"),
                    new DictonaryWriteExcel("Tháng", CellExcel.F, 10, "F10"),
                    new DictonaryWriteExcel("Năm", CellExcel.G, 10, "G10"),
                    new DictonaryWriteExcel("Nơi sinh", CellExcel.H, 10, "H10"),
                    new DictonaryWriteExcel("Quốc tịch", CellExcel.I, 10, "I10"),
                    new DictonaryWriteExcel("Dân tộc", CellExcel.J, 10, "J10"),
                    new DictonaryWriteExcel("Giới tính", CellExcel.K, 10, "K10"),
                    new DictonaryWriteExcel("Quê quán", CellExcel.L, 10, "L10"),
                    new DictonaryWriteExcel("Số CMND", CellExcel.M, 10, "M10"),
                    new DictonaryWriteExcel("Ngày cấp", CellExcel.N, 10, "N10"),
                    new DictonaryWriteExcel("Nơi cấp", CellExcel.O, 10, "O10"),
                    new DictonaryWriteExcel("Số điện thoại di động", CellExcel.P, 10, "P9"),
                    new DictonaryWriteExcel("Số điện thoại liên hệ khác", CellExcel.Q, 10, "Q9")
                };
                // The file name combines the period with the given prefix, so each export type
                // gets its own name for the same period.
                var fileName = GetNameFileExport(kykekhai, "DS_HuongLoiHangThang");
                // The method returns whatever string this writer gives back; the template choice
                // and the column map above must match the template's layout.
                return ExcelImpSupport.Write_XLSX_ListToSheet_D05_TS_959(
                    fileName,
                    TemplateExcel.D05TS959,
                    list,
                    colDics, _CommonDvi,
                    pathBarcode
                );
            }
            return "";
        }
        /// <summary>
        /// Builds the C15a workbook for the period's C15aTS rows after normalising the name and the
        /// unpaid-benefit month and year fields.
        /// </summary>
        private string C15aTS_ExportExcel(nhibernateCor.Domain.kykekhai kykekhai, string pathBarcode) {
            
            // This service looks rows up by the period ID converted to a string, not by the
            // numeric ID used in the D05 export.
            var objList = _hs_C15aTS_msSrv.GetList(kykekhai.ID.ToString());
            var list = new List<nhibernateCor.Domain.hs_C15aTS_ms>();
            if (objList != null) {
                foreach (var obj in objList) {
                    obj.HoTen = GetHoTen(obj.HoTen);
                    var f10 = string.Empty;
                    // An empty or null month becomes an empty string, so the field is always
                    // non-null before writing.
                    if (!string.IsNullOrEmpty(obj.BHTNChuaHuongThang)) {
                        // Substring(3) keeps everything from the fourth character on, so a
                        // six-character value keeps its last three characters. A non-empty value
                        // of one or two characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        f10 = obj.BHTNChuaHuongThang.Substring(3);
                    }
                    obj.BHTNChuaHuongThang = f10;
                    var g10 = string.Empty;
                    // Same rule as for the month: empty or null becomes empty, otherwise the first
                    // three characters are dropped.
                    if (!string.IsNullOrEmpty(obj.BHTNChuaHuongNam)) {
                        g10 = obj.BHTNChuaHuongNam.Substring(3);
                    }
                    obj.BHTNChuaHuongNam = g10;
                    list.Add(obj);
                }
                // The first four entries fill single cells stacked down column C at rows 13, 15,
                // 17 and 19; the last four run across row 26 in columns B to E.
                var colDics = new List<DictonaryWriteExcel> {
                    new DictonaryWriteExcel("Mã số An sinh xã hội", CellExcel.C, 13, "C13"),
                    new DictonaryWriteExcel("Số sổ BHXH", CellExcel.C, 15, "C15"),
                    new DictonaryWriteExcel("Họ và tên", CellExcel.C, 17, "C17"),
                    new DictonaryWriteExcel("Ngày sinh Nam Nữ", CellExcel.C, 19, "C19"),
                    new DictonaryWriteExcel("XX1", CellExcel.B, 26, "B26"),
                    new DictonaryWriteExcel("X1", CellExcel.C, 26, "C26"),
                    new DictonaryWriteExcel("X112", CellExcel.D, 26, "D26"),
                    new DictonaryWriteExcel("X1212", CellExcel.E, 26, "E26")
                };
                var fileName = GetNameFileExport(kykekhai, "DS_C15aTS");
                // "C13" is passed as a cell reference matching the first map entry; the remaining
                // empty string, null and 0 arguments are passed unchanged to the writer.
                return ExcelImpSupport.Write_XLSX_ListToSheet(
                    fileName,
                    TemplateExcel.C15a,
                    list,
                    colDics, "C13",
                    "", null, 0,
                    _CommonDvi,
                    pathBarcode
                );
            }
            return "";
        }
        /// <summary>
        /// Same loading, trimming and cell map as C15aTS_ExportExcel, but it writes through
        /// Write_XLSX_ListToSheet_Xuat under a longer file-name prefix.
        /// </summary>
        private string C15aTS_ExportExcel_Xuat(nhibernateCor.Domain.kykekhai kykekhai, string pathBarcode) {
            
            var objList = _hs_C15aTS_msSrv.GetList(kykekhai.ID.ToString());
            var list = new List<nhibernateCor.Domain.hs_C15aTS_ms>();
            if (objList != null) {
                foreach (var obj in objList) {
                    obj.HoTen = GetHoTen(obj.HoTen);
                    var f10 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.BHTNChuaHuongThang)) {
                        // Drops the first three characters exactly as in the non-_Xuat version; a
                        // non-empty value shorter than three characters throws here too.
                        f10 = obj.BHTNChuaHuongThang.Substring(3);
                    }
                    obj.BHTNChuaHuongThang = f10;
                    var g10 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.BHTNChuaHuongNam)) {
                        g10 = obj.BHTNChuaHuongNam.Substring(3);
                    }
                    obj.BHTNChuaHuongNam = g10;
                    list.Add(obj);
                }
                var colDics = new List<DictonaryWriteExcel> {
                    new DictonaryWriteExcel("Mã số An sinh xã hội", CellExcel.C, 13, "C13"),
                    new DictonaryWriteExcel("Số sổ BHXH", CellExcel.C, 15, "C15"),
                    new DictonaryWriteExcel("Họ và tên", CellExcel.C, 17, "C17"),
                    new DictonaryWriteExcel("Ngày sinh Nam Nữ", CellExcel.C, 19, "C19"),
                    new DictonaryWriteExcel("XX1", CellExcel.B, 26, "B26"),
                    new DictonaryWriteExcel("X1", CellExcel.C, 26, "C26"),
                    new DictonaryWriteExcel("X112", CellExcel.D, 26, "D26"),
                    new DictonaryWriteExcel("X1212", CellExcel.E, 26, "E26")
                };
                // Only this prefix and the writer call differ from C15aTS_ExportExcel, so the two
                // exports of one period get different file names.
                var fileName = GetNameFileExport(kykekhai, "DS_C15aTS_HuongBaoHiemThatNghiep_C15aTS_Xuat");
                return ExcelImpSupport.Write_XLSX_ListToSheet_Xuat(
                    fileName,
                    TemplateExcel.C15a,
                    list,
                    colDics, "C13",
                    "", null, 0,
                    _CommonDvi,
                    pathBarcode);
            }
            return "";
        }
        /// <summary>
        /// Builds the 03a workbook for the period's rows, numbering them in list order and trimming
        /// the BHXH start month and year.
        /// </summary>
        private string _03a_DLSCL_ExportExcel(nhibernateCor.Domain.kykekhai kykekhai, string pathBarcode) {
            var objList = _hs03ADsclthDtSrv.GetList(kykekhai.ID.ToString());
            var list = new List<nhibernateCor.Domain.hs_03a_DSCLTH_dt>();
            if (objList != null) {
                // Row numbers start at 1 and follow the order the service returns. With three
                // rows, CT01 becomes "1", "2" and "3", replacing any value loaded into CT01.
                var stt = 1;
                foreach (var obj in objList) {
                    var f12 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.ThamGiaBHXHTuThang)) {
                        // A non-empty start month loses its first three characters; null or empty
                        // becomes an empty string before it is written back.
                        f12 = obj.ThamGiaBHXHTuThang.Substring(3);
                    }
                    var g12 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.ThamGiaBHXHTuNam)) {
                        g12 = obj.ThamGiaBHXHTuNam.Substring(3);
                    }
                    obj.ThamGiaBHXHTuThang = f12;
                    obj.ThamGiaBHXHTuNam = g12;
                    obj.CT01 = stt.ToString();
                    obj.HoTen = GetHoTen(obj.HoTen);
                    list.Add(obj);
                    stt++;
                }
                // All ten columns from A through J point at row 11, where the writer places the
                // first data row.
                var colDics = new List<DictonaryWriteExcel>
                    {
                        new DictonaryWriteExcel("STT", CellExcel.A, 11, "A11"),
                        new DictonaryWriteExcel("Số HĐLĐ/Quyết định tuyển dụng", CellExcel.B, 11, "B11"),
                        new DictonaryWriteExcel("Mã số An sinh xã hội", CellExcel.C, 11, "C11"),
                        new DictonaryWriteExcel("Số sổ BHXH", CellExcel.D, 11, "D11"),
                        new DictonaryWriteExcel("Họ và tên", CellExcel.E, 11, "E11"),
                        new DictonaryWriteExcel("Từ tháng/năm", CellExcel.F, 11, "F11"),
                        new DictonaryWriteExcel("Đến tháng/năm", CellExcel.G, 11, "G11"),
                        new DictonaryWriteExcel("Lương hoặc mức đóng BHXH", CellExcel.H, 11, "H11"),
                        new DictonaryWriteExcel("Số sổ HSBA (nếu có)", CellExcel.I, 11, "I11"),
                        new DictonaryWriteExcel("Lý do nghỉ việc", CellExcel.J, 11, "J11")

                    };
                var fileName = GetNameFileExport(kykekhai, "DS_ChuaChot_BHTN");

                // The row number 11 passed here matches the row used in the cell map above.
                return
                    ExcelImpSupport.Write_XLSX_ListToGrid_03A_DS_CLS(
                        fileName,
                        TemplateExcel.A03TS,
                        list,
                        colDics,
                        11, _CommonDvi,
                        pathBarcode
                    );

            }
            return "";
        }
        /// <summary>
        /// Same numbering, trimming and cell map as _03a_DLSCL_ExportExcel, but it uses the _Xuat
        /// grid writer and its own file-name prefix.
        /// </summary>
        private string _03a_DLSCL_ExportExcel_Xuat(nhibernateCor.Domain.kykekhai kykekhai, string pathBarcode) {
            var objList = _hs03ADsclthDtSrv.GetList(kykekhai.ID.ToString());
            var list = new List<nhibernateCor.Domain.hs_03a_DSCLTH_dt>();
            if (objList != null) {
                var stt = 1;
                foreach (var obj in objList) {
                    var f12 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.ThamGiaBHXHTuThang)) {
                        f12 = obj.ThamGiaBHXHTuThang.Substring(3);
                    }
                    var g12 = string.Empty;
                    if (!string.IsNullOrEmpty(obj.ThamGiaBHXHTuNam)) {
                        g12 = obj.ThamGiaBHXHTuNam.Substring(3);
                    }
                    obj.ThamGiaBHXHTuThang = f12;
                    obj.ThamGiaBHXHTuNam = g12;
                    // The counter is assigned before stt++ runs, so numbering starts at "1" and
                    // has no gaps.
                    obj.CT01 = stt.ToString();
                    obj.HoTen = GetHoTen(obj.HoTen);
                    list.Add(obj);
                    stt++;
                }
                var colDics = new List<DictonaryWriteExcel>
                    {
                        new DictonaryWriteExcel("STT", CellExcel.A, 11, "A11"),
                        new DictonaryWriteExcel("Số HĐLĐ/Quyết định tuyển dụng", CellExcel.B, 11, "B11"),
                        new DictonaryWriteExcel("Mã số An sinh xã hội", CellExcel.C, 11, "C11"),
                        new DictonaryWriteExcel("Số sổ BHXH", CellExcel.D, 11, "D11"),
                        new DictonaryWriteExcel("Họ và tên", CellExcel.E, 11, "E11"),
                        new DictonaryWriteExcel("Từ tháng/năm", CellExcel.F, 11, "F11"),
                        new DictonaryWriteExcel("Đến tháng/năm", CellExcel.G, 11, "G11"),
                        new DictonaryWriteExcel("Lương hoặc mức đóng BHXH", CellExcel.H, 11, "H11"),
                        new DictonaryWriteExcel("Số sổ HSBA (nếu có)", CellExcel.I, 11, "I11"),
                        new DictonaryWriteExcel("Lý do nghỉ việc", CellExcel.J, 11, "J11")

                    };
                // This prefix keeps the _Xuat output's file name apart from the DS_ChuaChot_BHTN
                // file of the same period.
                var fileName = GetNameFileExport(kykekhai, "DLDS_NguoiTGTheoLD_BHTN_Xuat");

                return
                    ExcelImpSupport.Write_XLSX_ListToGrid_03A_DS_CLS_Xuat(
                        fileName,
                        TemplateExcel.A03TS,
                        list,
                        colDics,
                        11, _CommonDvi,
                        pathBarcode
                    );

            }
            // As in every method here, a null service result returns an empty string and writes no
            // file.
            return "";
        }
    }
}
