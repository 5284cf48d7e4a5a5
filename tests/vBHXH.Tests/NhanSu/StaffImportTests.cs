/*
 * Tests how the staff import reads files: the extensions it refuses and accepts, and the
 * ExcelProcess readers for the staff template and the salary layout. WriteFile builds a template
 * file from the captions of the form's own GetTable and GetTableThanhVien, so the file follows the
 * form's columns. StaffImportSaveTests uses it as well. Answering runs a call under a timer that
 * closes every modal dialog with OK and records its texts in shown, which the tests then check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nhibernateCor.Domain;
using NPOI.HSSF.UserModel;
using vBHXH.Base;
using vBHXH.Frm;
using Xunit;

namespace vBHXH.Tests.NhanSu
{
    /// <summary>
    /// The staff import (Nhập Excel) as the staff screen starts it: FrmImportExcel_NSHSNV.Import on the chosen file,
    /// and the .xls reader it reads the file with. The messages it shows are answered as a user would (OK), and
    /// their texts kept.
    /// </summary>
    [Collection("data")]
    public class StaffImportTests
    {
        /// <summary>
        /// Filled by Answering with one entry per dialog, in the form "title: texts".
        /// </summary>
        private readonly List<string> shown = new List<string>();

        public StaffImportTests()
        {
            Data.DataFixture.Init();
            // The company ID is "NI" plus 8 hex digits of a new GUID, set again for each test.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "NI" + Guid.NewGuid().ToString("N").Substring(0, 8), ThanhPhoId = "01000000" };
            CaseClass.LstPhongBan = null;
        }

        [Fact]
        public void The_import_refuses_an_xlsx_file_with_the_invalid_template_message()
        {
            // The file is empty, so only its .xlsx extension sets it apart.
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            File.WriteAllText(file, "");
            using (var form = new FrmImportExcel_NSHSNV { FileName = file })
                Assert.Equal(DialogResult.Cancel, Answering(form.Import));
            File.Delete(file);
            // The expected text is read from the assembly's internal AlertResource through
            // reflection, using a non-public static property.
            string invalidTemplate = (string)typeof(FrmImportExcel_NSHSNV).Assembly.GetType("vBHXH.AlertResource")
                .GetProperty("Error_InvalidFileTemplate", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Contains works on parts of strings because each entry also holds the dialog's title
            // and its other texts.
            Assert.Contains(shown, m => m.Contains(invalidTemplate));
        }

        [Fact]
        public void The_import_reads_an_xls_file_with_the_staff_and_members_sheets_into_its_tables()
        {
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xls");
            using (var form = new FrmImportExcel_NSHSNV { FileName = file })
            {
                var staff = Table(form, "GetTable");
                var members = Table(form, "GetTableThanhVien");
                // This writes no family members and one employee.
                WriteFile(form, file, new Dictionary<string, string>[0], new Dictionary<string, string> { { "HovaTen", "Nguyễn Văn An" }, { "NgaySinh", "01/02/1990" } });

                // as Import reads it: the .xls reader, data under the header of row 5, sheets BD and DS
                var errors = new List<KeyValuePair<int, int>>();
                // This is called the way Import calls it: the staff and member columns, header row
                // 5, and an error list the reader fills.
                var read = new vBHXH.Utils.ExcelProcess(file, "Sheet1").read_file_Excel_hsnv_xls(staff.Columns, members.Columns, 5, errors,
                    new List<KeyValuePair<int, int>>(), "Sheet2$");

                // Single asserts that exactly one employee row was read.
                var row = Assert.Single(read.Tables[0].Rows.Cast<DataRow>());
                Assert.Equal("Nguyễn Văn An", row["HovaTen"]);
                // "01/02/1990" is read with the day first, giving 1 February 1990 as a DateTime.
                Assert.Equal(new DateTime(1990, 2, 1), row["NgaySinh"]);
                // The DS sheet has only its header, so the member table has no rows.
                Assert.Empty(read.Tables[1].Rows);
                // A clean read leaves the error list empty.
                Assert.Empty(errors);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Calls a private parameterless method of the form that returns a DataTable.
        /// </summary>
        private static DataTable Table(FrmImportExcel_NSHSNV form, string method) =>
            (DataTable)typeof(FrmImportExcel_NSHSNV).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

        // Sheet BD under its title with the captions of the import's table on row 5 and one row per employee under it;
        // sheet DS with the members' captions and one row per family member.
        internal static void WriteFile(FrmImportExcel_NSHSNV form, string file, Dictionary<string, string>[] members, params Dictionary<string, string>[] employees)
        {
            var book = new HSSFWorkbook();
            var bd = book.CreateSheet("BD");
            bd.CreateRow(0).CreateCell(0).SetCellValue("Danh sách nhân sự");
            var header = bd.CreateRow(4);
            var cols = Table(form, "GetTable").Columns.Cast<DataColumn>().ToList();
            for (int i = 0; i < cols.Count; i++) header.CreateCell(i).SetCellValue(cols[i].Caption);
            for (int r = 0; r < employees.Length; r++)
            {
                var row = bd.CreateRow(5 + r);
                foreach (var cell in employees[r]) row.CreateCell(cols.FindIndex(c => c.ColumnName == cell.Key)).SetCellValue(cell.Value);
            }
            var memberCols = Table(form, "GetTableThanhVien").Columns.Cast<DataColumn>().ToList();
            // Sheet DS has no title row, only the captions at index 4 and the members below them.
            var ds = book.CreateSheet("DS");
            var dsHeader = ds.CreateRow(4);
            for (int i = 0; i < memberCols.Count; i++) dsHeader.CreateCell(i).SetCellValue(memberCols[i].Caption);
            for (int r = 0; r < members.Length; r++)
            {
                var row = ds.CreateRow(5 + r);
                foreach (var cell in members[r]) row.CreateCell(memberCols.FindIndex(c => c.ColumnName == cell.Key)).SetCellValue(cell.Value);
            }
            // The workbook is always written in the .xls format, whatever case the file's
            // extension uses.
            using (var stream = File.Create(file)) book.Write(stream);
        }

        /// <summary>
        /// Collects each child's Text followed by the texts of its own children, depth first.
        /// </summary>
        private static IEnumerable<string> Texts(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));

        // Runs the call while answering each message box or dialog it opens with OK, as a user reading them would.
        private T Answering<T>(Func<T> call)
        {
            // A Windows Forms timer ticks on the UI thread, and it also ticks while a modal dialog
            // runs its own message loop. That is how it reaches the dialog the call opened.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, because closing a form changes
                // Application.OpenForms.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(f.Text + ": " + string.Join(" ", Texts(f)));
                    // Setting DialogResult on a modal form closes it, so the call blocked on it
                    // can continue.
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when the call throws, so it cannot answer
            // dialogs opened later.
            try { return call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void The_import_reads_an_xls_file_whose_extension_is_written_in_capitals()
        {
            // The extension is ".XLS" in capitals, and the content is still the .xls file that
            // WriteFile writes.
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".XLS");
            using (new Declarations.ScreenHost())
            using (var form = new FrmImportExcel_NSHSNV { FileName = file, MaPhongBan = StaffRecordsTests.AddDepartment("Phòng chữ hoa", null) })
            {
                WriteFile(form, file, new Dictionary<string, string>[0], new Dictionary<string, string> { { "HovaTen", "Nguyễn Văn An" }, { "NgaySinh", "01/02/1990" } });
                // Import has to accept the file and return OK.
                Assert.Equal(DialogResult.OK, Answering(form.Import));
            }
            File.Delete(file);
        }

        // As the salary import reads its file: header on the second row, STT skipped.
        private static DataTable ReadSalaryFile(string file, string ngaySinh)
        {
            // EPPlus writes an .xlsx sheet named "Luong": title in row 1, headers in row 2, and
            // one employee in row 3. Rows here count from 1.
            using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets.Add("Luong");
                sheet.Cells[1, 1].Value = "Danh sách lương";
                sheet.Cells[2, 1].Value = "STT"; sheet.Cells[2, 2].Value = "Họ và tên"; sheet.Cells[2, 3].Value = "Ngày sinh";
                sheet.Cells[3, 1].Value = "1"; sheet.Cells[3, 2].Value = "Nguyễn Văn An"; sheet.Cells[3, 3].Value = ngaySinh;
                package.Save();
            }
            var table = new DataTable();
            table.Columns.Add("Stt").Caption = "STT";
            table.Columns.Add("HoTen").Caption = "Họ và tên";
            // NgaySinh is typed DateTime, so the reader has to turn the cell's text into a date.
            table.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "Ngày sinh";
            // The arguments give header row 2 and "Stt" as the column to skip. The file is deleted
            // even when the reader throws.
            try { return new vBHXH.Utils.ExcelProcess(file, "1").read_file_hsnv_xls(table.Columns, 2, new List<KeyValuePair<int, int>>(), "Stt"); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void The_salary_import_reads_an_xlsx_file_whose_extension_is_written_in_capitals()
        {
            // Answering lets any dialog the reader opens be closed so the call can return.
            var read = Answering(() => ReadSalaryFile(Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".XLSX"), "01/02/1990"));
            var row = Assert.Single(read.Rows.Cast<DataRow>());
            Assert.Equal("Nguyễn Văn An", row["HoTen"]);
            // "01/02/1990" is read with the day first, giving 1 February 1990.
            Assert.Equal(new DateTime(1990, 2, 1), row["NgaySinh"]);
        }

        [Fact]
        public void The_xls_reader_takes_a_birth_date_typed_as_a_date_and_a_decimal_rate_in_the_columns_after_a_blank_header_cell()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // In vi-VN the comma is the decimal separator, so the rate "75.5" below is written
            // with a point and not a comma.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                var book = new HSSFWorkbook();
                var sheet = book.CreateSheet("1");
                // The header is on index 1, with column 1 left blank between "tonghopbangluong"
                // and the two fields read.
                var header = sheet.CreateRow(1);
                header.CreateCell(0).SetCellValue("tonghopbangluong");
                header.CreateCell(2).SetCellValue("ngaysinh");
                header.CreateCell(3).SetCellValue("tylehuong");
                var row = sheet.CreateRow(2);
                row.CreateCell(3).SetCellValue("75.5");
                var date = row.CreateCell(2);
                // The date is stored as a real date value with a dd/mm/yyyy format, not as text.
                date.SetCellValue(new DateTime(1990, 2, 1));
                date.CellStyle = book.CreateCellStyle();
                date.CellStyle.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy");
                using (var stream = File.Create(file)) book.Write(stream);
                var table = new DataTable();
                table.Columns.Add("NgaySinh");
                table.Columns.Add("TyLeHuong");
                var errors = new List<KeyValuePair<int, int>>();

                // A result that is not null with no errors shows both the date cell and the text
                // rate were taken.
                Assert.NotNull(new vBHXH.Utils.ExcelProcess(file, "1").read_file_hsnv_xls(table.Columns, 2, errors));
                Assert.Empty(errors);
            }
            finally { File.Delete(file); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void The_salary_import_refuses_a_birth_date_not_written_as_day_month_year()
        {
            // "1990" alone is not a day/month/year date, so the reader refuses it and returns
            // null.
            var read = Answering(() => ReadSalaryFile(Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xlsx"), "1990"));
            Assert.Null(read);
            Assert.NotEmpty(shown); // the import's error box
        }
    }
}
