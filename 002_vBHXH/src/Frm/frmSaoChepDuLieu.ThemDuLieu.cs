/*
 * Builds a new DataTable from the detail rows of one stored filing, with one branch for each form
 * type. ThemDuLieu compares its argument with MainResource form-type constants and reads that
 * filing's rows through the service field for the form. It then adds one table row per source
 * item, converting dates, numbers and flags along the way. The result goes back through the shared
 * fields table and resultValue, and two branches also fill the DataSet field dts. ucbLanPhatSinh
 * must hold the chosen filing before the call, except in the two D03TS branches that read IDref.
 */
using System;
using System.Collections.Generic;

namespace vBHXH.Frm {
    public partial class frmSaoChepDuLieu : FGiaoDienMau {
        /// <summary>
        /// Copies every detail row of the filing chosen in ucbLanPhatSinh into a new DataTable
        /// whose columns match the grid of form type Form_YeuCau, and leaves the result in
        /// resultValue. The branches are tested in order with String.Equals, which is ordinal and
        /// case-sensitive, so only an exact match runs and the first matching branch wins. The
        /// method does not check that Form_YeuCau is one of the listed types. If nothing matches,
        /// no branch runs and resultValue receives whatever table already held. NoInlining keeps
        /// the method as its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ThemDuLieu(string Form_YeuCau) {
            // The whole dispatch sits inside one try. An exception from a service read, from
            // ucbLanPhatSinh.Value or from any conversion therefore lands in the same catch at the
            // bottom. No branch undoes its own work. A failure midway leaves table as a partly
            // filled new table. A failure before the new table is made leaves table holding the
            // table from an earlier call.
            try {
                // Form_YeuCau.Equals is an instance call, so a null argument throws
                // NullReferenceException here. Control goes straight to the catch, which leaves
                // resultValue null. A null resource constant on the right side only makes that one
                // comparison false, and the chain moves on to the next else-if.
                if (Form_YeuCau.Equals(MainResource.txta01ats)) {
                    // The filing reference must be numeric. A null Value throws
                    // NullReferenceException and non-digit text makes int.Parse throw
                    // FormatException. The read runs before the new table is created, so on such a
                    // failure table still holds its earlier contents.
                    var listTS = _hs_a01atsSrv.GetAll_hs_A01aTS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    // A fresh table is made for every call, so columns from an earlier form type
                    // never carry over.
                    table = new System.Data.DataTable();
                    // The order of these Columns.Add calls is the order that Rows.Add fills below,
                    // so moving or inserting a column here shifts every later value by one
                    // position. The type given to each column decides how the value placed in it
                    // is converted when a row is added. A value that cannot be converted to that
                    // type makes Rows.Add throw.
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("QuocTich", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    // CT05 is a DateTime column. Whatever ConvertCultureVN returns for item.CT05
                    // must therefore be a value the column can hold or convert, or the row is
                    // refused and the copy ends in the catch.
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    // item.Loai goes in unconverted. The int column accepts an integer or the text
                    // of one, and it throws on anything else, including empty text.
                    table.Columns.Add("Loai", typeof(int));
                    // CT08, CT10 and CT12 are bool columns filled through Convert.ToBoolean, which
                    // always returns a bool. These three cells therefore hold true or false, never
                    // DBNull.
                    table.Columns.Add("CT08", typeof(bool));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(bool));
                    table.Columns.Add("CT11", typeof(DateTime));
                    table.Columns.Add("CT12", typeof(bool));
                    // CT13 is the only int column in this table whose value goes through int.Parse
                    // first. int.Parse reads the text with the current culture and allows
                    // surrounding spaces. For example, "12" and " 12 " both give 12, but "1.5"
                    // throws FormatException.
                    table.Columns.Add("CT13", typeof(int));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(string));
                    // The last three columns are plain strings copied without checks. A null value
                    // there becomes a DBNull cell rather than an error.
                    table.Columns.Add("NoBHXH", typeof(string));
                    table.Columns.Add("MaPB", typeof(string));
                    table.Columns.Add("MoreBHXH", typeof(string));

                    // An empty list leaves the new table with its eighteen columns and no rows,
                    // and that empty table still reaches resultValue. A null list throws
                    // NullReferenceException at the foreach and ends in the catch.
                    foreach(var item in listTS) {
                        // Values go in by position and must follow the column order above.
                        // Eighteen values fill eighteen columns. Convert.ToBoolean turns null into
                        // false but throws on text other than "True" or "False". CT13 must hold an
                        // integer, because int.Parse throws on null, empty or other text.
                        table.Rows.Add(new object[] {
                    item.CT02,
                    item.QuocTich,
                    item.CT04,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT05),
                    item.CT06,
                    item.Loai,
                    Convert.ToBoolean(item.CT08),
                    item.CT09,
                    Convert.ToBoolean(item.CT10),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT11),
                    Convert.ToBoolean(item.CT12),
                    int.Parse(item.CT13),
                    item.CT14,
                    item.CT15,
                    item.CT16,
                    item.NoBHXH,
                    item.MaPB,
                    item.MoreBHXH});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txta01ts)) {
                    // This branch reads through _hs_A01aTS_msSrv, a different service field from
                    // the one in the txta01ats branch above. The reference parse happens before
                    // table is replaced. A bad value therefore leaves the previous table in place
                    // until the catch sets resultValue to null.
                    var listTS = _hs_A01aTS_msSrv.GetAll_hs_A01TS_ms_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    // MaSo is the first column and takes item.MaSo. From CT01 to CT28 the column
                    // names match the source field names one for one, with CT27A placed between
                    // CT26 and CT27.
                    table.Columns.Add("MaSo", typeof(string));
                    table.Columns.Add("CT01", typeof(string));
                    // item.CT02 goes into this bool column unparsed, so the column itself converts
                    // it. Text other than True or False makes Rows.Add throw for that row.
                    table.Columns.Add("CT02", typeof(Boolean));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(int));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(DateTime));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(DateTime));
                    table.Columns.Add("CT15", typeof(DateTime));
                    table.Columns.Add("CT16", typeof(int));
                    table.Columns.Add("CT17", typeof(string));
                    table.Columns.Add("CT18", typeof(string));
                    table.Columns.Add("CT19", typeof(string));
                    // CT20 to CT24 are double columns. The conditional picks int 0 or the result
                    // of double.Parse. Because one side is double, the whole expression is a
                    // double. An empty field arrives as 0.0, and "2.5" arrives as 2.5 wherever the
                    // current culture uses a dot as its decimal separator.
                    table.Columns.Add("CT20", typeof(double));
                    table.Columns.Add("CT21", typeof(double));
                    table.Columns.Add("CT22", typeof(double));
                    table.Columns.Add("CT23", typeof(double));
                    table.Columns.Add("CT24", typeof(double));
                    table.Columns.Add("CT25", typeof(string));
                    table.Columns.Add("CT26", typeof(string));
                    // CT27A comes between CT26 and CT27 and takes item.CT27A at the same position.
                    // Its place in this list and in the value list below must stay matched, or
                    // CT27 and CT28 receive each other's neighbours.
                    table.Columns.Add("CT27A", typeof(string));
                    table.Columns.Add("CT27", typeof(string));
                    table.Columns.Add("CT28", typeof(string));
                    table.Columns.Add("Type", typeof(string));

                    foreach(var item in listTS) {
                        // The values go in by position. The last column, Type, gets null, which
                        // leaves it at its default of DBNull. Null or empty CT03, CT11, CT14 and
                        // CT15 reach ConvertCultureVN as an empty string. Empty CT20 to CT24
                        // become 0. CT04 and CT16 have no such guard and must hold an integer,
                        // because int.Parse throws on empty or non-numeric text.
                        table.Rows.Add(new object[] {
                    item.MaSo,
                    item.CT01,
                    item.CT02,
                    string.IsNullOrEmpty(item.CT03) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                    int.Parse(item.CT04),
                    item.CT05,
                    item.CT06,
                    item.CT07,
                    item.CT08,
                    item.CT09,
                    item.CT10,
                    string.IsNullOrEmpty(item.CT11) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT11),
                    item.CT12,
                    item.CT13,
                    string.IsNullOrEmpty(item.CT14) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT14),
                    string.IsNullOrEmpty(item.CT15) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT15),
                    int.Parse(item.CT16),
                    item.CT17,
                    item.CT18,
                    item.CT19,
                    string.IsNullOrEmpty(item.CT20) ? 0 : double.Parse(item.CT20),
                    string.IsNullOrEmpty(item.CT21) ? 0 : double.Parse(item.CT21),
                    string.IsNullOrEmpty(item.CT22) ? 0 : double.Parse(item.CT22),
                    string.IsNullOrEmpty(item.CT23) ? 0 : double.Parse(item.CT23),
                    string.IsNullOrEmpty(item.CT24) ? 0 : double.Parse(item.CT24),
                    item.CT25,
                    item.CT26,
                    item.CT27A,
                    item.CT27,
                    item.CT28,
                    null});
                    }
                } else if (Form_YeuCau.Equals(MainResource.dsxns)) {
                    // Apart from the service read and the reference parse, the two date values are
                    // the only conversions in this branch. HoTen, SoSoBHXH and GhiChu go into
                    // string columns as they are.
                    var listTS = _hs_01DS_XNS.GetAll_hs_01DSXNS_ms_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("SoSoBHXH", typeof(string));
                    // Tu and Den are DateTime columns. They take whatever ConvertCultureVN returns
                    // for item.Tu and item.Den, with no empty check before the call.
                    table.Columns.Add("Tu", typeof(DateTime));
                    table.Columns.Add("Den", typeof(DateTime));
                    table.Columns.Add("GhiChu", typeof(string));

                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                    item.HoTen,
                    item.SoSoBHXH,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.Tu),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.Den),
                    item.GhiChu});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd02bts)) {
                    // This branch reads through _hs_D02bTS_dtSrc with the parsed int reference.
                    // table is replaced only after that read returns.
                    var listTS = _hs_D02bTS_dtSrc.GetAll_hs_D02bTS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    // CT04, CT08, CT09, CT10 and CT12 to CT15 are double columns. Each receives a
                    // value already produced by double.Parse, so the column does no further
                    // conversion for them. CT11 between them stays a plain string.
                    table.Columns.Add("CT04", typeof(double));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(int));
                    table.Columns.Add("CT08", typeof(double));
                    table.Columns.Add("CT09", typeof(double));
                    table.Columns.Add("CT10", typeof(double));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(double));
                    table.Columns.Add("CT13", typeof(double));
                    table.Columns.Add("CT14", typeof(double));
                    table.Columns.Add("CT15", typeof(double));
                    table.Columns.Add("CT16", typeof(string));
                    table.Columns.Add("QUYHUUTRI", typeof(Boolean));

                    foreach(var item in listTS) {
                        // Every field passed to double.Parse must hold a number. Null throws
                        // ArgumentNullException and empty throws FormatException. Parsing follows
                        // the current culture, so the decimal and group separators depend on the
                        // machine's settings. CT07 and QUYHUUTRI go in as they are, and the int
                        // and bool columns convert them.
                        table.Rows.Add(new object[] {
                    item.CT02,
                    item.CT03,
                    double.Parse(item.CT04),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT05),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                    item.CT07,
                    double.Parse(item.CT08),
                    double.Parse(item.CT09),
                    double.Parse(item.CT10),
                    item.CT11,
                    double.Parse(item.CT12),
                    double.Parse(item.CT13),
                    double.Parse(item.CT14),
                    double.Parse(item.CT15),
                    item.CT16,
                    item.QUYHUUTRI});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtc15ats)) {
                    // This branch reads through _hs_C15aTS_msSrv. Its table has thirteen columns,
                    // and the value list below supplies thirteen entries, including the trailing
                    // null for HUONGTHANG.
                    var listTS = _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    // NgaySinh and QuyetDinhNgay are the two DateTime columns, and both take the
                    // result of ConvertCultureVN without an empty check.
                    table.Columns.Add("NgaySinh", typeof(DateTime));
                    table.Columns.Add("DiaChi", typeof(string));
                    table.Columns.Add("MaSoBHXH", typeof(string));
                    table.Columns.Add("TenBHXH", typeof(string));
                    table.Columns.Add("QuyetDinhSo", typeof(string));
                    table.Columns.Add("QuyetDinhNgay", typeof(DateTime));
                    // These four columns are strings, so their values are copied as text with no
                    // numeric check. The int columns in other branches do convert and reject
                    // non-numeric text.
                    table.Columns.Add("BHTNChuaHuongThang", typeof(string));
                    table.Columns.Add("BHTNChuaHuongNam", typeof(string));
                    table.Columns.Add("BHTNTongThang", typeof(string));
                    table.Columns.Add("BHTNTongNam", typeof(string));
                    table.Columns.Add("DaHuongBHXH", typeof(Boolean));
                    table.Columns.Add("HUONGTHANG", typeof(string));

                    foreach(var item in listTS) {
                        // The last column, HUONGTHANG, gets null and stays DBNull. DaHuongBHXH
                        // goes through Convert.ToBoolean, so null becomes false.
                        table.Rows.Add(new object[] {
                    item.HoTen,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                    item.DiaChi,
                    item.MaSoBHXH,
                    item.TenBHXH,
                    item.QuyetDinhSo,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.QuyetDinhNgay),
                    item.BHTNChuaHuongThang,
                    item.BHTNChuaHuongNam,
                    item.BHTNTongThang,
                    item.BHTNTongNam,
                    Convert.ToBoolean(item.DaHuongBHXH),
                    null});
                    }
                } else if (Form_YeuCau.Equals(MainResource.xnths)) {
                    // The reference is parsed to int and passed to _hs_01XN_THS. An empty list
                    // still yields the thirteen-column table below with no rows.
                    var listTS = _hs_01XN_THS.GetAll_hs_01XNTHS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    // STT is an int column filled from item.MaSo at the first position. MaSo must
                    // therefore convert to an integer, and a code containing letters makes
                    // Rows.Add throw.
                    table.Columns.Add("STT", typeof(int));
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(DateTime));
                    // CT04, CT05, CT09 and CT10 are int columns that take their fields unparsed,
                    // so the column does the conversion. Empty text in any of them fails the row.
                    table.Columns.Add("CT04", typeof(int));
                    table.Columns.Add("CT05", typeof(int));
                    table.Columns.Add("CT06", typeof(string));
                    // CT02, CT03, CT07 and CT08 are DateTime columns and receive their fields
                    // through ConvertCultureVN. Column CT06 between them is a string and takes
                    // item.BHTN_CHU, not item.CT06.
                    table.Columns.Add("CT07", typeof(DateTime));
                    table.Columns.Add("CT08", typeof(DateTime));
                    table.Columns.Add("CT09", typeof(int));
                    table.Columns.Add("CT10", typeof(int));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));

                    foreach(var item in listTS) {
                        // Rows.Add matches values to columns by position, not by name. Here STT
                        // takes item.MaSo, column CT06 takes item.BHTN_CHU, column CT11 takes
                        // item.BHXH_CHU, and column CT12 takes item.CT06. The other columns take
                        // the item field of the same name. A new column or value must go in at the
                        // same position in both lists.
                        table.Rows.Add(new object[] {
                    item.MaSo,
                    item.CT01,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT02),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                    item.CT04,
                    item.CT05,
                    item.BHTN_CHU,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT07),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT08),
                    item.CT09,
                    item.CT10,
                    item.BHXH_CHU,
                    item.CT06});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd07ts)) {
                    // This branch reads through _hs_D07TS_dtSrv and builds eight columns. Every
                    // column is a string except the two month columns, CT10 and CT11.
                    var listTS = _hs_D07TS_dtSrv.GetAll_hs_D07TS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(DateTime));
                    table.Columns.Add("CT13", typeof(string));

                    foreach(var item in listTS) {
                        // The columns are named after the form's row numbers and skip some
                        // numbers. By position: CT02 takes HoTen, CT03 MaSoBHXH, CT04 NoiDung,
                        // CT07 Cu, CT09 Moi, CT10 TuThangNam, CT11 DenThangNam, and CT13
                        // CanCuDieuChinh. Null or empty month values reach ConvertCultureVN as an
                        // empty string, never as null.
                        table.Rows.Add(new object[] {
                    item.HoTen,
                    item.MaSoBHXH,
                    item.NoiDung,
                    item.Cu,
                    item.Moi,
                    string.IsNullOrEmpty(item.TuThangNam) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.TuThangNam),
                    string.IsNullOrEmpty(item.DenThangNam) ? vBHXH.Utils.ConvertProcess.ConvertCultureVN("") : vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.DenThangNam),
                    item.CanCuDieuChinh});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtbbtt)) {
                    // This branch reads through _hs_BBTT_dtSrv. Its six columns follow the
                    // numbering CT02 to CT07, and each value goes to the column of the same name.
                    var listTS = _hs_BBTT_dtSrv.GetAll_hs_BBTT_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));

                    foreach(var item in listTS) {
                        // Six values fill six columns. CT05 and CT06 pass through ConvertCultureVN
                        // with no empty check. Whatever that helper returns for an empty field is
                        // what the DateTime column receives.
                        table.Rows.Add(new object[] {
                    item.CT02,
                    item.CT03,
                    item.CT04,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT05),
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                    item.CT07});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtD03TS_HS)) {
                    // This load takes the filing value as text plus the argument 1. The other
                    // D03TS branches pass a resource constant instead.
                    var listTS = _hs_D03TS_dtSrv.Load_hs_d03ts_dt(ucbLanPhatSinh.Value.ToString(), 1);
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    // CT04 and CT10 are DateTime columns. They receive DateTime values built from
                    // the split text, so the column has nothing to convert for them.
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    // CT07 and CT09 are int columns that receive an already parsed int. For
                    // example, "3" and " 3 " give 3, but "3.5" or "x" throws FormatException and
                    // stops the whole copy.
                    table.Columns.Add("CT07", typeof(int));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(int));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(bool));

                    // Each item is handled in two steps. First both date fields are split and
                    // built into DateTime values, then the row is added. A failure in either date
                    // happens before Rows.Add, so no partial row for that item reaches the table.
                    foreach(var item in listTS) {
                        // 05/07/2018
                        var NgaySinh = item.CT04.Split('/');
                        // CT04 is read as day/month/year. The third part becomes the year, the
                        // second the month and the first the day, so "d/m/y" gives new DateTime(y,
                        // m, d). Fewer than three parts, including an empty string, throws
                        // IndexOutOfRangeException. A time after the year makes int.Parse fail on
                        // the third part. A month above 12 or a day past the month's end throws
                        // ArgumentOutOfRangeException.
                        DateTime _NgaySinh = new DateTime(int.Parse(NgaySinh[2]), int.Parse(NgaySinh[1]), int.Parse(NgaySinh[0]));
                        // 08/08/2018
                        var TuThangNam = item.CT10.Split('/');
                        // CT10 follows the same day/month/year rule as CT04 above. This value
                        // always goes in, so an empty CT10 fails here instead of leaving the cell
                        // blank.
                        DateTime _TuThangNam = new DateTime(int.Parse(TuThangNam[2]), int.Parse(TuThangNam[1]), int.Parse(TuThangNam[0]));
                        // bool.Parse requires CT05 and CT12 to read "True" or "False"; null or
                        // empty throws. An empty CT07 or CT09 is replaced by "0" before int.Parse.
                        table.Rows.Add(new object[] {
                    item.CT02,
                    item.CT03,
                    _NgaySinh,
                    bool.Parse(item.CT05),
                    item.CT06,
                    int.Parse(string.IsNullOrEmpty(item.CT07)?"0": item.CT07),
                    item.CT08,
                    int.Parse(string.IsNullOrEmpty(item.CT09)?"0":item.CT09),
                    _TuThangNam,
                    item.CT11,
                    bool.Parse(item.CT12)});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtD03TS_DTK)) {
                    // The second argument selects the tsdtxht rows of form D03TS. The txtD03TS_TNM
                    // and txtD03TS_TNGH branches pass other constants.
                    var listTS = _hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()), MainResource.tsdtxht);
                    // This branch uses _hs_D03TS_dtSrv, the same service field as txtD03TS_HS.
                    // Here it calls GetAll_hs_d03tsdt_ByIDRef with an int reference, while
                    // txtD03TS_HS calls Load_hs_d03ts_dt with the value as text.
                    table = new System.Data.DataTable();
                    // This table starts at CT03 and has no CT11. Its columns therefore line up
                    // neither with the txtD03TS_HS table nor with the two IDref-based D03TS
                    // tables.
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(bool));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT12", typeof(string));

                    foreach(var item in listTS) {
                        // Split('/') with no count keeps every part. A value with more than three
                        // parts still reads parts 0 to 2 and ignores the rest. A null CT05 throws
                        // NullReferenceException here, before any parsing.
                        var ngayThang = item.CT05.Split('/');
                        // CT05 must be day/month/year with exactly the date in the third part. Any
                        // other form throws and ends the copy, as with CT04 in the txtD03TS_HS
                        // branch.
                        DateTime _ngayThang = new DateTime(int.Parse(ngayThang[2]), int.Parse(ngayThang[1]), int.Parse(ngayThang[0]));
                        // There are eight values for nine columns, so the last column, CT12, keeps
                        // its default of DBNull. Columns CT03 to CT10 take the fields of the same
                        // name by position. For CT06, the empty string short-circuits to false and
                        // null becomes false through Convert.ToBoolean. Any other text that is not
                        // "True" or "False" throws.
                        table.Rows.Add(new object[] {
                    item.CT03,
                    item.CT04,
                    _ngayThang,
                    item.CT06 != "" && Convert.ToBoolean(item.CT06),
                    item.CT07,
                    item.CT08,
                    item.CT09,
                    item.CT10});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd01ts)) {
                    // Declared without var because it is assigned later, in one of two branches.
                    // Both service calls must return a list of hs_D01TS_dt for this variable to
                    // hold them.
                    IList<nhibernateCor.Domain.hs_D01TS_dt> listTS;
                    // A non-empty LoaiForm narrows the rows to that type. Null or empty LoaiForm
                    // loads every row of the filing.
                    if(!string.IsNullOrEmpty(LoaiForm))
                        listTS = _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(int.Parse(ucbLanPhatSinh.Value.ToString()), LoaiForm);
                    else
                        listTS = _hs_D01TS_dtSrv.GetAll_hs_D01TS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    // table is replaced only after the list is loaded, whichever of the two calls
                    // ran. A failed read therefore leaves the earlier table in table.
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("MaSoQuanLy", typeof(string));
                    table.Columns.Add("NgaySinh", typeof(DateTime));
                    // GioiTinh is an int column. It is always filled with the 1 or 0 worked out
                    // below, never with the raw text of item.GioiTinh.
                    table.Columns.Add("GioiTinh", typeof(int));
                    table.Columns.Add("SoCMND", typeof(string));
                    table.Columns.Add("NoiCap", typeof(string));
                    table.Columns.Add("NgayCap", typeof(DateTime));
                    table.Columns.Add("NoiDung", typeof(string));
                    table.Columns.Add("HoSoGuiKem", typeof(string));

                    foreach(var item in listTS) {
                        // GioiTinh becomes 1 only on an exact, case-sensitive match with txtGTNam,
                        // and every other value becomes 0. A null GioiTinh throws
                        // NullReferenceException at Equals.
                        table.Rows.Add(new object[] {
                    item.HoTen,
                    item.MaSoQuanLy,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                    (item.GioiTinh.Equals(MainResource.txtGTNam)) ? 1 : 0,
                    item.SoCMND,
                    item.NoiCap,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayCap),
                    item.NoiDung,
                    item.HoSoGuiKem});
                    }
                } else if (Form_YeuCau.Equals(MainResource.txta02ts)) {
                    // This branch reads through _hs_A02TS_dtSrv. Its table mixes string, DateTime,
                    // int and bool columns, and the int and bool values go in without parsing.
                    var listTS = _hs_A02TS_dtSrv.GetAll_hs_A02TS_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("MASO", typeof(string));
                    // CT03, CT14 to CT17 and CT19 to CT21 are bool columns, while CT18 between
                    // them is a string. The bool columns receive their fields unparsed, so each
                    // value must be a bool or text the column reads as True or False.
                    table.Columns.Add("CT03", typeof(bool));
                    table.Columns.Add("CT04", typeof(DateTime));
                    // CT05 is the only int column here and also takes its field unparsed. Empty
                    // text there makes Rows.Add throw.
                    table.Columns.Add("CT05", typeof(int));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(DateTime));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(bool));
                    table.Columns.Add("CT15", typeof(bool));
                    table.Columns.Add("CT16", typeof(bool));
                    table.Columns.Add("CT17", typeof(bool));
                    table.Columns.Add("CT18", typeof(string));
                    table.Columns.Add("CT19", typeof(bool));
                    table.Columns.Add("CT20", typeof(bool));
                    table.Columns.Add("CT21", typeof(bool));

                    foreach(var item in listTS) {
                        // Twenty-one values fill twenty-one columns by position. The bool and int
                        // columns convert the source values as they are, and the trailing comma
                        // adds no element.
                        table.Rows.Add(new object[] {
                    item.CT02,
                    item.MASO,
                    item.CT03,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT04),
                    item.CT05,
                    item.CT06,
                    item.CT07,
                    item.CT08,
                    item.CT09,
                    item.CT10,
                    item.CT11,
                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT12),
                    item.CT13,
                    item.CT14,
                    item.CT15,
                    item.CT16,
                    item.CT17,
                    item.CT18,
                    item.CT19,
                    item.CT20,
                    item.CT21,
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt07sbh)) {
                    var listTS = _hs_07SHB_dtSrv.GetAll_hs_07SHB_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("MaSo", typeof(string));
                    table.Columns.Add("CT01", typeof(string));
                    // CT02 is the bool column, CT03 and CT09 are the DateTime columns, and CT04
                    // and CT11 are the int columns. Every other column in this table is a string.
                    table.Columns.Add("CT02", typeof(bool));
                    table.Columns.Add("CT03", typeof(DateTime));
                    // CT04 and CT11 take item.CT04 and item.CT11 without parsing, so the column
                    // conversion rejects empty text. The txtD03TS_HS branch instead turns an empty
                    // field into "0".
                    table.Columns.Add("CT04", typeof(int));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(DateTime));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(int));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(string));
                    table.Columns.Add("CT17", typeof(string));
                    table.Columns.Add("CT18", typeof(string));
                    table.Columns.Add("CT19", typeof(string));
                    table.Columns.Add("CT20", typeof(string));
                    table.Columns.Add("CT21", typeof(string));
                    table.Columns.Add("CT22", typeof(string));
                    table.Columns.Add("CT23", typeof(string));
                    table.Columns.Add("CT24", typeof(string));
                    table.Columns.Add("CT25", typeof(string));
                    foreach(var item in listTS) {
                        // Twenty-six values fill twenty-six columns by position. The trailing
                        // comma adds no element.
                        table.Rows.Add(new object[] {
                        item.MaSo,
                        item.CT01,
                        item.CT02,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                        item.CT04,
                        item.CT05,
                        item.CT06,
                        item.CT07,
                        item.CT08,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT09),
                        item.CT10,
                        item.CT11,
                        item.CT12,
                        item.CT13,
                        item.CT14,
                        item.CT15,
                        item.CT16,
                        item.CT17,
                        item.CT18,
                        item.CT19,
                        item.CT20,
                        item.CT21,
                        item.CT22,
                        item.CT23,
                        item.CT24,
                        item.CT25,
                        });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt02gcdsbh)) {
                    // This service takes the filing reference as text, so no int.Parse happens
                    // here.
                    var listTS = _hs02GcdDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    // table is made only after GetList returns, so a failed read keeps the earlier
                    // table. The reference is passed as text, and nothing checks that it is
                    // numeric.
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT03", typeof(string));
                    // CT04, CT08, CT12 and CT14 are the DateTime columns. They receive
                    // ConvertCultureVN of item.CT03, item.CT07, item.CT11 and item.CT13, each one
                    // field number behind the column name.
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(DateTime));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(int));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(DateTime));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(DateTime));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(string));
                    foreach(var item in listTS) {
                        // The column names run one ahead of the source fields: column CT03 takes
                        // item.CT02, column CT04 takes item.CT03, and so on up to column CT16
                        // taking item.CT15. For example, item.CT09 is parsed into the int column
                        // CT10, and an empty item.CT09 becomes 0.
                        table.Rows.Add(new object[] {
                      item.CT02,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                      item.CT04,
                      item.CT05,
                      item.CT06,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT07),
                      item.CT08,
                      int.Parse(string.IsNullOrEmpty(item.CT09) ? "0" : item.CT09),
                      item.CT10,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT11),
                      item.CT12,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT13),
                      item.CT14,
                      item.CT15
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd05ts)) {
                    // This branch alone calls Load_hs_d05ts_dt, and it passes the reference parsed
                    // to int.
                    var listTS = _hsD05TsDtSrv.Load_hs_d05ts_dt(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(DateTime));
                    // CT08, CT09, CT11 and CT12 are int columns, and each receives an int already
                    // parsed from item.CT07, item.CT08, item.CT10 and item.CT11. CT10 between them
                    // is a DateTime column filled from item.CT09.
                    table.Columns.Add("CT08", typeof(int));
                    table.Columns.Add("CT09", typeof(int));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(int));
                    table.Columns.Add("CT12", typeof(int));
                    // TENNGUOITHAN and DIENGIAIQUANHE are the two columns whose names do not
                    // follow the CT numbering. They sit last, so their values must also stay last
                    // in the value list.
                    table.Columns.Add("TENNGUOITHAN", typeof(string));
                    table.Columns.Add("DIENGIAIQUANHE", typeof(string));
                    foreach(var item in listTS) {
                        // The columns run one ahead of the source fields. Column CT02 takes
                        // item.CT01 and column CT12 takes item.CT11. TENNGUOITHAN takes item.CT12
                        // and DIENGIAIQUANHE takes item.GROUPTEXT. item.CT04 must read "True" or
                        // "False" for bool.Parse. Empty CT07, CT08, CT10 and CT11 become 0.
                        table.Rows.Add(new object[] {
                        item.CT01 ,
                        item.CT02 ,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03) ,
                        bool.Parse(item.CT04),
                        item.CT05 ,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06) ,
                        int.Parse(string.IsNullOrEmpty(item.CT07) ? "0" : item.CT07) ,
                        int.Parse(string.IsNullOrEmpty(item.CT08) ? "0" : item.CT08) ,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT09) ,
                        int.Parse(string.IsNullOrEmpty(item.CT10) ? "0" : item.CT10) ,
                        int.Parse(string.IsNullOrEmpty(item.CT11) ? "0" : item.CT11) ,
                        item.CT12  ,
                        item.GROUPTEXT
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt308)) {
                    // The 308 rows are read by text reference through _hs308DtSrv. All five
                    // columns are strings, so no value is parsed in this branch.
                    var listTS = _hs308DtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    foreach(var item in listTS) {
                        // CT01 to CT05 take TenDV, CMND, ChucDanh, SoBH and LyDo in that order.
                        // The column names carry no link to the fields, so the list order alone is
                        // the mapping.
                        table.Rows.Add(new object[] {
                      item.TenDV,
                      item.CMND,
                      item.ChucDanh,
                      item.SoBH,
                      item.LyDo
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt02BXNTHE)) {
                    // This branch reads through _hs02XntheDtSrv. The only typed columns are the
                    // two DateTime columns CT06 and CT07, which receive NgayBDThamGiaBH and
                    // NgayKTThamGiaBH after ConvertCultureVN.
                    var listTS = _hs02XntheDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(DateTime));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                      item.TenDV,
                      item.DiaChi,
                      item.DienThoai,
                      item.MaThe,
                      item.TenCoQuan,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayBDThamGiaBH),
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayKTThamGiaBH)
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt01atbh)) {
                    // This branch reads through _hs01ATbhDtSrv. Its bool column CT05 gets
                    // bool.Parse of item.CT06, so that field must read True or False. A null or
                    // empty value throws and ends the copy.
                    var listTS = _hs01ATbhDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(DateTime));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    // GhiChu is the last column and takes item.CT13. Its value must stay at the
                    // end of the list, after item.MATINH and item.MABV.
                    table.Columns.Add("GhiChu", typeof(string));
                    foreach(var item in listTS) {
                        // This mapping goes by position and the names do not line up. Columns CT01
                        // to CT03 take item.CT02 to item.CT04. Column CT04 takes the date from
                        // item.CT05 and column CT05 the flag from item.CT06. Column CT06 takes
                        // item.CT07 and column CT07 the date from item.CT08. Columns CT08 to CT11
                        // take item.CT09 to item.CT12. Column CT12 takes item.MATINH, CT13 takes
                        // item.MABV, and GhiChu takes item.CT13.
                        table.Rows.Add(new object[] {
                      item.CT02,
                      item.CT03,
                      item.CT04,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT05),
                     bool.Parse(item.CT06),
                      item.CT07,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT08),
                      item.CT09,
                      item.CT10,
                      item.CT11,
                      item.CT12,
                      item.MATINH,
                      item.MABV,
                      item.CT13
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt04SBHTS)) {
                    // This branch reads through _hs04SbhtsDtSrv. CT04 is filled by bool.Parse, so
                    // an empty item.CT04 ends the whole copy rather than leaving the flag blank.
                    var listTS = _hs04SbhtsDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(bool));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                      item.CT02,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                     bool.Parse(item.CT04),
                      item.CT05,
                      item.CT06
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt314SBH)) {
                    // This branch reads through _hs314SbhDtSrv. It fills fifteen columns by
                    // position from named fields, starting with KinhGui in CT01 and ending with
                    // Email in CT15.
                    var listTS = _hs314SbhDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(int));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(string));
                    // CT04 and CT06 are the DateTime columns. They take NgaySinh and NgayCap
                    // through ConvertCultureVN.
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(int));
                    table.Columns.Add("CT11", typeof(int));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    foreach(var item in listTS) {
                        // GioiTinh, ThangNghiViec and NamNghiViec go in as they are and are
                        // converted to int by columns CT03, CT10 and CT11.
                        table.Rows.Add(new object[] {
                        item.KinhGui,
                        item.HoTen,
                        item.GioiTinh,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                        item.CMND,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayCap),
                        item.NoiCap,
                        item.HoKhauElbevoTru,
                        item.SoSoBHXH,
                        item.ThangNghiViec,
                        item.NamNghiViec,
                        item.DonViNghiViec,
                        item.CoQuanBHXHNopSo,
                        item.DienThoai,
                        item.Email
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd09ats)) {
                    // This branch reads through _hsD09aTsDtSrv. CT04 is filled by bool.Parse of
                    // item.CT04. CT07 and CT08 take their fields unparsed, so the int columns
                    // convert them and reject empty text.
                    var listTS = _hsD09aTsDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(bool));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(int));
                    table.Columns.Add("CT08", typeof(int));
                    table.Columns.Add("CT09", typeof(string));

                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                        item.CT02,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                        bool.Parse(item.CT04),
                        item.CT05,
                        item.CT06,
                        item.CT07,
                        item.CT08,
                        item.CT09
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt401athe)) {
                    // This branch reads through _hs401ATheDtSrv and has only string columns. Each
                    // of the seven fields is copied without conversion, in the order listed.
                    var listTS = _hs401ATheDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("TenDonVi", typeof(string));
                    table.Columns.Add("MaDonVi", typeof(string));
                    table.Columns.Add("DiaChiDonVi", typeof(string));
                    table.Columns.Add("DienThoaiDonVi", typeof(string));
                    table.Columns.Add("NoiDung", typeof(string));
                    table.Columns.Add("LyDo", typeof(string));
                    table.Columns.Add("TenBHXH", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                      item.TenDonVi,
                      item.MaDonVi,
                      item.DiaChiDonVi,
                      item.DienThoaiDonVi,
                      item.NoiDung,
                      item.LyDo,
                      item.TenBHXH
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt401bthe)) {
                    // This branch reads through _hs401BTheDtSrv and is the only one that uses
                    // ConvertProcess.ConvertToBool and ConvertToInt. What those helpers return for
                    // empty text decides what the bool and int columns receive.
                    var listTS = _hs401BTheDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTenNguoiLamGiay", typeof(string));
                    table.Columns.Add("GioiTinhNguoiLamGiay", typeof(bool));
                    table.Columns.Add("NamSinhNguoiLamGiay", typeof(int));
                    table.Columns.Add("QuanHeVoiNguoiDeNghi", typeof(string));
                    table.Columns.Add("HoTenNguoiDeNghi", typeof(string));
                    table.Columns.Add("DiaChiNguoiDeNghi", typeof(string));
                    table.Columns.Add("MaTheBHXYNguoiDeNghi", typeof(string));
                    // TuNgay and DenNgay are the DateTime columns. They take the source fields of
                    // the same names through ConvertCultureVN.
                    table.Columns.Add("TuNgay", typeof(DateTime));
                    table.Columns.Add("DenNgay", typeof(DateTime));
                    table.Columns.Add("LyDo", typeof(string));
                    table.Columns.Add("TenBHXH", typeof(string));
                    foreach(var item in listTS) {
                        // The flag and the year are converted by ConvertProcess helpers before
                        // reaching the bool and int columns.
                        table.Rows.Add(new object[] {
                           item.HoTenNguoiLamGiay,
                           vBHXH.Utils.ConvertProcess.ConvertToBool(item.GioiTinhNguoiLamGiay),
                           vBHXH.Utils.ConvertProcess.ConvertToInt(item.NamSinhNguoiLamGiay),
                           item.QuanHeVoiNguoiDeNghi,
                           item.HoTenNguoiDeNghi,
                           item.DiaChiNguoiDeNghi,
                           item.MaTheBHXYNguoiDeNghi,
                           vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.TuNgay),
                           vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.DenNgay),
                           item.LyDo,
                           item.TenBHXH
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt03bds_clth)) {
                    // This branch reads through _hs03BDsclthDtSrv. Its eleven columns take
                    // item.CT02 to item.CT12.
                    var listTS = _hs03BDsclthDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    // For example, an item.CT05 of "2" becomes the int 2 and then true in CT04,
                    // while "0" or an empty field gives false. Text such as "yes" throws
                    // FormatException at int.Parse before the row is added.
                    table.Columns.Add("CT04", typeof(bool));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(DateTime));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(string));
                    foreach(var item in listTS) {
                        // The columns run one behind the source fields: column CT01 takes
                        // item.CT02, up to column CT11 taking item.CT12. Column CT04 is bool but
                        // receives item.CT05 parsed as an int, with empty giving 0. The DataTable
                        // converts that int: 0 becomes false and any other number becomes true.
                        // Columns CT05, CT09 and CT10 take the converted dates of item.CT06,
                        // item.CT10 and item.CT11.
                        table.Rows.Add(new object[] {
                       item.CT02,
                       item.CT03,
                       item.CT04 ,
                       string.IsNullOrEmpty(item.CT05) ?0 :int.Parse(item.CT05) ,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                       item.CT07,
                       item.CT08,
                       item.CT09,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT10),
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT11),
                       item.CT12
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt11ahsb)) {
                    // This branch reads through _hs11AhsbDtSrv and builds twenty columns. Four of
                    // them are DateTime columns: NgayCap, NgaySinhCon, NgayChet and NgayLamDon.
                    var listTS = _hs11AhsbDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("SoBHXH", typeof(string));
                    table.Columns.Add("SoCMND", typeof(string));
                    table.Columns.Add("NoiCap", typeof(string));
                    table.Columns.Add("NgayCap", typeof(DateTime));
                    table.Columns.Add("HoTenCon", typeof(string));
                    table.Columns.Add("NgaySinhCon", typeof(DateTime));
                    table.Columns.Add("NoiCuTru", typeof(string));
                    table.Columns.Add("SoDienThoai", typeof(string));
                    table.Columns.Add("HoTenMe", typeof(string));
                    table.Columns.Add("NgayChet", typeof(DateTime));
                    // SoNamDongBHXH and SoThangDongBHXH are string columns, so their text is kept
                    // as entered, without a numeric check.
                    table.Columns.Add("SoNamDongBHXH", typeof(string));
                    table.Columns.Add("SoThangDongBHXH", typeof(string));
                    table.Columns.Add("SoBHXHMe", typeof(string));
                    table.Columns.Add("NgayLamDon", typeof(DateTime));
                    table.Columns.Add("TenCQDVNguoiHuongTroCap", typeof(string));
                    table.Columns.Add("TenChuTaiKhoan", typeof(string));
                    table.Columns.Add("SoTaiKhoan", typeof(string));
                    table.Columns.Add("NoiMoTaiKhoan", typeof(string));
                    table.Columns.Add("ChiNhanh", typeof(string));
                    foreach(var item in listTS) {
                        // Named cells are filled after NewRow, so the assignment order does not
                        // need to match the column order. Date strings are stored raw and the
                        // DataTable converts them into the DateTime column. Only non-empty dates
                        // are assigned, and an empty one stays DBNull.
                        System.Data.DataRow row = table.NewRow();
                        row["HoTen"] = item.HoTen;
                        row["SoBHXH"] = item.SoBHXH;
                        row["SoCMND"] = item.SoCMND;
                        row["NoiCap"] = item.NoiCap;
                        // The date text goes straight into the DateTime cell without
                        // ConvertCultureVN. The column's own conversion reads it with the table's
                        // locale, which by default is the current culture. Text it cannot read
                        // throws at this assignment.
                        if(!string.IsNullOrEmpty(item.NgayCap))
                            row["NgayCap"] = item.NgayCap;
                        row["HoTenCon"] = item.HoTenCon;
                        if(!string.IsNullOrEmpty(item.NgaySinhCon))
                            row["NgaySinhCon"] = item.NgaySinhCon;
                        row["NoiCuTru"] = item.NoiCuTru;
                        row["SoDienThoai"] = item.SoDienThoai;
                        row["HoTenMe"] = item.HoTenMe;
                        if(!string.IsNullOrEmpty(item.NgayChet))
                            row["NgayChet"] = item.NgayChet;
                        row["SoNamDongBHXH"] = item.SoNamDongBHXH;
                        row["SoThangDongBHXH"] = item.SoThangDongBHXH;
                        row["SoBHXHMe"] = item.SoBHXHMe;
                        if(!string.IsNullOrEmpty(item.NgayLamDon))
                            row["NgayLamDon"] = item.NgayLamDon;
                        row["TenCQDVNguoiHuongTroCap"] = item.TenCQDVNguoiHuongTroCap;
                        row["TenChuTaiKhoan"] = item.TenChuTaiKhoan;
                        row["SoTaiKhoan"] = item.SoTaiKhoan;
                        row["NoiMoTaiKhoan"] = item.NoiMoTaiKhoan;
                        row["ChiNhanh"] = item.ChiNhanh;
                        // Rows.Add attaches the row once all its cells are set. A row from NewRow
                        // that never reaches this call does not become part of the table.
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtc65hd)) {
                    // This branch reads through _hsC65HdDtSrv. Its seventeen columns mix plain
                    // names and CT numbers, and every cell is set by name, so no position has to
                    // be kept in step with the column list.
                    var listTS = _hsC65HdDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("NgaySinh", typeof(DateTime));
                    table.Columns.Add("TenSanPham2", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("SoKBBA", typeof(int));
                    table.Columns.Add("DonViCongTac", typeof(int));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("LyDoNghiViec", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("TuNgay", typeof(DateTime));
                    table.Columns.Add("DenHetNgay", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("NgayKCB", typeof(DateTime));
                    table.Columns.Add("NguoiKCB", typeof(string));
                    table.Columns.Add("So", typeof(string));
                    table.Columns.Add("QuyenSo", typeof(string));

                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        // An empty HoTen is left as DBNull, not "".
                        if(!string.IsNullOrEmpty(item.HoTen))
                            row["HoTen"] = item.HoTen;
                        row["CT01"] = item.CT01;
                        // NgaySinh, TuNgay, DenHetNgay and NgayKCB follow the same pattern. The
                        // raw text is stored only when present, and the DateTime column converts
                        // it.
                        if(!string.IsNullOrEmpty(item.NgaySinh))
                            row["NgaySinh"] = item.NgaySinh;
                        // The column TenSanPham2 takes the source field TenCoSoYTe.
                        row["TenSanPham2"] = item.TenCoSoYTe;
                        row["CT02"] = item.CT02;
                        // SoKBBA is an int column. Its text is converted by the DataTable only
                        // when not empty, and an empty one stays DBNull.
                        if(!string.IsNullOrEmpty(item.SoKBBA))
                            row["SoKBBA"] = item.SoKBBA;
                        // DonViCongTac is an int column, but this assignment has no empty check,
                        // unlike SoKBBA. Its value must therefore convert to an integer, or the
                        // assignment throws and ends the copy.
                        row["DonViCongTac"] = item.DonViCongTac;
                        row["CT03"] = item.CT03;
                        row["LyDoNghiViec"] = item.LyDoNghiViec;
                        row["CT04"] = item.CT04;
                        if(!string.IsNullOrEmpty(item.TuNgay))
                            row["TuNgay"] = item.TuNgay;
                        if(!string.IsNullOrEmpty(item.DenHetNgay))
                            row["DenHetNgay"] = item.DenHetNgay;
                        row["CT05"] = item.CT05;
                        if(!string.IsNullOrEmpty(item.NgayKCB))
                            row["NgayKCB"] = item.NgayKCB;
                        row["NguoiKCB"] = item.NguoiKCB;
                        row["So"] = item.So;
                        row["QuyenSo"] = item.QuyenSo;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt5bhsb)) {
                    // This branch reads through _hs05BhsbDtSrv. NamNu is its only bool column, and
                    // unlike the dates it is set with no empty check.
                    var listTS = _hs05BhsbDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTenNguoiHuongCheDo", typeof(string));
                    table.Columns.Add("SoBHXH", typeof(string));
                    table.Columns.Add("NamNu", typeof(Boolean));
                    table.Columns.Add("TenDonVi", typeof(string));
                    table.Columns.Add("NgheNghiep", typeof(string));
                    table.Columns.Add("SoGXN", typeof(string));
                    table.Columns.Add("NghiDenNgay", typeof(DateTime));
                    table.Columns.Add("SoNgayNghi", typeof(string));
                    table.Columns.Add("NgayXacNhan", typeof(DateTime));
                    table.Columns.Add("HoTenCon", typeof(string));
                    table.Columns.Add("NgaySinhCon", typeof(DateTime));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["HoTenNguoiHuongCheDo"] = item.HoTenNguoiHuongCheDo;
                        row["SoBHXH"] = item.SoBHXH;
                        // NamNu must read "True" or "False", because bool.Parse throws on null or
                        // empty.
                        row["NamNu"] = bool.Parse(item.NamNu);
                        row["TenDonVi"] = item.TenDonVi;
                        row["NgheNghiep"] = item.NgheNghiep;
                        row["SoGXN"] = item.SoGXN;
                        // These dates go through ConvertCultureVN only when present. An absent
                        // date stays DBNull.
                        if(!string.IsNullOrEmpty(item.NghiDenNgay))
                            row["NghiDenNgay"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NghiDenNgay);
                        row["SoNgayNghi"] = item.SoNgayNghi;
                        if(!string.IsNullOrEmpty(item.NgayXacNhan))
                            row["NgayXacNhan"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayXacNhan);
                        row["HoTenCon"] = item.HoTenCon;
                        if(!string.IsNullOrEmpty(item.NgaySinhCon))
                            row["NgaySinhCon"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinhCon);
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt11bhsb)) {
                    // This branch reads through _hs11BhsbDtSrv and follows the txt11ahsb pattern.
                    // Raw date text goes into the DateTime cells only when present, with no
                    // ConvertCultureVN.
                    var listTS = _hs11BhsbDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("SoBHXH", typeof(string));
                    table.Columns.Add("SoCMND", typeof(string));
                    table.Columns.Add("NoiCap", typeof(string));
                    table.Columns.Add("NgayCap", typeof(DateTime));
                    table.Columns.Add("NoiCuTru", typeof(string));
                    table.Columns.Add("SoDienThoai", typeof(string));
                    table.Columns.Add("SoNamDongBHXH", typeof(string));
                    table.Columns.Add("SoThangDongBHXH", typeof(string));
                    table.Columns.Add("NgaySinhCon", typeof(DateTime));
                    // ThangNghiViec is a DateTime column, so its stored text must be something the
                    // column can read as a date. Text it cannot read throws at the assignment
                    // below.
                    table.Columns.Add("ThangNghiViec", typeof(DateTime));
                    table.Columns.Add("NgayLamDon", typeof(DateTime));
                    table.Columns.Add("TenChuTaiKhoan", typeof(string));
                    table.Columns.Add("SoTaiKhoan", typeof(string));
                    table.Columns.Add("NoiMoTaiKhoan", typeof(string));
                    table.Columns.Add("ChiNhanh", typeof(string));

                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["HoTen"] = item.HoTen;
                        row["SoBHXH"] = item.SoBHXH;
                        row["SoCMND"] = item.SoCMND;
                        row["NoiCap"] = item.NoiCap;
                        if(!string.IsNullOrEmpty(item.NgayCap))
                            row["NgayCap"] = item.NgayCap;
                        row["NoiCuTru"] = item.NoiCuTru;
                        row["SoDienThoai"] = item.SoDienThoai;
                        row["SoNamDongBHXH"] = item.SoNamDongBHXH;
                        row["SoThangDongBHXH"] = item.SoThangDongBHXH;
                        if(!string.IsNullOrEmpty(item.NgaySinhCon))
                            row["NgaySinhCon"] = item.NgaySinhCon;
                        if(!string.IsNullOrEmpty(item.ThangNghiViec))
                            row["ThangNghiViec"] = item.ThangNghiViec;
                        if(!string.IsNullOrEmpty(item.NgayLamDon))
                            row["NgayLamDon"] = item.NgayLamDon;
                        row["TenChuTaiKhoan"] = item.TenChuTaiKhoan;
                        row["SoTaiKhoan"] = item.SoTaiKhoan;
                        row["NoiMoTaiKhoan"] = item.NoiMoTaiKhoan;
                        row["ChiNhanh"] = item.ChiNhanh;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt5ahsb)) {
                    // This branch reads through _hs05AHSBdtSrv. The column names are mostly upper
                    // case while the source fields mix cases. For example, column NGHENGHIEP takes
                    // item.NgheNghiep and DONVI takes item.DonVi, and only their position links
                    // them.
                    var listTS = _hs05AHSBdtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("Hoten", typeof(string));
                    table.Columns.Add("SoBHXH", typeof(string));
                    table.Columns.Add("SOCMND", typeof(string));
                    // NGAYCAP is the only DateTime column here. It receives ConvertCultureVN of
                    // item.NGAYCAP without an empty check.
                    table.Columns.Add("NGAYCAP", typeof(DateTime));
                    table.Columns.Add("NOICAP", typeof(string));
                    table.Columns.Add("NGHENGHIEP", typeof(string));
                    table.Columns.Add("DONVI", typeof(string));
                    table.Columns.Add("DIACHI", typeof(string));
                    table.Columns.Add("LANTNLD", typeof(string));
                    table.Columns.Add("NHIEMVU", typeof(string));
                    table.Columns.Add("TomTatTNLD", typeof(string));
                    table.Columns.Add("SOCV", typeof(string));
                    table.Columns.Add("GHICHU", typeof(string));
                    table.Columns.Add("CHUTK", typeof(string));
                    table.Columns.Add("SOTK", typeof(string));
                    table.Columns.Add("NGANHANG", typeof(string));
                    table.Columns.Add("CHINHANHNH", typeof(string));

                    foreach(var item in listTS) {
                        // An empty NOICAP becomes null and is stored as DBNull, not as an empty
                        // string.
                        table.Rows.Add(new object[] {
                        item.Hoten,
                        item.SoBHXH,
                        item.SOCMND,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NGAYCAP),
                        (string.IsNullOrEmpty(item.NOICAP) ? null : item.NOICAP),
                        item.NgheNghiep,
                        item.DonVi,
                        item.DIACHI,
                        item.LANTNLD,
                        item.NHIEMVU,
                        item.TomTatTNLD,
                        item.SOCV,
                        item.GHICHU,
                        item.CHUTK,
                        item.SOTK,
                        item.NGANHANG,
                        item.CHINHANHNH
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt13hsb)) {
                    // This branch reads through _hs13HSBdtSrv. Columns CT01 to CT15 take the
                    // fields of the same name, and CT02, CT06 and CT09 go through ConvertCultureVN
                    // for their DateTime columns.
                    var listTS = _hs13HSBdtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(DateTime));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));

                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                       item.CT01,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT02),
                        item.CT03,
                        item.CT04,
                        item.CT05,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                        item.CT07,
                        item.CT08,
                        vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT09),
                        item.CT10,
                        item.CT11,
                        item.CT12,
                        item.CT13,
                        item.CT14,
                        item.CT15
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt14hsb)) {
                    // This branch reads through _hs14HsbDtSrv and sets each cell by name.
                    // NGAYSINH, NGAYCAP and CT02 are the DateTime columns, and each takes its raw
                    // text only when it is not empty.
                    var listTS = _hs14HsbDtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("HOTEN", typeof(string));
                    table.Columns.Add("NGAYSINH", typeof(DateTime));
                    table.Columns.Add("SOBHXH", typeof(string));
                    table.Columns.Add("SOCMND", typeof(string));
                    table.Columns.Add("NGAYCAP", typeof(DateTime));
                    table.Columns.Add("NOICAP", typeof(string));
                    table.Columns.Add("DIENTHOAI", typeof(string));
                    table.Columns.Add("DIACHI", typeof(string));
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));

                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["HOTEN"] = item.HOTEN;
                        if(!string.IsNullOrEmpty(item.NGAYSINH))
                            row["NGAYSINH"] = item.NGAYSINH;
                        row["SOBHXH"] = item.SOBHXH;
                        row["SOCMND"] = item.SOCMND;
                        if(!string.IsNullOrEmpty(item.NGAYCAP))
                            row["NGAYCAP"] = item.NGAYCAP;
                        row["NOICAP"] = item.NOICAP;
                        row["DIENTHOAI"] = item.DIENTHOAI;
                        row["DIACHI"] = item.DIACHI;
                        row["CT01"] = item.CT01;
                        if(!string.IsNullOrEmpty(item.CT02))
                            row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        row["CT04"] = item.CT04;
                        row["CT05"] = item.CT05;
                        row["CT06"] = item.CT06;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt02bhkv)) {
                    // This branch reads through _hs02BhkvMsSrv. Like txt09ahsb, it adds an int
                    // TYPE column, and it sets ID before the CT cells.
                    var listTS = _hs02BhkvMsSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("ID", typeof(string));
                    table.Columns.Add("TYPE", typeof(int));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        // The ID is copied as text into a string column.
                        row["ID"] = item.ID;
                        row["CT01"] = item.CT01;
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        // CT04 and CT05 are the DateTime columns. They take the raw text only when
                        // present and otherwise stay DBNull.
                        if(!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = item.CT04;
                        if(!string.IsNullOrEmpty(item.CT05))
                            row["CT05"] = item.CT05;
                        row["CT06"] = item.CT06;
                        row["CT07"] = item.CT07;
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        row["CT10"] = item.CT10;
                        row["CT11"] = item.CT11;
                        // Every copied row gets TYPE -1, whatever its source.
                        row["TYPE"] = -1;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt09ahsb)) {
                    // This branch reads through _hs_09aHSB_dtSrv. It checks only CT07 for empty.
                    // The DateTime columns CT03, CT08 and CT11 are assigned whether or not their
                    // text is empty, so each must hold text the column can read as a date.
                    var listTS = _hs_09aHSB_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(DateTime));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(DateTime));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("TYPE", typeof(int));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        row["CT04"] = item.CT04;
                        row["CT05"] = item.CT05;
                        row["CT06"] = item.CT06;
                        // An empty CT07 is left as DBNull. The DateTime columns CT03, CT08 and
                        // CT11 receive their raw text and are converted by the DataTable.
                        if(!string.IsNullOrEmpty(item.CT07))
                            row["CT07"] = item.CT07;
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        row["CT10"] = item.CT10;
                        row["CT11"] = item.CT11;
                        row["CT12"] = item.CT12;
                        // As in txt02bhkv, every copied row gets TYPE -1.
                        row["TYPE"] = -1;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt16ahsb)) {
                    // This branch reads through _hs16aHSBSrv. Eighteen values fill eighteen
                    // columns, CT01 to CT18, by position, and CT02, CT05 and CT08 are the DateTime
                    // columns.
                    var listTS = _hs16aHSBSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(DateTime));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(string));
                    table.Columns.Add("CT17", typeof(string));
                    table.Columns.Add("CT18", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                       item.CT01,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT02),
                       item.CT03,
                       item.CT04,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT05),
                       item.CT06,
                       item.CT07,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT08),
                       item.CT09,
                       item.CT10,
                       item.CT11,
                       item.CT12,
                       item.CT13,
                       item.CT14,
                       item.CT15,
                       item.CT16,
                       item.CT17,
                       item.CT18
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt16bhsb)) {
                    // This branch reads through _hs16bHSBSrv. Its DateTime columns CT02, CT05 and
                    // CT09 take NGAYSINH, NGAYCAP and NGAYSINHHOSO after ConvertCultureVN.
                    var listTS = _hs16bHSBSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(DateTime));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    foreach(var item in listTS) {
                        // The columns take the named fields by position: CT01 takes HOTEN and CT13
                        // takes CQBHXHMOI.
                        table.Rows.Add(new object[] {
                       item.HOTEN,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NGAYSINH),
                       item.SOBHXH,
                       item.CMND,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NGAYCAP),
                       item.TINHCAP,
                       item.DIENTHOAI,
                       item.HOTENHOSO,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NGAYSINHHOSO),
                       item.DIACHIHOSO,
                       item.HUONGCHEDO,
                       item.DIACHIMOI,
                       item.CQBHXHMOI
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt01QD52)) {
                    // This branch reads through _hs_01QD52_dtSrv. Fourteen values fill CT02 to
                    // CT15, and CT03, CT06 and CT10 are the DateTime columns.
                    var listTS = _hs_01QD52_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                       item.CT02,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                       item.CT04,
                       item.CT05,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                       item.CT07,
                       item.CT08,
                       item.CT09,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT10),
                       item.CT11,
                       item.CT12,
                       item.CT13,
                       item.CT14,
                       item.CT15
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt02QD52)) {
                    // This branch reads through _hs_02QD52_dtSrv. Columns CT02 to CT09 have the
                    // same types as in txt01QD52, but from CT10 on the dates fall on CT11 and CT12
                    // instead of CT10.
                    var listTS = _hs_02QD52_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(DateTime));
                    table.Columns.Add("CT12", typeof(DateTime));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(string));
                    table.Columns.Add("CT17", typeof(string));
                    table.Columns.Add("CT18", typeof(string));
                    foreach(var item in listTS) {
                        // Seventeen values fill seventeen columns by position, and the trailing
                        // comma adds no element.
                        table.Rows.Add(new object[] {
                       item.CT02,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                       item.CT04,
                       item.CT05,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT06),
                       item.CT07,
                       item.CT08,
                       item.CT09,
                       item.CT10,
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT11),
                       vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT12),
                       item.CT13,
                       item.CT14,
                       item.CT15,
                       item.CT16,
                       item.CT17,
                       item.CT18,
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtxncd01)) {
                    // This branch reads through _hs_XNCD01_dtSrv. It fills eight columns, CT02 to
                    // CT09, from named fields by position, so HoTen lands in CT02 and SoDienThoai
                    // in CT09.
                    var listTS = _hs_XNCD01_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(int));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(int));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));

                    foreach(var item in listTS) {
                        // Values go in by position. The column CT03 is an int column and takes
                        // item.GioiTinh, which the DataTable converts.
                        table.Rows.Add(new object[] {
                      item.HoTen,
                      item.GioiTinh,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                      item.SoCMND,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayCap),
                      item.NoiCap,
                      item.NoiCuTru,
                      item.SoDienThoai
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtxncd02)) {
                    // This branch reads through _hs_XNCD02_dtSrv. It puts HoTen through
                    // SoDienThoai in the same order as txtxncd01 and adds SoSoBHXH, DonViCongTac
                    // and LyDo as CT10 to CT12.
                    var listTS = _hs_XNCD02_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    // CT03 is an int column that takes item.GioiTinh unparsed, so the column
                    // converts it and rejects empty or non-numeric text.
                    table.Columns.Add("CT03", typeof(int));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(DateTime));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                      item.HoTen,
                      item.GioiTinh,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                      item.SoCMND,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayCap),
                      item.NoiCap,
                      item.NoiCuTru,
                      item.SoDienThoai,
                      item.SoSoBHXH,
                      item.DonViCongTac,
                      item.LyDo
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd01dts)) {
                    var listTS = _hs_D01dTS_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(DateTime));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    foreach(var item in listTS) {
                        // Values go by position. Only the first column is a date, and the trailing
                        // comma adds no element.
                        table.Rows.Add(new object[] {
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT01),
                      item.CT02,
                      item.CT03,
                      item.CT04,
                      item.CT05,
                      item.CT06,
                      item.CT07,
                      item.CT08,
                      item.CT09,
                      item.CT10,
                      item.CT11,
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt12hsb)) {
                    // This branch reads by int reference again, so the value in ucbLanPhatSinh is
                    // parsed before _hs_12HSB is called.
                    var listTS = _hs_12HSB.GetAll_hs_12HSB_dt_ByIDRef(int.Parse(ucbLanPhatSinh.Value.ToString()));
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    // CT03, CT08 and CT16 are the DateTime columns. The other fourteen columns are
                    // strings copied as they are.
                    table.Columns.Add("CT03", typeof(DateTime));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(DateTime));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("CT15", typeof(string));
                    table.Columns.Add("CT16", typeof(DateTime));
                    table.Columns.Add("CT17", typeof(string));
                    foreach(var item in listTS) {
                        table.Rows.Add(new object[] {
                      item.CT01,
                      item.CT02,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT03),
                      item.CT04,
                      item.CT05,
                      item.CT06,
                      item.CT07,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT08),
                      item.CT09,
                      item.CT10,
                      item.CT11,
                      item.CT12,
                      item.CT13,
                      item.CT14,
                      item.CT15,
                      vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT16),
                      item.CT17
                    });
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtd02ts)) {
                    // Only this branch and txtc70ahd create a new dts. Every other branch leaves
                    // dts as it was before the call.
                    dts = new System.Data.DataSet();
                    // dts was replaced just before this read. A failed read therefore leaves dts
                    // as a new, empty DataSet rather than the one from an earlier call.
                    var listTS = _hsD02TsdtSrv.GetListSaoChep(ucbLanPhatSinh.Value.ToString(), (int) nhibernateCor.ServiceImp.hs_D02TS_dtService.TypeGrid.TaiLieu);
                    table = new System.Data.DataTable();
                    table.Columns.Add("MANH", typeof(string));
                    table.Columns.Add("STT", typeof(int));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("MANN", typeof(string));
                    table.Columns.Add("TENNN", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(double));
                    table.Columns.Add("CT07B", typeof(double));
                    table.Columns.Add("CT08", typeof(double));
                    table.Columns.Add("CT09", typeof(double));
                    table.Columns.Add("CT10", typeof(double));
                    table.Columns.Add("CT11", typeof(double));
                    table.Columns.Add("CT12", typeof(double));
                    table.Columns.Add("CT12B", typeof(double));
                    table.Columns.Add("CT13", typeof(double));
                    table.Columns.Add("CT14", typeof(double));
                    table.Columns.Add("CT15", typeof(double));
                    table.Columns.Add("CT16", typeof(double));
                    table.Columns.Add("CT17", typeof(DateTime));
                    table.Columns.Add("CT18", typeof(DateTime));
                    table.Columns.Add("CT19", typeof(double));
                    table.Columns.Add("CT20", typeof(string));
                    table.Columns.Add("CT21", typeof(string));
                    // LoaiHienThi, LoaiTinhToan and IdMas are int columns assigned below without
                    // empty checks, so their source values must convert to integers.
                    table.Columns.Add("LoaiHienThi", typeof(int));
                    table.Columns.Add("LoaiTinhToan", typeof(int));
                    table.Columns.Add("IdMas", typeof(int));
                    // Loai is a string column in this table but an int column in both txtc70ahd
                    // tables.
                    table.Columns.Add("Loai", typeof(string));
                    foreach (var item in listTS) {

                        // MANH takes item.CT01 and STT takes item.PA, so the source numbering
                        // starts one column earlier than the grid's.
                        System.Data.DataRow row = table.NewRow();
                        // STT is an int column with no empty check, so item.PA must convert to an
                        // integer, or the assignment throws.
                        row["MANH"] = item.CT01;
                        row["STT"] = item.PA;
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        // The date is converted only when the field is not empty, which leaves
                        // DBNull for an empty date. Rows.Add would instead pass every value
                        // through.
                        if (!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT04);
                        // CT05 is a bool column and takes item.CT05 unparsed, so the column
                        // converts it. Text other than True or False throws at this line.
                        row["CT05"] = item.CT05;
                        if (!string.IsNullOrEmpty(item.MANN))
                            row["MANN"] = item.MANN;
                        if (!string.IsNullOrEmpty(item.TENNN))
                            row["TENNN"] = item.TENNN;
                        row["CT06"] = item.CT06;
                        // Empty numeric fields stay DBNull here. The txta01ts branch writes 0 for
                        // the same case, so code reading these tables must handle both.
                        if (!string.IsNullOrEmpty(item.CT07))
                            row["CT07"] = double.Parse(item.CT07);
                        if (!string.IsNullOrEmpty(item.CT07B))
                            row["CT07B"] = double.Parse(item.CT07B);
                        if (!string.IsNullOrEmpty(item.CT08))
                            row["CT08"] = double.Parse(item.CT08);
                        if (!string.IsNullOrEmpty(item.CT09))
                            row["CT09"] = double.Parse(item.CT09);
                        if (!string.IsNullOrEmpty(item.CT10))
                            row["CT10"] = double.Parse(item.CT10);
                        if (!string.IsNullOrEmpty(item.CT11))
                            row["CT11"] = double.Parse(item.CT11);
                        if (!string.IsNullOrEmpty(item.CT12))
                            row["CT12"] = double.Parse(item.CT12);
                        if (!string.IsNullOrEmpty(item.CT12B))
                            row["CT12B"] = double.Parse(item.CT12B);
                        if (!string.IsNullOrEmpty(item.CT13))
                            row["CT13"] = double.Parse(item.CT13);
                        if (!string.IsNullOrEmpty(item.CT14))
                            row["CT14"] = double.Parse(item.CT14);
                        if (!string.IsNullOrEmpty(item.CT15))
                            row["CT15"] = double.Parse(item.CT15);
                        if (!string.IsNullOrEmpty(item.CT16))
                            row["CT16"] = double.Parse(item.CT16);
                        // CT17 and CT18 are the two date fields among the numbers. They use the
                        // same skip-if-empty rule as CT04.
                        if (!string.IsNullOrEmpty(item.CT17))
                            row["CT17"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT17);
                        if (!string.IsNullOrEmpty(item.CT18))
                            row["CT18"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT18);
                        if (!string.IsNullOrEmpty(item.CT19))
                            row["CT19"] = double.Parse(item.CT19);
                        row["CT20"] = item.CT20;
                        row["CT21"] = item.CT21;
                        row["LoaiHienThi"] = item.LoaiHienThi;
                        row["LoaiTinhToan"] = item.LoaiTinhToan;
                        row["IdMas"] = item.IdMas;
                        row["Loai"] = item.Loai;
                        // The row is added only after every optional cell has been handled. An
                        // exception partway through this item therefore leaves no row for it in
                        // the table.
                        table.Rows.Add(row);

                    }
                    // The table now belongs to dts as well as going to resultValue. A DataTable
                    // can belong to only one DataSet, so adding it to another one later throws
                    // ArgumentException.
                    dts.Tables.Add(table);
                } else if (Form_YeuCau.Equals(MainResource.txtd02ts_dccd)) {
                    // This branch does not touch dts, so any DataSet left by an earlier txtd02ts
                    // or txtc70ahd call stays in place. It uses GetList with the ThamGiaDong grid,
                    // while txtd02ts uses GetListSaoChep with TaiLieu.
                    var listTS = _hsD02TsdtSrv.GetList(ucbLanPhatSinh.Value.ToString(), (int) nhibernateCor.ServiceImp.hs_D02TS_dtService.TypeGrid.ThamGiaDong);
                    table = new System.Data.DataTable();
                    table.Columns.Add("MANH", typeof(string));
                    // STT is a string column here and an int column in the txtd02ts branch,
                    // although both take item.PA.
                    table.Columns.Add("STT", typeof(string));
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    // CT12 and CT13 are DateTime columns here, while in txtd02ts the same names
                    // are double columns. Code that reads both tables must know which form type
                    // built the one it has.
                    table.Columns.Add("CT12", typeof(DateTime));
                    table.Columns.Add("CT13", typeof(DateTime));
                    table.Columns.Add("CT14", typeof(string));
                    table.Columns.Add("Loai", typeof(string));
                    foreach (var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["MANH"] = item.CT01;
                        // STT takes item.PA as text here.
                        row["STT"] = item.PA;
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        if (!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT04);
                        // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                        // spaces. Null throws ArgumentNullException and anything else throws
                        // FormatException.
                        row["CT05"] = bool.Parse(item.CT05);
                        // CT06 and CT09 are set even when empty, so an empty string stays "" in
                        // those cells. CT07, CT08, CT10 and CT11 become DBNull in the same case.
                        row["CT06"] = item.CT06;
                        // Empty strings are left out so these cells hold DBNull instead of "".
                        if (!string.IsNullOrEmpty(item.CT07))
                            row["CT07"] = item.CT07;
                        if (!string.IsNullOrEmpty(item.CT08))
                            row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        if (!string.IsNullOrEmpty(item.CT10))
                            row["CT10"] = item.CT10;
                        if (!string.IsNullOrEmpty(item.CT11))
                            row["CT11"] = item.CT11;
                        if (!string.IsNullOrEmpty(item.CT12))
                            row["CT12"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT12);
                        if (!string.IsNullOrEmpty(item.CT13))
                            row["CT13"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT13);
                        row["CT14"] = item.CT14;
                        // Loai is a string column here, as in txtd02ts.
                        row["Loai"] = item.Loai;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtc70ahd)) {
                    // dts is replaced at the start of this branch. A failure in either read or
                    // either loop leaves dts holding only the tables added before the failure.
                    dts = new System.Data.DataSet();
                    // The first read asks for the HSC70AHD grid type. The enum goes to GetList as
                    // it is, with no cast to int as in txtd02ts.
                    var listTS = _hsC70AHdDtSrv.GetList(ucbLanPhatSinh.Value.ToString(), nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.HSC70AHD);
                    // table1 and table2 are added to dts in this order, so index 0 holds the
                    // HSC70AHD grid and index 1 holds the HSC70AHDKyLai grid. Neither is given a
                    // TableName, so a reader that goes by index depends on this order.
                    System.Data.DataTable table1 = new System.Data.DataTable();
                    // ID and IdMas are int columns assigned without empty checks, so each source
                    // value must convert to an integer.
                    table1.Columns.Add("ID", typeof(int));
                    table1.Columns.Add("IDCT", typeof(string));
                    table1.Columns.Add("CT_B", typeof(string));
                    // NAM and THANG take item.CT01 and item.CT02. From CT03 on, the column names
                    // match the source fields again.
                    table1.Columns.Add("NAM", typeof(int));
                    table1.Columns.Add("THANG", typeof(int));
                    table1.Columns.Add("CT03", typeof(string));
                    table1.Columns.Add("CT04", typeof(string));
                    // CT05 is a double column that takes item.CT05 unparsed, so the column
                    // converts it. Empty text there throws, unlike the guarded int and date
                    // columns.
                    table1.Columns.Add("CT05", typeof(double));
                    table1.Columns.Add("CT_C", typeof(string));
                    table1.Columns.Add("CT06", typeof(DateTime));
                    table1.Columns.Add("CT07", typeof(DateTime));
                    table1.Columns.Add("CT08", typeof(DateTime));
                    // CT09 and CT10 are int columns filled only when their text is not empty. For
                    // example, "" stays DBNull and "4" becomes 4.
                    table1.Columns.Add("CT09", typeof(int));
                    table1.Columns.Add("CT10", typeof(int));
                    table1.Columns.Add("NamSau", typeof(int));
                    table1.Columns.Add("CT_D", typeof(string));
                    table1.Columns.Add("IdMas", typeof(int));
                    table1.Columns.Add("Loai", typeof(int));
                    foreach (var item in listTS) {
                        var row = table1.NewRow();
                        row["ID"] = item.ID;
                        row["IDCT"] = item.IDCT;
                        row["CT_B"] = item.CT_B;
                        // NAM and THANG are parsed only when present, so an empty year or month
                        // leaves DBNull. Non-numeric text throws.
                        if (!string.IsNullOrEmpty(item.CT01))
                            row["NAM"] = int.Parse(item.CT01);
                        if (!string.IsNullOrEmpty(item.CT02))
                            row["THANG"] = int.Parse(item.CT02);
                        row["CT03"] = item.CT03;
                        row["CT04"] = item.CT04;
                        row["CT05"] = item.CT05;
                        row["CT_C"] = item.CT_C;
                        // The raw CT06 value is handed to a DateTime column, so the DataTable does
                        // the conversion here instead of ConvertCultureVN.
                        row["CT06"] = item.CT06;
                        if (!string.IsNullOrEmpty(item.CT07))
                            row["CT07"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT07);
                        if (!string.IsNullOrEmpty(item.CT08))
                            row["CT08"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT08);
                        if (!string.IsNullOrEmpty(item.CT09))
                            row["CT09"] = item.CT09;
                        if (!string.IsNullOrEmpty(item.CT10))
                            row["CT10"] = item.CT10;
                        // NamSau takes the source field CT11. The table has no column named CT11.
                        if (!string.IsNullOrEmpty(item.CT11))
                            row["NamSau"] = item.CT11;
                        row["CT_D"] = item.CT_D;
                        row["IdMas"] = item.IdMas;
                        // Loai stores the grid type the rows were read with. The enum value is
                        // turned into an int by the column, giving HSC70AHD here and HSC70AHDKyLai
                        // in table2.
                        row["Loai"] = nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.HSC70AHD;
                        table1.Rows.Add(row);
                    }
                    // table1 joins dts only after its loop finishes. A failure inside the loop
                    // leaves dts empty.
                    dts.Tables.Add(table1);
                    // The second list uses the same filing but the HSC70AHDKyLai grid type. Its
                    // rows go only into table2.
                    var listTS1 = _hsC70AHdDtSrv.GetList(ucbLanPhatSinh.Value.ToString(), nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.HSC70AHDKyLai);
                    // table2 has fourteen columns and a different layout from table1, with ChungTu
                    // inserted before CT05 and CT07 as an int column. A reader must therefore pick
                    // the columns according to the table index.
                    System.Data.DataTable table2 = new System.Data.DataTable();
                    table2.Columns.Add("ID", typeof(int));
                    table2.Columns.Add("IDCT", typeof(string));
                    table2.Columns.Add("CT_B", typeof(string));
                    table2.Columns.Add("NAM", typeof(int));
                    table2.Columns.Add("THANG", typeof(int));
                    table2.Columns.Add("CT03", typeof(string));
                    table2.Columns.Add("CT04", typeof(string));
                    table2.Columns.Add("ChungTu", typeof(string));
                    table2.Columns.Add("CT05", typeof(string));
                    table2.Columns.Add("CT06", typeof(string));
                    table2.Columns.Add("CT07", typeof(int));
                    table2.Columns.Add("CT_C", typeof(string));
                    table2.Columns.Add("IdMas", typeof(int));
                    table2.Columns.Add("Loai", typeof(int));
                    foreach (var item in listTS1) {
                        // Each row gets its own NewRow from table2. Rows from table1 cannot be
                        // added here, because a DataRow belongs to the table that made it.
                        var row = table2.NewRow();
                        row["ID"] = item.ID;
                        row["IDCT"] = item.IDCT;
                        row["CT_B"] = item.CT_B;
                        if (!string.IsNullOrEmpty(item.CT01))
                            row["NAM"] = int.Parse(item.CT01);
                        if (!string.IsNullOrEmpty(item.CT02))
                            row["THANG"] = int.Parse(item.CT02);
                        row["CT03"] = item.CT03;
                        row["CT04"] = item.CT04;
                        // From here the names shift against the source. ChungTu takes item.CT05,
                        // column CT05 takes item.CT06, and column CT06 takes item.CT07. The int
                        // column CT07 takes item.CT08, and only when that field is not empty.
                        row["ChungTu"] = item.CT05;
                        row["CT05"] = item.CT06;
                        row["CT06"] = item.CT07;
                        if (!string.IsNullOrEmpty(item.CT08))
                            row["CT07"] = item.CT08;
                        row["CT_C"] = item.CT_C;
                        row["IdMas"] = item.IdMas;
                        row["Loai"] = nhibernateCor.ServiceImp.hs_C70aHD_dtService.TypeGrid.HSC70AHDKyLai;
                        table2.Rows.Add(row);
                    }
                    dts.Tables.Add(table2);
                } else if (Form_YeuCau.Equals(MainResource.txtiBCLD3)) {
                    // This branch reads through _bc_gld_dtSrv into ten columns, CT02 to CT11. Each
                    // column is set from the source field of the same name.
                    var listTS = _bc_gld_dtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(bool));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(DateTime));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(bool));
                    table.Columns.Add("CT08", typeof(bool));
                    table.Columns.Add("CT09", typeof(bool));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        // CT04 and CT05 are stored as raw text and only when not empty. The bool
                        // columns CT03 and CT07 to CT09 take their values as they are.
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        if(!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = item.CT04;
                        if(!string.IsNullOrEmpty(item.CT05))
                            row["CT05"] = item.CT05;
                        row["CT06"] = item.CT06;
                        row["CT07"] = item.CT07;
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        row["CT10"] = item.CT10;
                        row["CT11"] = item.CT11;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txt01QD613)) {
                    // This branch reads through _hs01Qd613DtService. Its four DateTime columns,
                    // Ngaysinh, CT02, CT07 and CT10, go through ConvertCultureVN and are skipped
                    // when empty.
                    var listTS = _hs01Qd613DtService.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("Hoten", typeof(string));
                    table.Columns.Add("Ngaysinh", typeof(DateTime));
                    table.Columns.Add("CT01", typeof(string));
                    table.Columns.Add("CT02", typeof(DateTime));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(string));
                    table.Columns.Add("CT05", typeof(string));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(DateTime));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(DateTime));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    table.Columns.Add("CT13", typeof(string));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["Hoten"] = item.Hoten;
                        // These dates are converted only when present, leaving DBNull otherwise.
                        if(!string.IsNullOrEmpty(item.Ngaysinh))
                            row["Ngaysinh"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.Ngaysinh);
                        row["CT01"] = item.CT01;
                        if(!string.IsNullOrEmpty(item.CT02))
                            row["CT02"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT02);
                        row["CT03"] = item.CT03;
                        row["CT04"] = item.CT04;
                        row["CT05"] = item.CT05;
                        row["CT06"] = item.CT06;
                        if(!string.IsNullOrEmpty(item.CT07))
                            row["CT07"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT07);
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        if(!string.IsNullOrEmpty(item.CT10))
                            row["CT10"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT10);
                        row["CT11"] = item.CT11;
                        row["CT12"] = item.CT12;
                        row["CT13"] = item.CT13;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txta03ts)) {
                    // This branch reads through _hsA03TSdtSrv. GioiTinh is a string column here,
                    // while the txtd01ts branch turns its GioiTinh into 1 or 0, so the two tables
                    // hold this field differently.
                    var listTS = _hsA03TSdtSrv.GetList(ucbLanPhatSinh.Value.ToString());
                    table = new System.Data.DataTable();
                    table.Columns.Add("MaSo", typeof(string));
                    table.Columns.Add("HoTen", typeof(string));
                    table.Columns.Add("GioiTinh", typeof(string));
                    table.Columns.Add("NgaySinh", typeof(DateTime));
                    table.Columns.Add("DanToc", typeof(string));
                    table.Columns.Add("QuocTich", typeof(string));
                    table.Columns.Add("HoKhau", typeof(string));
                    // BraverixTru, ThamGiaBHXH and ThamGiaBHYT are bool columns set with no empty
                    // check. Each source value must be a bool or text the column reads as True or
                    // False.
                    table.Columns.Add("BraverixTru", typeof(bool));
                    table.Columns.Add("DiaChi", typeof(string));
                    table.Columns.Add("SoDTCoDinh", typeof(string));
                    table.Columns.Add("SoDTDiDong", typeof(string));
                    table.Columns.Add("CMT", typeof(string));
                    table.Columns.Add("NgayCap", typeof(DateTime));
                    table.Columns.Add("NoiCap", typeof(string));
                    table.Columns.Add("NoiDangKyKCB", typeof(string));
                    table.Columns.Add("ThamGiaBHXH", typeof(bool));
                    table.Columns.Add("ThamGiaBHYT", typeof(bool));
                    // SoNguoiThamGia is a string column, so its value is not checked as a number.
                    table.Columns.Add("SoNguoiThamGia", typeof(string));

                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["MaSo"] = item.MaSo;
                        row["HoTen"] = item.HoTen;
                        row["GioiTinh"] = item.GioiTinh;
                        // The dates are converted only when not empty. BraverixTru, ThamGiaBHXH and
                        // ThamGiaBHYT go straight into bool columns.
                        if(!string.IsNullOrEmpty(item.NgaySinh))
                            row["NgaySinh"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh);
                        row["DanToc"] = item.DanToc;
                        row["QuocTich"] = item.QuocTich;
                        row["HoKhau"] = item.HoKhau;
                        row["BraverixTru"] = item.BraverixTru;
                        row["DiaChi"] = item.DiaChi;
                        row["SoDTCoDinh"] = item.SoDTCoDinh;
                        row["SoDTDiDong"] = item.SoDTDiDong;
                        row["CMT"] = item.CMT;
                        if(!string.IsNullOrEmpty(item.NgayCap))
                            row["NgayCap"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayCap);
                        row["NoiCap"] = item.NoiCap;
                        row["NoiDangKyKCB"] = item.NoiDangKyKCB;
                        row["ThamGiaBHXH"] = item.ThamGiaBHXH;
                        row["ThamGiaBHYT"] = item.ThamGiaBHYT;
                        row["SoNguoiThamGia"] = item.SoNguoiThamGia;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtD03TS_TNM)) {
                    // This branch and txtD03TS_TNGH read by IDref, not by the value in
                    // ucbLanPhatSinh. They use _hs_d03tsdtsrv and differ only in the row type
                    // constant, so a change to one usually needs the same change in the other.
                    var listTS = _hs_d03tsdtsrv.GetAll_hs_d03tsdt_ByIDRef(IDref, MainResource.tsdttnm);
                    // IDref is passed as it is, so no parse of ucbLanPhatSinh runs here, and the
                    // choice in that combo does not affect which rows load.
                    table = new System.Data.DataTable();
                    // This table runs from CT02 to CT12. CT04 is the only DateTime column, CT05
                    // the only bool column, and the rest are strings.
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        if(!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT04);
                        // CT05 must be "True" or "False", because bool.Parse throws on null or
                        // empty.
                        row["CT05"] = bool.Parse(item.CT05);
                        row["CT06"] = item.CT06;
                        row["CT07"] = item.CT07;
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        row["CT10"] = item.CT10;
                        row["CT11"] = item.CT11;
                        row["CT12"] = item.CT12;
                        table.Rows.Add(row);
                    }
                } else if (Form_YeuCau.Equals(MainResource.txtD03TS_TNGH)) {
                    // This branch builds the same columns and rows as txtD03TS_TNM but loads the
                    // tsdttnghiepdt rows.
                    var listTS = _hs_d03tsdtsrv.GetAll_hs_d03tsdt_ByIDRef(IDref, MainResource.tsdttnghiepdt);
                    table = new System.Data.DataTable();
                    table.Columns.Add("CT02", typeof(string));
                    table.Columns.Add("CT03", typeof(string));
                    table.Columns.Add("CT04", typeof(DateTime));
                    table.Columns.Add("CT05", typeof(bool));
                    table.Columns.Add("CT06", typeof(string));
                    table.Columns.Add("CT07", typeof(string));
                    table.Columns.Add("CT08", typeof(string));
                    table.Columns.Add("CT09", typeof(string));
                    table.Columns.Add("CT10", typeof(string));
                    table.Columns.Add("CT11", typeof(string));
                    table.Columns.Add("CT12", typeof(string));
                    foreach(var item in listTS) {
                        System.Data.DataRow row = table.NewRow();
                        row["CT02"] = item.CT02;
                        row["CT03"] = item.CT03;
                        if(!string.IsNullOrEmpty(item.CT04))
                            row["CT04"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.CT04);
                        // As in txtD03TS_TNM, bool.Parse throws on a CT05 that is not "True" or
                        // "False".
                        row["CT05"] = bool.Parse(item.CT05);
                        row["CT06"] = item.CT06;
                        row["CT07"] = item.CT07;
                        row["CT08"] = item.CT08;
                        row["CT09"] = item.CT09;
                        row["CT10"] = item.CT10;
                        row["CT11"] = item.CT11;
                        row["CT12"] = item.CT12;
                        table.Rows.Add(row);
                    }
                }
            } catch(Exception ex) {
                // Every Parse, Split and column conversion above can throw, and one bad field in
                // one row ends the whole copy. Rows already added stay in the table. The exception
                // is shown to the user and never rethrown, and resultValue is set to null, so a
                // caller can tell a failed copy from a short one.
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
                // Setting resultValue to null here, after the message, is the only failure signal
                // a caller gets. table and dts keep whatever state the failed branch left.
                resultValue = null;
                // Returning here skips the final assignment, so a partly filled table never
                // reaches resultValue.
                return;
            }
            // This line runs only when no exception was thrown. It holds the earlier table when
            // nothing matched. In the txtc70ahd branch table is never assigned, so resultValue
            // holds the earlier table and the copied rows are only in dts.
            resultValue = table;
        }
    }
}
