/*
 * Validates one DataRow of the declaration grid and reports whether it passed, leaving the reasons
 * on the row itself as column errors plus one row-level error. Basic checks run on every editable
 * row: name characters, insurance-number length, required amount and period fields, support not
 * above the total, and email format. A row with XuatTK01 set, while TrangThaiShowTK01 is on, then
 * has its location and hospital codes looked up in the CaseClass lists, its personal and address
 * fields required, and its household appendix checked against the shared listThanhVien. Any other
 * row only requires the insurance number. listThanhVien must be loaded before this runs, because
 * the household checks read it instead of row data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Validates one grid row and returns true only when no check failed. Every failing check
        /// records a column error and the method keeps going, so one pass can flag several columns
        /// at once. A row that IsRowAllowEdit rejects is neither cleared nor checked and always
        /// returns true.
        /// </summary>
        public override bool BatLoiDongCotSai(DataRow row)
        {
            // Despite its name, true means no check has failed. It starts true, is only ever set
            // to false, and is never set back, so a single failure anywhere makes the result
            // false.
            bool statusError = true;
            // A row this check rejects skips ClearErrors as well as validation, so any errors set
            // on it by an earlier pass stay in place.
            if (CheckEnumD03TS595.IsRowAllowEdit(row))
            {
                // Errors from the previous pass are wiped first, so a column fixed since then
                // loses its mark. Without this, stale errors would stay on the row and the grid
                // would still show them.
                row.ClearErrors();
                //KT theo từng cột
                //Ho_ten
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)]))
                {
                    // A name is only checked for special characters when it is present. Leaving it
                    // empty does not trigger an error here.
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.HoTen)].ToString()))
                    {
                        // Every error is placed through row.Table.Columns with the name _mapName
                        // resolves, so the mark lands on the DataColumn bound to that property.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HoTen)], AlertResource.Warning_SpecialCharField);
                        statusError = false;
                    }
                }

                //Maso_bhxh
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MasoBHXH)]) &&
                    row[_mapName.NameProperty(x => x.MasoBHXH)].ToString().Length != 10)
                {
                    // Only the length is checked, and only when a value is present. A 9-character
                    // entry such as "123456789" fails, while any 10 characters pass, digits or
                    // not.
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MasoBHXH)], AlertResource.Warning_MaSoBHXH10);
                    statusError = false;
                }

                //Muc tien     
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MucTien)]))
                {
                    // The level, start month, month count and total below are required on every
                    // checked row, whatever the export flag. The cell-update handler needs both
                    // the level and the months before it fills the total, so an empty one here
                    // often comes with an empty total too.
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MucTien)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Tu thang
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Tuthang)]))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Tuthang)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //So thang
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Sothang)]))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Sothang)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Tong tien
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Tongtien)]))
                {
                    // A missing total is flagged here, and it also stops the support comparison
                    // below from running, so that row gets only the required-field error for the
                    // total.
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Tongtien)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Tien ho tro
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.TienHotro)]) && ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.Tongtien)]))
                {
                    // Both amounts are rounded to whole units before comparing, so fractional
                    // differences cannot trip the check. For example, Tongtien 100000.4 and
                    // TienHotro 100000.3 both round to 100000 and pass. The check runs only when
                    // both amounts are present; a missing Tongtien is flagged separately as
                    // required.
                    if (Math.Round(Convert.ToDecimal(row[_mapName.NameProperty(x => x.Tongtien)]), 0) < Math.Round(Convert.ToDecimal(row[_mapName.NameProperty(x => x.TienHotro)]), 0))
                    {
                        // The error goes on the support column, not on the total. Math.Round on a
                        // decimal rounds midpoints to even, so a support of 100000.5 rounds to
                        // 100000 and passes against a total of 100000, while 100000.6 rounds to
                        // 100001 and fails. Convert.ToDecimal throws if either cell holds text
                        // that is not a number.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TienHotro)], AlertResource.Error_TienHoTro);
                        statusError = false;
                    }
                }

                //Tien tu dong    
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.TienTudong)]))
                {
                    // The cell-update handler fills this share only after certain edits and only
                    // while the cell is empty, so a row can still arrive here without it.
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TienTudong)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Phuong An
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.PA)]))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.PA)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Phương thức chi trả
                if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.Phuongthuc)]))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Phuongthuc)], AlertResource.Warning_RequiredField);
                    statusError = false;
                }

                //Email
                if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.Email_LH)]) &&
                    !ConvertProcess.CheckDataEmail(row[_mapName.NameProperty(x => x.Email_LH)].ToString()))
                {
                    // Whether an address is valid is decided entirely by
                    // ConvertProcess.CheckDataEmail. An empty email is accepted.
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Email_LH)], AlertResource.Error_Format_Email);
                    statusError = false;
                }

                //Xuất tờ khai TK01
                if (TrangThaiShowTK01 && ConvertProcess.ToBool(row[_mapName.NameProperty(x => x.XuatTK01)]))
                {
                    //Matinh_bv
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_BV)]) &&
                        !CaseClass.LstTinhs.Exists(p => p.Matinh == row[_mapName.NameProperty(x => x.MaTinh_BV)].ToString()))
                    {
                        // Code lookups run only when a code is present, and they compare with
                        // exact string equality. Letter case or surrounding spaces therefore make
                        // a code unknown.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_BV)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Matinh_KS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_KS)]) &&
                        !CaseClass.LstTinhs.Exists(p => p.Matinh == row[_mapName.NameProperty(x => x.MaTinh_KS)].ToString()))
                    {
                        // This code is also required further down. An empty one gets only the
                        // required-field error, and a filled but unknown one gets only the
                        // invalid-data error.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_KS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Matinh_NN
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_NN)]) &&
                        !CaseClass.LstTinhs.Exists(p => p.Matinh == row[_mapName.NameProperty(x => x.MaTinh_NN)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_NN)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Matinh_DangSS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_DangSS)]) &&
                        !CaseClass.LstTinhs.Exists(p => p.Matinh == row[_mapName.NameProperty(x => x.MaTinh_DangSS)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_DangSS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Mahuyen_KS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_KS)]) &&
                        !CaseClass.Lstdm_huyens.Exists(p => p.Mahuyen == row[_mapName.NameProperty(x => x.MaHuyen_KS)].ToString().GetValue()))
                    {
                        // District, commune and hospital codes pass through the GetValue extension
                        // before they are compared, while province codes are compared as plain
                        // ToString text.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Mahuyen_NN
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_NN)]) &&
                        !CaseClass.Lstdm_huyens.Exists(p => p.Mahuyen == row[_mapName.NameProperty(x => x.MaHuyen_NN)].ToString().GetValue()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Mahuyen_DangSS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_DangSS)]) &&
                        !CaseClass.Lstdm_huyens.Exists(p => p.Mahuyen == row[_mapName.NameProperty(x => x.MaHuyen_DangSS)].ToString().GetValue()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_DangSS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Maxa_KS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaXa_KS)]) &&
                        !CaseClass.Lstdm_xas.Exists(p => p.Maxa == row[_mapName.NameProperty(x => x.MaXa_KS)].ToString().GetValue()))
                    {
                        // Commune codes are matched against Lstdm_xas. An empty list makes every
                        // filled commune code invalid.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_KS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Maxa_NN
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaXa_NN)]) &&
                        !CaseClass.Lstdm_xas.Exists(p => p.Maxa == row[_mapName.NameProperty(x => x.MaXa_NN)].ToString().GetValue()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_NN)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Maxa_DangSS
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaXa_DangSS)]) &&
                        !CaseClass.Lstdm_xas.Exists(p => p.Maxa == row[_mapName.NameProperty(x => x.MaXa_DangSS)].ToString().GetValue()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaXa_DangSS)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Ma_bv
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.Ma_BV)]) &&
                        !CaseClass.LstBenhviens2.Exists(p => p.Mabv == row[_mapName.NameProperty(x => x.Ma_BV)].ToString().GetValue()))
                    {
                        // Hospital codes are matched against LstBenhviens2 by Mabv.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ma_BV)], AlertResource.Error_InvalidData);
                        statusError = false;
                    }

                    //Ngaysinh
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.NgaySinh)]))
                    {
                        // Birth date, sex, nationality and ethnicity are required only for rows
                        // exported to TK01. Other rows skip these four checks entirely.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NgaySinh)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Gioi tinh
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.GioiTinh)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.GioiTinh)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Quoc tich
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.QuocTich)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.QuocTich)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Dan toc
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DanToc)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.DanToc)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Ten_ChaMe_GiamHo
                    if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].ToString()))
                    {
                        // Unlike the main name check, this one has no presence guard. An empty or
                        // DBNull cell is passed to regexHoTen as an empty string through ToString.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)],
                            AlertResource.Warning_SpecialCharField);
                        statusError = false;
                    }

                    //da co phu luc
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MasoBHXH)]) &&
                        (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DaCoPhuLuc)]) ||
                         row[_mapName.NameProperty(x => x.DaCoPhuLuc)].ToString() == "0"))
                    {
                        // This and the household errors below go to the "DaCoPhuLuc" column by its
                        // literal name rather than through _mapName. Renaming that column requires
                        // changing these strings.
                        row.SetColumnError(row.Table.Columns["DaCoPhuLuc"],
                            AlertResource.Warning_DaCoPhuLuc);
                        // This fires only when the insurance number is empty and the appendix flag
                        // is empty or the text "0". A row that has an insurance number is never
                        // flagged here.
                        statusError = false;
                    }

                    //Hotenchuho va Ma Huyen
                    if (ConvertProcess.ToBool(row[_mapName.NameProperty(x => x.DaCoPhuLuc)]))
                    {
                        // With the appendix flag set, the head's name, province and district are
                        // all required. Any one of them missing reports Warning_MaHuyen on the
                        // DaCoPhuLuc column.
                        if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen_ChuHo)]) ||
                            ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh)]) ||
                            ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen)]))
                        {
                            row.SetColumnError(row.Table.Columns["DaCoPhuLuc"], AlertResource.Warning_MaHuyen);
                            statusError = false;
                        }

                        // This condition is the exact complement of the one above, so for any row
                        // only one of the two blocks runs. The member-list checks happen only when
                        // all three fields are filled.
                        if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen_ChuHo)]) &&
                            ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh)]) &&
                            ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen)]))
                        {
                            // Household checks read listThanhVien, which is shared across rows
                            // rather than stored in this row. A declared appendix with no members
                            // at all is reported as a missing household head.
                            if (listThanhVien.Count() > 0)
                            {
                                // The household head is found by the exact relation text "Chủ sổ".
                                // Any other spelling leaves the list empty and reports a missing
                                // head.
                                List<ThanhVien_595> listCoHo = listThanhVien.Where(p => p.MoiQuanHe == "Chủ sổ").ToList();
                                if (listCoHo.Count() > 0)
                                {
                                    // Every member marked as head must share the row's province
                                    // code. A single mismatch fails the row, and the district is
                                    // not compared.
                                    if (listCoHo.Exists(p => p.MaTinh != row[_mapName.NameProperty(x => x.MaTinh)].ToString()))
                                    {
                                        row.SetColumnError(row.Table.Columns["DaCoPhuLuc"], AlertResource.Warning_MaHuyen);
                                        statusError = false;
                                    }
                                }
                                else
                                {
                                    // Members exist but none is marked as head. This reports the
                                    // same message as an empty member list.
                                    row.SetColumnError(row.Table.Columns["DaCoPhuLuc"], AlertResource.Warning_HoTenChuHo);
                                    statusError = false;
                                }
                            }
                            else
                            {
                                row.SetColumnError(row.Table.Columns["DaCoPhuLuc"], AlertResource.Warning_HoTenChuHo);
                                statusError = false;
                            }
                        }
                    }


                    //Matinh_KS
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_KS)]))
                    {
                        // The KS and NN location fields and the foreign address are required for
                        // TK01 export. Together with the lookups above, each of these codes must
                        // be both present and known.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_KS)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Mahuyen_KS
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_KS)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Ma_nuocngoai
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaTinh_NN)]))
                    {
                        // This required check is on MaTinh_NN, even though its label names a
                        // foreign-country code.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaTinh_NN)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //Mahuyen_NN
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MaHuyen_NN)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }

                    //So_nha_ten_nuoc
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.DiaChi_NN)]))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.DiaChi_NN)], AlertResource.Warning_RequiredField);
                        statusError = false;
                    }
                }
                else
                {
                    //Maso_bhxh
                    if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MasoBHXH)]))
                    {
                        // Outside TK01 export the insurance number is required. This error is set
                        // by column name, while the other checks use the column object.
                        row.SetColumnError(_mapName.NameProperty(x => x.MasoBHXH), AlertResource.Waring_MaSoBHXHBatBuoc);
                        statusError = false;
                    }
                }


                // Any failed check also sets a row-level error, so the grid can mark the whole row
                // as well as the individual columns.
                if (!statusError)
                {
                    // The row error is set once, after every check has run. Because ClearErrors
                    // ran at the start, a row that now passes ends with no row error.
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }

            // The result is true for a valid row or a skipped one, and false once any check
            // failed. The column and row errors stay on the DataRow for the grid to show.
            return statusError;
        }
    }
}
