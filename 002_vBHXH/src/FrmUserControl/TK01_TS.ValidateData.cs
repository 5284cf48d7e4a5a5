/*
 * Validates the rows of the ugDanhSach grid and returns true when any check fails. Required-field
 * errors come from ValidateHighlight.UltraGridError. Then come a rule on three foreign-worker
 * columns and the KiemTraTrungNhau checks on HDLDSo and MaNhanVien. Last comes a per-row pass over
 * four date columns that highlights each bad cell with a message and sometimes blanks a cell.
 * Column names are resolved through _mapName.NameProperty on hs_TK01TS_dt, so the grid's DataTable
 * must use those mapped names.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Linq;
    using vBHXH.Base;
    using vBHXH.Properties;
    using vBHXH.Utils;
    using tEmJcLITC8aeWAqhPA;

    public partial class TK01_TS : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Gets its result by folding every failed check into one flag, so true means "invalid" and
        /// false means every check passed. The date loop keeps running after a failure, so each bad
        /// cell in each row gets its own highlight. The method does not stop at the first error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // The grid must be bound to a DataTable; every later check reads rows and columns from
            // this table rather than from the grid cells.
            System.Data.DataTable dataSource = (System.Data.DataTable) this.ugDanhSach.DataSource;
            // Starts false. Each step below can only set it to true, except the KiemTraTrungNhau
            // calls, which assign their own result but run only while it is still false.
            bool blValidateData = false;
            // kiểm tra check bắt buộc
            if (this.InputValidate != null)
            {
                // Runs only when an InputValidate set exists; its boolean result is ORed into the
                // flag.
                bool blErrorText = ValidateHighlight.UltraGridError(this.ugDanhSach,
                    this.InputValidate);
                if (blErrorText) blValidateData |= blErrorText;
            }

            // True when at least one row has a non-empty, nonzero LaoDongNuocNgoai, a non-empty,
            // nonzero CapPhepLDNNThuocDoiTuong, and an empty SoCapPhepLDNN. For example, values 1,
            // 1 and blank make the row count. Both numeric columns are read through ToString and
            // Convert.ToInt32, so they must hold integer text when not blank.
            var blDuLieu = dataSource.Rows.Cast<System.Data.DataRow>()
                .Select(row => !string.IsNullOrEmpty(row["LaoDongNuocNgoai"].ToString()) &&
                               Convert.ToInt32(row["LaoDongNuocNgoai"].ToString()) != 0 &&
                               !string.IsNullOrEmpty(row["CapPhepLDNNThuocDoiTuong"].ToString()) &&
                               Convert.ToInt32(row["CapPhepLDNNThuocDoiTuong"].ToString()) != 0 &&
                               string.IsNullOrEmpty(row["SoCapPhepLDNN"].ToString())).Any(er => er);
            // Sets the flag only when no earlier error did, so the net effect is an OR with the
            // earlier result.
            if (!blValidateData && blDuLieu)
            {
                blValidateData = true;
            }

            // check trùng số hợp đồng lao động
            if (!blValidateData)
                blValidateData = KiemTraTrungNhau(dataSource,
                 this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDSo));// check hop dong lao dong so

            // Runs the same KiemTraTrungNhau call on MaNhanVien, but only when the HDLDSo call and
            // every earlier step left the flag false.
            if (!blValidateData)
                blValidateData = KiemTraTrungNhau(dataSource,
                 this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.MaNhanVien));

            // check ngày cấp, ngày sinh, ngày tham gia, ngày quyết định
            foreach (System.Data.DataRow row in dataSource.Rows)
            {
                // The four date columns of this row are passed to HighlightColumnInColumnClear
                // before any date rule is tested on them.
                ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)]);
                ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)]);
                ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)]);
                ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.QuyetDinhNgay)]);

                // DBNull.ToString() yields an empty string, so blank cells become "" here. The
                // IsNullOrEmpty guards below then skip every rule that needs that value.
                var ngayCap = row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)].ToString();
                var ngaySinh = row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].ToString();
                var tgThamGia = row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)].ToString();
                var qdNgay = row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.QuyetDinhNgay)].ToString();

                // The paired rules need both the issue date and the birth date; if either is
                // blank, neither is tested.
                if (!string.IsNullOrEmpty(ngayCap) && !string.IsNullOrEmpty(ngaySinh))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)]);
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)]);
                    // A birth date on or after the issue date flags both columns. Only NgayCap is
                    // then set to DBNull. That cell belongs to the grid's active row, taken from
                    // ActiveCell, not from the loop variable.
                    if ((DateTime.Parse(ngaySinh)) >= (DateTime.Parse(ngayCap)))
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgayCap)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(3883));
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgaySinh)], GOZuFrNRq1XKEntOOO.RKjsGMCY9(3884));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                    // Subtracts only the Year parts, so months and days are ignored. For example,
                    // a birth year of Y and an issue year of Y+13 give 13, which is under 14 and
                    // fails. Issue year Y+14 passes whatever the months.
                    if (((DateTime.Parse(ngayCap)).Year - (DateTime.Parse(ngaySinh)).Year) < 14)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgayCap)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(3887));
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgaySinh)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(3887));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                }

                // Checks the issue date alone, whether or not a birth date is present.
                if (!string.IsNullOrEmpty(ngayCap))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)]);
                    // An issue date of today or later is flagged, but the cell keeps its value.
                    if ((DateTime.Parse(ngayCap)) >= DateTime.Today)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgayCap)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(3917));
                        blValidateData = true;
                    }
                    // Elapsed days divided by 365 approximates years without leap days. For
                    // example, 36,600 days gives about 100.3, which is over 100 and is flagged and
                    // cleared. 36,500 days gives exactly 100 and passes.
                    var d = ((DateTime.Today) - (DateTime.Parse(ngayCap))).TotalDays;
                    if (((d / 365) > 100))
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgayCap)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(3921));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgayCap)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                }

                // ngày sinh quá 130 tuổi thì không cho nhập
                if (!string.IsNullOrEmpty(ngaySinh))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)]);
                    // A birth date of today or later is flagged, and the NgaySinh cell of the
                    // active grid row is set to DBNull.
                    if ((DateTime.Parse(ngaySinh)) >= DateTime.Today)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgaySinh)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(4211));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                    var d = ((DateTime.Today) - (DateTime.Parse(ngaySinh))).TotalDays;
                    // Same 365-day approximation with a 130 limit. For example, 47,500 days gives
                    // about 130.1 and fails, while 47,450 days gives exactly 130 and passes.
                    if (((d / 365) > 130))
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgaySinh)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(4243));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                }

                if (!string.IsNullOrEmpty(tgThamGia))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)]);
                    // Uses a strict comparison, so an HDLDNgay equal to today passes and only a
                    // later date is flagged. The value is not cleared.
                    if (DateTime.Parse(tgThamGia) > DateTime.Today)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.HDLDNgay)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(4348));
                        blValidateData = true;
                    }
                }

                if (!string.IsNullOrEmpty(qdNgay))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.QuyetDinhNgay)]);
                    // Same rule as HDLDNgay: QuyetDinhNgay may be today, and a later date is only
                    // highlighted.
                    if (DateTime.Parse(qdNgay) > DateTime.Today)
                    {
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.QuyetDinhNgay)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(4399));
                        blValidateData = true;
                    }
                }

                # region check trường hợp ngày sinh DateTime.Parse(ngaySinh) + 16 > 
                // Re-reads both cells from the row instead of reusing the strings above; both must
                // be non-blank for the age-at-start rule to apply.
                if (!string.IsNullOrEmpty(row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].ToString()) &&
                    !string.IsNullOrEmpty(row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)].ToString()))
                {
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)]);
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)]);
                    // Casts the cell objects to DateTime directly instead of parsing text. These
                    // columns must therefore hold DateTime values whenever they are not DBNull.
                    var ngay_sinh = (DateTime)row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)];
                    var ngay_than_gia = (DateTime)row[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.HDLDNgay)];
                    // The gap in days divided by 365 must reach 16. For example, 5,800 days gives
                    // about 15.9 and fails, and an HDLDNgay earlier than NgaySinh gives a negative
                    // gap, which also fails.
                    var d = (ngay_than_gia - ngay_sinh).TotalDays;
                    if ((d / 365) < 16)
                    {
                        // Flags only the birth-date column and then blanks NgaySinh in the active
                        // grid row, leaving HDLDNgay as entered.
                        ValidateHighlight.HighlightColumnInRowGet(row,
                                                                  row.Table.Columns[
                                                                      this._mapName.NameProperty<
                                                                          nhibernateCor.Domain.hs_TK01TS_dt>(
                                                                          p => p.NgaySinh)],
                                                                  GOZuFrNRq1XKEntOOO.RKjsGMCY9(4452));
                        this.ugDanhSach.ActiveCell.Row.Cells[this._mapName.NameProperty<nhibernateCor.Domain.hs_TK01TS_dt>(p => p.NgaySinh)].Value =
                            DBNull.Value;
                        blValidateData = true;
                    }
                }
                # endregion
            }
            // KiemTraRong is evaluated after all row checks. When it returns false, the method
            // returns true no matter what the flag holds, even with no highlighted error.
            if (!KiemTraRong(dataSource))
            {
                return true;
            }
            // Reached only when KiemTraRong returned true; the accumulated flag then decides the
            // result.
            return blValidateData;
        }
    }
}
