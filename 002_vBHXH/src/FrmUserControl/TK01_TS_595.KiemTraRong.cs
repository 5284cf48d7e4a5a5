/*
 * Validates every row of the DataTable bound to a grid, typically rows imported from Excel, and
 * reports whether any row failed. For each row it clears old errors, runs name,
 * social-insurance-code, required-field, code-existence and email checks, and records a column
 * error on each failing cell. Any row with at least one failure also gets a row-level error
 * message. Column names come from `_mapName`, and the checks read the shared `regexHoTen`,
 * `listThanhVien` and the `CaseClass` lookup lists. Rows whose HoTen cell is empty skip every
 * check and end up with no errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using CertCheckInfo;
using SD.Ivan.Signning;
using NHibernate.SqlCommand;
using System.ServiceModel;
using nhibernateCor;
using System.Xml.XPath;
using HtmlAgilityPack;
using System.Xml.Xsl;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        #region Kiểm tra rỗng

        /// <summary>
        /// Returns true when at least one row failed a check, and false otherwise, including when
        /// the table has no rows. Errors stay attached to the rows and cells so the grid can
        /// display them. NoInlining stops the JIT from inlining this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public bool KiemTraRong(UltraGrid dt)
        {
            // Kiểm tra có trường nào rỗng hay không
            bool kq = false;
            // Set to true by any failing row and never reset, so it reports on the table as a
            // whole.
            bool kiemtraloi = false; // nếu có lỗi thì kết quả là true, không có lỗi thì false
            // The grid's DataSource must be a DataTable, otherwise this cast throws
            // InvalidCastException before any row is checked.
            foreach (DataRow row in ((DataTable)dt.DataSource).Rows)
            {
                #region Kiểm tra hợp lệ các dòng nhập từ Excel xuống Grid
                // Reset for each row so that one row's failure does not mark the rows after it as
                // failed.
                kq = false;
                // Clears column and row errors from earlier runs, so calling this again after the
                // user edits the data reflects only the current values.
                row.ClearErrors();

                // A DBNull cell turns into an empty string here, so a row with no HoTen is skipped
                // entirely and stays error-free.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                {
                    // A regex match counts as a failure and is reported as a special-character
                    // warning on the HoTen cell.
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen)], AlertResource.Warning_SpecialCharField);
                        kq = true;
                    }
                    // A DataRow cell holds DBNull rather than null for a missing value, and
                    // DBNull.ToString() is empty, so the empty-string check below decides whether
                    // the code is validated.
                    if (row[_mapName.NameProperty(x => x.MaSoBHXH)] !=null)
                    {
                        if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Trim()))
                        {
                            // Length is measured on the untrimmed text. For example, "0123456789"
                            // passes, while the same code with a trailing space (11 characters) or
                            // a 9-digit code fails.
                            if (row[_mapName.NameProperty(x => x.MaSoBHXH)].ToString().Length != 10)
                            {
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaSoBHXH)], AlertResource.Warning_MaSoBHXH10);
                                kq = true;
                            }
                        }
                    }
                    // Flags a missing MaSoBHXH when DaCoPhuLuc is empty or "1". For example, an
                    // empty code with DaCoPhuLuc "1" sets the error on the STT column, while an
                    // empty code with DaCoPhuLuc "0" falls through to the else branch.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaSoBHXH)]) && (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DaCoPhuLuc)]) || row[_mapName.NameProperty(x => x.DaCoPhuLuc)].ToString() == "1"))
                    {
                        row.SetColumnError(row.Table.Columns["STT"], AlertResource.Warning_RequiredField_MaSoBHXH);
                        kq = true;
                    }
                    else
                    {
                        // Reached when MaSoBHXH is filled, or when DaCoPhuLuc holds something
                        // other than "1". Only when the flag converts to true are the
                        // household-head and location checks below applied.
                        if (ConvertProcess.ToBool(row[_mapName.NameProperty(x => x.DaCoPhuLuc)]))
                        {
                            // Fails if any of the household head name, MaTinh or MaHuyen is
                            // missing. The check on the next condition is its exact complement, so
                            // exactly one of the two runs.
                            if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen_ChuHo)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen)]))
                            {
                                row.SetColumnError(row.Table.Columns["STT"], AlertResource.Warning_RequiredField_MaSoBHXH);
                                kq = true;
                            }
                            // With all three values present, the row must match household members
                            // loaded in listThanhVien.
                            if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen_ChuHo)]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh)]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen)]))
                            {
                                // An empty member list means there is nothing to match, which is
                                // treated as a failure (the else branch below).
                                if (listThanhVien.Count() > 0)
                                {
                                    // Matching compares the row's MaTinh and MaHuyen text exactly
                                    // against each member.
                                    List<ThanhVien_595> lstTv = listThanhVien.Where(n => n.MaTinh == row[_mapName.NameProperty(x => x.MaTinh)].ToString() && n.MaHuyen == row[_mapName.NameProperty(x => x.MaHuyen)].ToString()).ToList();
                                    if (lstTv.Count() > 0)
                                    {
                                        // A matching member whose MaBHXH is exactly "" fails the
                                        // row. A member whose MaBHXH is null does not equal "" and
                                        // is not flagged.
                                        if (lstTv.Exists(n => n.MaBHXH == ""))
                                        {
                                            row.SetColumnError(row.Table.Columns["STT"], AlertResource.Warning_RequiredField_MaSoBHXH);
                                            kq = true;
                                        }
                                    }
                                    else
                                    {
                                        // No member shares the row's province and district.
                                        row.SetColumnError(row.Table.Columns["STT"], AlertResource.Warning_RequiredField_MaSoBHXH);
                                        kq = true;
                                    }
                                }
                                else
                                {
                                    row.SetColumnError(row.Table.Columns["STT"], AlertResource.Warning_RequiredField_MaSoBHXH);
                                    kq = true;
                                }
                            }
                        }
                    }

                    // The parent or guardian name is optional, but when present it gets the same
                    // special-character check as HoTen.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].ToString()))
                    {
                        if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)], AlertResource.Warning_SpecialCharField);
                            kq = true;
                        }
                    }

                    // Each required field below is checked separately, so one pass can flag
                    // several cells in the same row.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.NgaySinh)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NgaySinh)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }

                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.GioiTinh)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.GioiTinh)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }

                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.QuocTich)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.QuocTich)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }

                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DanToc)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.DanToc)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }

                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_KS)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_KS)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_KS)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_NN)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_NN)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_NN)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DiaChi_NN)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.DiaChi_NN)], AlertResource.Warning_RequiredField);
                        kq = true;
                    }

                    // MaTinh, MaHuyen, MaXa, bệnh viện kiểm tra tồn tại
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_KS)].ToString()))
                    {
                        // Existence checks run only on non-empty codes, since empty ones were
                        // already reported as required. Codes must equal an entry's Ma exactly, so
                        // "01" and "1" do not match.
                        if (!CaseClass.LstTinhs.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaTinh_KS)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_KS)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }
                    // The same province lookup applied to the MaTinh_NN column.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_NN)].ToString()))
                    {
                        if (!CaseClass.LstTinhs.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaTinh_NN)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_NN)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }

                    // The district code is looked up in the whole district list, without filtering
                    // by the row's province.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_KS)].ToString()))
                    {
                        if (!CaseClass.Lstdm_huyens.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaHuyen_KS)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }
                    // The same district lookup applied to the MaHuyen_NN column.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_NN)].ToString()))
                    {
                        if (!CaseClass.Lstdm_huyens.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaHuyen_NN)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }

                    // Commune codes have no required-field check, so only their existence is
                    // checked here.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaXa_KS)].ToString()))
                    {
                        if (!CaseClass.Lstdm_xas.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaXa_KS)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_KS)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }
                    // The same commune lookup applied to the MaXa_NN column.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaXa_NN)].ToString()))
                    {
                        if (!CaseClass.Lstdm_xas.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaXa_NN)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_NN)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }

                    // The hospital province is optional and is checked against the same province
                    // list as the other province codes.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()))
                    {
                        if (!CaseClass.LstTinhs.Exists(a => a.Ma == row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_BV)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Ma_BV)].ToString()))
                    {
                        // Hospitals are matched on MaBV against the cell text after it passes
                        // through GetValue().
                        if (!CaseClass.LstBenhviens2.Exists(a => a.MaBV == row[_mapName.NameProperty(x => x.Ma_BV)].ToString().GetValue()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ma_BV)], AlertResource.Error_InvalidData);
                            kq = true;
                        }
                    }
                    // Email is optional, and a non-empty value must pass
                    // ConvertProcess.CheckDataEmail.
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Email_LH)].ToString()))
                    {
                        if (ConvertProcess.CheckDataEmail(row[_mapName.NameProperty(x => x.Email_LH)].ToString()) == false)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Email_LH)], AlertResource.RegexCheckEmail);
                            kq = true;
                        }
                    }
                }
                // The row-level message is set only after every column check has run, so it
                // appears whenever at least one cell in the row was flagged.
                if ( kq)
                {
                    kiemtraloi = true;
                    row.RowError = AlertResource.Waring_RowHasError;
                }
                #endregion
            }
            // True tells the caller that at least one row carries errors.
            return kiemtraloi;
        }
        #endregion
    }
}
