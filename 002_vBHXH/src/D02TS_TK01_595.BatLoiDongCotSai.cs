/*
 * Validates one grid row of the D02TS_TK01_595 form and records a message on each failing column,
 * plus a summary on the row itself. The override first clears all old errors, then runs checks
 * only when CheckEnumD02TS595.IsColumnEdit accepts the row; a rejected row comes back valid and
 * error-free. Base field checks always run inside that gate. After them the code takes one of two
 * paths: the TK01 path runs when TrangThaiShowTK01 is set and XuatTK01 is true, and checks lookup
 * codes against the CaseClass lists, the DaCoPhuLuc rules against listThanhVien, and extra
 * required fields; otherwise it only requires MaSoBHXH.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this override into its callers; it has no
        /// effect on the checks.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool BatLoiDongCotSai(DataRow row)
        {
            // Every failed check sets this to false and none sets it back, so the result is false
            // if any check below fails.
            bool isValid = true;
            // Errors from an earlier pass must be cleared first, because each check only adds
            // errors; without this, a cell the user has since corrected would still show its old
            // message.
            row.ClearErrors();
            List<string> listYears = new List<string>() { "-1", "0", "1" };
            // Only rows accepted by IsColumnEdit are checked. For any other row the method returns
            // true with no errors, since the errors were already cleared.
            if (CheckEnumD02TS595.IsColumnEdit(row))
            {
                // HoTen is tested only when it holds a value, and a match of regexHoTen counts as
                // an error. An empty HoTen passes here.
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.HoTen)]) &&
                regexHoTen.IsMatch(row[_mapName.NameProperty(p => p.HoTen)].ToString()))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.HoTen), AlertResource.Warning_SpecialCharField);
                    isValid = false;
                }
                // The Trim applies only to the emptiness test; the length test uses the untrimmed
                // text. "12345" fails because its length is 5, and a 10-digit code with a trailing
                // space fails because its length is 11.
                if (row[_mapName.NameProperty(p => p.MaSoBHXH)] != null &&
                    !string.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaSoBHXH)].ToString().Trim()) &&
                    row[_mapName.NameProperty(p => p.MaSoBHXH)].ToString().Length != 10)
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.MaSoBHXH), AlertResource.Warning_MaSoBHXH10);
                    isValid = false;
                }
                // PA, NoiLamViec and ChucVu are required on every checked row.
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.PA)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.PA), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.NoiLamViec)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.NoiLamViec), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                else
                {
                    // The length limit is tested only after the value is known to be present: 500
                    // characters pass and 501 fail.
                    if (row[_mapName.NameProperty(p => p.NoiLamViec)].ToString().Length > 500)
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.NoiLamViec), AlertResource.ValueMaxLength500);
                        isValid = false;
                    }
                }
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.ChucVu)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.ChucVu), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                // Rows whose STT is 231, 211 or 221 skip this check. Any other row needs TienLuong
                // above zero, so STT 100 with TienLuong 0 or a negative value is flagged.
                if (ConvertProcess.ToInt(row[_mapName.NameProperty(p => p.STT)]) != 231
                    && ConvertProcess.ToInt(row[_mapName.NameProperty(p => p.STT)]) != 211
                    && ConvertProcess.ToInt(row[_mapName.NameProperty(p => p.STT)]) != 221
                    && ConvertProcess.ToDecimal(row[_mapName.NameProperty(p => p.TienLuong)]) <= 0)
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.TienLuong), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                // Email_LH is optional, but any value that is present must pass CheckDataEmail.
                // This call passes the DataColumn rather than its name, which marks the same
                // column.
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.Email_LH)]) &&
                    !ConvertProcess.CheckDataEmail(row[_mapName.NameProperty(p => p.Email_LH)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.Email_LH)], AlertResource.Warning_EmailFormat);
                    isValid = false;
                }
                // NhomChucVu becomes required as soon as either TuNgayChucVu or DenNgayChucVu is
                // filled in. If both dates are empty, an empty NhomChucVu passes.
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.NhomChucVu)]) &&
                    (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.TuNgayChucVu)]) ||
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayChucVu)])))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.NhomChucVu), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                // The dates are compared only when both are present, and only a start strictly
                // after the end fails. Equal dates pass, so 01/03 to 01/03 is accepted.
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.TuNgayChucVu)]) &&
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayChucVu)]) &&
                    ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.TuNgayChucVu)]) > ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.DenNgayChucVu)]))
                {
                    // The message joins the first line of each column's caption, the part before
                    // any '\n', and adds the resource text. Only the start-date column receives
                    // the error.
                    row.SetColumnError(_mapName.NameProperty(p => p.TuNgayChucVu),
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.TuNgayChucVu)].Caption.Split('\n')[0] + ",\n" +
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.DenNgayChucVu)].Caption.Split('\n')[0] + ".\n" +
                        AlertResource.Warning_RequireNumber1Month);
                    isValid = false;
                }
                // This uses the same rule as NhomChucVu: filling in either HDLD date makes
                // LoaiHDLD required.
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.LoaiHDLD)]) &&
                    (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.TuNgayHDLD)]) ||
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayHDLD)])))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.LoaiHDLD), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.TuNgayHDLD)]) &&
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayHDLD)]) &&
                    ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.TuNgayHDLD)]) > ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.DenNgayHDLD)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.TuNgayHDLD),
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.TuNgayHDLD)].Caption.Split('\n')[0] + ",\n" +
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.DenNgayHDLD)].Caption.Split('\n')[0] + ".\n" +
                        AlertResource.Warning_RequireNumber1Month);
                    isValid = false;
                }
                // The DocHai date pair has an order check only; unlike the other two pairs, it has
                // no required type column.
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.TuNgayDocHai)]) &&
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayDocHai)]) &&
                    ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.TuNgayDocHai)]) > ConvertProcess.CastDateTime(row[_mapName.NameProperty(p => p.DenNgayDocHai)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.TuNgayDocHai),
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.TuNgayDocHai)].Caption.Split('\n')[0] + ",\n" +
                        "- " + row.Table.Columns[_mapName.NameProperty(p => p.DenNgayDocHai)].Caption.Split('\n')[0] + ".\n" +
                        AlertResource.Warning_RequireNumber1Month);
                    isValid = false;
                }
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.LoaiHDLD)])
                    && row[_mapName.NameProperty(p => p.LoaiHDLD)].ToString() == "1"
                    && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.DenNgayHDLD)]))
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.DenNgayHDLD), AlertResource.Warning_RequiredField);
                }
                // This check adds a third condition, isD02Tk01, on top of XuatTK01 being true and
                // NgaySinh being empty. Because SetColumnError replaces a column's message, a
                // second NgaySinh error from the TK01 path just rewrites the same text.
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.NgaySinh)]) &&
                    ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.XuatTK01)]) &&
                    ConvertProcess.ToBool(row[_mapName.NameProperty(p => p.XuatTK01)]) && this.isD02Tk01)
                {
                    row.SetColumnError(_mapName.NameProperty(p => p.NgaySinh), AlertResource.Warning_RequiredField);
                    isValid = false;
                }
                // The TK01 path needs both the form flag and a true XuatTK01 on the row. If either
                // is false, the else branch below runs instead.
                if (this.TrangThaiShowTK01 && ConvertProcess.ToBool(row[_mapName.NameProperty(p => p.XuatTK01)]))
                {
                    // Each code check below runs only when the code is present and tests for an
                    // exact, case-sensitive match against the code field of the matching CaseClass
                    // list. Empty codes are left to the required-field checks further down.
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh_BV)]) &&
                        !CaseClass.LstTinhs.Exists(t => t.MaTinh == row[_mapName.NameProperty(p => p.MaTinh_BV)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaTinh_BV), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    // MaXa_KS and MaXa_NN are both looked up in Lstdm_xas by MaXa.
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaXa_KS)]) &&
                       !CaseClass.Lstdm_xas.Exists(x => x.MaXa == row[_mapName.NameProperty(p => p.MaXa_KS)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaXa_KS), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaXa_NN)]) &&
                        !CaseClass.Lstdm_xas.Exists(x => x.MaXa == row[_mapName.NameProperty(p => p.MaXa_NN)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaXa_NN), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    // Ma_BV is looked up in LstBenhviens2, not in any other hospital list.
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.Ma_BV)]) &&
                        !CaseClass.LstBenhviens2.Exists(t => t.MaBenhVien == row[_mapName.NameProperty(p => p.Ma_BV)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.Ma_BV), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    // Both MaHuyen codes are looked up in Lstdm_huyens, and both MaTinh codes
                    // below are looked up in LstTinhs.
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen_KS)]) &&
                        !CaseClass.Lstdm_huyens.Exists(h => h.MaHuyen == row[_mapName.NameProperty(p => p.MaHuyen_KS)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaHuyen_KS), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen_NN)]) &&
                        !CaseClass.Lstdm_huyens.Exists(h => h.MaHuyen == row[_mapName.NameProperty(p => p.MaHuyen_NN)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaHuyen_NN), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh_KS)]) &&
                        !CaseClass.LstTinhs.Exists(h => h.MaTinh == row[_mapName.NameProperty(p => p.MaTinh_KS)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaTinh_KS), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh_NN)]) &&
                        !CaseClass.LstTinhs.Exists(h => h.MaTinh == row[_mapName.NameProperty(p => p.MaTinh_NN)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaTinh_NN), AlertResource.Error_InvalidData);
                        isValid = false;
                    }
                    // A row without MaSoBHXH must have DaCoPhuLuc set to true; an empty or false
                    // DaCoPhuLuc is flagged.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaSoBHXH)]) &&
                        (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.DaCoPhuLuc)]) ||
                        !ConvertProcess.ToBool(row[_mapName.NameProperty(p => p.DaCoPhuLuc)])))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaSoBHXH)]) &&
                        ConvertProcess.StrIsNullOrEmpty(row[_mapName.NameProperty(p => p.XuatTK01)].ToString()) == true)
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.XuatTK01), "Tr??ng h?p HS kh¶ i÷m ph?i thì b?t bu?c ph?i chon ho?c là Chua có phi?u K².");
                        isValid = false;
                    }

                    // When DaCoPhuLuc is true, the household fields HoTen_ChuHo, MaTinh and
                    // MaHuyen must all be present. If any of them is missing, the listThanhVien
                    // checks below are skipped.
                    if (ConvertProcess.ToBool(row[_mapName.NameProperty(p => p.DaCoPhuLuc)]))
                    {
                        if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.HoTen_ChuHo)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh)]) || ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen)]))
                        {
                            row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_PhieuK2_CapThe);
                            isValid = false;
                        }
                        if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.HoTen_ChuHo)]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh)]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen)]))
                        {
                            // An empty listThanhVien is flagged with
                            // Warning_DaCoPhuLuc_NeedInfoMember, as the else branch below shows.
                            if (listThanhVien.Count() > 0)
                            {
                                // lstCheck holds the members whose MaSoBHXH differs from this
                                // row's code. If it ends up empty, meaning every member has this
                                // row's code, the row is also flagged with the need-info message.
                                List<ThanhVien_595> lstCheck = listThanhVien.Where(x => x.MaSoBHXH != row[_mapName.NameProperty(p => p.MaSoBHXH)].ToString()).ToList();
                                if (lstCheck.Count() > 0)
                                {
                                    if (lstCheck.Exists(x => x.MaSoBHXH == row[_mapName.NameProperty(p => p.MaSoBHXH)].ToString()))
                                    {
                                        row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_PhieuK2_CapThe);
                                        isValid = false;
                                    }
                                    else
                                    {
                                        // The members are grouped by MaSoBHXH, and any code that
                                        // appears more than once is flagged. For example, with
                                        // this row's code C and members A, B, B, group B has 2
                                        // entries and sets the error. The loop does not stop at
                                        // the first hit, but setting the same message again
                                        // changes nothing.
                                        List<IGrouping<string, ThanhVien_595>> lstRep = lstCheck.GroupBy(x => x.MaSoBHXH).ToList();
                                        foreach (var item in lstRep)
                                        {
                                            if (lstCheck.Where(x => x.MaSoBHXH == item.Key).Count() > 1)
                                            {
                                                row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_PhieuK2_CapThe);
                                                isValid = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_DaCoPhuLuc_NeedInfoMember);
                                    isValid = false;
                                }
                            }
                            else
                            {
                                row.SetColumnError(_mapName.NameProperty(p => p.DaCoPhuLuc), AlertResource.Warning_DaCoPhuLuc_NeedInfoMember);
                                isValid = false;
                            }
                        }
                    }
                    // This check has no presence test. An empty Ten_ChaMe_GiamHo becomes empty
                    // text, so it passes unless regexHoTen matches empty text.
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(p => p.Ten_ChaMe_GiamHo)].ToString()))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.Ten_ChaMe_GiamHo), AlertResource.Warning_SpecialCharField);
                        isValid = false;
                    }
                    // NgaySinh, GioiTinh, QuocTich and DanToc are required on the TK01 path. This
                    // holds whatever isD02Tk01 is.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.NgaySinh)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.NgaySinh), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.GioiTinh)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.GioiTinh), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.QuocTich)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.QuocTich), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.DanToc)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.DanToc), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    // The code checks above rejected unknown codes; these checks reject empty
                    // ones. The two cannot both fire on the same column, because the code checks
                    // skip empty values.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh_KS)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaTinh_KS), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen_KS)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaHuyen_KS), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaTinh_NN)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaTinh_NN), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaHuyen_NN)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaHuyen_NN), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }

                    // DiaChi_NN is the last required field on the TK01 path; it has no lookup
                    // check.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.DiaChi_NN)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.DiaChi_NN), AlertResource.Warning_RequiredField);
                        isValid = false;
                    }
                }
                else
                {
                    // Outside the TK01 path, MaSoBHXH is the only extra requirement. Its message
                    // comes from Warning_NhapTk01_NgaySinh.
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MaSoBHXH)]))
                    {
                        row.SetColumnError(_mapName.NameProperty(p => p.MaSoBHXH), AlertResource.Warning_NhapTk01_NgaySinh);
                        isValid = false;
                    }
                }
            }

            // The row-level text is set only when some check failed, so the grid shows a summary
            // marker in addition to the cell messages. On a valid row, RowError stays empty
            // because ClearErrors reset it.
            if (!isValid)
            {
                row.RowError = AlertResource.Waring_RowHasError;
            }

            // Callers get the same answer the row's error state shows. It is true only when no
            // check flagged a column, with the DenNgayHDLD check above as the only exception.
            return isValid;
        }
    }

}
