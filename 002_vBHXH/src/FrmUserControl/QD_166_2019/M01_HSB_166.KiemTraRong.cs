/*
 * Checks every row of a grid's DataTable, writes per-column error messages onto the rows, and
 * reports whether any row failed. KiemTraRong walks the rows, clears errors left by an earlier
 * run, and validates only rows whose HoTen is filled in. Some checks apply to whatever grid is
 * passed: required fields, a 10-character SoBHXH, an 8-character MaNganhang, special characters
 * via regexHoTen, and batch formats via CheckAdditionalBatch. Extra rules are chosen by the grid's
 * Name. One set is for the grid named ViewResource.ChamSocConOm, and a larger set is for
 * grdGiayChuyenTuyen, keyed on the row's eighth and ninth columns and often on the form's
 * ulcbKemHSGiay value.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Data;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true when at least one row received errors. It returns false otherwise,
        /// including when the table has no rows or every row has an empty HoTen. Column names come
        /// from _mapName.NameProperty over hs_M01_HSB_166_dt properties, so the DataTable must
        /// contain columns with those mapped names, or the DataRow string indexer throws. The
        /// method reads the form's state (ulcbKemHSGiay, regexHoTen, _mapName) as well as the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool KiemTraRong(UltraGrid dt)
        {
            // flag marks errors in the current row. flag2 is the method's result and is never
            // reset inside the loop, so one failing row keeps the whole result true.
            bool flag = false;
            bool flag2 = false;
            // The grid's Name picks which extra rule set applies further down. It is compared by
            // exact, case-sensitive string equality.
            string name = dt.Name;
            // DataSource is cast directly to DataTable, so the grid must be bound to a DataTable
            // or the cast throws. Errors are written onto these DataRows, so they stay on the data
            // rather than on grid cells.
            foreach (DataRow row in ((DataTable)dt.DataSource).Rows)
            {
                // Reset for each row so an error in an earlier row does not mark this one.
                flag = false;
                // Clearing first removes column and row errors from a previous validation run.
                // Rows skipped below because HoTen is empty therefore end up with no errors at
                // all.
                row.ClearErrors();
                // Rows with an empty HoTen are treated as unused and are not validated, so a row
                // with other fields filled but no name passes.
                if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HoTen)].IsNotNullOrEmpty())
                {
                    // code7 and code8 are read by position, not by mapped name, so they depend on
                    // the table's column order. A DBNull cell becomes an empty string and matches
                    // none of the codes compared below. Example: if column 8 holds "75", the
                    // NghiDuongThai rule further down applies in grdGiayChuyenTuyen.
                    string code7 = row.ItemArray[7].ToString();
                    string code8 = row.ItemArray[8].ToString();
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HoTen)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HoTen)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    else if (regexHoTen.IsMatch(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HoTen)].ToString()))
                    {
                        // A name that matches the shared regexHoTen pattern gets the
                        // special-character warning instead of being accepted.
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HoTen)], AlertResource.Warning_SpecialCharField);
                        flag = true;
                    }
                    // MaNhomHuong is required whichever grid is passed in.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNhomHuong)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNhomHuong)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    // Only grdGiayChuyenTuyen also requires MaNhomHuongC2.
                    if (name == "grdGiayChuyenTuyen")
                    {
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNhomHuongC2)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNhomHuongC2)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                    }
                    // TuNgayDuyetTruoc becomes required only when PhatSinh_DieuChinh holds a value
                    // that converts to 2. The emptiness test comes first, so ToInt is reached only
                    // for a filled cell; an empty PhatSinh_DieuChinh is reported by its own
                    // required check further down.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhatSinh_DieuChinh)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhatSinh_DieuChinh)].ToInt() == 2 && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TuNgayDuyetTruoc)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TuNgayDuyetTruoc)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    // HinhThucNhan is compared as text, so the cell must render exactly as "2".
                    // Only then are SoTaiKhoan, TenChuTaiKhoan and MaNganhang required.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HinhThucNhan)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.HinhThucNhan)].ToString().Equals("2"))
                    {
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoTaiKhoan)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoTaiKhoan)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TenChuTaiKhoan)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TenChuTaiKhoan)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // MaNganhang is tested for emptiness first and for length only when
                        // filled, so one message is set. Empty gives the required-field text,
                        // while a 7- or 9-character code gives ViewResource.Thongbao_22. Length
                        // counts characters without trimming.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNganhang)].IsNullOrEmpty())
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNganhang)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        else if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNganhang)].ToString().Length != 8)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.MaNganhang)], ViewResource.Thongbao_22);
                            flag = true;
                        }
                    }
                    // The account holder name is checked for special characters whenever it is
                    // filled, even if HinhThucNhan is not "2". An empty name skips this check, so
                    // a required-field error set just above is not replaced.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TenChuTaiKhoan)].IsNotNullOrEmpty() && regexHoTen.IsMatch(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TenChuTaiKhoan)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TenChuTaiKhoan)], AlertResource.Warning_SpecialCharField);
                        flag = true;
                    }
                    // DotBoSung and DotDaGiaiQuyet are optional, but a filled value must pass
                    // CheckAdditionalBatch or the column gets the format warning.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotBoSung)].IsNotNullOrEmpty() && !CheckAdditionalBatch(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotBoSung)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotBoSung)], AlertResource.Warning_CollummFormat);
                        flag = true;
                    }
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotDaGiaiQuyet)].IsNotNullOrEmpty() && !CheckAdditionalBatch(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotDaGiaiQuyet)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DotDaGiaiQuyet)], AlertResource.Warning_CollummFormat);
                        flag = true;
                    }
                    // PhatSinh_DieuChinh is required on its own here, separately from the earlier
                    // rule that reads its value.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhatSinh_DieuChinh)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhatSinh_DieuChinh)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    // SoBHXH must be present and exactly 10 characters long. A 9-character number
                    // gets Warning_MaSoBHXH10 rather than the required-field text.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXH)].IsNullOrEmpty())
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXH)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    else if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXH)].ToString().Length != 10)
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXH)], AlertResource.Warning_MaSoBHXH10);
                        flag = true;
                    }
                    // TuNgayDonVi is required except in grdGiayChuyenTuyen rows whose code8 equals
                    // ViewResource.HTDNSC_S_120, ViewResource.HTDNSC_S_132 or "78". In any other
                    // grid those code8 values exempt nothing. Example: in grdGiayChuyenTuyen with
                    // code8 "78" and no TuNgayDonVi, no error is set.
                    if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TuNgayDonVi)].IsNullOrEmpty()
                        && !(name.Equals("grdGiayChuyenTuyen") && code8.Equals(ViewResource.HTDNSC_S_120))
                        && !(name.Equals("grdGiayChuyenTuyen") && code8.Equals(ViewResource.HTDNSC_S_132))
                        && !(name.Equals("grdGiayChuyenTuyen") && code8.Equals("78")))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.TuNgayDonVi)], AlertResource.Warning_RequiredField);
                        flag = true;
                    }
                    // The name is compared with the text of ViewResource.ChamSocConOm first.
                    // grdGiayChuyenTuyen is tested only if that fails, so a grid matches at most
                    // one of the two rule sets.
                    if (name.Equals(ViewResource.ChamSocConOm))
                    {
                        // NgayNghiTuan is optional but must pass CheckDayOffWeek when filled.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)].IsNotNullOrEmpty() && !CheckDayOffWeek(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)], AlertResource.Warning_CollummFormat);
                            flag = true;
                        }
                        // NgaySinhCon is required here only when ulcbKemHSGiay holds "0" and code7
                        // is "43". ulcbKemHSGiay is a form control, so the outcome depends on its
                        // current selection, not on the row.
                        if (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("43"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                    }
                    else if (name.Equals("grdGiayChuyenTuyen"))
                    {
                        // The same optional-format rule for NgayNghiTuan as in the other grid.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)].IsNotNullOrEmpty() && !CheckDayOffWeek(row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)].ToString()))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNghiTuan)], AlertResource.Warning_CollummFormat);
                            flag = true;
                        }
                        // SoBHXHNND is optional, but a filled value must be exactly 10 characters,
                        // with the same message as SoBHXH.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXHNND)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXHNND)].ToString().Length != 10)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoBHXHNND)], AlertResource.Warning_MaSoBHXH10);
                            flag = true;
                        }
                        // A TuoiThai above 45 is rejected with ViewResource.Waring_B3; 45 itself
                        // passes.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)].ToInt() > 45)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)], ViewResource.Waring_B3);
                            flag = true;
                        }
                        // TuoiThai becomes required when code7 is "82".
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)].IsNullOrEmpty() && code7.Equals("82"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)].IsNullOrEmpty() && code7.Equals("82"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => (int?)o.TuoiThai)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NgaySinhCon is required when any alternative holds. Some codes need it
                        // unconditionally: code7 "22" unless code8 is "76", code7 "40", and code8
                        // "46", "52", "94", "77" or "78". The rest apply only when ulcbKemHSGiay
                        // holds "0". Example: a code7 "19" row with ulcbKemHSGiay "1" passes this
                        // check, while with "0" it fails unless code8 is "75".
                        if ((ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("19") && !code8.Equals("75"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("22") && !code8.Equals("76"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("39"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("40"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("46"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("52"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("66"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("70"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("80"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("88"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("94"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("77"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("78"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("79"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("83"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("89"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("57"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code8.Equals("85"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("58"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)].IsNullOrEmpty() && code7.Equals("87")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgaySinhCon)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // SoCon is required for code7 "19" (unless code8 is "75"), "22", "39",
                        // "40", "41", "48", "58" and "87", whatever ulcbKemHSGiay holds.
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("19") && !code8.Equals("75"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("22"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("39"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("40"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("41"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("48"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("58"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)].IsNullOrEmpty() && code7.Equals("87")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCon)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // SoCCHoacThaiCL is required for code7 "22" or for code8 "46", "52", "88",
                        // "94", "77" or "57".
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code7.Equals("22"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("46"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("52"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("88"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("94"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("77"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)].IsNullOrEmpty() && code8.Equals("57")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.SoCCHoacThaiCL)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // DieuKienKhamThai is required only for code8 "48".
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DieuKienKhamThai)].IsNullOrEmpty() && code8.Equals("48"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.DieuKienKhamThai)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NghiDuongThai is required only for code8 "75". That same code also
                        // exempts code7 "19" rows from the NgaySinhCon and SoCon rules above.
                        if (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NghiDuongThai)].IsNullOrEmpty() && code8.Equals("75"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NghiDuongThai)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NgayNhanCon is always required for code7 "40" and for code8 "94", "77",
                        // "57", "85" or "78". For code8 "79", "83" or "89" it is required only
                        // when ulcbKemHSGiay holds "0".
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code7.Equals("40"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("94"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("77"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("77"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("57"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("85"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("78"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("79"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("83"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)].IsNullOrEmpty() && code8.Equals("89")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayNhanCon)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NgayConChet is required for code8 "74", "86", "46", "52", "94" or "77",
                        // and for "57" only when ulcbKemHSGiay holds "0". A code8 "57" row with
                        // another ulcbKemHSGiay value still needs NgayNhanCon and SoCCHoacThaiCL
                        // but not NgayConChet or NgaySinhCon.
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("74"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("86"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("46"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("52"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("94"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("77"))
                            || (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)].IsNullOrEmpty() && code8.Equals("57")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayConChet)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NgayMeChet is required only when ulcbKemHSGiay holds "0" and code8 is
                        // "71".
                        if (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayMeChet)].IsNullOrEmpty() && code8.Equals("71"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayMeChet)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // NgayKetLuan is required only when ulcbKemHSGiay holds "0" and code8 is
                        // "69".
                        if (ulcbKemHSGiay.Value.ToString().Equals("0") && row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayKetLuan)].IsNullOrEmpty() && code8.Equals("69"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.NgayKetLuan)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // PhauThuatThai32 is required for code8 "68" or "90".
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhauThuatThai32)].IsNullOrEmpty() && code8.Equals("68"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhauThuatThai32)].IsNullOrEmpty() && code8.Equals("90")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.PhauThuatThai32)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                        // ChaNghiChamCon is required for code7 "40" or "48". Example: a code7 "40"
                        // row must carry NgaySinhCon, SoCon, NgayNhanCon and ChaNghiChamCon, so
                        // leaving all four empty sets four column errors on that row.
                        if ((row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.ChaNghiChamCon)].IsNullOrEmpty() && code7.Equals("40"))
                            || (row[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.ChaNghiChamCon)].IsNullOrEmpty() && code7.Equals("48")))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt o) => o.ChaNghiChamCon)], AlertResource.Warning_RequiredField);
                            flag = true;
                        }
                    }
                }
                // A row with any column error also gets the row-level Waring_RowHasError text.
                // Rows without errors keep the empty RowError left by ClearErrors.
                if (flag)
                {
                    flag2 = true;
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }
            // true means at least one row failed validation; false means every validated row
            // passed or no row was validated.
            return flag2;
        }
    }
}
