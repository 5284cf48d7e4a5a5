/*
 * Checks every row of the grid's bound DataTable, marks each failing cell with a column error and
 * each failing row with a row error, and returns true if at least one row failed. Column names
 * come from _mapName.NameProperty lambdas, so each check reads the column mapped to that property.
 * Province, district, commune and hospital codes are looked up in the lists held on CaseClass. The
 * household-head checks read the class field listThanhVien rather than anything in the row. Old
 * errors are cleared row by row before checking, so a repeated call judges the grid afresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Linq;
using System.Runtime.CompilerServices;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        #region KiểmTraRỗngDữLiệu
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KiemTraRong(UltraGrid ugDanhSach)
        {
            // flagerror tracks the current row only and is reset for each row; erro collects the
            // result for the whole grid and is never reset once set.
            bool flagerror = false;
            bool erro = false;
            // The grid must be bound directly to a DataTable, or the cast throws before any row is
            // checked.
            foreach (DataRow row in ((DataTable)ugDanhSach.DataSource).Rows)
            {
                // Errors from an earlier call are dropped first, so a corrected row loses its
                // marks even when it now passes.
                row.ClearErrors();
                flagerror = false;
                // A row with an empty name is treated as unused and skipped by the continue below.
                // Since its errors were already cleared and flagerror is false, it ends with no
                // marks and does not count toward the result.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                {
                    // A match of regexHoTen means the name holds characters it should not, so a
                    // match is the failure case.
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen)], AlertResource.Warning_SpecialCharField);
                        flagerror = true;
                    }
                    // The insurance number is always required when XuatTK01 is false. When it is
                    // true, it is required only if DaCoPhuLuc is empty or equals "1".
                    if (!row[_mapName.NameProperty(x => x.XuatTK01)].ToBool())
                    {
                        // The value is trimmed before the empty test, so a number made only of
                        // spaces counts as missing here.
                        if (row[_mapName.NameProperty(x => x.MaSoBHXH)] == null || (row[_mapName.NameProperty(x => x.MaSoBHXH)] != null && string.IsNullOrEmpty(
                            row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Trim())))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], AlertResource.Error_CheckInput);
                            flagerror = true;
                        }
                    }
                    else
                    {
                        // With XuatTK01 set, both fields being empty is still an error, because
                        // nothing then shows that the number may be left out.
                        if (row[_mapName.NameProperty(x => x.MaSoBHXH)].IsNullOrEmpty() && row[_mapName.NameProperty(x => x.DaCoPhuLuc)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], AlertResource.Error_FieldMustNotBeBlank);
                            flagerror = true;
                        }
                        else
                        {
                            // DaCoPhuLuc is compared as text, so only the exact string "1" makes
                            // the number required in this branch.
                            if (row[_mapName.NameProperty(x => x.DaCoPhuLuc)].ToString() == "1" && row[_mapName.NameProperty(x => x.MaSoBHXH)].IsNullOrEmpty())
                            {
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], AlertResource.Error_FieldMustNotBeBlank);
                                flagerror = true;
                            }
                        }
                    }
                    // The length test applies to the untrimmed text once the trimmed text is
                    // non-empty. For example, "012345678" (9 characters) fails, and so does a
                    // valid 10-digit number with a trailing space (11 characters).
                    if (row[_mapName.NameProperty(x => x.MaSoBHXH)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Trim()) &&
                        row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Length != 10)
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], AlertResource.Error_RecordMust10Character);
                        flagerror = true;
                    }
                }
                else
                {
                    continue;
                }

                // The guardian name gets the same special-character test as the main name, but
                // only when it is filled in. A blank guardian name passes.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].ToString()))
                {
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)], AlertResource.Warning_SpecialCharField);
                        flagerror = true;
                    }
                }

                // Each code check below runs only when that cell has a value. An empty code
                // passes, and a filled code must match an entry exactly, compared as a
                // case-sensitive string.
                if (row[_mapName.NameProperty(x => x.MaTinh_KS)].IsNotNullOrEmpty()
                    && !CaseClass.LstTinhs.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_KS)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_KS)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaTinh_HK)].IsNotNullOrEmpty()
                    && !CaseClass.LstTinhs.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_HK)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_HK)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaTinh_NN)].IsNotNullOrEmpty()
                    && !CaseClass.LstTinhs.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_NN)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_NN)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaTinh_BV)].IsNotNullOrEmpty()
                    && !CaseClass.LstTinhs.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_BV)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaTinh_BV)].IsNotNullOrEmpty()
                    && !CaseClass.LstTinhs.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_BV)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }

                // District codes are checked only for being in the district list, not for
                // belonging to the province chosen in the same row.
                if (row[_mapName.NameProperty(x => x.MaHuyen_KS)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_huyens.Exists(e => e.MAHUYEN == row[_mapName.NameProperty(x => x.MaHuyen_KS)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaHuyen_HK)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_huyens.Exists(e => e.MAHUYEN == row[_mapName.NameProperty(x => x.MaHuyen_HK)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_HK)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaHuyen_NN)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_huyens.Exists(e => e.MAHUYEN == row[_mapName.NameProperty(x => x.MaHuyen_NN)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }

                // Commune codes are likewise checked only against the whole commune list, with no
                // link to the row's district.
                if (row[_mapName.NameProperty(x => x.MaXa_HK)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_xas.Exists(e => e.MAXA == row[_mapName.NameProperty(x => x.MaXa_HK)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_HK)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaXa_KS)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_xas.Exists(e => e.MAXA == row[_mapName.NameProperty(x => x.MaXa_KS)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_KS)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                if (row[_mapName.NameProperty(x => x.MaXa_NN)].IsNotNullOrEmpty()
                    && !CaseClass.Lstdm_xas.Exists(e => e.MAXA == row[_mapName.NameProperty(x => x.MaXa_NN)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_NN)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }

                // The hospital code must match a list entry on the province and hospital pair, so
                // a hospital code that exists under another province still fails. The check is
                // skipped unless both cells are filled.
                if (row[_mapName.NameProperty(x => x.MaTinh_BV)].IsNotNullOrEmpty()
                    && row[_mapName.NameProperty(x => x.Ma_BV)].IsNotNullOrEmpty()
                    && !CaseClass.LstBenhviens2.Exists(e => e.MATINH == row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()
                        && e.MA_BV == row[_mapName.NameProperty(x => x.Ma_BV)].ToString()
                        ))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ma_BV)], AlertResource.Error_InvalidData);
                    flagerror = true;
                }
                // Only DaCoPhuLuc equal to the text "0" triggers the household checks. An empty
                // value, "1" or any other value skips them.
                if (row[_mapName.NameProperty(x => x.DaCoPhuLuc)].ToString() == "0")
                {
                    if (row[_mapName.NameProperty(x => x.HoTen_ChuHo)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)], AlertResource.Error_FieldMustNotBeBlank);
                        flagerror = true;
                    }
                    else
                    {
                        // A missing province or district is reported on the head-name column, not
                        // on its own column.
                        if (row[_mapName.NameProperty(x => x.MaTinh)].IsNullOrEmpty() || row[_mapName.NameProperty(x => x.MaHuyen)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)], AlertResource.Error_FieldMustNotBeBlank);
                            flagerror = true;
                        }
                        else
                        {
                            // listThanhVien is not read from the row, so every row reaching this
                            // point is judged against the same member list.
                            if (listThanhVien.Count() > 0)
                            {
                                // A head is a member whose MoiQuanHe is exactly "CHU", compared
                                // case-sensitively. Having members but no head fails the check.
                                List<ThanhVien_595> chus = listThanhVien.Where(e => e.MoiQuanHe == "CHU").ToList();
                                // Members exist but none has MoiQuanHe "CHU", so the household has
                                // no head.
                                if (chus.Count() <= 0)
                                {
                                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)], AlertResource.Error_InvalidData);
                                    flagerror = true;
                                }
                                else if (chus.Exists(e => chus[0].CCCD != e.CCCD && !string.IsNullOrEmpty(chus[0].CCCD) && !string.IsNullOrEmpty(e.CCCD)))
                                {
                                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)], AlertResource.Warning_DiffCCCD);
                                    flagerror = true;
                                }
                                else
                                {
                                    // Grouping by CCCD finds heads that share a number. For
                                    // example, two heads both with "A" form a group of 2 and are
                                    // reported as duplicates. Two heads both with a null CCCD also
                                    // share a group and are reported.
                                    List<IGrouping<string, ThanhVien_595>> list = chus.GroupBy(e => e.CCCD).ToList();
                                    foreach (var item in list)
                                    {
                                        if (chus.Where(e => e.CCCD == item.Key).Count() > 1)
                                        {
                                            // This uses the overload that takes the column name as
                                            // a string; the effect on the row is the same as
                                            // passing the column.
                                            row.SetColumnError(_mapName.NameProperty(x=>x.HoTen_ChuHo), AlertResource.Error_CCCDDuplicate);
                                            flagerror = true;
                                        }
                                    }
                                }
                            }
                            else if (listThanhVien.Count() <= 0)
                            {
                                // An empty member list fails the same way as a list with no head.
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)], AlertResource.Error_InvalidData);
                                flagerror = true;
                            }
                        }
                    }
                }
                // The row message is set only when at least one check on the row failed, and any
                // such row makes the method return true.
                if (flagerror)
                {
                    erro = true;
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }
            // True means errors were found, so callers must treat true as failure, not as success.
            return erro;
        }
        #endregion
    }
}
