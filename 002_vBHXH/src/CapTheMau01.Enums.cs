/*
 * Decides which rows of the form's grid or data table may be edited, using each row's numeric STT
 * code read as a Mau01959Enum. Header codes end in 00 and row codes end in 01, and only the three
 * 01 row kinds count as editable. The object overload reads the code from an UltraGridRow cell or
 * a DataRow field, then applies the same test as the enum overload.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using nhibernateCor.Domain;
using NHibernate.Cfg;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor;
using vBHXH.Base;
using vBHXH.Utils;

using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Engine;

using System.Data;
using System.Windows.Forms;


namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {


        public static class CheckEnumMau01
        {
            // Column names: the name in the grid, the ID card number and the date of birth of a staff record.
            public const string c_HoTen = "HoTen", c_CCCD = "SoCMND_CCCD", c_Ngay_sinh = "NgaySinh";

             /// <summary>
             /// Only UltraGridRow and DataRow are read; any other object keeps the default code and
             /// returns false.
             /// </summary>
             [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static bool IsColumnEdit(object objectRow)
            {
                // The default is a header code, so a blank STT value gives false.
                Mau01959Enum stt = Mau01959Enum.TieuDe_NghiOmDaiNgay;
                if (objectRow is UltraGridRow)
                {
                    // The value is cast directly to the enum, so it must hold a code such as 101;
                    // blank values skip the cast and keep the default.
                    if (!string.IsNullOrEmpty(((UltraGridRow) objectRow).Cells[CapTheMau01_dt.Columns.STT].Value.ToString()))
                        stt =
                            (Mau01959Enum) ((UltraGridRow) objectRow).Cells[CapTheMau01_dt.Columns.STT].Value;
                }
                else if (objectRow is System.Data.DataRow)
                {
                    if (!string.IsNullOrEmpty(((System.Data.DataRow)objectRow)[CapTheMau01_dt.Columns.STT].ToString()))
                        stt =
                            (Mau01959Enum)((System.Data.DataRow)objectRow)[CapTheMau01_dt.Columns.STT];
                }
                // For example, STT 201 gives DeNghiKCapThe and true, while 200 gives its header
                // and false.
                if (stt == Mau01959Enum.NghiOmDaiNgay || stt == Mau01959Enum.DeNghiKCapThe ||
                    stt == Mau01959Enum.DieuChinhKhac)
                    return true;
                return false;
            }
              [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static bool IsColumnEdit(Mau01959Enum stt)
            {
                if (stt == Mau01959Enum.NghiOmDaiNgay || stt == Mau01959Enum.DeNghiKCapThe ||
                    stt == Mau01959Enum.DieuChinhKhac)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Codes are grouped by hundreds: x00 is a section header, x01 marks that section's data
        /// rows, and DongCuoi (399) is the closing row.
        /// </summary>
        public enum Mau01959Enum
        {
            TieuDe_NghiOmDaiNgay = 100,
            NghiOmDaiNgay = 101,
            TieuDe_DeNghiKCapThe = 200,
            DeNghiKCapThe = 201,
            TieuDe_DieuChinhKhac = 300,
            DieuChinhKhac = 301,
            DongCuoi = 399
        }
    }
}
