/*
 * Loads the first sheet of an Excel workbook into a DataTable and rewrites some columns so the
 * rows can be imported. The Jet OLE DB readers, readFileXLSFromSMS and readFileXLSLuong, fill the
 * table and then patch cells by column index. They put in a department ID, swap or normalise flags
 * in column 8, convert legacy TCVN3 text to Unicode, or map province names to codes.
 * readFileXLSFromSMSNew reads .xls files through NPOI instead, and read_file_hsnv_xls chooses a
 * reader by file extension. The regex and lookup-list fields are set once per instance from
 * CaseClass, so each instance carries the lookup lists CaseClass held when it was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Base;
using nhibernateHlp;
using nhibernateCor.IService;
using System.Text.RegularExpressions;
using nhibernateDa;
using System.Data.SQLite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data.SqlClient;
namespace vBHXH.Utils
{
    public partial class ExcelProcess
    {

        /// <summary>
        /// Path that every reader opens. The constructor sets it, and it can be reassigned between
        /// reads.
        /// </summary>
        public string FileName { get; set; }
        public bool IsTCVN3 = false;
        /// <summary>
        /// Passed only to the 2003 reader in read_file_hsnv_xls.
        /// </summary>
        private readonly string TemplateKey;
        /// <summary>
        /// Any 1 to 100 characters, line breaks included, so it checks only length.
        /// </summary>
        private readonly Regex regexHoTen = new Regex("^[\\s\\S]{1,100}$");
        /// <summary>
        /// Exactly ten digits, with no separators.
        /// </summary>
        private readonly Regex regexMaSoBHXH = new Regex("^[\\d]{10}$");
        /// <summary>
        /// Checks only the character set and a length of 4 to 7 digits or slashes. Seven characters
        /// such as two digits, a slash and four digits pass, and so does "1234".
        /// </summary>
        private readonly Regex regexThangNam = new Regex("^[\\d/]{4,7}$");
        /// <summary>
        /// One or two digits.
        /// </summary>
        private readonly Regex regexPhuCapTNVK = new Regex("^[\\d][\\d]?$");
        /// <summary>
        /// One to four characters, each a digit or a comma, so "1,5" and ",,," both match.
        /// </summary>
        private readonly Regex regexPhuCapTNVK2 = new Regex("^[\\d,][\\d,]?[\\d,]?[\\d,]?$");
        /// <summary>
        /// One to ten digits, slashes or hyphens. It does not check that the text is a real
        /// calendar date.
        /// </summary>
        private readonly Regex regexDateTime = new Regex("^[\\d/-]{1,10}$");
        /// <summary>
        /// Exactly two digits.
        /// </summary>
        private readonly Regex regexDotThangNam = new Regex("^[\\d]{2}$");
        /// <summary>
        /// One digit followed by one ASCII letter, for example "2a".
        /// </summary>
        private readonly Regex regexNgayNghiTuan = new Regex("^[\\d]{1}[a-zA-Z]{1}$");

        #region list
        /// <summary>
        /// Field initializers run before the constructor body, so every lookup below is read from
        /// CaseClass when the instance is created.
        /// </summary>
        private readonly List<dm_quocgia> lstQuocGia = CaseClass.Dmquocgias;
        private readonly List<dm_tinh> lstTinh = CaseClass.LstTinhs;
        private readonly List<dm_huyen> lstHuyen = CaseClass.Lstdm_huyens;
        private readonly List<dm_xa> lstXa = CaseClass.Lstdm_xas;
        private readonly List<ns_dantoc> lstDanToc = CaseClass.LstDantocs;
        private readonly List<dm_benhvien> lstBenhVien = CaseClass.LstBenhviens2;
        private readonly List<dm_phuongan> lstPhuongAn = CaseClass.Lstdm_phuongans;
        /// <summary>
        /// Holds only the ma_phuongan_khoila codes from the same source list as lstPhuongAnBHXHTN.
        /// ToList stores the codes as they stood at construction.
        /// </summary>
        private readonly List<string> lstPhuongAnD05 = CaseClass.Lstdm_phuongans_bhxhtn.Select(pa => pa.ma_phuongan_khoila).ToList();
        private readonly List<dm_phuongan_BHXHTN> lstPhuongAnBHXHTN = CaseClass.Lstdm_phuongans_bhxhtn;
        private readonly List<ns_tongiao> lstTonGiao = CaseClass.LstNsTongiaos;
        /// <summary>
        /// Projections like this throw ArgumentNullException at construction if the CaseClass
        /// source list is null.
        /// </summary>
        private readonly List<string> lstMoiQuanHe = CaseClass.lstMoiQuanHe.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstMaVungLTT = CaseClass.Lstdm_vungLTTs.Select(pa => pa.macodinh).ToList();
        private readonly List<string> lstMaNhomHuong = CaseClass.lstNhomHuongAll.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstTuyenBenhVien = CaseClass.lstTuyenBenhVien.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstMaBenhDaiNgay = CaseClass.lstBenhDaiNgay.Select(pa => pa.ma).ToList();
        private readonly List<string> lstNgayNghiTuan = CaseClass.lstNgayNghiTuan;
        private readonly List<string> lstDieuKienLamViec = CaseClass.lstDieuKienLamViec.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstHinhThucNhan = CaseClass.lstHinhThucNhan.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstDieuKienKhamThai = CaseClass.lstDieuKienKhamThai.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstDieuKiemSinhCon = CaseClass.lstDieuKiemSinhCon.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstNghiDuongThai = CaseClass.lstNghiDuongThai.Select(pa => pa.Ma).ToList();
        private readonly List<string> lstChaNghiChamCon = CaseClass.lstChaNghiChamCon.Select(pa => pa.Ma).ToList();
        private readonly List<int> lstBienPhapTranhThai = CaseClass.lstBienPhapTranhThai.Select(pa => pa.MaID).ToList();
        private readonly List<dm_NganHang> lstNganHang = CaseClass.lstNganHang;
        private readonly List<dm_NhomHuongC2> lstMaNhomHuongC2 = CaseClass.LstdmNhomHuongC2;
        #endregion
        /// <summary>
        /// Only stores the path and the template key. The file is not touched until a read method
        /// runs.
        /// </summary>
        public ExcelProcess(string fileName, string TemplateKey)
        {
            FileName = fileName;
            this.TemplateKey = TemplateKey;
        }

        public event Action<object, EventArgs> Complete;
        public event Action<object, ReadExcelEventArgs> Reading;

        #region xắp xếp theo template do Bhyt yêu cầu
        /// <summary>
        /// Hàm đọc file xls 
        /// </summary>
        public DataTable readFileXLSFromSMS(string MaPhongBan)
        {
            // Jet 4.0 with "Excel 8.0" reads the binary .xls format. HDR=YES turns the first sheet
            // row into column names, so data starts on the second row.
            using (OleDbConnection oConn = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"", FileName)))
            {
                // An empty department code picks the department with the lowest ID. Otherwise the
                // first one whose Ma matches is used. No match leaves the ID null, and the cells
                // then get -1.
                int? selectedPhongBanId = null;
                if (MaPhongBan.IsNullOrEmpty())
                {
                    var firstPhongBanId = CaseClass.LstPhongBan.OrderBy(pas => pas.ID).FirstOrDefault();
                    if (firstPhongBanId != null)
                        selectedPhongBanId = firstPhongBanId.ID;
                }
                else
                {
                    var phongBanModel = CaseClass.LstPhongBan.Where(pas => pas.Ma == MaPhongBan).FirstOrDefault();
                    if (phongBanModel != null)
                    {
                        selectedPhongBanId = phongBanModel.ID;
                    }
                }
                var danTocModel = CaseClass.LstDantocs.Where(pa => pa.MaXa == "KH").FirstOrDefault();
                int? selectedDantocId = null;
                if (danTocModel != null)
                {
                    selectedDantocId = Convert.ToInt32(danTocModel.Ma);
                }
                var QuocGiaModel = CaseClass.Dmquocgias.Where(pa => pa.ten_quoc_gia == "Việt Nam").FirstOrDefault();
                string selectedQuocGia = null;
                if (QuocGiaModel != null)
                {
                    selectedQuocGia = QuocGiaModel.ma_quoc_gia;
                }
                var phuonganModel = CaseClass.Lstdm_phuongans.Where(pa => pa.ten_phuong_an == "Phường An An Đông").FirstOrDefault();
                string selectedphuongAn = null;
                if (phuonganModel != null)
                {
                    selectedphuongAn = phuonganModel.ma_phuong_an;
                }
                // The first province in the list becomes the fallback code for column 14. If the
                // list is empty, the fallback is null and the cells get an empty string.
                var tinhModel = CaseClass.LstTinhs.FirstOrDefault();

                string ma_tinh_capthe_003 = null;
                if (tinhModel != null)
                {
                    ma_tinh_capthe_003 = tinhModel.ma_tinh.ToString();
                }

                oConn.Open();

                // The first row of the schema table gives the sheet that is read. A workbook with
                // no tables makes Rows[0] throw.
                DataTable dtExcelSchema = oConn.GetSchema("Tables");
                string SheetName = dtExcelSchema.Rows[0]["TABLE_NAME"].ToString();

                OleDbDataAdapter oAdap = new OleDbDataAdapter("SELECT * from [" + SheetName + "]", oConn);

                DataTable dtb = new DataTable();
                oAdap.Fill(dtb);

                int columns = dtb.Columns.Count;

                // Needs a column named F0 and at least one data row, or the indexer throws before
                // any cell is rewritten.
                string ngayThangDangCan = dtb.Rows[0]["F0"].ToString();

                // The filled DataTable does not depend on the connection, so it is closed before
                // the in-memory rewrite.
                oConn.Close();
                foreach (DataRow row in dtb.Rows)
                {
                    for (int i = 0; i < columns; i++)
                    {
                        // Only cells that arrived as strings are touched here. Column 2 gets the
                        // department ID, and every other text cell goes from TCVN3 to Unicode. A
                        // numeric cell in column 2 is left as it is.
                        if (row[i] is string)
                        {
                            if (i == 2)
                            {
                                row[i] = selectedPhongBanId.HasValue ? selectedPhongBanId.Value : -1;
                            }
                            else
                            {
                                row[i] = ConverterTCVN3.TCVN3ToUnicode(row[i].ToString());
                            }
                        }
                        // Jet returns numbers as boxed doubles, so Equals(0d) matches only a
                        // double zero. 0.0 becomes 1 and 1.0 becomes 0. Text "0", integers and
                        // other numbers stay as they are.
                        if (i == 8)
                        {
                            if (row[i].Equals(0d))
                            {
                                row[i] = 1;
                            }
                            else if (row[i].Equals(1d))
                            {
                                row[i] = 0;
                            }
                        }
                        // Column 14 has already passed through the TCVN3 conversion above, so the
                        // province lookup compares Unicode names. A match on ten_tinh or tentinhKs
                        // puts in ma_tinh as text. A blank, null or unmatched cell gets the
                        // fallback code.
                        if (i == 14)
                        {
                            if (row[i] != null && !(row[i] is DBNull) && (row[i] == null || !string.IsNullOrEmpty(row[i].ToString())))
                            {
                                var tinhModelExitsing = CaseClass.LstTinhs.FirstOrDefault(p => p.ten_tinh == row[i].ToString() || p.tentinhKs == row[i].ToString());
                                if (tinhModelExitsing != null)
                                    row[i] = tinhModelExitsing.ma_tinh.ToString();
                                else
                                    row[i] = ma_tinh_capthe_003 != null ? ma_tinh_capthe_003.ToString() : string.Empty;
                            }
                            else
                                row[i] = ma_tinh_capthe_003 != null ? ma_tinh_capthe_003.ToString() : string.Empty;
                        }
                    }
                }
                return dtb;
            }

        }
        /// <summary>
        /// Hàm đọc file xls LASTET
        /// </summary>
        public DataTable readFileXLSFromSMSNew()
        {
            // The stream is closed once the workbook has been loaded, and the HSSFWorkbook keeps
            // the sheet in memory. HSSF reads only the binary .xls format.
            string sheeName;
            HSSFWorkbook workbook;
            using (var fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                workbook = new HSSFWorkbook(fileStream);
                sheeName = workbook.GetSheetAt(0).SheetName;
            }
            var dtb = new DataTable();
            dtb.Rows.Clear();
            dtb.Columns.Clear();
            var lecturerSheet = (HSSFSheet)workbook.GetSheet(sheeName);
            int rowIndex = 0;
            bool isHeader = false;
            // GetRow returns null for a row that was never created, so the first missing row ends
            // the read, even if rows follow it.
            while (lecturerSheet.GetRow(rowIndex) != null)
            {
                // Header cells are read by index up to the physical cell count. They must
                // therefore be text cells placed one after another from column A, or GetCell or
                // StringCellValue throws.
                if (rowIndex == 0 && !isHeader)
                {
                    for (int z = 0; z < lecturerSheet.GetRow(rowIndex).Cells.Count; z++)
                    {
                        dtb.Columns.Add(lecturerSheet.GetRow(rowIndex).GetCell(z).StringCellValue, typeof(string));
                    }
                    // rowIndex is not advanced here. The next pass reads sheet row 0 again as data
                    // into table row 0, which keeps table row N aligned with sheet row N for the
                    // indexing below.
                    isHeader = true;
                }
                else
                {
                    dtb.Rows.Add();
                    try
                    {
                        for (int j = 0; j < dtb.Columns.Count; j++)
                        {
                            var cellCount = lecturerSheet.GetRow(rowIndex).Cells.Count;
                            var row = lecturerSheet.GetRow(rowIndex).GetCell(j);

                            if (row != null)
                            {
                                // Numeric cells are stored as their double value and string cells
                                // as text. Boolean, formula and blank cells leave the column as
                                // DBNull.
                                switch (row.CellType)
                                {
                                    case CellType.Numeric:
                                        dtb.Rows[rowIndex][j] = lecturerSheet.GetRow(rowIndex).GetCell(j).NumericCellValue;
                                        break;
                                    case CellType.String:
                                        dtb.Rows[rowIndex][j] = lecturerSheet.GetRow(rowIndex).GetCell(j).StringCellValue;
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex, false, "");
                    }
                    rowIndex++;
                }
            }

            // Table row 0 is the copy of the header row. Delete on a row still in the Added state
            // removes it at once, so only data rows are returned. A sheet with no row 0 makes this
            // throw.
            dtb.Rows[0].Delete();
            return dtb;

        }

        /// <summary>
        /// Hàm đọc file xls cho phần sửa lương  
        /// </summary>
        public DataTable readFileXLSLuong(int? selectedPhongBanId)
        {
            using (OleDbConnection oConn = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"", FileName)))
            {
                // A null or zero ID is replaced by the lowest-ID department from the service
                // query. If none exists, it stays null/0 and the cells later get -1.
                if (selectedPhongBanId == null || selectedPhongBanId == 0)
                {
                    var phongBanService = IoC.Resolve<Ins_phongbanService>();
                    var firstPhongBanId = phongBanService.Query.OrderBy(pas => pas.ID).FirstOrDefault();
                    if (firstPhongBanId != null)
                        selectedPhongBanId = firstPhongBanId.ID;
                }
                else
                {
                    selectedPhongBanId = selectedPhongBanId;
                }
                // Failures from opening, schema lookup, filling or the F0 access are reported and
                // the method returns null, so callers must check for it. Department resolution
                // above runs outside this try.
                try
                {
                    oConn.Open();

                    DataTable dtExcelSchema = oConn.GetSchema("Tables");
                    string SheetName = dtExcelSchema.Rows[0]["TABLE_NAME"].ToString();

                    OleDbDataAdapter oAdap = new OleDbDataAdapter("SELECT * from [" + SheetName + "]", oConn);

                    DataTable dtb = new DataTable();
                    oAdap.Fill(dtb);

                    int columns = dtb.Columns.Count;

                    string ngayThangDangCan = dtb.Rows[0]["F0"].ToString();
                    foreach (DataRow row in dtb.Rows)
                    {
                        for (int i = 0; i < columns; i++)
                        {
                            if (row[i] is string)
                            {
                                // Only text cells in column 0 are replaced with the department ID.
                                // Unlike readFileXLSFromSMS, there is no TCVN3 conversion.
                                if (i == 0)
                                {
                                    row[i] = selectedPhongBanId.HasValue ? selectedPhongBanId.Value : -1;
                                }
                            }
                            // Here column 8 is normalised and not swapped. A double 1.0 becomes 1
                            // and 0.0 becomes 0, and any other value is left unchanged.
                            if (i == 8)
                            {
                                if (row[i].Equals(1d))
                                {
                                    row[i] = 1;
                                }
                                else if (row[i].Equals(0d))
                                {
                                    row[i] = 0;
                                }
                            }
                        }
                    }
                    // Returning inside the using block disposes the connection after the table has
                    // been built.
                    return dtb;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                    return null;
                }
            }
        }
        /// <summary>
        /// Read file xls thong elbevo
        /// </summary>
        public DataTable read_file_hsnv_xls(DataColumnCollection listColumn, int posHeader, List<KeyValuePair<int, int>> errorCells, params string[] skipColumn)
        {
            // The comparison ignores case, so ".XLSX" also goes through the 2007 reader.
            if (string.Equals(Path.GetExtension(FileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                // The .xlsx path receives the live column collection, while the 2003 path below
                // gets a new array holding the same DataColumn objects.
                return Read_2007or2010(listColumn, posHeader, skipColumn);
            }
            // The 2003 reader takes lists of sheets; this reads the first sheet ("") and uses its
            // table. errorCells goes only to this path and is not passed to the .xlsx reader.
            var ds = read_file_hsnv_2003(new List<string> { "" }, new List<int> { posHeader }, new List<DataColumn[]> { listColumn.Cast<DataColumn>().ToArray() }, new List<string[]> { skipColumn }, errorCells, TemplateKey);
            // Only the first table of the returned DataSet is used. A null result is passed on as
            // null.
            return ds != null ? ds.Tables[0] : null;
        }

        #endregion
    }

}
