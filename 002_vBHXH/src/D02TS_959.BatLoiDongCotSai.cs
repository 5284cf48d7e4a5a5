/*
 * Validates one row of the form's grid: it marks failing cells with DataRow column errors and
 * returns false when any check fails. It first resets errors on six columns. Checks then run only
 * when CheckEnumD02TS959.IsColumnEdit accepts the row and LoiDong holds non-blank text. The column
 * named by column1 is left out of its own emptiness or positivity check. When MucDong and
 * HeSoLuong both pass, MucDong is compared with a regional amount looked up through DanhMucToolCls
 * for ThongTinCongTy.MaVung.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using vBHXHSig;
using nhibernateCor.Domain;
#endregion

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            // oke starts true and is only ever set to false, so one failed check makes the result
            // false even when later checks pass.
            bool oke = true;
            // Errors left by an earlier validation of this row are reset on all six columns, so a
            // corrected cell no longer shows its old message.
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.MucDong)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.HeSoLuong)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.TuThangNam)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.SoDinhDanh)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.PA)], "");
            row.SetColumnError(row.Table.Columns["LoiDong"], "");
            // When IsColumnEdit returns false, no check runs and the method returns true with the
            // errors just reset.
            if (CheckEnumD02TS959.IsColumnEdit(row))
            {
                #region Kiểm tra lỗi phương án
                #region kiểm tra trống
                // LoiDong is trimmed before the test, so a value made only of spaces counts as
                // empty and the row skips every check below.
                if (row["LoiDong"] != null && !string.IsNullOrEmpty(row["LoiDong"].ToString().Trim()))
                {
                    if (!string.IsNullOrEmpty(row["LoiDong"].ToString()) &&
                        column1.ColumnName != _mapName.NameProperty(p => p.PA))
                    {
                        // A missing DataRow value is DBNull rather than null, and its ToString
                        // gives an empty string, so the IsNullOrEmpty test catches it.
                        if (row[_mapName.NameProperty(p => p.PA)] == null ||
                            string.IsNullOrEmpty(row[_mapName.NameProperty(p => p.PA)].ToString().Trim()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.PA)],
                                "Bạn chưa nhập thông tin của dòng !");
                            oke = false;
                        }
                    }
                    if (!string.IsNullOrEmpty(row["LoiDong"].ToString()) &&
                        column1.ColumnName != _mapName.NameProperty(p => p.TuThangNam))
                    {
                        if (row[_mapName.NameProperty(p => p.TuThangNam)] == null ||
                            string.IsNullOrEmpty(row[_mapName.NameProperty(p => p.TuThangNam)].ToString().Trim()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.TuThangNam)],
                                "Dòng của phương án là phụ cấp thì không được nhập thời điểm !");
                            oke = false;
                        }
                    }
                    // KiemTra1 and KiemTra2 record whether MucDong and HeSoLuong hold a positive
                    // number. Each stays true when its column is the one being edited, because its
                    // check is then skipped.
                    bool KiemTra1 = true;
                    bool KiemTra2 = true;

                    #region Kiểm tra cột mức đóng

                    if (!string.IsNullOrEmpty(row["LoiDong"].ToString()) &&
                        column1.ColumnName != _mapName.NameProperty(p => p.MucDong))
                    {
                        if (row[_mapName.NameProperty(p => p.MucDong)] != null)
                        {
                            if (
                                !string.IsNullOrEmpty(row[_mapName.NameProperty(p => p.MucDong)].ToString().Trim()))
                            {
                                // Zero or a negative amount counts the same as an empty cell, so a
                                // MucDong of 0 or -5 sets KiemTra1 to false.
                                if (Convert.ToDouble(row[_mapName.NameProperty(p => p.MucDong)]) <= 0)
                                {
                                    KiemTra1 = false;
                                }
                            }
                            else
                            {
                                KiemTra1 = false;
                            }
                        }
                        else
                        {
                            KiemTra1 = false;
                        }
                    }

                    #endregion

                    #region kiểm tra hệ số lượng

                    if (!string.IsNullOrEmpty(row["LoiDong"].ToString()) &&
                        column1.ColumnName != _mapName.NameProperty(p => p.HeSoLuong))
                    {
                        if (row[_mapName.NameProperty(p => p.HeSoLuong)] != null)
                        {
                            if (
                                !string.IsNullOrEmpty(row[_mapName.NameProperty(p => p.HeSoLuong)].ToString().Trim()))
                            {
                                // HeSoLuong follows the same rule as MucDong, so an empty, zero or
                                // negative value sets KiemTra2 to false.
                                if (Convert.ToDouble(row[_mapName.NameProperty(p => p.HeSoLuong)]) <= 0)
                                {
                                    KiemTra2 = false;
                                }
                            }
                            else
                            {
                                KiemTra2 = false;
                            }
                        }
                        else
                        {
                            KiemTra2 = false;
                        }
                    }

                    #endregion

                    // The error is set only when both values failed and position 53 of ItemArray
                    // starts with "2". If MucDong is being edited, KiemTra1 stays true, so this
                    // branch cannot fire for that edit.
                    if (KiemTra1 == false && KiemTra2 == false)
                    {
                        if (row.ItemArray[53].ToString().StartsWith("2"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.MucDong)],
                                "Dòng của phương án không phải là phụ cấp thì bạn phải nhập đầy đủ thông tin !");
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.HeSoLuong)],
                                "Dòng của phương án không phải là phụ cấp thì bạn phải nhập đầy đủ thông tin !");
                            oke = false;
                        }
                    }

                    // The regional comparison runs only when both columns passed. If only one
                    // passed, neither this check nor the one above reports an error.
                    if (KiemTra1 && KiemTra2)
                    {
                        DanhMucToolCls cl = new DanhMucToolCls();
                        // The first area entry whose MaKhuVuc contains "0" is used. If there is
                        // none, the comparison is skipped, and GetMlttVung is called a second time
                        // inside.
                        if (cl.GetMlttVung(ThongTinCongTy.MaVung)
                                .FirstOrDefault(p => p.MaKhuVuc.Contains("0")) != null)
                        {
                            // With a MucDong of 4000000 and a Tien of 4500000, the test is true,
                            // so MucDong gets the error and oke becomes false.
                            if (row[_mapName.NameProperty(p => p.MucDong)].ToDouble() <
                                cl.GetMlttVung(ThongTinCongTy.MaVung).FirstOrDefault(p => p.MaKhuVuc.Contains("0"))
                                    .Tien)
                            {
                                row.SetColumnError(row.Table.Columns[_mapName.NameProperty(p => p.MucDong)],
                                    "Số tiền mệnh giá không được nhỏ hơn mức lương tối thiểu vùng !");
                                oke = false;
                            }
                        }
                    }
                }
                #endregion
                #endregion
            }
            // The result is true only if no check above set oke to false. The marked column errors
            // stay on the row for the grid to show.
            return oke;
        }
    }
}
