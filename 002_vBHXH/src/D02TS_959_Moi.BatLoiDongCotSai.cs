/*
 * Checks one grid row of this form, marks each bad cell with a column error, and returns whether
 * the row passed. Errors left from an earlier pass are cleared first, so the grid shows only the
 * current result. The checks run only when CheckEnumD02TS959.IsColumnEdit accepts the row and the
 * CBDAKHAITHAC cell holds text. Every failed check uses MessageConstant.MessagePhanQuyenNgaySua.
 */
using System;
using System.Data;
using System.Windows.Forms;
using nhibernateDa;
using nhibernateCor.Domain;
using Infragistics.Win;
using vBHXH.Utils;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace vBHXH
{
    public partial class D02TS_959_Moi : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// A failed check does not stop the method, so every bad cell in the row is marked in one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BatLoiDongCotSai(DataRow row)
        {
            bool ok = true;
            // An empty string clears the error on that cell, so these eight calls reset the row
            // before any check sets a new error.
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MucDong)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HeSoLuong)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TuThangNam)], "");
            row.SetColumnError(row.Table.Columns["CBDAKHAITHAC"], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.SoDinhDanh)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.PA)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NGAYSINH)], "");
            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NGAYCMND)], "");
            // If the row is not editable, or CBDAKHAITHAC is blank, no check runs and the method
            // returns true with all errors cleared.
            if (CheckEnumD02TS959.IsColumnEdit(row))
            {
                if (row["CBDAKHAITHAC"] != null && !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString().Trim()))
                {
                    string maCanBo = row["CBDAKHAITHAC"].ToString().Trim();
                    // Any of these five characters in the trimmed code rejects it, so "AB#1" fails
                    // and "AB-1" passes.
                    if (maCanBo.Contains('~') || maCanBo.Contains('`') || maCanBo.Contains('#') || maCanBo.Contains('^') || maCanBo.Contains('|'))
                    {
                        row.SetColumnError(row.Table.Columns["CBDAKHAITHAC"], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                    // ToString turns a DBNull cell into an empty string, so DBNull, empty and
                    // whitespace-only values of PA all count as missing.
                    if ((row[_mapName.NameProperty(x => x.PA)] != null ? String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.PA)].ToString().Trim()) : true) &&
                        !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.PA)], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                    if ((row[_mapName.NameProperty(x => x.TuThangNam)] != null ? String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.TuThangNam)].ToString().Trim()) : true) &&
                        !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.TuThangNam)], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                    // A date that still contains the unfilled pattern "__/__/____" is rejected,
                    // but a fully blank date passes this check.
                    if ((row[_mapName.NameProperty(x => x.NGAYSINH)] != null ? !String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.NGAYSINH)].ToString().Trim()) : false) &&
                        !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString()) &&
                        row[_mapName.NameProperty(x => x.NGAYSINH)].ToString().Contains("__/__/____"))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NGAYSINH)], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                    if ((row[_mapName.NameProperty(x => x.NGAYCMND)] != null ? !String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.NGAYCMND)].ToString().Trim()) : false) &&
                        !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString()) &&
                        row[_mapName.NameProperty(x => x.NGAYCMND)].ToString().Contains("__/__/____"))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.NGAYCMND)], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                    // MucDong fails when it is blank or not above zero, such as 0 or -5. This
                    // check applies only when the value at column index 35 equals
                    // Constant.DongBHXH or Constant.DongThanNhan. The blank test runs first, so
                    // the double? cast only sees a non-blank value.
                    if ((row[_mapName.NameProperty(x => x.MucDong)] != null ? (String.IsNullOrEmpty(row[_mapName.NameProperty(x => x.MucDong)].ToString().Trim()) || !((double?)row[_mapName.NameProperty(x => x.MucDong)] > 0)) : true) &&
                        !String.IsNullOrEmpty(row["CBDAKHAITHAC"].ToString()) && new[] { Constant.DongBHXH, Constant.DongThanNhan }.Contains(row[35].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.MucDong)], MessageConstant.MessagePhanQuyenNgaySua);
                        ok = false;
                    }
                }
            }

            // True means this method set no error on any cell in the row.
            return ok;
        }
    }
}
