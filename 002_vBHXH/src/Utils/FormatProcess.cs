/*
 * Extension helpers that set up Infragistics grid columns and combos for the screens: drop-down
 * value lists built from CaseClass catalogues, enum descriptions or IoC services, and numeric,
 * date and percent masks assembled from CaseClass and FormatString pieces, plus Excel export,
 * report parameters, error messages, embedded template files and a few form behaviours. Most combo
 * builders fill the shared static dicTemp with column captions, hand it and a catalogue list to
 * CaseClass.CreateComboValueList, and attach the result through CreateCombo2 and CreateStyleCombo,
 * which set the style and auto-complete. Several mask helpers first call FormatTienHeSo or
 * FormatChungMinhNhanDan and then overwrite Format and MaskInput, so the order of calls inside
 * them decides what stays. Caught errors go to ShowException, which logs them and picks one
 * message by searching the exception text. MoveObj keeps its drag state in static fields shared by
 * every control it is attached to.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
using KhamGiamDinh = sdenum.KhamGiamDinh;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace vBHXH.Utils
{
    public static partial class FormatProcess
    {
        /// <summary>
        /// Column layout for the next CaseClass.CreateComboValueList call. Keys are column names of
        /// the catalogue items, and values hold caption, visibility and an optional width. Each
        /// CreateCombo* builder replaces it with a new dictionary before filling it, so it holds
        /// only the layout of the latest call, and nothing should expect it to keep an earlier one.
        /// </summary>
        public static Dictionary<string, ItemCombo> dicTemp;

        /// <summary>
        /// The style code stype maps as follows: 1 gives DropDown, 2 gives DropDownList, and any
        /// other value (0, 3 or a negative) gives DropDownValidate. A null column is skipped
        /// silently, so nothing is set. The auto-complete settings below are applied with every
        /// style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateStyleCombo(this UltraGridColumn column, int stype = 1)
        {
            if (column != null)
            {
                if (stype == 1)
                {
                    column.Style = ColumnStyle.DropDown;
                }
                else if (stype == 2)
                {
                    column.Style = ColumnStyle.DropDownList;
                }
                else
                {
                    column.Style = ColumnStyle.DropDownValidate;
                }
                // SuggestAppend with the Contains filter lets typed text match list items anywhere
                // in their text, not only at the start.
                column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        /// <summary>
        /// The list is attached before the style is set. Unlike CreateStyleCombo, this method has
        /// no null check: a null column fails at the ValueList assignment with a
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateCombo(this UltraGridColumn column, IValueList valueList, int stype = 1) {
            column.ValueList = valueList;
            CreateStyleCombo(column, stype);
        }

        /// <summary>
        /// Same as CreateCombo, but it takes an UltraCombo, so a multi-column combo laid out by
        /// CaseClass.CreateComboValueList serves as the column's list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateCombo2(this UltraGridColumn column, UltraCombo combo, int stype = 1) {
            column.ValueList = combo;
            CreateStyleCombo(column, stype);
        }

        /// <summary>
        /// Pattern shared by most builders below. A fresh dicTemp names the visible columns and
        /// their MainResource captions. CaseClass.CreateComboValueList then builds an UltraCombo
        /// from a CaseClass catalogue list and two column keys, and CreateCombo2 attaches it with
        /// the requested style. Here both the MACOT and TENCOT columns are visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboMaNhomHuongC2(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            // Dictionary.Add throws ArgumentException on a duplicate key, so the two CaseClass
            // keys added here must differ.
            dicTemp.Add(CaseClass.MACOT, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.TENCOT, new ItemCombo { Hidden = false, Caption = MainResource.colTen });
            // dicTemp is passed in here, so its entries have to be in place before this call.
            var combo = CaseClass.CreateComboValueList(CaseClass.LstdmNhomHuongC2, CaseClass.MACOT, CaseClass.TENCOT, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Only the COL_moi_quan_he column gets a caption entry in dicTemp. DISPLAYMEMBER is still
        /// passed as one of the combo's two keys, but it is not listed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboMoiQuanHe(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenMoiQuanHe });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstMoiQuanHe, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// One visible column whose ItemCombo entry carries a width of 200. The key pair is
        /// VALUEMEMBER and COL_ma_neu_co over CaseClass.lstCCNS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboCCNS(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_ma_neu_co, new ItemCombo { Hidden = false, Caption = MainResource.colTenLoaiGiayTo, Width = 200 });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstCCNS, CaseClass.VALUEMEMBER, CaseClass.COL_ma_neu_co, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Province list from CaseClass.LstTinhs, with COL_ma_tinh and COL_ten_tinh as both the
        /// visible columns and the key pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboTinh(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_ma_tinh, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ten_tinh, new ItemCombo { Hidden = false, Caption = MainResource.colTenTinh });
            var combo = CaseClass.CreateComboValueList(CaseClass.LstTinhs, CaseClass.COL_ma_tinh, CaseClass.COL_ten_tinh, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// District list from CaseClass.Lstdm_huyens with the same code/name layout as the province
        /// combo. No province filter is applied here; the whole list is offered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboHuyen(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_ma_huyen, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ten_huyen, new ItemCombo { Hidden = false, Caption = MainResource.colTenHuyen });
            var combo = CaseClass.CreateComboValueList(CaseClass.Lstdm_huyens, CaseClass.COL_ma_huyen, CaseClass.COL_ten_huyen, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Commune list from CaseClass.Lstdm_xas with the code/name layout. As with districts, the
        /// whole list is offered without a district filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboXa(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_ma_xa, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ten_xa, new ItemCombo { Hidden = false, Caption = MainResource.colTenXa });
            var combo = CaseClass.CreateComboValueList(CaseClass.Lstdm_xas, CaseClass.COL_ma_xa, CaseClass.COL_ten_xa, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Ethnic-group list. Unlike the province and district builders, its keys are the generic
        /// CaseClass.colMa and colTen names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboDanToc(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.colMa, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.colTen, new ItemCombo { Hidden = false, Caption = MainResource.colTenDanToc });
            var combo = CaseClass.CreateComboValueList(CaseClass.LstDantocs, CaseClass.colMa, CaseClass.colTen, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Country list from CaseClass.Dmquocgias, keyed by COL_ma_quoc_gia and COL_ten_quoc_gia.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboQuocTich(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.COL_ma_quoc_gia, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ten_quoc_gia, new ItemCombo { Hidden = false, Caption = MainResource.colTenQuocGia });
            var combo = CaseClass.CreateComboValueList(CaseClass.Dmquocgias, CaseClass.COL_ma_quoc_gia, CaseClass.COL_ten_quoc_gia, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// List from CaseClass.lstGDYK. DISPLAYMEMBER is captioned as the code and COL_moi_quan_he
        /// as the name, and 300 is passed as CreateComboValueList's extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboGiamDinhYKhoa(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenChoBHXH });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstGDYK, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same DISPLAYMEMBER/COL_moi_quan_he layout over CaseClass.lstTuyenBenhVien, without the
        /// extra 300 argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboTuyenBenhVien(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenTuyenBenhVien });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstTuyenBenhVien, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same DISPLAYMEMBER/COL_moi_quan_he layout over CaseClass.lstDieuKienKhamThai, with its
        /// own name caption and no extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboDieuKienKhamThai(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenChoBHXH2 });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstDieuKienKhamThai, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same layout over CaseClass.lstDieuKiemSinhCon, passing 300 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboDieuKienSinhCon(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenChoBHXH3 });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstDieuKiemSinhCon, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same layout over CaseClass.lstHinhThucNhan, with no extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboHinhThucNhan(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenChoBHXHTT });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstHinhThucNhan, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Built from an enum rather than a CaseClass catalogue. EnumHelper.GetDescriptionForBind
        /// lists KhamGiamDinh members as UnitShortModel items, and each is added with ValueInt as
        /// the stored value and ValueString as the shown text. A plain ValueList goes through
        /// CreateCombo, so the drop-down has a single column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboKhamGiamDinh(this UltraGridColumn column, int stype = 1) {
            var combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<KhamGiamDinh>(KhamGiamDinh.KhGiamDinh).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            CreateCombo(column, combo, stype);
        }

        /// <summary>
        /// nhom picks the catalogue: 1 uses CaseClass.lstNhomHuong, 2 uses lstNhomHuong2, and every
        /// other value, including 0 and negatives, uses lstNhomHuong3. The dicTemp layout and the
        /// extra argument of 300 are the same for all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboMucHuong(this UltraGridColumn column, int nhom, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenHuong });
            UltraCombo combo;
            if (nhom == 1) combo = CaseClass.CreateComboValueList(CaseClass.lstNhomHuong, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            else if (nhom == 2) combo = CaseClass.CreateComboValueList(CaseClass.lstNhomHuong2, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            else combo = CaseClass.CreateComboValueList(CaseClass.lstNhomHuong3, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// There is no stype parameter, so CreateCombo2 uses its default of 1 and the column is
        /// always DropDown. The generic argument is given explicitly as
        /// nhibernateCor.Domain.dm_phuongan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboPhuongAn(this UltraGridColumn column) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.dm_phuongan_mamau, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.dm_phuongan_ten, new ItemCombo { Hidden = false, Caption = MainResource.colTenPhuongAn });
            var combo = CaseClass.CreateComboValueList<nhibernateCor.Domain.dm_phuongan>(CaseClass.Lstdm_phuongans, CaseClass.dm_phuongan_mamau, CaseClass.dm_phuongan_ten, dicTemp, 300);
            CreateCombo2(column, combo);
        }

        /// <summary>
        /// The hospital list comes ready-made from CaseClass.GetVlstdm_benhvienAlls2 called with
        /// null. It is attached as an IValueList through CreateCombo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboBenhVien(this UltraGridColumn column, int stype = 1) {
            CreateCombo(column, CaseClass.GetVlstdm_benhvienAlls2(null), stype);
        }

        /// <summary>
        /// The style is always DropDownValidate, because 3 is passed to CreateCombo whatever stype
        /// holds. Items are the GioiTinh enum descriptions, stored by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboGioiTinh(this UltraGridColumn column, int stype = 1) {
            var combo = new ValueList();
            List<UnitShortModel> models = EnumHelper.GetDescriptionForBind<GioiTinh>(GioiTinh.Nam).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            CreateCombo(column, combo, 3);
        }

        /// <summary>
        /// List from CaseClass.lstHinhThucSinh, with VALUEMEMBER as the code column, COL_ma_neu_co
        /// as the name column, and 200 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboHinhThucSinh(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.VALUEMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ma_neu_co, new ItemCombo { Hidden = false, Caption = MainResource.colTenHTSinh });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstHinhThucSinh, CaseClass.VALUEMEMBER, CaseClass.COL_ma_neu_co, dicTemp, 200);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same VALUEMEMBER/COL_ma_neu_co layout and 200 argument over
        /// CaseClass.lstBienPhapTranhThai.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboBienPhapTranhThai(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.VALUEMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_ma_neu_co, new ItemCombo { Hidden = false, Caption = MainResource.colTenBPTT });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstBienPhapTranhThai, CaseClass.VALUEMEMBER, CaseClass.COL_ma_neu_co, dicTemp, 200);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Ready-made value list from CaseClass.VlstPhatSinh_DieuChinh, called on each use of this
        /// builder and attached with the chosen style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboPhatSinh_DieuChinh(this UltraGridColumn column, int stype = 1) {
            CreateCombo(column, CaseClass.VlstPhatSinh_DieuChinh(), stype);
        }

        /// <summary>
        /// DISPLAYMEMBER/COL_moi_quan_he layout over CaseClass.lstPhauThuatThai32, captioned
        /// colTenMucHuong, with 300 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboPhauThuatThai32(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenMucHuong });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstPhauThuatThai32, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same layout over CaseClass.lstDieuKienLamViec, with 300 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboDieuKienLamViec(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenDieuKienLV });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstDieuKienLamViec, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same layout over CaseClass.lstChaNghiChamCon, with no extra argument. Its caption
        /// colTenMucHuong2 is shared with CreateComboNghiDuongThai.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboChaNghiChamCon(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenMucHuong2 });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstChaNghiChamCon, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same caption and layout as CreateComboChaNghiChamCon, over CaseClass.lstNghiDuongThai.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboNghiDuongThai(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenMucHuong2 });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstNghiDuongThai, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Same layout over CaseClass.lstMangThaiHo, with 300 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboMangThaiHo(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.DISPLAYMEMBER, new ItemCombo { Hidden = false, Caption = MainResource.colMa });
            dicTemp.Add(CaseClass.COL_moi_quan_he, new ItemCombo { Hidden = false, Caption = MainResource.colTenMangThaiHo });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstMangThaiHo, CaseClass.DISPLAYMEMBER, CaseClass.COL_moi_quan_he, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboNganHang(this UltraGridColumn column, int style = 1, List<nhibernateCor.Domain.dm_NganHang> list = null) {
        }

        /// <summary>
        /// Three visible columns: colBenh, colLinkBHXH and colMaICD, each with a table-header
        /// caption. colLinkBHXH and colMaICD are the key pair over CaseClass.lstBenhDaiNgay, with
        /// 300 as the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateComboBenhDaiNgay(this UltraGridColumn column, int stype = 1) {
            dicTemp = new Dictionary<string, ItemCombo>();
            dicTemp.Add(CaseClass.colBenh, new ItemCombo { Hidden = false, Caption = MainResource.TableHeader_BenhDaiNgay_Mota });
            dicTemp.Add(CaseClass.colLinkBHXH, new ItemCombo { Hidden = false, Caption = MainResource.TableHeader_BenhDaiNgay_MaICD });
            dicTemp.Add(CaseClass.colMaICD, new ItemCombo { Hidden = false, Caption = MainResource.TableHeader_BenhDaiNgay_Ma });
            var combo = CaseClass.CreateComboValueList(CaseClass.lstBenhDaiNgay, CaseClass.colLinkBHXH, CaseClass.colMaICD, dicTemp, 300);
            CreateCombo2(column, combo, stype);
        }

        /// <summary>
        /// Staff list for a column. Each record adds its Ma as the stored value and HovaTen as the
        /// shown text, upper-cased when isUpperCase is true. A null or empty list returns before
        /// anything changes, so the column keeps whatever list it had. The style is not touched
        /// here, only the list and auto-complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListNhanSu(this UltraGridColumn column, List<ns_hosonhansu> lstnsHosonhansus, bool isUpperCase = false) {
            if (lstnsHosonhansus == null || lstnsHosonhansus.Count <= 0) return;
            ValueList combo = new ValueList();
            // With isUpperCase true, a record whose HovaTen is null stops the loop with a
            // NullReferenceException, which is not caught here.
            foreach (ns_hosonhansu hn in lstnsHosonhansus) combo.ValueListItems.Add(hn.Ma, !isUpperCase ? hn.HovaTen : hn.HovaTen.ToUpper());
            column.ValueList = combo;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Generic version. For each item, the property named by value gives the stored value and
        /// the property named by display gives the text. Both are read by reflection on the item's
        /// runtime type, so properties of a derived type are found too. A null or empty list leaves
        /// the column as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueList<T>(this UltraGridColumn column, List<T> lst, string display, string value) {
            if (lst == null || lst.Count <= 0) return;
            ValueList combo = new ValueList();
            foreach (var item in lst) {
                // A name that matches no public instance property makes GetProperty return null,
                // and a null display value makes ToString fail. Both end in a
                // NullReferenceException that this method does not catch.
                combo.ValueListItems.Add((item.GetType().GetProperty(value).GetValue(item, null)), item.GetType().GetProperty(display).GetValue(item, null).ToString());
            }
            column.ValueList = combo;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Participant-type list from CaseClass.VlstDoiTuongThamGia. allowEdit true gives DropDown
        /// and false gives DropDownList. Nullable.EmptyString makes a cleared cell hold an empty
        /// string rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetSourceDTTG(this UltraGridColumn column, bool allowEdit = true) {
            column.ValueList = CaseClass.VlstDoiTuongThamGia();
            column.Style = allowEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }
            /// <summary>
            /// PhuongThuc enum descriptions as a value list, stored by number. The column starts
            /// 200 wide and stays between 100 and 400 when resized.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListPhuongthuc(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PhuongThuc>(PhuongThuc.LuyKe).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Width = 200;
            column.MinWidth = 100;
            column.MaxWidth = 400;
            // This later assignment is the style that stays, so the column ends as DropDownList
            // whatever isEdit was.
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Binds the same PhuongThuc items to a stand-alone UltraCombo. isEdit true allows typed
        /// text (DropDown), and false restricts input to the list (DropDownList).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDataPhuongthuc(this UltraCombo combobox, bool isEdit = true) {
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PhuongThuc>(PhuongThuc.LuyKe).ToList();
            combobox.DropDownStyle = isEdit ? UltraComboStyle.DropDown : UltraComboStyle.DropDownList;
            // The arguments land in CreateUltraCombo's (display, value) order, so
            // CaseClass.valuestr becomes the display member and CaseClass.displaystr the value
            // member. This call resolves to the public extension overload, not the private one
            // that takes a BindingContext.
            combobox.CreateUltraCombo(models, CaseClass.valuestr, CaseClass.displaystr);
        }

        /// <summary>
        /// Same as GetDataPhuongthuc, but with the PT_TK1_959 enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDataPhuongThucTk1(this UltraCombo combobox, bool isEdit = true) {
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PT_TK1_959>(PT_TK1_959.NghiHuong).ToList();
            combobox.DropDownStyle = isEdit ? UltraComboStyle.DropDown : UltraComboStyle.DropDownList;
            combobox.CreateUltraCombo(models, CaseClass.valuestr, CaseClass.displaystr);
        }

        /// <summary>
        /// Binds a data source to an existing UltraCombo and leaves only the display column
        /// visible, with no headers. DataSource and the members are set first because the band's
        /// columns exist only once the source is bound. Columns are then auto-sized to the visible
        /// rows, and the last column stretches to fill the width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateUltraCombo(this UltraCombo uc, object datasource, string display, string value) {
            try {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
                foreach (UltraGridColumn cl in uc.Rows.Band.Columns) cl.Hidden = true;
                // A display name that is not a column of the bound items throws here. The catch
                // shows the error through ShowException, and the combo is left with all its
                // columns hidden.
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            } catch (Exception e) {
                e.ShowException();
            }
        }

        /// <summary>
        /// PT_TK1_959 descriptions as a value list. As in GetValueListPhuongthuc, the final
        /// assignment below leaves DropDownList regardless of isEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListPhuongthucTK1_959(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PT_TK1_959>(PT_TK1_959.NghiHuong).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Payment-method list from PT_NhanLuongHuu_Hsb12, 300 wide. The last style assignment is
        /// the one that stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListPhuongthucHsb_12(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PT_NhanLuongHuu_Hsb12>(PT_NhanLuongHuu_Hsb12.MotLanHuongTcBHXH).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Width = 300;
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// List from PT_NhanLuongHuu_Hsb14, 200 wide, ending as DropDownList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListHinhThucHsb_14(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PT_NhanLuongHuu_Hsb14>(PT_NhanLuongHuu_Hsb14.QuaTuoi).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Width = 200;
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// List from PT_NoiNhan_Hsb14, 200 wide, ending as DropDownList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListNoiNhanHsb_14(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            List<UnitShortModel> models = new List<UnitShortModel>();
            models = EnumHelper.GetDescriptionForBind<PT_NoiNhan_Hsb14>(PT_NoiNhan_Hsb14.ChiTraBHXH).ToList();
            foreach (var model in models) combo.ValueListItems.Add(model.ValueInt, model.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Width = 200;
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Four plain entries: an empty one first, so a blank choice can be picked, then three
        /// table-header texts. Each is added with one argument, which serves as both the stored
        /// value and the shown text, so the cell stores the caption text itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListKVSinhSong(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            combo.ValueListItems.Add("");
            combo.ValueListItems.Add(MainResource.TableHeader_HSB01_Col_15);
            combo.ValueListItems.Add(MainResource.TableHeader_HSB01_Col_16);
            combo.ValueListItems.Add(MainResource.TableHeader_HSB01_Col_17);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Style = ColumnStyle.DropDownList;
            // With Nullable.EmptyString, a cleared cell stores an empty string, the same value the
            // blank first entry holds.
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }

        // Sex picked from sdenum.GioiTinh: the value kept is its number, the text its description.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListGioiTinh(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            foreach (var item in EnumHelper.GetDescriptionForBind<GioiTinh>()) combo.ValueListItems.Add(item.ValueInt, item.ValueString);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Two fixed entries keyed by CaseClass.valueIntNguoiThamgia and valueIntHongBHXH. The
        /// number is stored and a MainResource caption is shown. The column ends as DropDownList,
        /// with an empty string for a cleared cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListNguoiThamGia(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            combo.ValueListItems.Add(CaseClass.valueIntNguoiThamgia, MainResource.TableHeader_ns_hosonhansu_cccdCol13);
            combo.ValueListItems.Add(CaseClass.valueIntHongBHXH, MainResource.TableHeader_HsbA01_Col10);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Style = ColumnStyle.DropDownList;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }

        /// <summary>
        /// Three fixed entries. The first two reuse the codes of GetValueListNguoiThamGia with
        /// other captions, and the third uses CaseClass.valueMaVanBangChungChi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListCCNS(this UltraGridColumn column, bool isEdit = true) {
            ValueList combo = new ValueList();
            combo.ValueListItems.Add(CaseClass.valueIntNguoiThamgia, MainResource.TableHeader_GiamDinhYKhoa_Col_21);
            combo.ValueListItems.Add(CaseClass.valueIntHongBHXH, MainResource.TableHeader_HsbA01_Col11);
            combo.ValueListItems.Add(CaseClass.valueMaVanBangChungChi, MainResource.TableHeader_HsbA01_Col12);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.Style = ColumnStyle.DropDownList;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }

        /// <summary>
        /// Department editor. It resolves the department service from IoC on every call and loads
        /// all departments of the logged-in company (DangNhap.ThongTinCongTy.ID). The private
        /// CreateUltraCombo builds a combo that stores colMa and shows colTen, and it becomes the
        /// column's EditorComponent. The grid's binding context lets the combo read its rows even
        /// though it sits on no form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PhongBan(this UltraGridColumn column, BindingContext bindingContext) {
            var _ins_phongbanService = IoC.Resolve<Ins_phongbanService>();
            column.EditorComponent = CreateUltraCombo(bindingContext,
                _ins_phongbanService.Get_All(DangNhap.ThongTinCongTy.ID), CaseClass.colMa, CaseClass.colTen);
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Staff editor over every record from Get_All, with no company filter here. DropDown
        /// accepts text that is not in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NhanSu(this UltraGridColumn column, BindingContext bindingContext) {
            var _hosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
            column.EditorComponent = CreateUltraCombo(bindingContext, _hosonhansuService.Get_All(), CaseClass.colMa, CaseClass.colTen);
            column.Style = ColumnStyle.DropDown;
        }

        /// <summary>
        /// City editor that stores the VALUEMEMBER column and shows colTen from layTatCaThanhPho's
        /// items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThanhPho(this UltraGridColumn column, BindingContext bindingContext) {
            var service = IoC.Resolve<IthanhphoService>();
            column.EditorComponent = CreateUltraCombo(bindingContext, service.layTatCaThanhPho(),
                CaseClass.VALUEMEMBER, CaseClass.colTen);
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// The same cities as a flat ValueList, storing ID and showing Ten, instead of an editor
        /// component. The service is queried on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListThanhPho(this UltraGridColumn column, bool isEdit = true) {
            var service = IoC.Resolve<IthanhphoService>();
            var lstTp = service.layTatCaThanhPho();
            ValueList combo = new ValueList();
            foreach (var thanhpho in lstTp) combo.ValueListItems.Add(thanhpho.ID, thanhpho.Ten);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Hospital editor that stores CaseClass.ma and shows CaseClass.ten. The combo is also
        /// returned, so the caller can keep it and change its rows or layout later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraCombo BenhVien(this UltraGridColumn column, BindingContext bindingContext) {
            var _dmBenhVienService = IoC.Resolve<Idm_benhvienService>();
            var query = _dmBenhVienService.Get_All().ToList();
            var combo = CreateUltraCombo(bindingContext, query, CaseClass.ma, CaseClass.ten);
            column.EditorComponent = combo;
            column.Style = ColumnStyle.DropDownList;
            return combo;
        }

        /// <summary>
        /// Hospital-level enum as an editor. The arguments land in (value, display) order, so
        /// CaseClass.displaystr is stored and CaseClass.valuestr is shown, the same pairing
        /// GetDataPhuongthuc gets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CapBenhVien(this UltraGridColumn column, BindingContext bindingContext) {
            List<UnitShortModel> model = new List<UnitShortModel>();
            model = EnumHelper.GetDescriptionForBind<Cap_BenhVien>(Cap_BenhVien.Huyen).ToList();
            column.EditorComponent = CreateUltraCombo(bindingContext, model, CaseClass.displaystr, CaseClass.valuestr);
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Ethnic groups from the service, storing ID and showing Ten. The service is queried on
        /// each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListDantoc(this UltraGridColumn column, bool isEdit = true) {
            Ins_dantocService service = IoC.Resolve<Ins_dantocService>();
            List<nhibernateCor.Domain.ns_dantoc>
                lst = service.Get_All().ToList();
            ValueList combo = new ValueList();
            foreach (var obj in lst) combo.ValueListItems.Add(obj.ID, obj.Ten);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Countries stored by ma_quoc_gia and shown by ten_quoc_gia.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetValueListQuocTich(this UltraGridColumn column, bool isEdit = true) {
            Idm_quocgiaService service = IoC.Resolve<Idm_quocgiaService>();
            List<nhibernateCor.Domain.dm_quocgia>
                lst = service.Get_All().ToList();

            ValueList combo = new ValueList();
            foreach (var obj in lst) combo.ValueListItems.Add(obj.ma_quoc_gia, obj.ten_quoc_gia);
            column.ValueList = combo;
            column.Style = isEdit ? ColumnStyle.DropDown : ColumnStyle.DropDownList;
            column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            column.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>
        /// Country editor that stores VALUEMEMBER and shows COL_ten_quoc_gia. This differs from
        /// GetValueListQuocTich, which stores ma_quoc_gia.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Quoctich(this UltraGridColumn column, BindingContext bindingContext) {
            Idm_quocgiaService service = IoC.Resolve<Idm_quocgiaService>();
            var lst = service.Get_All().ToList();
            column.EditorComponent = CreateUltraCombo(bindingContext, lst, CaseClass.VALUEMEMBER, CaseClass.COL_ten_quoc_gia);
            column.Style = ColumnStyle.DropDownList;
        }

        /// <summary>
        /// Builds a numeric display format and a matching input mask from CaseClass pieces, sized
        /// by doDaiTuNhien and doDaiThapPhan. Starting from CaseClass.SoKhongCOPhy, the first loop
        /// prepends pieces for the integer part and the second appends the decimal part. The
        /// finished text then drives both Format and MaskInput.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTienHeSo(this UltraGridColumn column, int doDaiTuNhien = 2, int doDaiThapPhan = 4) {
            var format = CaseClass.SoKhongCOPhy;
            // One is subtracted first, so the integer loop runs doDaiTuNhien − 1 times. The
            // defaults (2, 4) give one pass here and four in the decimal loop, and
            // FormatTienThapPhan's (18, 3) gives 17 and 3. A value of 1 or less skips the loop.
            doDaiTuNhien -= 1;
            while (doDaiTuNhien > 0) {
                // Before each ShortNumberType is added, NoneZeroNumberType is put in front
                // whenever the count of characters other than ',' is a multiple of 3. That count
                // includes every earlier insertion.
                if (format.Where(c => c != ',').Count() % 3 == 0) {
                    format = CaseClass.NoneZeroNumberType + format;
                }

                format = CaseClass.ShortNumberType + format;
                doDaiTuNhien -= 1;
            }
            while (doDaiThapPhan > 0) {
                // In the decimal loop, NoneZeroNumberType is appended before the next
                // ShortNumberType when two conditions hold: the format already holds
                // CaseClass.SoPhay, and the text between the first '.' and the next one (or the
                // end) has a length that is a multiple of 4.
                if (format.Contains(CaseClass.SoPhay) && format.Split('.').ToList().Count > 1 && format.Split('.').ToList()[1].Length % 4 == 0) {
                    format = format + CaseClass.NoneZeroNumberType;
                }

                // SoPhay is added only on the first pass, when the format has none yet, so the
                // decimal part gets a single separator. With doDaiThapPhan 0 the loop is skipped
                // and no separator is added.
                if (!format.Contains(CaseClass.SoPhay)) format = format + CaseClass.SoPhay;
                format = format + CaseClass.ShortNumberType;
                doDaiThapPhan -= 1;
            }

            // The built text appears twice in Format, joined by CaseClass.TienKhongPhay and
            // followed by CaseClass.SoKhongCOPhay.
            column.Format = format + CaseClass.TienKhongPhay + format + CaseClass.SoKhongCOPhay;
            // MaxValue caps cell values at 10^18, which fits in a long.
            column.MaxValue=1000000000000000000;
            // Each '#' and '0' of the format becomes 'n' in the mask, and every other character is
            // kept, so the mask follows the format's layout after the CaseClass.MaskNormalNumber
            // prefix.
            column.MaskInput = CaseClass.MaskNormalNumber + format.Replace('#', 'n').Replace('0', 'n');
            // Raw keeps only the typed characters in the stored value. The display includes both
            // literals and prompts, and copying keeps the literals.
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            // Unfilled positions pad with a space and show '_' while editing. Numbers align right.
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Same format and mask building as FormatTienHeSo, without the MaxValue cap.
        /// FormatChungMND, FormatChiNhapSo, FormatInt, FormatInt1 and FormatSoThangDong call it
        /// first and then set their own Format and MaskInput.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatChungMinhNhanDan(this UltraGridColumn column, int doDaiTuNhien = 2, int doDaiThapPhan = 4) {
            var format = CaseClass.SoKhongCOPhy;
            doDaiTuNhien -= 1;
            while (doDaiTuNhien > 0) {
                if (format.Where(c => c != ',').Count() % 3 == 0) {
                    format = CaseClass.NoneZeroNumberType + format;
                }

                format = CaseClass.ShortNumberType + format;
                doDaiTuNhien -= 1;
            }
            while (doDaiThapPhan > 0) {
                if (format.Contains(CaseClass.SoPhay) && format.Split('.').ToList().Count > 1 && format.Split('.').ToList()[1].Length % 4 == 0) {
                    format = format + CaseClass.NoneZeroNumberType;
                }

                if (!format.Contains(CaseClass.SoPhay)) format = format + CaseClass.SoPhay;
                format = format + CaseClass.ShortNumberType;
                doDaiThapPhan -= 1;
            }

            column.Format = format + CaseClass.TienKhongPhay + format + CaseClass.SoKhongCOPhay;
            column.MaskInput = CaseClass.MaskNormalNumber + format.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Money with decimals: FormatTienHeSo(18, 3), which runs 17 integer passes and 3 decimal
        /// passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTienThapPhan(this UltraGridColumn column) {
            column.FormatTienHeSo(18, 3);
        }

        /// <summary>
        /// Integer-only variant. There is no first decrement, so the loop runs exactly doDaiTuNhien
        /// times. With 0 or less, Format and MaskInput are built from CaseClass.SoKhongCOPhy alone.
        /// No decimal part is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTienSoNguyen(this UltraGridColumn column, int doDaiTuNhien) {
            var format = CaseClass.SoKhongCOPhy;
            while (doDaiTuNhien > 0) {
                if (format.Where(c => c != ',').Count() % 3 == 0) {
                    format = CaseClass.NoneZeroNumberType + format;
                }

                format = CaseClass.ShortNumberType + format;
                doDaiTuNhien -= 1;
            }

            column.Format = format + CaseClass.TienKhongPhay + format + CaseClass.SoKhongCOPhay;
            column.MaxValue=1000000000000000000;
            column.MaskInput = CaseClass.MaskNormalNumber + format.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Whole-money format. From the FormatTienHeSo(18, 0) call, only its MaxValue of 10^18
        /// lasts. Every other property it sets is set again below: Format to CaseClass.TienCOtext
        /// and the mask from CaseClass.SoKhongCOPhy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTien(this UltraGridColumn column) {
            column.FormatTienHeSo(18, 0);
            column.Format = CaseClass.TienCOtext;
            column.MaskInput = CaseClass.MaskNormalNumber + CaseClass.SoKhongCOPhy.Replace('#', 'n').Replace('0', 'n');
            // Unlike FormatTienHeSo, the stored value keeps mask literals (IncludeLiterals) rather
            // than only the typed characters.
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Phone-number format. As with FormatTien, only the MaxValue from FormatTienHeSo(20, 0)
        /// lasts. Format becomes CaseClass.SDTMask, and the mask is drawn from CaseClass.SoVN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatMobile(this UltraGridColumn column) {
            column.FormatTienHeSo(20, 0);
            column.Format = CaseClass.SDTMask;
            column.MaskInput = CaseClass.MaskNormalNumber + CaseClass.SoVN.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// A fixed 9 integer passes of the same prepend rule, with no decimal part and no MaxValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTongHSGiay(this UltraGridColumn column) {
            var format = CaseClass.SoKhongCOPhy;
            var doDaiTuNhien = 9;
            while (doDaiTuNhien > 0) {
                if (format.Where(c => c != ',').Count() % 3 == 0) {
                    format = CaseClass.NoneZeroNumberType + format;
                }

                format = CaseClass.ShortNumberType + format;
                doDaiTuNhien -= 1;
            }

            column.Format = format + CaseClass.TienKhongPhay + format + CaseClass.SoKhongCOPhay;
            column.MaskInput = CaseClass.MaskNormalNumber + format.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Like FormatTienHeSo, except that the decimal check tests for a multiple of 3 instead of
        /// 4, it defaults to 3 decimals, and it sets no MaxValue. With the defaults, the integer
        /// loop runs once and the decimal loop three times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatNew(this UltraGridColumn column,int doDaiTuNhien = 2, int doDaiThapPhan = 3) {
            var format = CaseClass.SoKhongCOPhy;
            doDaiTuNhien -= 1;
            while (doDaiTuNhien > 0) {
                if (format.Where(c => c != ',').Count() % 3 == 0) { format = CaseClass.NoneZeroNumberType + format; }
                format = CaseClass.ShortNumberType + format;
                doDaiTuNhien -= 1;
            }
            while (doDaiThapPhan > 0) {
                if (format.Contains(CaseClass.SoPhay) && format.Split('.').ToList().Count > 1 && format.Split('.').ToList()[1].Length % 3 == 0) {
                    format = format + CaseClass.NoneZeroNumberType;
                }
                if (!format.Contains(CaseClass.SoPhay)) format = format + CaseClass.SoPhay;
                format = format + CaseClass.ShortNumberType;
                doDaiThapPhan -= 1;
            }
            column.Format = format + CaseClass.TienKhongPhay + format + CaseClass.SoKhongCOPhay;
            column.MaskInput = CaseClass.MaskNormalNumber + format.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// Format and mask are replaced right after the base call. The mask comes from six
        /// placeholders, CaseClass.SoVN and six more placeholders, with each '#' and '0' turned
        /// into 'n'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatChungMND(this UltraGridColumn column) {
            column.FormatChungMinhNhanDan(12, 0);
            column.Format = CaseClass.COchuSo;
            column.MaskInput = CaseClass.MaskNormalNumber + ("######" + CaseClass.SoVN + "######").Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Digits-only format of fixed length. The first dodai characters of CaseClass.NormalNumber
        /// form both the format (twice, with TienKhongPhay and SoKhongCOPhy) and the mask. A dodai
        /// larger than that string's length makes Substring throw ArgumentOutOfRangeException, and
        /// 0 gives an empty pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatChiNhapSo(this UltraGridColumn column, int dodai) {
            column.FormatChungMinhNhanDan(dodai, 0);
            string getso = CaseClass.NormalNumber.Substring(0, dodai);
            column.Format = getso + CaseClass.TienKhongPhay + getso + CaseClass.SoKhongCOPhy;
            column.MaskInput = CaseClass.MaskNormalNumber + getso.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Same as FormatChiNhapSo, but it takes the first dodai characters of
        /// CaseClass.NumbersMatMaHoNV.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatInt(this UltraGridColumn column, int dodai)
        {
            column.FormatChungMinhNhanDan(dodai, 0);
            string getso = CaseClass.NumbersMatMaHoNV.Substring(0, dodai);
            column.Format = getso + CaseClass.TienKhongPhay + getso + CaseClass.SoKhongCOPhy;
            column.MaskInput = CaseClass.MaskNormalNumber + getso.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Takes the first dodai characters of CaseClass.NumbersChungMinhNhanDan as the whole
        /// Format, with no second section. Display and copying use Raw, so neither shows literals,
        /// while the stored value keeps them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatInt1(this UltraGridColumn column, int dodai) {
            column.FormatChungMinhNhanDan(dodai, 0);
            string getso = CaseClass.NumbersChungMinhNhanDan.Substring(0, dodai);
            column.Format = getso;
            column.MaskInput = CaseClass.MaskNormalNumber + getso.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.Raw;
            column.MaskClipMode = MaskMode.Raw;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Month-count column: a three-place base call, then Format and mask from
        /// CaseClass.SoThangCongDong and SoThangCongDongMask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatSoThangDong(this UltraGridColumn column) {
            column.FormatChungMinhNhanDan(3, 0);
            column.Format = CaseClass.SoThangCongDong;
            column.MaskInput = CaseClass.MaskNormalNumber + CaseClass.SoThangCongDongMask.Replace('#', 'n').Replace('0', 'n');
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// type picks the mask: 0 and 2 give FormatString.DotXetDuyetThang, 3 gives DotXetDuyetQui,
        /// and 1 or any other value gives DotXetDuyetNam. The mask text is used unchanged for
        /// Format, and with the MaskNormalNumber prefix for MaskInput, with no '#' to 'n'
        /// replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatDotXetDuyet(this UltraGridColumn column, int type = 0) {
            string mask;
            if (type == 0) mask = FormatString.DotXetDuyetThang;
            else if (type == 2) mask = FormatString.DotXetDuyetThang;
            else if (type == 3) {
                mask = FormatString.DotXetDuyetQui;
            } else {
                mask = FormatString.DotXetDuyetNam;
            }
            column.MaskInput = CaseClass.MaskNormalNumber + mask;
            column.Format = mask;
            // IncludeBoth keeps literals and prompt characters in the stored value, so an
            // unfinished entry is stored with its '_' prompts.
            column.MaskDataMode = MaskMode.IncludeBoth;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Center;
        }

        /// <summary>
        /// Percent column limited to 0..100. hasPhanTram picks FormatString.PhanTrom or XPhanTram.
        /// The mask is the format with '#' and '0' turned into 'n' and every CaseClass.DauPhay
        /// removed, without a MaskNormalNumber prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatPhanTram(this UltraGridColumn column, bool hasPhanTram = true) {
            string mask = hasPhanTram ? FormatString.PhanTrom : FormatString.XPhanTram;
            column.Format = mask;
            column.MaskInput = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// Same settings as FormatPhanTram(false), always with FormatString.XPhanTram.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatThapPhanPhanTram(this UltraGridColumn column) {
            var mask = FormatString.XPhanTram;
            column.Format = mask;
            column.MaskInput = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Same settings as FormatPhanTram, with FormatString.PhanTromSoDu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatThapPhanPhanTram2(this UltraGridColumn column) {
            var mask = FormatString.PhanTromSoDu;
            column.Format = mask;
            column.MaskInput = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Same settings as FormatPhanTram, with FormatString.TyLeDong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatTyLeDong(this UltraGridColumn column) {
            var mask = FormatString.TyLeDong;
            column.Format = mask;
            column.MaskInput = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// Same settings with FormatString.ThapPhanKhongCoPhanTram. The value is still capped to
        /// 0..100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatThapPhanKhongPhanTram(this UltraGridColumn column) {
            var mask = FormatString.ThapPhanKhongCoPhanTram;
            column.Format = mask;
            column.MaskInput = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// UltraMaskedEdit counterpart of FormatPhanTram(true). It sets the same mask, modes and
        /// 0..100 range through the editor's own property names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatPhanTram(this UltraMaskedEdit column) {
            string mask = FormatString.PhanTrom;
            column.FormatString = mask;
            column.InputMask = mask.Replace('#', 'n').Replace('0', 'n').Replace(CaseClass.DauPhay, "");
            column.DataMode = MaskMode.Raw;
            column.DisplayMode = MaskMode.IncludeBoth;
            column.ClipMode = MaskMode.IncludeLiterals;
            column.MaxValue = 100;
            column.MinValue = 0;
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.Appearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// Only caps input at 20 characters, with no mask or format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatSoDinhDanh(this UltraGridColumn column) {
            column.MaxLength = 20;
        }

        /// <summary>
        /// Insurance-number mask from CaseClass.SoSoBaoHiem and SoSoBaoHiemMask, stored Raw, at
        /// most 20 characters. PromptChar is not set, so the column keeps its existing prompt
        /// character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatSoSoBaoHiem(this UltraGridColumn column) {
            column.MaxLength = 20;
            column.Format = CaseClass.SoSoBaoHiem;
            column.MaskInput = CaseClass.SoSoBaoHiemMask;
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Year column: at most 4 characters, CaseClass.YYYY format and YYYYMask input, stored Raw,
        /// and left-aligned, unlike the number formats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatNam(this UltraGridColumn column)
        {
            column.MaxLength = 4;
            column.Format = CaseClass.YYYY;
            column.MaskInput = CaseClass.YYYYMask;
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.PadChar = ' ';
            column.CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Like FormatSoDinhDanh, this only caps input at 20 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatCMND(this UltraGridColumn column) {
            column.MaxLength = 20;
        }

        /// <summary>
        /// Day-month-year column with a MinValue of 1 January 1900, so earlier dates fall below the
        /// column's minimum. The stored text keeps literals and prompts (IncludeBoth).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatNgayThangNam(this UltraGridColumn column) {
            column.MaskInput = CaseClass.MaskNgayThangNamXXXXXXXX;
            column.Format = CaseClass.MaskNgayThangNamDefault;
            column.MaskDataMode = MaskMode.IncludeBoth;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.ShowCalculatingText = DefaultableBoolean.False;
            column.MinValue=new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// Variant with CaseClass.MaskNgayThangNamSS as input and MaskNgayThangNamQT as format,
        /// stored Raw and with no minimum date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatNgayThangNamqt(this UltraGridColumn column) {
            column.MaskInput = CaseClass.MaskNgayThangNamSS;
            column.Format = CaseClass.MaskNgayThangNamQT;
            column.MaskDataMode = MaskMode.Raw;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.ShowCalculatingText = DefaultableBoolean.False;
        }

        /// <summary>
        /// Month-year column from CaseClass.MaskThangNamXXXXXX and MaskThangNam, storing literals
        /// and prompts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FormatThangNam(this UltraGridColumn column) {
            column.MaskInput = CaseClass.MaskThangNamXXXXXX;
            column.Format = CaseClass.MaskThangNam;
            column.MaskDataMode = MaskMode.IncludeBoth;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.ShowCalculatingText = DefaultableBoolean.False;
        }

        /// <summary>
        /// Builds a stand-alone UltraCombo to serve as a grid column's editor. BindingContext is
        /// set before DataSource in the initializer, so the band and its columns exist right
        /// afterwards even though the combo is on no form. All columns are hidden except
        /// columnDisplay, headers are off, and the combo stays in edit mode with suggest-append
        /// typing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static UltraCombo CreateUltraCombo(BindingContext bindingContext, object dataSource,
            string columnValue,
            string columnDisplay) {
            try {
                if (dataSource != null) {
                    var combo = new UltraCombo { BindingContext = bindingContext, DataSource = dataSource, DisplayMember = columnDisplay, ValueMember = columnValue };
                    foreach (UltraGridColumn column in combo.Rows.Band.Columns) column.Hidden = true;
                    combo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                    combo.Rows.Band.Columns[columnDisplay].Hidden = false;
                    // columnValue is hidden again by name. If that column key is missing, this
                    // throws and the catch below returns a bare combo.
                    combo.Rows.Band.Columns[columnValue].Hidden = true;
                    combo.Rows.Band.ColHeadersVisible = false;
                    combo.AlwaysInEditMode = true;
                    combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    // The display column is 250 wide, and DropDownWidth is set to 0.
                    combo.DisplayLayout.Bands[0].Columns[columnDisplay].Width = 250;
                    combo.DropDownWidth = 0;
                    return combo;
                }
                // A null source gives a bare combo with no column setup, so callers always get a
                // combo back.
                return new UltraCombo { BindingContext = bindingContext, DataSource = dataSource };
            } catch (Exception error) {
                error.ShowException();
                // On any failure, the error is shown and a bare combo with the same source is
                // returned. The half-configured combo is dropped.
                return new UltraCombo { BindingContext = bindingContext, DataSource = dataSource };
            }
        }

        /// <summary>
        /// Progress handler for Excel reading. The event's Percent is cast to int, which drops any
        /// fraction (42.9 becomes 42). Any error from setting the bar is shown through
        /// ShowException instead of being thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExcelReading(this Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar, ReadExcelEventArgs readExcelEventArgs) {
            try {
                ultraProgressBar.Value = (int)readExcelEventArgs.Percent;
            } catch (Exception error) {
                error.ShowException();
            }
        }

        /// <summary>
        /// Adds a select-all check box to the header of keyColum ("Check" by default), in band 0
        /// only. If band 0 has no such column, nothing changes. The box shows only when the column
        /// uses a check editor, and RowsCollection synchronization ties it to that column's cells
        /// in the same rows collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConfigCheckColumHeader(this UltraGrid ultraGrid, string keyColum = "Check") {
            if (ultraGrid.DisplayLayout.Bands[0].Columns.Exists(keyColum)) {
                var header = ultraGrid.DisplayLayout.Bands[0].Columns[keyColum].Header;
                header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                header.CheckBoxAlignment = HeaderCheckBoxAlignment.Right;
                header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
            }
        }

        /// <summary>
        /// Asks where to save, starting on the Desktop, then exports the whole grid with
        /// UltraGridExcelExporter in workbookFormat (Excel 97–2003 by default). The proposed file
        /// name fills MainResource.TitleFileOutExcel with name and the current date as "yyM": a
        /// two-digit year followed by the month without a leading zero. Returns the saved path, or
        /// an empty string on cancel or on any error, which is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExportDataToExcel(this UltraGrid ultraGrid, string name = "",WorkbookFormat workbookFormat = WorkbookFormat.Excel97To2003) {
            try {
                SaveFileDialog openFileDialog = new SaveFileDialog {
                    RestoreDirectory = true,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Title = MainResource.TitleGridOutExcel,
                    FileName = string.Format(MainResource.TitleFileOutExcel, name, DateTime.Now.ToString("yyM")),
                    Filter = CaseClass.Excelfilter
                };
                if (openFileDialog.ShowDialog() != DialogResult.Cancel) {
                    Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter xldx = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                    // A new exporter is made on each call, so attaching the handler here does not
                    // stack handlers across exports.
                    xldx.CellExported += UltraGridExcelExporterCellExported;
                    string filename = openFileDialog.FileName;
                    xldx.Export(ultraGrid, filename, workbookFormat);
                    // The success message uses AlertResource.Error_Title as its caption.
                    MessageBox.Show(MainResource.SuccessFileOutExcel, AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return filename;
                }
            } catch (Exception error) {
                error.ShowException();
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs after each cell is written. A value whose upper-cased text equals
        /// MainResource.TrueisActive becomes MainResource.TrueInEntry, and one equal to
        /// FalseisActive becomes empty. The second test sees the result of the first, so
        /// TrueInEntry is also blanked if its upper-cased text equals FalseisActive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UltraGridExcelExporterCellExported(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventArgs e) {
            try {
                WorksheetCell worksheetCell = e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex];
                if (worksheetCell.Value != null && worksheetCell.Value.ToString().ToUpper() == MainResource.TrueisActive) worksheetCell.Value = MainResource.TrueInEntry;
                if (worksheetCell.Value != null && worksheetCell.Value.ToString().ToUpper() == MainResource.FalseisActive) worksheetCell.Value = string.Empty;
            } catch (Exception error) {
                error.ShowException();
            }
        }

        /// <summary>
        /// Renumbers the colStt cell of each top-level row as 1, 2, 3… in the order of
        /// ultraGrid.Rows. An empty grid, or a band 0 without colStt, is left unchanged, and
        /// child-band rows are not numbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateStt(this UltraGrid ultraGrid) {
            if(ultraGrid.Rows.Count<=0) return;
            if(!ultraGrid.DisplayLayout.Bands[0].Columns.Exists(CaseClass.colStt)) return;
            var count = 1;
            foreach (var row in ultraGrid.Rows) row.Cells[CaseClass.colStt].Value = count++;
        }

        /// <summary>
        /// Handles invalid cell input. For a DateTime column, it shows msgErrorFormatNgay with the
        /// cell's text. For every column, it stops the grid's own error message and leaves edit
        /// mode. Each call attaches another anonymous handler, so a second call on the same grid
        /// shows the date message twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddEventCellDataError(this UltraGrid ultraGridInput) {
            ultraGridInput.CellDataError += delegate(object sender, CellDataErrorEventArgs args) {
                try {
                    var ultraGrid = (UltraGrid) sender;
                    // If the grid has no active cell, the NullReferenceException is caught and
                    // shown, and the two flags below keep their values.
                    if (ultraGrid.ActiveCell.Column.DataType == typeof(DateTime))
                        MessageBox.Show(string.Format(MainResource.msgErrorFormatNgay, ultraGrid.ActiveCell.Text),
                            AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    args.RaiseErrorEvent = false;
                    args.StayInEditMode = false;
                } catch (Exception errer) {
                    errer.ShowException();
                }
            };
        }

        /// <summary>
        /// A value equal to default(DateTime) or earlier than 1 January 1753 is ignored, and the
        /// editor keeps its value. A valid value earlier than MinDate first lowers MinDate to it,
        /// so the assignment below is not rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetValue(this UltraDateTimeEditor ultraDateTimeEditor, DateTime value)
        {
            if (value == default(DateTime) || value < new DateTime(1753, 01, 01)) return;
            if (value < ultraDateTimeEditor.MinDate) ultraDateTimeEditor.MinDate = value;
            ultraDateTimeEditor.Value = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetText(this UltraDateTimeEditor ultraDateTimeEditor, string value)
        {
            ultraDateTimeEditor.Text = value;
        }
        /// <summary>
        /// Forwards to the ParameterCollection overload with the event's Parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddParameter(this GetReportParameterEventArgs parameterEventArgs, string key, object value =null)
        {
            AddParameter(parameterEventArgs.Parameters, key, value);
        }

        /// <summary>
        /// Adds or updates a report parameter. A null or empty key does nothing. When the
        /// collection's indexer gives null for the key, the parameter is added. Either way its
        /// Value is then set, so an existing parameter is overwritten and a null value becomes an
        /// empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddParameter(this ParameterCollection parameterCollection, string key, object value = null) {
            if (string.IsNullOrEmpty(key)) return;
            if (parameterCollection[key] == null) parameterCollection.Add(key, value ?? "");
            parameterCollection[key].Value = value ?? "";
        }

        #region Show Error

        /// <summary>
        /// Logs the exception together with strMessage, then shows one message chosen by the first
        /// CaseClass or resource key found in exception.Message, and finally writes the exception
        /// to the log file. Only the outer exception's Message is searched, not inner exceptions.
        /// The earliest matching branch wins: a message holding both ERROR_CONNECT_KEY and
        /// ERROR_USER_KEY shows MainResource.ERROR_CONNECT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowException(this Exception exception, bool noShowMsg = false, string strMessage = "") {
            log2File.WriteLog(exception,strMessage);
            if (exception.Message.Contains(MainResource.msgLostConnect)) ZMessageNotify.OkError(MainResource.txtLoiDB, AlertResource.Error_Title);
            else if (exception.Message.Contains(CaseClass.ERROR_QUERY_SQL_KEY)) ZMessageNotify.OkError(AlertResource.Error_QuerySQL, AlertResource.Error_Title);
            else if (exception.Message.Contains(CaseClass.ERROR_CONNECT_KEY)) {
                ZMessageNotify.OkError(MainResource.ERROR_CONNECT, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_USER_KEY) || exception.Message.Contains(CaseClass.ERROR_PASS_KEY)) {
                ZMessageNotify.OkError(MainResource.ERROR_USER, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_SOCKET_FILE_IS_USED))
            {
                ZMessageNotify.OkError(MainResource.ERROR_SOCKET_FILE_IS_USED, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_NO_ROW_SEL)) {
                // This branch and the cannot-connect branch are warnings captioned
                // msgInformation_Text. The other branches show errors.
                ZMessageNotify.OkWarning(MainResource.msgNoRowsInResult, MainResource.msgInformation_Text);
            } else if (exception.Message.Contains(CaseClass.ERROR_CANNOT_CONNECT_TO_SERVER)) {
                ZMessageNotify.OkWarning(MainResource.ERROR_CANNOT_CONNECT_TO_SERVER, MainResource.msgInformation_Text);
            } else if (exception.Message.Contains(CaseClass.ERROR_DATABASE_USE)) {
                ZMessageNotify.OkError(MainResource.ERROR_DATABASE_USE, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_OUT_OF_DATE)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_ARRRY_OUT_OF)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_NO_CONNECT_INTERNET)) {
                ZMessageNotify.OkError(AlertResource.Error_NoConnectInternet, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_FILE_BE_USED) && AlertResource.Error_FileBeUsed_Key.Equals(strMessage)) {
                ZMessageNotify.OkError(AlertResource.Error_FileBeUsed_Key, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_FILE_BE_USED)) {
                ZMessageNotify.OkError(MainResource.ERROR_SUM_TARGET, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_NOT_PERSONNEL) || exception.Message.Contains(CaseClass.ERROR_NOT_MA_DOI_TUONG) || exception.Message.Contains(CaseClass.ERROR_NOT_DON_VI)) {
                ZMessageNotify.OkError(MainResource.ERROR_NO_INSERT__DONVICONGVIEC, MainResource.msgError_Text);
            } else if (exception.Message.Contains(CaseClass.ERROR_ID_EXISTS) || exception.Message.Contains(CaseClass.ERROR_FILE_NAME)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_IMPORT_NOT_BANK)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_IMPORT_NO_BANK_SHARE)) {
                ZMessageNotify.OkError(MainResource.ERROR_IMPORT_BANK_1, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_IMPORT_NO_SHOW_SELECT)) {
                ZMessageNotify.OkError(MainResource.ERROR_IMPORT_NOT_SHOW_COLUMN, AlertResource.Error_Title);
            } else if (exception.Message.Contains(CaseClass.ERROR_NO_HAVE_ID_IN_DATA)) {
                ZMessageNotify.OkError(MainResource.ERROR_IS_NOT_HAVE_ID, AlertResource.Error_Title);
            } else if (exception.Message.ToString().ToLower().Contains(CaseClass.ERROR_CONNECT_GETWAY)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.ToString().ToLower().Contains(CaseClass.ERROR_CONNECT_GETWAY_124)) {
                ZMessageNotify.OkError(MainResource.txtException2, AlertResource.Error_Title);
            } else if (exception.Message.ToString().ToLower().Contains(CaseClass.ERROR_CONNECT_SQL_PATCH)) {
                ZMessageNotify.OkError(MainResource.ERROR_SQLEXPRESS_INSTANCE, AlertResource.Error_Title);
            } else if (exception.Message.ToString().ToLower().Contains(CaseClass.ERROR_CONNECT_BACKUP_CONFIG_BACK)) {
                ZMessageNotify.OkError(MainResource.ERROR_CONFIG_BACK__UP, AlertResource.Error_Title);
            } else if (exception.Message.ToString().ToLower().Contains(CaseClass.ERROR_PASS_BACK_UP)) {
                ZMessageNotify.OkError(MainResource.ERROR_PASS_BACK_UP, AlertResource.Error_Title);
            }
            else if (exception.Message.Contains(AlertResource.Error_InvalidExcelFormat))
            {
                // Here the resource text itself is both the key searched for and the message
                // shown.
                ZMessageNotify.OkError(AlertResource.Error_InvalidExcelFormat, AlertResource.Error_Title);
            } else if (ConvertProcess.StrNotNullOrEmpty(strMessage))
            {
                // Both remaining branches show the same Error_Systerm text, whether or not
                // strMessage is given.
                ZMessageNotify.OkError(AlertResource.Error_Systerm, AlertResource.Error_Title);
            } else ZMessageNotify.OkError(AlertResource.Error_Systerm, AlertResource.Error_Title);
            log2File.LogExceptionToFile(exception);
        }

        #endregion

        #region các hàm về file

        /// <summary>
        /// Opens a file for the user. A missing file only shows Error_FileNotFound with the path. A
        /// name ending in either CaseClass PDF extension opens in the in-program PrintView as a
        /// modal dialog, and other files go to the system's handler through StartShell. Errors,
        /// including those from StartShell, are shown through ShowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowFile(this string patch)
        {
            try {
                if (File.Exists(patch)) {
                    // String.EndsWith here is culture-sensitive and case-sensitive, so a name
                    // whose extension is cased differently from the CaseClass constants goes to
                    // the shell instead.
                    if (patch.EndsWith(CaseClass.excepdf) || patch.EndsWith(CaseClass.excepdf2))
                    {
                        var openPDFFile = new FrmUserControl.QD_595_9999.PrintView(patch);
                        openPDFFile.ShowDialog();
                        return;
                    }
                    // The shell gets the path with this system's separator (MONO_IOMAP maps the code's
                    // backslashes for the program's own file calls, not for the program it starts).
                    Process fileLink = StartShell(patch.Replace('\\', Path.DirectorySeparatorChar));
                    // No process is returned when no new one was started, for example when an
                    // existing instance handled the file. The message appears only for the listed
                    // extensions, and only when neither Excel process name is running.
                    if (fileLink == null) {
                        if (patch.EndsWith(CaseClass.excepdf) || patch.EndsWith(CaseClass.jpg) || patch.EndsWith(CaseClass.excepdf2))
                            if (Process.GetProcessesByName(CaseClass.excel2).Length < 1 && Process.GetProcessesByName(CaseClass.excel3).Length < 1)
                                MessageBox.Show(string.Format(MainResource.ERROR_SOCKET_FILE_IS_USED), AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                } else MessageBox.Show(string.Format(AlertResource.Error_FileNotFound, patch), AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            } catch (Exception error) {
                error.ShowException();
            }
        }

        /// <summary>
        /// Opens a file or web address with the program the system opens it with (Process.Start
        /// through the shell). Where that shell start fails on Linux (Mono does not hand the
        /// address on to xdg-open), xdg-open is started with it.
        /// </summary>
        public static Process StartShell(string target)
        {
            try
            {
                return Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The target is wrapped in double quotes so that a path with spaces reaches
                // xdg-open as one argument. The filter matches only on Unix; elsewhere the
                // Win32Exception reaches the caller. The returned process is xdg-open itself, not
                // the program it starts.
                return Process.Start("xdg-open", "\"" + target + "\"");
            }
        }

        /// <summary>
        /// Copies a template from the program's Template folder to a place the user picks, then
        /// opens the copy. The source name is the file name without its extension plus defaultExt,
        /// so "a.xlsx" with the default ".xls" reads Template\a.xls. An existing destination is
        /// overwritten. Nothing here catches exceptions, so an error such as a missing template
        /// reaches the caller; Init's click handler shows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SFileDialog(this string filename, string nameOfFile = "", string defaultExt = ".xls") {
            if (string.IsNullOrEmpty(filename)) return;
            // The dialog proposes nameOfFile when one is given, and filename otherwise.
            SaveFileDialog pathSave = new SaveFileDialog { FileName = string.IsNullOrEmpty(nameOfFile) ? filename : nameOfFile, DefaultExt = defaultExt, RestoreDirectory = true };
            if (pathSave.ShowDialog() != DialogResult.OK) return;
            var sourceFile = $"{Application.StartupPath}\\Template\\{Path.GetFileNameWithoutExtension(filename)}{defaultExt}";
            var destinationFile = pathSave.FileName;
            File.Copy(sourceFile, destinationFile, true);
            // The copy is opened with Process.Start directly, not StartShell, so the Unix xdg-open
            // retry does not apply here.
            if (File.Exists(pathSave.FileName)) Process.Start(pathSave.FileName);
        }
        /// <summary>
        /// Copies input to output in 8 KiB chunks until Read returns 0, starting from each stream's
        /// current position. Neither stream is flushed or closed; the callers' using blocks own
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[8 * 1024];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }

        /// <summary>Extra file written beside an import workbook that reads its lists from it.</summary>
        public const string VBHXH_DATA_FOLDER = "vBHXH_Data.xlsx";

        /// <summary>File extensions passed to SaveAndRunFileEmbedded.</summary>
        public static class Extension
        {
            public const string EXE = ".exe";
        }

        /// <summary>Keys of grid columns that screens hide, size or move by name.</summary>
        public static class TilteGrid
        {
            public const string HoTen = "HoTen";
            public const string DiaChiPX = "DiaChiPX";
            public const string NhanVien = "NhanVien";
            public const string QuyenLoi_QuangBinh_GBC = "QuyenLoi_QuangBinh_GBC";
            public const string QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH = "QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH";
        }

        /// <summary>Text that follows a column's running number in a numbered caption.</summary>
        public static string FormatColumnGrid()
        {
            return string.Empty;
        }

        /// <summary>A screen's text by its key ("Frm|screen|kind|number"), from FormResource.</summary>
        public static string GetResourceString(string key)
        {
            // ResourceManager.GetString returns null for a key that is not in FormResource, so
            // callers get null rather than an exception.
            return FormResource.ResourceManager.GetString(key, FormResource.Culture);
        }

        /// <summary>
        /// Writes an embedded template to a file the user picks, with any extendFiles beside it,
        /// and opens the saved file. The resource name is path + fileName + defaultExt, for example
        /// "vBHXH.Template." + name + ".xls". If the resource is missing, the dialog is cancelled
        /// or saving fails, SaveFileEmbedded returns an empty string and nothing is opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveAndRunFileEmbedded(this string fileName, string defaultExt = ".xls", string path = "vBHXH.Template.", string[] extendFiles = null)
        {
            try
            {
                var pathSave = new SaveFileDialog { FileName = fileName, DefaultExt = defaultExt, RestoreDirectory = true };
                string PatchFile = string.Empty;
                if (extendFiles != null)
                {
                    PatchFile =  SaveFileEmbedded(fileName, pathSave, defaultExt, path, extendFiles);
                }
                else
                {
                    PatchFile = SaveFileEmbedded(fileName, pathSave, defaultExt, path);
                }

                // Exceptions from StartShell land in the catch below and are shown.
                if (ConvertProcess.StrNotNullOrEmpty(PatchFile)) StartShell(PatchFile);

            }
            catch (Exception error)
            {
                error.ShowException();
            }
        }

        /// <summary>
        /// The dialog appears only when the resource exists; a missing resource returns "" without
        /// asking. File.Create replaces an existing file, and the main stream is still open while
        /// the extra files are written. Returns the saved path, or "" on cancel or error. An error
        /// in an extra file also yields "", after the main file has already been written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SaveFileEmbedded(this string fileName, SaveFileDialog pathSave, string defaultExt = ".xls", string path = "vBHXH.Template.", string[] extendFiles = null)
        {
            try
            {
                using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(path + fileName + defaultExt))
                {
                    if (resourceStream != null)
                    {
                        if (pathSave.ShowDialog() != DialogResult.OK) return "";
                        using (Stream fileStream = File.Create(pathSave.FileName))
                        {
                            CopyStream(resourceStream, fileStream);
                            if (extendFiles != null)
                            {
                                var dir = Path.GetDirectoryName(pathSave.FileName);
                                // Each extra file is written next to the main file under its own
                                // name. Its lookup uses CaseClass.patchName as the resource
                                // prefix, not the path parameter. Replace removes every occurrence
                                // of the extension text from the name, not only the one at the
                                // end; a name without an extension is looked up as it is.
                                for(int i=0; i < extendFiles.Length; i++)
                                {
                                    var fileSavePath = dir + @"\" + extendFiles[i];
                                    var ext = Path.GetExtension(extendFiles[i]);
                                    SaveFileEmbedded(ext == "" ? extendFiles[i] : extendFiles[i].Replace(ext,""), fileSavePath, ext, CaseClass.patchName);
                                }
                            }
                            return pathSave.FileName;
                        }
                    }
                    return "";
                }
            }
            catch (Exception error)
            {
                error.ShowException();
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFileType(string filename)
        {
            using (var r = new StreamReader(filename))
            {
                char[] content = new char[5];
                r.Read(content, 0, 4);
                r.Close();
                string sXmlFirst = $"{content[0]}{content[1]}{content[2]}{content[3]}{content[4]}";
                string result;
                if (sXmlFirst.StartsWith("<?xml"))
                    result = "xml";
                else if (sXmlFirst.StartsWith("<HTML"))
                    result = "html";
                else if (sXmlFirst.StartsWith("<body"))
                    result = "html";
                else if (sXmlFirst.StartsWith("<head"))
                    result = "html";
                else if (sXmlFirst.StartsWith("<html"))
                    result = "html";
                else if (sXmlFirst.StartsWith("<meta "))
                    result = "html";
                else
                    result = "Unknown";
                return result;
            }
        }
        /// <summary>
        /// Writes one embedded resource to pathSave without a dialog. A missing resource writes
        /// nothing and reports nothing. Errors are rethrown with their stack (throw;); when called
        /// from the dialog overload, they reach that overload's catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveFileEmbedded(this string fileName, string pathSave, string defaultExt = ".xls", string path = "vBHXH.Template.")
        {
            try
            {
                using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(path + fileName + defaultExt))
                {
                    if (resourceStream != null)
                    {
                        using (Stream fileStream = File.Create(pathSave))
                        {
                            CopyStream(resourceStream, fileStream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Strips a prefix from a city name. If the name contains a '-', the trimmed second piece
        /// is returned: "01 - Name" gives "Name", and "A-B-C" gives only "B". Otherwise, a name
        /// longer than 3 characters whose first three characters are upper-case letters loses them,
        /// so "ABCdef" gives "def". Null or empty input gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertToStandForTheCity(this string name) {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            name = name.Trim();
            // A trailing '-' leaves an empty second piece, so "Name-" gives an empty string.
            if (name.Contains('-')) return name.Split('-')[1].Trim();
            if (name.Length > 3 && char.IsUpper(name[0]) && char.IsUpper(name[1]) && char.IsUpper(name[2])) return name.Substring(3, name.Length - 3).Trim();
            return name;
        }

        /// <summary>
        /// Keeps the first three characters of the number's invariant text: 12345 gives 123, 42
        /// stays 42, and -1234 gives "-12", so -12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AttackToStand(this int input) {
            string value = input.ToString(CultureInfo.InvariantCulture);
            if (value.Length >= 3) value = value.Substring(0, 3);
            int returnInt;
            return int.TryParse(value, out returnInt) ? returnInt : input;
        }

        /// <summary>
        /// True for one or more digits, a single comma, then any number of digits: "12," and "12,5"
        /// match, while ",5" and "1.234,5" do not. Null text throws ArgumentNullException from
        /// Regex.IsMatch. A new Regex is built on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNumberFormatVN(this string pText) {
            var regex = new Regex(@"^[0-9]{1,}[,][0-9]*$");
            return regex.IsMatch(pText);
        }
        /// <summary>
        /// Same rule with a dot: "12.5" matches and "1,234.5" does not. Unlike IsNumberFormatVN,
        /// this is not an extension method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNumberFormatUS(string pText) {
            var regex = new Regex(@"^[0-9]{1,}[.][0-9]*$");
            return regex.IsMatch(pText);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Wires a host screen's named controls. btnThoat asks for confirmation and disposes the
        /// screen, lbfilemau saves the active tab's template, and switching tabs shows or enables
        /// the save, copy and load controls from the active view's appendix. Controls are found by
        /// name anywhere below frm, and any that are absent are skipped. The active view is taken
        /// as the first control of the first control on the active tab page, and
        /// Utility.GetAppendix looks it up by its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init(this UserControl frm) {
            var ultraTabControl = frm.GetControl("ultraTabControl");
            var lbfilemau = frm.GetControl("lbfilemau");
            var btnThoat = frm.GetControl("btnThoat");
            // ApplicationExit is called with T = UserControl here, so Dispose is looked up on
            // UserControl.
            if (btnThoat != null) btnThoat.Click += delegate { frm.ApplicationExit(); };
            if (lbfilemau != null)
                lbfilemau.Click += delegate {
                    try {
                        // The tab control is looked up again at click time rather than taken from
                        // the variable above.
                        var tabControl = frm.GetControl("ultraTabControl");
                        if (tabControl == null) return;
                        var ultraTabPageControl = ((UltraTabControl)tabControl).ActiveTab
                            .TabPage;
                        var viewFrm = ultraTabPageControl.Controls[0].Controls[0];
                        var appendix = Utility.GetAppendix(viewFrm.GetType());
                        // With no appendix or no FileTemplate, the click does nothing. Exceptions
                        // from SFileDialog, such as a missing template, are shown by the catch.
                        if (appendix == null) return;
                        if (string.IsNullOrEmpty(appendix.FileTemplate)) return;
                        appendix.FileTemplate.SFileDialog();
                    } catch (Exception error) {
                        error.ShowException();
                    }
                };
            // lbfilemau is the control found at Init time, while the other controls are looked up
            // by name on every tab change. A null appendix returns early and leaves those controls
            // as the previous tab set them.
            if (ultraTabControl != null) ((UltraTabControl)ultraTabControl).SelectedTabChanged += delegate(object sender, SelectedTabChangedEventArgs args) {
                try {
                    var ultraTabPageControl = ((UltraTabControl)ultraTabControl).ActiveTab.TabPage;
                    // A tab page with no child, or a first child that has no child, throws here,
                    // and the catch shows the error.
                    var viewFrm = ultraTabPageControl.Controls[0].Controls[0];
                    var appendix = Utility.GetAppendix(viewFrm.GetType());
                    if (appendix == null) return;
                    if (lbfilemau != null) lbfilemau.Visible = !string.IsNullOrEmpty(appendix.FileTemplate);
                    var btnLuulaimau = frm.GetControl("btnLuulaimau");
                    if (btnLuulaimau != null) btnLuulaimau.Visible = appendix.ContainGrid;
                    var btnluubangmau = frm.GetControl("btnluubangmau");
                    if (btnluubangmau != null) btnluubangmau.Visible = appendix.ContainGrid;
                    var copyData = frm.GetControl("CopyData");
                    if (copyData != null) copyData.Enabled = appendix.CopyData;
                    var loadForForm = frm.GetControl("LoadForForm");
                    if (loadForForm != null) loadForForm.Enabled = appendix.LoadData;
                    var reLoadForForm = frm.GetControl("reLoadForForm");
                    if (reLoadForForm != null) reLoadForForm.Enabled = appendix.ReloadData;
                } catch (Exception error) {
                    error.ShowException();
                }
            };
        }

        /// <summary>
        /// Places userControl into control through AddControlToPanel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddUserControl(this UltraTabPageControl dictionaryMapping, Control control, UserControl userControl) {
            control.AddControlToPanel(userControl);
        }

        /// <summary>
        /// Shows or hides a tab page. When it is shown, the control's runtime type is searched for
        /// a public IDMAIN property; if found, it is set to idref and a public LoadForForm is
        /// invoked with no arguments. Without IDMAIN, LoadForForm is not called. Several public
        /// LoadForForm overloads make GetMethod throw AmbiguousMatchException, and nothing here
        /// catches exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadUserControl(this UserControl userControl, bool trangThaiChon, UltraTabPageControl ultraTabPageControl, int idref) {
            if (trangThaiChon) {
                ultraTabPageControl.Visible = true;
                var property = userControl.GetType().GetProperty("IDMAIN");
                if (property != null) {
                    // SetValue fails with ArgumentException when IDMAIN's type cannot take an int.
                    property.SetValue(userControl, idref, null);
                    var method = userControl.GetType().GetMethod("LoadForForm");
                    if (method != null) {
                        method.Invoke(userControl, new object[] { });
                    }
                }
            } else {
                ultraTabPageControl.Visible = false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then closes the screen as the screens' own Exit_App does: it is
        /// disposed (Dispose, found on the static type T by reflection), which also takes it out of
        /// its panel. An exception is shown rather than thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ApplicationExit<T>(this T frm) {
            if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                try {
                    // The lookup uses the compile-time type T, not frm's runtime type, and Dispose
                    // is invoked with no arguments.
                    typeof(T).GetMethod("Dispose").Invoke(frm, null);
                } catch (Exception error) {
                    error.ShowException();
                }
            }
        }

        /// <summary>
        /// The BaseWinThemeName app setting wins over nameStyle. When the setting is absent or
        /// empty, nameStyle is used, and a null nameStyle then becomes an empty string through the
        /// interpolation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string PatchStyleFrm(this string nameStyle) {
            var style = ConfigurationManager.AppSettings["BaseWinThemeName"];
            if (string.IsNullOrEmpty(style)) style = nameStyle;
            return $"{style}";
        }

        #endregion

        #region

        /// <summary>
        /// The name match is ordinal and case-sensitive, and the result is null when no control
        /// matches. Because GetAllChildren lists descendants before direct children, a deeper
        /// control with the name is found before a direct child with the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Control GetControl(this Control controlParrent, string nameControl) {
            return GetAllChildren(controlParrent).FirstOrDefault(k => k.Name.Equals(nameControl));
        }

        /// <summary>
        /// Depth-first listing: for each direct child its whole subtree comes first, and the direct
        /// children themselves come at the end. Only the first level is copied into a list at the
        /// call; deeper levels are read when the sequence is enumerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static IEnumerable<Control> GetAllChildren(this Control control) {
            var list = control.Controls.Cast<Control>().ToList();
            return list.SelectMany(GetAllChildren).Concat(list);
        }

        #endregion

        #region Move

        /// <summary>
        /// Drag state shared by every control passed to MoveObj. _togMove is 1 while a mouse button
        /// is held down, and _mvalX and _mvalY hold the press position inside the control.
        /// </summary>
        private static int _mvalX, _mvalY, _togMove;

        /// <summary>
        /// Lets the user drag form by pressing any mouse button on control, and closes the form
        /// with Escape. On each move while the button is held, the form's top-left corner is placed
        /// at the cursor's screen position minus the press offset. Escape disposes the form
        /// directly, without asking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveObj(this Control control, Form form) {
            control.MouseDown += (k, SP) => { _togMove = 1; _mvalX = SP.X; _mvalY = SP.Y; };
            control.MouseUp += (k, SP) => { _togMove = 0; };
            control.MouseMove += (k, SP) => {
                if (_togMove != 1) return;
                form.SetDesktopLocation(Control.MousePosition.X - _mvalX, Control.MousePosition.Y - _mvalY);
            };
            control.KeyDown += (k, SP) => {
                if (SP.KeyCode == Keys.Escape) form.Dispose();
            };
        }

        #endregion

        #region COMMON

        /// <summary>
        /// Day/month/four-digit year, with two digits for day and month.
        /// </summary>
        public const string FormatShortDate = "dd/MM/yyyy";

        // District, commune and hospital lists of a cell: the CaseClass value lists of those catalogues.
        public static ValueList comboHuyen(List<dm_huyen> lst) { return CaseClass.Vlstdm_huyenAllbyTinh(lst); }
        public static ValueList comboXa(List<dm_xa> lst) { return CaseClass.Vlstdm_xaAllbyHuyen(lst); }
        public static ValueList ComboBenhVien(List<dm_benhvien> lst) { return CaseClass.Vlstdm_benhvienAlls2(lst); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConfirmMsg(string message) {
            // True only when Yes is chosen.
            return MessageBox.Show(message, MainResource.msgInformation_Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Goes through ShowFile, so a PDF path opens in PrintView and a missing file only shows a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenExcel(string path) {
            path.ShowFile();
        }

        // A file still held open by another program stays.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteFile(string path) {
            // Only IOException is swallowed; UnauthorizedAccessException, which is not an
            // IOException, reaches the caller. A file that does not exist is skipped without
            // error.
            try {
                if (File.Exists(path)) File.Delete(path);
            } catch (IOException) {
            }
        }

        /// <summary>
        /// Returns true without any check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOfficeVersion() {
            return true;
        }

        /// <summary>
        /// Maps a document-type code to its MainResource name. Null, and any code other than the
        /// five CaseClass constants, give an empty string. Matching is exact and case-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLoaiGiayToWeb(this string ma) {
            var str = string.Empty;
            switch (ma) {
                case null: return str;
                case CaseClass.typeCMND:
                    str = MainResource.realCMND;
                    break;
                case CaseClass.typeGKS:
                    str = MainResource.realGKS;
                    break;
                case CaseClass.typeHC:
                    str = MainResource.realHC;
                    break;
                case CaseClass.typeCCCD:
                    str = MainResource.realCCCD;
                    break;
                case CaseClass.typeKhac:
                    str = MainResource.realKhac;
                    break;
            }
            return str;
        }
        #endregion
    }
}
