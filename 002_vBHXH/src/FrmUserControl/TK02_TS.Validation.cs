/*
 * Checks the rows of the ugDanhSach grid's DataTable and marks bad cells through
 * ValidateHighlight, returning true when any problem is found. ValidateData starts from the
 * grid-level InputValidate result. It then checks each row's NgayCap and NgaySinh against each
 * other and against today. It calls KiemTraRong at the end so that an all-blank table also counts
 * as a failure. KiemTraTrungNhau applies the same marking approach to duplicate values in one
 * named column.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// A return of true means at least one problem was marked, or the table has no filled cell.
        /// </summary>
        public override bool ValidateData()
        {
            Boolean v = false;
            // The explicit cast throws if the grid is bound to anything other than a DataTable.
            var dt = (DataTable)ugDanhSach.DataSource;

            if (InputValidate != null)
                v = ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);

            foreach (DataRow dr in dt.Rows)
            {
                // Records that the two-date block ran on this row, so the birth-date block further
                // down does not clear NgaySinh marks it may have set.
                bool daKiemHaiNgay = false;
                if (!string.IsNullOrEmpty(dr[mapName.NameProperty(x => x.NgayCap)].ToString()) &&
                    !string.IsNullOrEmpty(dr[mapName.NameProperty(x => x.NgaySinh)].ToString())
                    )
                {
                    daKiemHaiNgay = true;
                    ValidateHighlight.HighlightColumnInColumnClear(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)]);
                    ValidateHighlight.HighlightColumnInColumnClear(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)]);
                    // These casts assume DateTime cells. A DBNull cell never reaches them because
                    // DBNull.ToString() is empty, so the emptiness test above fails first.
                    DateTime CreatDate = (DateTime)dr[mapName.NameProperty(x => x.NgayCap)];
                    DateTime BirthDate = (DateTime)dr[mapName.NameProperty(x => x.NgaySinh)];
                    if (CreatDate < BirthDate)
                    {
                        //bôi màu dòng
                        ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)], "Ngày cấp phải lớn hơn ngày sinh");
                        ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)], "Ngày cấp phải lớn hơn ngày sinh");

                        // This clears the issue date on row dr.
                        dr[mapName.NameProperty(x => x.NgayCap)] = DBNull.Value;
                        v = true;
                    }
                    // Equal dates give an age of zero and are checked by the age rule below.
                    if (CreatDate >= BirthDate)
                    {
                        // Compares full years: the person must have turned 14 by the issue date.
                        if (BirthDate.AddYears(14) > CreatDate)
                        {
                            //bôi màu dòng
                            ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)], "Tổng tuổi nhỏ hơn 14 tuổi");
                            ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)], "Tổng tuổi nhỏ hơn 14 tuổi");

                            // Nulling the issue date makes the issue-date block below skip this
                            // row, so its clear call cannot remove these marks. For example, an
                            // issue date one day before the 14th birthday makes AddYears(14) later
                            // than the issue date, so the row is flagged.
                            dr[mapName.NameProperty(x => x.NgayCap)] = DBNull.Value;
                            v = true;
                        }
                    }
                }


                //Kiểm tra ngày cấp thẻ lớn hơn ngày hiện tại
                if (!string.IsNullOrEmpty(dr[mapName.NameProperty(x => x.NgayCap)].ToString()))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)]);
                    DateTime NgayCap = (DateTime)dr[mapName.NameProperty(x => x.NgayCap)];
                    DateTime now = DateTime.Today;
                    // Today itself also fails, because DateTime.Today has a zero time part and the
                    // test uses >=.
                    if ((NgayCap) >= now)
                    {
                        //bôi màu dòng
                        ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)], "Ngày cấp phải nhỏ hơn ngày hiện tại");
                        v = true;
                    }
                    if (NgayCap < now)
                    {
                        double bCheckTuoi = (now - NgayCap).TotalDays;

                        // Divides by 365 with no leap-day allowance. A gap of 36,600 days gives
                        // about 100.3 and is flagged. The limit of 36,500 days falls roughly 24
                        // days short of 100 calendar years.
                        if ((bCheckTuoi / 365) > 100)
                        {
                            ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgayCap)], "Ngày cấp phải nhỏ hơn 100 năm");
                            v = true;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(dr[mapName.NameProperty(x => x.NgaySinh)].ToString()))
                {
                    // When the two-date block has already run, skipping the clear keeps any order
                    // or age-14 marks it placed on NgaySinh.
                    if (!daKiemHaiNgay)
                        ValidateHighlight.HighlightColumnInColumnClear(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)]);
                    DateTime BirthDate = (DateTime)dr[mapName.NameProperty(x => x.NgaySinh)];
                    DateTime now = DateTime.Today;
                    if ((BirthDate) >= now)
                    {
                        //bôi màu dòng
                        ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)], "Ngày sinh phải nhỏ hơn ngày hiện tại");
                        v = true;
                    }
                    // A future birth date gives a negative day count, so only the "before today"
                    // message fires, not the 130-year one.
                    double bCheckTuoi = (now - BirthDate).TotalDays;
                    if ((bCheckTuoi / 365) > 130)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(dr, dr.Table.Columns[mapName.NameProperty(x => x.NgaySinh)], "Ngày sinh phải nhỏ hơn 130 năm");
                        v = true;
                    }
                }
            }
            // An empty or all-blank table returns true no matter what v holds.
            if (!KiemTraRong(dt))
            {
                return true;
            }
            return v;
        }
        /// <summary>
        /// Flags every row whose text in the given column equals that of another row and passes
        /// StrNotNullOrEmpty. Both rows of each pair are marked. Returns false when the table has
        /// one row or none.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool flag = false;
            if (dt.Rows.Count > 1)
            {
                for (Int32 k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                for (Int32 i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (Int32 j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            flag = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Sổ đăng ký trùng nhau");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Sổ đăng ký trùng nhau");
                            // The break stops only the inner loop. With three equal rows, i=0
                            // marks rows 0 and 1, and i=1 marks rows 1 and 2, so all three end up
                            // marked.
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns true as soon as any cell of any row has text passing StrNotNullOrEmpty. It
        /// returns false for a table with no rows or only blank cells.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool bCheck = false;
            if (dt.Rows.Count >= 1)
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    for (Int32 j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            bCheck = true;
                            // This exits only the column loop. The row loop keeps going, but
                            // bCheck stays true.
                            break;
                        }
                    }
                }
            }
            return bCheck;
        }
    }
}
