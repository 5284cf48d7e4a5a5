/*
 * Validates one row of the grid's data table. The method first clears earlier error text on the
 * seven columns it checks. Checks run only for rows that CheckEnumD02TS595.IsColumnEdit accepts
 * and whose HoTen is not blank; each failing field gets its own column error and makes the result
 * false. Column names come from _mapName, so every check follows the mapped property names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using log4net;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXHSig;
using nhibernateCor;
using HtmlAgilityPack;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        #region event method
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool isValid = true;

            // Clearing first means a cell corrected since the last check loses its old message;
            // without it, stale errors would stay on the row even when the method returns true.
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TienLuong)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TuThang)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.PA)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.ChucVu)], string.Empty);
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MucHuong)], string.Empty);
            // Rows not accepted here, or with a blank HoTen, skip all checks and return true with
            // all seven errors cleared.
            if (CheckEnumD02TS595.IsColumnEdit(row))
            {

                // A DBNull cell turns into an empty string, so the trimmed blank test also covers
                // missing values; a blank name leaves the row unvalidated.
                if ((row[_mapName.NameProperty(x => x.HoTen)] != null) && (!String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)].ToString().Trim())))
                {
                    // A match of regexHoTen counts as a forbidden character, so the error is set
                    // when the pattern matches, not when it fails to match.
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen)], AlertResource.Warning_SpecialCharField);
                        isValid = false;
                    }

                    // The checks below do not stop at the first failure, so every bad field in the
                    // row is marked in a single pass.
                    if ((row[_mapName.NameProperty(x => x.MaSoBHXH)] == null) ||
                    (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Trim())))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }
                    else if (row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Length != 10)
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)],
                            AlertResource.Warning_MaSoBHXH10);
                        isValid = false;
                    }

                    if ((row[_mapName.NameProperty(x => x.PA)] == null) ||
                   (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.PA)].ToString().Trim())))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.PA)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }

                    if ((row[_mapName.NameProperty(x => x.ChucVu)] == null) ||
                    (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.ChucVu)].ToString().Trim())))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.ChucVu)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }

                    if ((row[_mapName.NameProperty(x => x.TuThang)] == null) ||
                   (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.TuThang)].ToString().Trim())))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TuThang)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }

                    // MucHuong is tested through ConvertProcess.IsNullOrEmpty rather than the
                    // trimmed string test used for the other fields.
                    if ((ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MucHuong)])))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MucHuong)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }

                    // The blank test runs before the cast: DBNull gives an empty string, so the
                    // decimal cast is reached only for a filled cell, and a value of 0 or below,
                    // such as -500, also gets the required-field error.
                    if ((row[_mapName.NameProperty(x => x.TienLuong)] == null) ||
                   (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.TienLuong)].ToString().Trim())) || (((decimal?)row[_mapName.NameProperty(x => x.TienLuong)]).GetValueOrDefault() <= 0))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TienLuong)],
                            AlertResource.Warning_RequiredField);

                        isValid = false;
                    }
                }

            }
            // True only when no check above set an error.
            return isValid;
        }
        #endregion

    }

}
