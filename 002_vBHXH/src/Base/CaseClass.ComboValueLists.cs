using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor;
using nhibernateCor.Domain;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using vBHXH.Utils;
using sdenum;
using System.Linq.Expressions;
using System.Linq;
using nhibernateHlp;
using nhibernateCor.IService;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        public static ValueList VlstMoiQuanHe()
        {
            return CreateValueList(lstMoiQuanHe, "Ma_QuanHe", "Ten_QuanHe");
        }
        public static ValueList VlstPhatSinh_DieuChinh()
        {
            return CreateValueList(lstDieuChinh_PhatSinh, "ValueInt", "Ten_GiayTo");
        }
        /// <summary>
        /// Resolved from the container on every access. Nothing is cached here.
        /// </summary>
        public static Idanhmuc_tempbaocaoService Idanhmuc_tempbaocaoService
        {
            get { return IoC.Resolve<Idanhmuc_tempbaocaoService>(); }
        }
        public static IkykekhaiService IkykekhaiService
        {
            get { return IoC.Resolve<IkykekhaiService>(); }
        }
        public static ValueList GetValueListEnum<TEnum>()
        {
            // A non-enum type gives null, not an empty list, so callers must check for null.
            if (!typeof(TEnum).IsEnum) return null;
            var lstresult = new ValueList();
            foreach (var item in EnumHelper.GetDescriptionForBind<TEnum>())
            {
                lstresult.ValueListItems.Add(item.ValueInt, item.ValueString);
            }
            return lstresult;
        }
        public static void GetEnum<TEnum>(this UltraComboEditor ultraComboEditor)
        {
            // A non-enum type returns silently and leaves the editor's binding untouched.
            if (!typeof(TEnum).IsEnum) return;
            // Used only to read property names from expressions. The bound items must therefore
            // expose properties named ValueString and ValueInt.
            var prop = new PropertyDefault<UnitShortModel>();
            ultraComboEditor.DataSource = EnumHelper.GetDescriptionForBind<TEnum>();
            ultraComboEditor.DisplayMember = prop.NameProperty(x => x.ValueString);
            ultraComboEditor.ValueMember = prop.NameProperty(x => x.ValueInt);
        }
        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành Combo 2 cột theo DataType chuyền vào
        /// Không cần Register Credit hay Entity Object
        /// Hiển thị lên Grid dạng ColumnCombo
        /// Class Object bắt buộc phải có properties
        ///     public int ValueInt { get; set; }: Giá trị của column dùng cho giá trị value_mem
        ///     public decimal ValueString { get; set; }: Giá trị của column dùng cho giá trị display_mem
        /// </summary>
        /// <typeparam name="TEnum">Kiểu Class để chuyển đổi Ex: DataType_TNDN</typeparam>
        /// <param name="ultraCombo">ultraCombo Đối tượng</param>
        public static void GetEnum<TEnum>(this UltraCombo ultraCombo)
        {
            try
            {
                var prop = new PropertyDefault<UnitShortModel>();
                ultraCombo.DataSource = EnumHelper.GetDescriptionForBind<TEnum>();
                ultraCombo.DisplayMember = prop.NameProperty(x => x.ValueString);
                ultraCombo.ValueMember = prop.NameProperty(x => x.ValueInt);

                // Columns exist only after DataSource is set, so hiding has to follow the binding.
                foreach (var item in ultraCombo.Rows.Band.Columns)
                {
                    item.Hidden = true;
                }

                // Only the display column stays visible, so the drop-down shows a single text
                // column.
                ultraCombo.Rows.Band.Columns[prop.NameProperty(x => x.ValueString)].Hidden = false;
                // Runs after the visibility changes so that auto-resize measures only the visible
                // column.
                ultraCombo.FixUltracombo();
            }
            catch (Exception ex)
            {
                // The exception is shown and not rethrown. The combo may be left partly
                // configured.
                FormatProcess.ShowException(ex, false);
            }
        }
        public static void CreateColumnCombo<T>(this UltraCombo ultraCombo, List<T> lstData, string DisplayMember, string ValueMember)
        {
            try
            {
                //Gán và thiết lập dữ liệu cho Combo
                ultraCombo.DataSource = lstData;
                // DisplayMember and ValueMember must name properties of T, otherwise the binding
                // fails inside the try block.
                ultraCombo.DisplayMember = DisplayMember;
                ultraCombo.ValueMember = ValueMember;

                //Ẩn hết
                foreach (var item in ultraCombo.Rows.Band.Columns)
                {
                    item.Hidden = true;
                }
                ultraCombo.Rows.Band.Columns[DisplayMember].Hidden = false;

                ultraCombo.FixUltracombo();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Deferred iterator, so the mapping runs each time the result is enumerated. A null list
        /// throws only on enumeration, not at the call.
        /// </summary>
        public static IEnumerable<ThanhVien_595> ToDSThanhVien(this List<ns_hosonhansu_GiaDinh> giadinh)
        {
            foreach (var item in giadinh)
            {
                // Computed before the row is built so that LaTreEm comes from the same
                // family-member item.
                var la = item.GetThanhVien();
                yield return new ThanhVien_595()
                {
                    HoTen = item.HoTen,
                    MaSoBhxh = item.MaSoBHXH,
                    MoiQuanHe = item.QuanHe,
                    LaTreEm = la,
                    CMND = item.CMND,
                };

            }
        }

        /// <summary>
        /// Ẩn tiêu đề và thiết lập tự động co giãn cột cho UltraCombo
        /// </summary>
        /// <param name="ultraCombo">ultraComboeditor</param>
        private static void FixUltracombo(this UltraCombo ultraCombo)
        {
            //Ẩn tiêu đề (phụ thuộc yêu cầu khách hàng
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            // ScrollToFill, immediate scrolling and extending the last column make the single
            // visible column take the full drop-down width.
            ultraCombo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraCombo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Sizes columns from the visible rows only. It runs last so that it measures the final
            // layout.
            ultraCombo.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
        }
        public static string GetMaCQQLByMaHuyen(this string MaHuyen)
        {
            // Looks up the agency code mapped from an old district code. When no mapping exists
            // the input code is returned unchanged. Example: "X" with no mapping returns "X".
            var  d = _dmcqqlmapSrv.GetCQQLByMaCu(MaHuyen);
            return d != null ? d.Ma_CQQLMoi : MaHuyen;
        }
        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành Combo 1 cột
        /// Hàm sử dụng khi muốn Bind 1 hoặc nhiều cột(Display Member, Value Member chỉ có 1 Member)
        /// Class Object bắt buộc phải có properties
        ///     public int ValueInt { get; set; }: Giá trị của column dùng cho giá trị value_mem
        ///     public decimal ValueString { get; set; }: Giá trị của column dùng cho giá trị display_mem
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        /// <param name="lstObject">Danh sách đối tượng Class</param>
        /// <returns>Thành công trả về 2 Properties</returns>
        public static ValueList CreateValueList<T>(this List<T> lstObject)
        {
            ValueList lst = new ValueList();
            // A null list gives an empty ValueList, not null.
            if (lstObject != null)
            {
                foreach (T item in lstObject)
                {
                    // Properties are looked up on each item's runtime type, so derived items are
                    // accepted. One item without them throws, and the partly filled list is never
                    // returned.
                    PropertyInfo propName = item.GetType().GetProperty("ValueInt");
                    PropertyInfo prop = item.GetType().GetProperty("ValueString");
                    if (propName != null && prop != null)
                    {
                        // The value is the boxed ValueInt. The text is ValueString converted with
                        // ToString.
                        lst.ValueListItems.Add(propName.GetValue(item, null), prop.GetValue(item, null).ToString());
                    }
                    else
                    {
                        throw new Exception("Members/Property Of Object Does not Exits");
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Hàm tiện ích mở rộng hiển thị 1 ValueList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstObject"> Danh sách hiển thị</param>
        /// <returns></returns>
        public static ValueList CreateValueIList<T>(IList<T> lstObject)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                foreach (T item in lstObject)
                {
                    // Same rules as CreateValueList, but accepting any IList.
                    PropertyInfo propName = item.GetType().GetProperty("ValueInt");
                    PropertyInfo prop = item.GetType().GetProperty("ValueString");
                    if (propName != null && prop != null)
                    {
                        lst.ValueListItems.Add(propName.GetValue(item, null), prop.GetValue(item, null).ToString());
                    }
                    else
                    {
                        throw new Exception("Members/Property Of Object Does not Exits");
                    }
                }
            }
            return lst;
        }
        public static ValueList CreateValueIList2<T>(IList<T> lstObject)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                foreach (T item in lstObject)
                {
                    // Same pattern, but value and text come from Ma_DonViSD and Ten_DonViSD.
                    PropertyInfo propName = item.GetType().GetProperty("Ma_DonViSD");
                    PropertyInfo prop = item.GetType().GetProperty("Ten_DonViSD");
                    if (propName != null && prop != null)
                    {
                        lst.ValueListItems.Add(propName.GetValue(item, null), prop.GetValue(item, null).ToString());
                    }
                    else
                    {
                        throw new Exception("Members/Property Of Object Does not Exits");
                    }
                }
            }
            return lst;
        }
        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành Combo 1 cột
        /// Class Object bắt buộc phải có properties
        ///     public string Ma_BenhVien { get; set; }: Giá trị của column dùng cho giá trị value_mem
        ///     public string Ten_BenhVien { get; set; }: Giá trị của column dùng cho giá trị display_mem
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        /// <param name="ultraCombo">Đối tượng UltraWinGrid.UltraCombo</param>
        /// <param name="lstObject">Danh sách đối tượng Class</param>
        /// <returns>Thành công trả về 2 Properties</returns>
        private static ValueList FixUltraComboObjectdm_benhvien<T>(this UltraCombo ultraCombo, List<T> lstObject)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // Looked up on the declared type T rather than each item's runtime type. The check
                // is done once, before binding.
                PropertyInfo propName = TKiMuse.GetProperty("Ma_BenhVien");
                PropertyInfo prop = TKiMuse.GetProperty("Ten_BenhVien");
                if (propName != null && prop != null)
                {
                    // The combo is bound directly to the list. The hospital name is shown and the
                    // hospital code is the value.
                    ultraCombo.DataSource = lstObject;
                    ultraCombo.DisplayMember = "Ten_BenhVien";
                    ultraCombo.ValueMember = "Ma_BenhVien";

                    //Ẩn hết
                    foreach (var item in ultraCombo.Rows.Band.Columns)
                    {
                        item.Hidden = true;
                    }
                    ultraCombo.Rows.Band.Columns["Ten_BenhVien"].Hidden = false;
                    ultraCombo.FixUltracombo();
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits (Entity Bệnh Viện)");
                }
            }
            // The work happens on the combo. The returned ValueList is always empty.
            return lst;
        }

        /// <summary>
        /// Cài đặt cho UltraComboEditor nguồn dữ liệu, cột hiển thị và cột giá trị
        /// </summary>
        /// <param name="uc"></param>
        public static void CreateUltraComboEditer(UltraComboEditor uc, object datasource, string display, string value)
        {
            // Binding only. No columns are hidden and no layout is set here.
            uc.DataSource = datasource;
            uc.ValueMember = value;
            uc.DisplayMember = display;
        }

        public static void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.ValueMember = value;
                uc.DisplayMember = display;
                //Ẩn hết
                foreach (var item in uc.Rows.Band.Columns)
                {
                    item.Hidden = true;
                }
                // After hiding everything, the value column is hidden explicitly and only the
                // display column is shown.
                uc.Rows.Band.Columns[value].Hidden = true;
                uc.Rows.Band.Columns[display].Hidden = false;
                // Caps the display column at 800 pixels so that long names do not stretch the
                // drop-down without limit.
                uc.Rows.Band.Columns[display].MaxWidth = 800;
                // These layout steps repeat FixUltracombo, with the MaxWidth cap applied first.
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }

        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành Combo 1 cột
        /// Class Object bắt buộc phải có properties
        ///     public string ValueInt { get; set; }: Giá trị của column dùng cho giá trị value_mem
        ///     public decimal ValueString { get; set; }: Giá trị của column dùng cho giá trị display_mem
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        /// <param name="ultraCombo">Đối tượng UltraWinGrid.UltraCombo</param>
        /// <param name="lstObject">Danh sách đối tượng Class</param>
        /// <returns>Thành công trả về 2 Properties</returns>
        private static ValueList FixUltraComboObject<T>(this UltraCombo ultraCombo, List<T> lstObject)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // Checked on the declared type T once. A missing ValueInt or ValueString throws
                // before any binding.
                PropertyInfo propName = TKiMuse.GetProperty("ValueInt");
                PropertyInfo prop = TKiMuse.GetProperty("ValueString");
                if (propName != null && prop != null)
                {
                    ultraCombo.DataSource = lstObject;
                    ultraCombo.DisplayMember = "ValueString";
                    ultraCombo.ValueMember = "ValueInt";

                    //Ẩn hết
                    foreach (var item in ultraCombo.Rows.Band.Columns)
                    {
                        item.Hidden = true;
                    }
                    ultraCombo.Rows.Band.Columns["ValueString"].Hidden = false;
                    ultraCombo.FixUltracombo();
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits");
                }
            }
            // The combo is the output. The returned ValueList is always empty.
            return lst;
        }

        private static ValueList FixUltraComboObjectPB<T>(this UltraCombo ultraCombo, List<T> lstObject)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // Same as FixUltraComboObject, except that the value comes from MaTiepNhan.
                PropertyInfo propName = TKiMuse.GetProperty("MaTiepNhan");
                PropertyInfo prop = TKiMuse.GetProperty("ValueString");
                if (propName != null && prop != null)
                {
                    ultraCombo.DataSource = lstObject;
                    ultraCombo.DisplayMember = "ValueString";
                    ultraCombo.ValueMember = "MaTiepNhan";

                    //Ẩn hết
                    foreach (var item in ultraCombo.Rows.Band.Columns)
                    {
                        item.Hidden = true;
                    }
                    ultraCombo.Rows.Band.Columns["ValueString"].Hidden = false;
                    ultraCombo.FixUltracombo();
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits");
                }
            }
            return lst;
        }

        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành ValueList huyện
        /// Giá trị là mã huyện, hiển thị "mã tỉnh - tên huyện"
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        public static ValueList CreateValueListHuyen<T>(List<T> lstObject, string MaHuyen, string MaTinh, string TenHuyen)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // The three property names are passed by the caller. Any name not found on T
                // throws before items are built.
                PropertyInfo huyen = TKiMuse.GetProperty(MaHuyen);
                PropertyInfo tinh = TKiMuse.GetProperty(MaTinh);
                PropertyInfo ten = TKiMuse.GetProperty(TenHuyen);
                if (huyen != null && tinh != null && ten != null)
                {
                    // Each item's value is the district code. Its text reads as the province code,
                    // then the district name, for example "01 - Name". The text is bold and
                    // left-aligned.
                    ValueListItem[] ar = lstObject.Select(x => new ValueListItem
                    {
                        DataValue = huyen.GetValue(x, null),
                        DisplayTextAppearance = new Infragistics.Win.Appearance()
                        {
                            TextHAlignAsString = Infragistics.Win.HAlign.Left.ToString(),
                            FontData = new Infragistics.Win.FontData()
                            {
                                Bold = Infragistics.Win.DefaultableBoolean.True
                            }
                        },
                        DisplayText = tinh.GetValue(x, null).ToString() + " - " + ten.GetValue(x, null).ToString()
                    }).ToArray();
                    // All items are built first and then added in a single AddRange, so a failure
                    // while building adds nothing.
                    lst.ValueListItems.AddRange(ar);
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits");
                }
            }
            return lst;
        }

        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành ValueList xã
        /// Giá trị là mã xã, hiển thị "mã tỉnh - mã huyện - tên xã"
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        public static ValueList CreateValueListXa<T>(List<T> lstObject, string MaXa, string MaHuyen, string MaTinh, string TenXa)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // All four property names must exist on T, otherwise an exception is thrown.
                PropertyInfo xa = TKiMuse.GetProperty(MaXa);
                PropertyInfo huyen = TKiMuse.GetProperty(MaHuyen);
                PropertyInfo tinh = TKiMuse.GetProperty(MaTinh);
                PropertyInfo ten = TKiMuse.GetProperty(TenXa);
                if (xa != null && huyen != null && tinh != null && ten != null)
                {
                    // The value is the commune code. The text joins province code, district code
                    // and commune name, for example "01 - 001 - Name".
                    ValueListItem[] ar = lstObject.Select(x => new ValueListItem
                    {
                        DataValue = xa.GetValue(x, null),
                        DisplayTextAppearance = new Infragistics.Win.Appearance()
                        {
                            TextHAlignAsString = Infragistics.Win.HAlign.Left.ToString(),
                            FontData = new Infragistics.Win.FontData()
                            {
                                Bold = Infragistics.Win.DefaultableBoolean.True
                            }
                        },
                        DisplayText = tinh.GetValue(x, null).ToString() + " - " + huyen.GetValue(x, null).ToString() + " - " + ten.GetValue(x, null).ToString()
                    }).ToArray();
                    lst.ValueListItems.AddRange(ar);
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits");
                }
            }
            return lst;
        }

        /// <summary>
        /// Hàm mở rộng chuyển đổi 1 List Object properties thành ValueList bệnh viện
        /// Giá trị là mã bệnh viện, hiển thị "mã tỉnh - mã bệnh viện - tên bệnh viện"
        /// </summary>
        /// <typeparam name="T">Kiểu Class Object</typeparam>
        public static ValueList CreateValueListBenhVien<T>(List<T> lstObject, string MaTinh, string MaBenhVien, string TenBenhVien)
        {
            ValueList lst = new ValueList();
            if (lstObject != null)
            {
                Type TKiMuse = typeof(T);
                // All three property names must exist on T, otherwise an exception is thrown.
                PropertyInfo tinh = TKiMuse.GetProperty(MaTinh);
                PropertyInfo Benhvien = TKiMuse.GetProperty(MaBenhVien);
                PropertyInfo ten = TKiMuse.GetProperty(TenBenhVien);
                if (tinh != null && Benhvien != null && ten != null)
                {
                    // The value is the hospital code. The text joins province code, hospital code
                    // and hospital name, for example "01 - 01001 - Name".
                    ValueListItem[] ar = lstObject.Select(x => new ValueListItem
                    {
                        DataValue = Benhvien.GetValue(x, null),
                        DisplayTextAppearance = new Infragistics.Win.Appearance()
                        {
                            TextHAlignAsString = Infragistics.Win.HAlign.Left.ToString(),
                            FontData = new Infragistics.Win.FontData()
                            {
                                Bold = Infragistics.Win.DefaultableBoolean.True
                            }
                        },
                        DisplayText = tinh.GetValue(x, null).ToString() + " - " + Benhvien.GetValue(x, null).ToString() + " - " + ten.GetValue(x, null).ToString()
                    }).ToArray();
                    lst.ValueListItems.AddRange(ar);
                }
                else
                {
                    throw new Exception("Members/Property Of Object Does not Exits");
                }
            }
            return lst;
        }
    }
}
