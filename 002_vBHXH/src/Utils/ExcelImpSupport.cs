/*
 * Opens an Excel file read-only and returns one of its worksheets, picked by index or by name.
 * Legacy .xls files are read through NPOI's HSSF model; .xlsx files are read through an EPPlus
 * package. A missing file gives null instead of an exception, and other failures are rethrown to
 * the caller.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using OfficeOpenXml;

namespace vBHXH.Utils
{
  public static partial class ExcelImpSupport
  {
    // 2003
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static NPOI.SS.UserModel.ISheet GetSheet_2003(int indexSheet, string FileName)
    {
      try
      {
        if (File.Exists(FileName) == false)
          return null;
        // FileShare.ReadWrite lets the file be opened even while another process has it open for
        // writing.
        using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {

          HSSFWorkbook workbook = new HSSFWorkbook(file);//.xls

          file.Close();
          // The index is treated as 1-based: NPOI's GetSheetAt counts from zero, so indexSheet 1
          // returns the first sheet.
          return workbook.GetSheetAt(indexSheet - 1);
        }
      } catch (NPOI.HSSF.OldExcelFormatException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static NPOI.SS.UserModel.ISheet GetSheet_2003(string nameSheet, string FileName)
    {
      try
      {
        if (File.Exists(FileName) == false)
          return null;
        using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {

          HSSFWorkbook workbook = new HSSFWorkbook(file);//.xls

          file.Close();
          return workbook.GetSheet(nameSheet);
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static OfficeOpenXml.ExcelWorksheet GetSheet_2007or2010(int indexSheet, string FileName)
    {
      try
      {
        if (File.Exists(FileName) == false)
          return null;
        using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          // The package is not disposed here, because the returned worksheet belongs to it.
          OfficeOpenXml.ExcelPackage pck = new ExcelPackage();
          pck.Load(file);

          file.Close();
          // Unlike the .xls overload, the index is passed to EPPlus unchanged, with no subtraction
          // of one.
          return pck.Workbook.Worksheets[indexSheet];

        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static OfficeOpenXml.ExcelWorksheet GetSheet_2007or2010(string nameSheet, string FileName)
    {
      try
      {
        if (File.Exists(FileName) == false)
          return null;
        using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          OfficeOpenXml.ExcelPackage pck = new ExcelPackage();
          pck.Load(file);

          file.Close();
          // The worksheet is looked up by its name in the loaded package.
          return pck.Workbook.Worksheets[nameSheet];

        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

  }
}
