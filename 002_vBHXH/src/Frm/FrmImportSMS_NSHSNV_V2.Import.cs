/*
 * Reads the first sheet of the .xls workbook at FileName into the DataTable from GetTable and
 * shows it in the ugDanhSach grid. A fixed list pairs each target column name, taken from map or
 * map_luong, with a sheet column letter. After the first row, each sheet row becomes one table row
 * stamped with PhongBanId. Each mapped cell is converted according to the DataType of its table
 * column. A failure opening or reading the file is reported through FormatProcess.ShowException,
 * while a failure on a single cell is swallowed and that cell is left unset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.SS.UserModel;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
    {
        /// <summary>
        /// Asks the JIT never to inline this method, so it always keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Import()
        {
            try
            {
                HSSFWorkbook templateWorkbook;
                // HSSFWorkbook reads the binary .xls format only, so an .xlsx file throws here and
                // is reported by the outer catch; the stream is closed once the constructor has
                // loaded the workbook into memory.
                using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    templateWorkbook = new HSSFWorkbook(file);
                }

                // Only the first sheet is imported; any further sheets are ignored.
                ISheet sheet = templateWorkbook.GetSheetAt(0);

                // Read once, so every imported row carries the same department id.
                int phongBanId = PhongBanId;
                // Each entry gives a table column name, the sheet column to read it from, and a
                // Constant value that this method never reads; order matters only in that entries
                // are processed left to right for each row.
                List<DictonaryReadExcel> dict = new List<DictonaryReadExcel>()
                {
                    new DictonaryReadExcel(
                        map.Name(t => t.MaSoBHXH), CellExcel.D, Constant.MaBHXH), // Mã BHXH

                    new DictonaryReadExcel(
                        map.Name(t => t.SoTheBHYT), CellExcel.G, Constant.SoBHYT), // Sô BHYT

                    new DictonaryReadExcel(
                        map.Name(t => t.HovaTen), CellExcel.I, Constant.HoTen), // Ho ten

                    new DictonaryReadExcel(
                        map.Name(t => t.GioiTinh), CellExcel.J, Constant.GioiTinh), // Gioi tinh

                    new DictonaryReadExcel(
                        map.Name(t => t.NgaySinh), CellExcel.K, Constant.NamSinh), // Ngay sinh

                    new DictonaryReadExcel(
                        map.Name(t => t.NoiSinh), CellExcel.L, Constant.NoiSinh), // Noi sinh

                    new DictonaryReadExcel(
                        map.Name(t => t.DiaChi), CellExcel.M, Constant.DiaChi), // Dia chi

                    new DictonaryReadExcel(
                        map.Name(t => t.HoKhau), CellExcel.N, Constant.DiaChi), // Ho khau

                    new DictonaryReadExcel(
                        map.Name(t => t.NoiCapSoBHXH), CellExcel.O, Constant.NoiCap), // Noi cap so BHXH

                    new DictonaryReadExcel(
                        map.Name(t => t.CMT), CellExcel.R, Constant.SoCMT), // So cmnd

                    new DictonaryReadExcel(
                        map.Name(t => t.NgayCap), CellExcel.S, Constant.NgayCap), // Ngay cap

                    new DictonaryReadExcel(
                        map.Name(t => t.NoiCap), CellExcel.T, Constant.NoiCap), // Noi cap

                    new DictonaryReadExcel(
                        map.Name(t => t.NoiKhamChuaBenh), CellExcel.U, Constant.NoiKCB), // Noi kham chua benh


                    new DictonaryReadExcel(
                        map.NameProperty(t => t.DanToc), CellExcel.V, Constant.DanToc), // dan toc

                    new DictonaryReadExcel(
                        map.Name(t => t.QuocTich), CellExcel.W, Constant.QuocTich), // quoc tich

                    new DictonaryReadExcel(
                        map_luong.Name(t => t.MucLuong), CellExcel.X, Constant.MucLuong), // muc luong chinh

                    new DictonaryReadExcel(
                        map_luong.Name(t => t.HSL_CB), CellExcel.Y, Constant.HSL_CHINH), // he so luong chinh

                    new DictonaryReadExcel(
                        map_luong.Name(t => t.PC_Luong), CellExcel.Z, Constant.HSL_PCLUONG), // phu cap luong

                    new DictonaryReadExcel(
                        map_luong.Name(t => t.PC_CV), CellExcel.AB, Constant.HSL_PCTNVK), // phu cap chuc vu

                    new DictonaryReadExcel( // he so phu cap khu vuc
                        map_luong.Name(t => t.PC_KV), CellExcel.AC, Constant.HSL_PCKV), 

                    new DictonaryReadExcel( // chuc vu
                        map.Name(t => t.ChucVuNew), CellExcel.AP, Constant.ChucVu), 

                    new DictonaryReadExcel( // dia chi phuong xa
                        map.Name(t => t.DiaChiPhuongXa), CellExcel.AR, Constant.DiaChiPhuongXa), 

                    new DictonaryReadExcel( // dia chi quan huyen
                        map.Name(t => t.DiaChiQuanHuyen), CellExcel.AS, Constant.DiaChiQuan), 

                    new DictonaryReadExcel( // dia chi tinh thanh
                        map.Name(t => t.DiaChiTinhThanh), CellExcel.AT, Constant.DiaChiTinh), 

                    new DictonaryReadExcel( // ho khau phuong xa
                        map.Name(t => t.HoKhauPhuongXa), CellExcel.AU, Constant.DiaChiPhuongXa), 

                    new DictonaryReadExcel( // ho khau quan huyen
                        map.Name(t => t.HoKhauQuanHuyen), CellExcel.AV, Constant.DiaChiQuan), 

                    new DictonaryReadExcel( // ho khau tinh thanh
                        map.Name(t => t.HoKhauTinhThanh), CellExcel.AW, Constant.DiaChiTinh), 

                    new DictonaryReadExcel( // ngay cap the BHYT
                        map.Name(t => t.NgayCapTheBHYT), CellExcel.BA, Constant.NgayCapTheBHYT), 

                    new DictonaryReadExcel( // ngay het han the BHYT
                        map.Name(t => t.NgayHetHanBHYT), CellExcel.BB, Constant.NgayHetHanBHYT), 

                    new DictonaryReadExcel( // so dien thoai lien he
                        map.Name(t => t.SoDienThoaiLH), CellExcel.BC, Constant.SoDaiDienNLD), 
                };

                List<DictonaryReadExcel> lstTest = dict;
                // Every NameColumn above must exist in this table, because a missing name makes
                // data.Columns return null and the DataType check throw, which the inner catch
                // swallows for that cell.
                DataTable data = GetTable();
                // Row starts at RowStart, so row - RowStart is always the zero-based index of the
                // table row just added; with RowStart 5, the third data row writes to index 2.
                int row = Constant.RowStart;
                IEnumerator rowEnumerator = sheet.GetRowEnumerator();
                // bo qua dong tieu de
                rowEnumerator.MoveNext();
                // The first MoveNext skipped the header, and NPOI's row enumerator yields only
                // rows that exist in the file, so blank rows that were never written are not
                // imported.
                while (rowEnumerator.MoveNext())
                {
                    // A table row is added for every sheet row, even if none of its mapped cells
                    // hold a value.
                    data.Rows.Add();
                    // Column 2 is set by position rather than by name, so it depends on the column
                    // order in GetTable.
                    data.Rows[row - Constant.RowStart][2] = phongBanId;
                    HSSFRow itemRe = rowEnumerator.Current as HSSFRow;
                    foreach (DictonaryReadExcel variable in lstTest)
                    {
                        {
                            // The CellExcel value is cast to a zero-based column index; GetCell
                            // gives null for a cell that was never written.
                            ICell valueCell = itemRe.GetCell((int)variable.CellColumn);
                            try
                            {
                                // Empty cells are skipped, leaving that column at its DataTable
                                // default.
                                if (ConvertProcess.IsNullOrEmpty(valueCell)) continue;
                                if (data.Columns[variable.NameColumn].DataType == typeof(int))
                                {
                                    // Gender text must match exactly: "Nam" becomes 0 and "Nữ"
                                    // becomes 1, and any other value leaves the column unset.
                                    if (variable.NameColumn == "GioiTinh") // gioi tinh
                                    {
                                        if (valueCell.ToString() == "Nam")
                                        {
                                            data.Rows[row - Constant.RowStart][variable.NameColumn] = 0;
                                        }
                                        else if (valueCell.ToString() == "Nữ")
                                        {
                                            data.Rows[row - Constant.RowStart][variable.NameColumn] = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Other integer columns go through ConvertProcess.ToInt;
                                        // if it throws, the column stays unset.
                                        data.Rows[row - Constant.RowStart][variable.NameColumn] =
                                        ConvertProcess.ToInt(valueCell);
                                    }

                                }
                                else if (data.Columns[variable.NameColumn].DataType == typeof(DateTime))
                                {
                                    // Numeric cells hold Excel date serials that DateCellValue
                                    // turns into a DateTime, while text cells are parsed by
                                    // ConvertCultureVN.
                                    if (valueCell.CellType == CellType.Numeric)
                                    {
                                        data.Rows[row - Constant.RowStart][variable.NameColumn] =
                                        valueCell.DateCellValue;
                                    }
                                    else
                                    {
                                        // For a cell that is neither numeric nor text,
                                        // StringCellValue can throw, and the catch leaves the
                                        // column unset.
                                        data.Rows[row - Constant.RowStart][variable.NameColumn] =
                                        ConvertProcess.ConvertCultureVN(valueCell.StringCellValue.ToString());
                                    }

                                }
                                else
                                {
                                    if (variable.NameColumn == map.Name(t => t.NoiKhamChuaBenh))
                                    {
                                        string temp = valueCell.ToString();
                                        // A value without a dash is not stored at all, so the
                                        // column stays empty.
                                        if (temp.Contains("-")) // tinh nơi khám chữa bệnh
                                        {
                                            string[] a = temp.Split('-');
                                            // For "01-234" this stores "01234" here and "01" as
                                            // the province below; any parts after a second dash
                                            // are dropped.
                                            data.Rows[row - Constant.RowStart][variable.NameColumn] = a[0] + a[1];
                                            data.Rows[row - Constant.RowStart][map.Name(t => t.TinhThanhNoiKCB)] = a[0];
                                        }
                                    }
                                    else
                                    {
                                        // All remaining columns store the cell's displayed text as
                                        // a string.
                                        data.Rows[row - Constant.RowStart][variable.NameColumn] =
                                        valueCell.ToString();
                                    }
                                    

                                }
                            }
                            catch (Exception)
                            {
                            }

                        }
                    }
                    // Advanced once per sheet row so the next row's index lines up with the next
                    // table row.
                    row++;
                }

                // The table is only bound to the grid here; nothing is written back to the
                // database.
                ugDanhSach.DataSource = data;
            }
            catch (Exception ex)
            {

                // Any error outside a single cell's conversion, such as opening the file or
                // reading the sheet, ends the import, and the grid keeps whatever data it had
                // before.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
