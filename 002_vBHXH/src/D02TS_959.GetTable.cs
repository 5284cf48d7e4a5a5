/*
 * Builds the empty DataTable schema behind this form's grid. GetTable adds typed columns in a
 * fixed order and names most of them from hs_D02TS_959_dt properties through
 * _mapName.NameProperty, with captions taken from GOZuFrNRq1XKEntOOO.RKjsGMCY9. Many columns are
 * also registered with DataTableProcess, which ties them to a property of ns_hosonhansu through
 * Map_Property or of ns_hosonhansu_Luong through Map_Property_Luong, passing Map_Column as the
 * callback each time. One column gets input validation through DataTableProcess.AddValidate, and
 * no rows are added here.
 */
using nhibernateCor.Domain;
using qualaza;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using tEmJcLITC8aeWAqhPA;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {

        /// <summary>
        /// GetTable overrides the FunctionControlHasGrid member and builds a fresh DataTable on
        /// each call, so each caller gets an independent schema with no rows. NoInlining stops the
        /// JIT from folding this method into its callers. Column ordinals follow the order of the
        /// Add calls below, so inserting or moving one Add shifts the ordinal of every later
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // The table is created without a name or rows, and only columns and their metadata are
            // set from here on.
            DataTable dataTable = new DataTable();
            // This first column takes its name from RKjsGMCY9 rather than from _mapName. Its
            // DefaultValue of 0 means a row made with NewRow reads 0 here instead of DBNull until
            // code sets another value.
            dataTable.Columns.Add(GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670), typeof(System.Int32)).DefaultValue = 0;
            // From here most column names come from _mapName.NameProperty applied to a selector on
            // hs_D02TS_959_dt, so renaming such a property renames the column. Columns.Add throws
            // DuplicateNameException when a name repeats, so every selector and RKjsGMCY9 name in
            // this method must resolve to a distinct name.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.STT_CT01), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965238);
            // This string column also takes its name from RKjsGMCY9 instead of a hs_D02TS_959_dt
            // selector. The reference is kept because validation and mapping are attached to it in
            // the next steps.
            System.Data.DataColumn dataColumn = dataTable.Columns.Add(GOZuFrNRq1XKEntOOO.RKjsGMCY9(965164), typeof(System.String));
            dataColumn.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965256);
            // AddValidate attaches the Add_Validate handler with InputType.HoTen to this column.
            // It is the only AddValidate call in the method, so no other column gets validation
            // here.
            DataTableProcess.AddValidate(dataColumn, Add_Validate, InputType.HoTen);
            // dataColumn2 is a second reference to the same DataColumn object, and Map_Column is
            // converted to an Action<string,string> delegate. This alias-plus-delegate pattern
            // repeats for each of the 32 mapped columns below, and each one gets its own delegate
            // instance.
            System.Data.DataColumn dataColumn2 = dataColumn;
            Action<System.String, System.String> action = Map_Column;
            // Map_Property receives the column, the Map_Column callback and a selector for
            // ns_hosonhansu.HovaTen, which links this column to that property.
            DataTableProcess.Map_Property(dataColumn2, action, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.HovaTen);
            // The link is made by selector, not by name. The column named after SoDinhDanh is tied
            // to ns_hosonhansu.SoSoBHXH, so renaming a property on one side does not update the
            // other.
            System.Data.DataColumn dataColumn3 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.SoDinhDanh), typeof(System.String));
            dataColumn3.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965286);
            System.Data.DataColumn dataColumn4 = dataColumn3;
            Action<System.String, System.String> action2 = Map_Column;
            DataTableProcess.Map_Property(dataColumn4, action2, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.SoSoBHXH);
            // ChucVu is tied to ns_hosonhansu.ChucVuNew in the same way, again with different
            // names on the two sides.
            System.Data.DataColumn dataColumn5 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.ChucVu), typeof(System.String));
            dataColumn5.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966300);
            System.Data.DataColumn dataColumn6 = dataColumn5;
            Action<System.String, System.String> action3 = Map_Column;
            DataTableProcess.Map_Property(dataColumn6, action3, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.ChucVuNew);
            // The six _DK columns, ML_DK, HSL_DK and PC1_DK to PC4_DK, are Double with captions
            // but no mapping call, so they are tied to neither ns_hosonhansu nor
            // ns_hosonhansu_Luong. They have no DefaultValue, so a new row holds DBNull in them.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.ML_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978412);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HSL_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966452);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PC1_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966492);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PC2_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966530);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PC3_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966578);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PC4_DK), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966632);
            // From MucDong through CT40 the Double columns go through Map_Property_Luong with
            // selectors on ns_hosonhansu_Luong instead of ns_hosonhansu. For example, MucDong maps
            // to MucLuong and HeSoLuong maps to HSL_CB.
            System.Data.DataColumn dataColumn7 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MucDong), typeof(System.Double));
            dataColumn7.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978460);
            System.Data.DataColumn dataColumn8 = dataColumn7;
            Action<System.String, System.String> action4 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn8, action4, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.MucLuong);
            System.Data.DataColumn dataColumn9 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HeSoLuong), typeof(System.Double));
            dataColumn9.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966716);
            System.Data.DataColumn dataColumn10 = dataColumn9;
            Action<System.String, System.String> action5 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn10, action5, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.HSL_CB);
            // PhuCapCV, PhuCapTNVK and PhuCapTNN map to PC_CV, PC_TNVK and PC_TNN, in that order.
            System.Data.DataColumn dataColumn11 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PhuCapCV), typeof(System.Double));
            dataColumn11.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966742);
            System.Data.DataColumn dataColumn12 = dataColumn11;
            Action<System.String, System.String> action6 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn12, action6, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.PC_CV);
            System.Data.DataColumn dataColumn13 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PhuCapTNVK), typeof(System.Double));
            dataColumn13.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966766);
            System.Data.DataColumn dataColumn14 = dataColumn13;
            Action<System.String, System.String> action7 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn14, action7, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.PC_TNVK);
            System.Data.DataColumn dataColumn15 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PhuCapTNN), typeof(System.Double));
            dataColumn15.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966802);
            System.Data.DataColumn dataColumn16 = dataColumn15;
            Action<System.String, System.String> action8 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn16, action8, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.PC_TNN);
            // PhuCapKhac is fed from PC_Luong, and next CT40 is fed from CacKhoanBoSung. Neither
            // pair shares a name, so a search by column name will not find its source property.
            System.Data.DataColumn dataColumn17 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PhuCapKhac), typeof(System.Double));
            dataColumn17.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978494);
            System.Data.DataColumn dataColumn18 = dataColumn17;
            Action<System.String, System.String> action9 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn18, action9, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.PC_Luong);
            System.Data.DataColumn dataColumn19 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.CT40), typeof(System.Double));
            dataColumn19.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978524);
            System.Data.DataColumn dataColumn20 = dataColumn19;
            Action<System.String, System.String> action10 = Map_Column;
            DataTableProcess.Map_Property_Luong(dataColumn20, action10, (ns_hosonhansu_Luong ns_hosonhansu_Luong) => ns_hosonhansu_Luong.CacKhoanBoSung);
            // TuThangNam and DenThangNam are stored as strings, not DateTime, so the table itself
            // parses and range-checks nothing in them.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TuThangNam), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966872);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DenThangNam), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967014);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.GhiChu), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966916);
            // TYLE is a String column. Compare TyleDong further down, which is Double.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TYLE), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966902);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PA), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966934);
            // DACOSOBool, TraTheBool, ChiCoNamSinh and TinhLai are Boolean columns with
            // AllowDBNull set to true. Each can hold true, false or DBNull, so code that reads
            // them must handle the DBNull case. None of them gets a DefaultValue, so new rows
            // start as DBNull.
            System.Data.DataColumn dataColumn21 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DACOSOBool), typeof(System.Boolean));
            dataColumn21.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966956);
            dataColumn21.AllowDBNull = true;
            System.Data.DataColumn dataColumn22 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TraTheBool), typeof(System.Boolean));
            dataColumn22.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966976);
            dataColumn22.AllowDBNull = true;
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.CT51), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967046);
            System.Data.DataColumn dataColumn23 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.ChiCoNamSinh), typeof(System.Boolean));
            dataColumn23.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967078);
            dataColumn23.AllowDBNull = true;
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.CT53), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967112);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MVSinhSong), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967152);
            // TyleDong is Double while TYLE above is String, so moving values between them needs a
            // conversion.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TyleDong), typeof(System.Double))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967190);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MVLuongToiThieu), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967214);
            // MANN has no caption, so a grid header falls back to the column name, as
            // DataColumn.Caption does when unset. It is linked to ns_hosonhansu.Ma.
            System.Data.DataColumn dataColumn24 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MANN), typeof(System.String));
            System.Data.DataColumn dataColumn25 = dataColumn24;
            Action<System.String, System.String> action11 = Map_Column;
            DataTableProcess.Map_Property(dataColumn25, action11, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.Ma);
            // CT50 is a Guid column with no caption and no mapping, so it holds Guid values or
            // DBNull.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.CT50), typeof(System.Guid));
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MaNhanVien), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(967264);
            // Another column named by RKjsGMCY9 is Int32 with neither caption nor default. Unlike
            // the first Int32 column, a new row holds DBNull here.
            dataTable.Columns.Add(GOZuFrNRq1XKEntOOO.RKjsGMCY9(954250), typeof(System.Int32));
            // SoTheBHYT is one of the few mappings where the column and the ns_hosonhansu property
            // share a name.
            System.Data.DataColumn dataColumn26 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.SoTheBHYT), typeof(System.String));
            dataColumn26.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978562);
            System.Data.DataColumn dataColumn27 = dataColumn26;
            Action<System.String, System.String> action12 = Map_Column;
            DataTableProcess.Map_Property(dataColumn27, action12, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.SoTheBHYT);
            System.Data.DataColumn dataColumn28 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TinhLai), typeof(System.Boolean));
            dataColumn28.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966994);
            dataColumn28.AllowDBNull = true;
            // NGAYSINH is a DateTime column linked to ns_hosonhansu.NgaySinh. Being typed
            // DateTime, it accepts only dates or DBNull, unlike the string date-like columns
            // above.
            System.Data.DataColumn dataColumn29 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.NGAYSINH), typeof(System.DateTime));
            dataColumn29.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965320);
            System.Data.DataColumn dataColumn30 = dataColumn29;
            Action<System.String, System.String> action13 = Map_Column;
            DataTableProcess.Map_Property(dataColumn30, action13, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.NgaySinh);
            // GIOITINH is stored as Int32 and linked to ns_hosonhansu.GioiTinh.
            System.Data.DataColumn dataColumn31 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.GIOITINH), typeof(System.Int32));
            dataColumn31.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965342);
            System.Data.DataColumn dataColumn32 = dataColumn31;
            Action<System.String, System.String> action14 = Map_Column;
            DataTableProcess.Map_Property(dataColumn32, action14, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.GioiTinh);
            // SOCMND, NGAYCMND and NOICAP map to CMT, NgayCap and NoiCap. NGAYCMND is the second
            // DateTime column in the table.
            System.Data.DataColumn dataColumn33 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.SOCMND), typeof(System.String));
            dataColumn33.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965364);
            System.Data.DataColumn dataColumn34 = dataColumn33;
            Action<System.String, System.String> action15 = Map_Column;
            DataTableProcess.Map_Property(dataColumn34, action15, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.CMT);
            System.Data.DataColumn dataColumn35 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.NGAYCMND), typeof(System.DateTime));
            dataColumn35.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965382);
            System.Data.DataColumn dataColumn36 = dataColumn35;
            Action<System.String, System.String> action16 = Map_Column;
            DataTableProcess.Map_Property(dataColumn36, action16, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.NgayCap);
            System.Data.DataColumn dataColumn37 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.NOICAP), typeof(System.String));
            dataColumn37.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965412);
            System.Data.DataColumn dataColumn38 = dataColumn37;
            Action<System.String, System.String> action17 = Map_Column;
            DataTableProcess.Map_Property(dataColumn38, action17, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.NoiCap);
            // QuocTich shares its name with its ns_hosonhansu property, while DANTOC below maps to
            // DanToc, which differs only in case.
            System.Data.DataColumn dataColumn39 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.QuocTich), typeof(System.String));
            dataColumn39.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978588);
            System.Data.DataColumn dataColumn40 = dataColumn39;
            Action<System.String, System.String> action18 = Map_Column;
            DataTableProcess.Map_Property(dataColumn40, action18, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.QuocTich);
            System.Data.DataColumn dataColumn41 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DANTOC), typeof(System.String));
            dataColumn41.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965714);
            System.Data.DataColumn dataColumn42 = dataColumn41;
            Action<System.String, System.String> action19 = Map_Column;
            DataTableProcess.Map_Property(dataColumn42, action19, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.DanToc);
            // TinhKS, HuyenKS and XaKS map to KhaiSinhTinhThanh, KhaiSinhQuanHuyen and
            // KhaiSinhPhuongXa. The DIACHI* and HOKHAU* groups below follow the same three-column
            // pattern. In each group a single column, DIACHI or HOKHAU, comes after the three and
            // maps to DiaChi or HoKhau.
            System.Data.DataColumn dataColumn43 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TinhKS), typeof(System.String));
            dataColumn43.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978610);
            System.Data.DataColumn dataColumn44 = dataColumn43;
            Action<System.String, System.String> action20 = Map_Column;
            DataTableProcess.Map_Property(dataColumn44, action20, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.KhaiSinhTinhThanh);
            System.Data.DataColumn dataColumn45 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HuyenKS), typeof(System.String));
            dataColumn45.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978664);
            System.Data.DataColumn dataColumn46 = dataColumn45;
            Action<System.String, System.String> action21 = Map_Column;
            DataTableProcess.Map_Property(dataColumn46, action21, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.KhaiSinhQuanHuyen);
            System.Data.DataColumn dataColumn47 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.XaKS), typeof(System.String));
            dataColumn47.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978710);
            System.Data.DataColumn dataColumn48 = dataColumn47;
            Action<System.String, System.String> action22 = Map_Column;
            DataTableProcess.Map_Property(dataColumn48, action22, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.KhaiSinhPhuongXa);
            System.Data.DataColumn dataColumn49 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DIACHITINH), typeof(System.String));
            dataColumn49.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965732);
            System.Data.DataColumn dataColumn50 = dataColumn49;
            Action<System.String, System.String> action23 = Map_Column;
            DataTableProcess.Map_Property(dataColumn50, action23, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.DiaChiTinhThanh);
            System.Data.DataColumn dataColumn51 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DIACHIQUANHUYEN), typeof(System.String));
            dataColumn51.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965798);
            System.Data.DataColumn dataColumn52 = dataColumn51;
            Action<System.String, System.String> action24 = Map_Column;
            DataTableProcess.Map_Property(dataColumn52, action24, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.DiaChiQuanHuyen);
            System.Data.DataColumn dataColumn53 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DIACHIPHUONGXA), typeof(System.String));
            dataColumn53.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978754);
            System.Data.DataColumn dataColumn54 = dataColumn53;
            Action<System.String, System.String> action25 = Map_Column;
            DataTableProcess.Map_Property(dataColumn54, action25, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.DiaChiPhuongXa);
            System.Data.DataColumn dataColumn55 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.DIACHI), typeof(System.String));
            dataColumn55.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(965896);
            System.Data.DataColumn dataColumn56 = dataColumn55;
            Action<System.String, System.String> action26 = Map_Column;
            DataTableProcess.Map_Property(dataColumn56, action26, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.DiaChi);
            System.Data.DataColumn dataColumn57 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HOKHAUTINH), typeof(System.String));
            dataColumn57.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978810);
            System.Data.DataColumn dataColumn58 = dataColumn57;
            Action<System.String, System.String> action27 = Map_Column;
            DataTableProcess.Map_Property(dataColumn58, action27, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.HoKhauTinhThanh);
            System.Data.DataColumn dataColumn59 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HOKHAUQUANHUYEN), typeof(System.String));
            dataColumn59.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966018);
            System.Data.DataColumn dataColumn60 = dataColumn59;
            Action<System.String, System.String> action28 = Map_Column;
            DataTableProcess.Map_Property(dataColumn60, action28, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.HoKhauQuanHuyen);
            System.Data.DataColumn dataColumn61 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HOKHAUPHUONGXA), typeof(System.String));
            dataColumn61.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966060);
            System.Data.DataColumn dataColumn62 = dataColumn61;
            Action<System.String, System.String> action29 = Map_Column;
            DataTableProcess.Map_Property(dataColumn62, action29, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.HoKhauPhuongXa);
            System.Data.DataColumn dataColumn63 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.HOKHAU), typeof(System.String));
            dataColumn63.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966100);
            System.Data.DataColumn dataColumn64 = dataColumn63;
            Action<System.String, System.String> action30 = Map_Column;
            DataTableProcess.Map_Property(dataColumn64, action30, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.HoKhau);
            // MA_TINH and MA_BV take TinhThanhNoiKCB and NoiKhamChuaBenh. These are the last two
            // Map_Property calls in the method, and neither name matches its source.
            System.Data.DataColumn dataColumn65 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MA_TINH), typeof(System.String));
            dataColumn65.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966156);
            System.Data.DataColumn dataColumn66 = dataColumn65;
            Action<System.String, System.String> action31 = Map_Column;
            DataTableProcess.Map_Property(dataColumn66, action31, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.TinhThanhNoiKCB);
            System.Data.DataColumn dataColumn67 = dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MA_BV), typeof(System.String));
            dataColumn67.Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(966228);
            System.Data.DataColumn dataColumn68 = dataColumn67;
            Action<System.String, System.String> action32 = Map_Column;
            DataTableProcess.Map_Property(dataColumn68, action32, (ns_hosonhansu ns_hosonhansu) => ns_hosonhansu.NoiKhamChuaBenh);
            // PhuongThuc, NoiDung and TaiLieuKemTheo are captioned string columns with no mapping
            // or validation.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.PhuongThuc), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978860);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.NoiDung), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978896);
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.TaiLieuKemTheo), typeof(System.String))
                .Caption = GOZuFrNRq1XKEntOOO.RKjsGMCY9(978934);
            // MucTienDong is a string column with no caption or mapping. It is separate from the
            // Double MucDong column above, which is mapped to MucLuong.
            dataTable.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt hs_D02TS_959_dt) => hs_D02TS_959_dt.MucTienDong), typeof(System.String));
            // The last column is named by RKjsGMCY9 and typed bool. Its DefaultValue is false,
            // boxed as a Boolean so it matches the column type, so new rows read false here rather
            // than DBNull.
            dataTable.Columns.Add(GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260), typeof(bool)).DefaultValue = (object)false;
            // The caller gets the full column set with no rows. Because every call builds a new
            // instance, changing one returned table does not affect another.
            return dataTable;
        }

    }
}
