/*
 * Turns lists of domain objects into Infragistics dropdown sources for grid cells. The district,
 * commune and hospital loaders and CreateValueList read named public properties by reflection and
 * build a flat ValueList of code/name pairs. The region and hospital variants build each key from
 * several codes. The bank and benefit-group loaders instead call CreateComboValueList, which binds
 * the list to a hidden multi-column UltraCombo, styles its band, sets default column widths and
 * then applies a caption and visibility template keyed by column name. CreateComboValueList1 does
 * the same but also adds the combo to a given control, switching to that control's UI thread when
 * needed.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sddata.ham;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// Builds the district list. A null list gives an empty ValueList. Properties are looked up
        /// by exact, case-sensitive public name, and if any of the three is missing an Exception
        /// carrying Language.HDthuong_XLdulieu is thrown before any item is read. Each value is
        /// turned into a string with ToString, so an item whose code or name is null throws
        /// NullReferenceException. Rows are not deduplicated, so repeated rows give repeated
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList LoadValueListForCellHuyenCelect<T>(List<T> lstObject)
        {
            ValueList valuelist = new ValueList();
            if (lstObject != null)
            {
                Type type = typeof(T);
                PropertyInfo PI_MA_TINH = type.GetProperty("MA_TINH");
                PropertyInfo PI_MA_HUYEN = type.GetProperty("MA_HUYEN");
                PropertyInfo PI_TEN_HUYEN = type.GetProperty("TEN_HUYEN");
                if (PI_MA_TINH != null && PI_MA_HUYEN != null && PI_TEN_HUYEN != null)
                {
                    // Each key is the district code joined to its province code by "_", so "002"
                    // and "01" give "002_01"; GetValue reads the district code back.
                    ValueListItem[] array = lstObject.Select(item => new { MATINH = PI_MA_TINH.GetValue(item).ToString(), MAHUYEN = PI_MA_HUYEN.GetValue(item).ToString(), TENHUYEN = PI_TEN_HUYEN.GetValue(item).ToString() }).Select(item => new ValueListItem()
                    {
                        DataValue = item.MAHUYEN + "_" + item.MATINH,
                        DisplayText = item.TENHUYEN
                    }).ToArray();
                    // AddRange runs only after the whole array is built, so a failure on any item
                    // leaves the list empty rather than half filled.
                    valuelist.ValueListItems.AddRange(array);
                }
                else
                    throw new Exception(Language.HDthuong_XLdulieu);
            }
            return valuelist;
        }

        /// <summary>
        /// Commune version of the district loader, with the same null-list, missing-property and
        /// null-value behaviour. It needs four properties: MA_TINH, MA_HUYEN, MA_XA and TEN_XA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList LoadValueListForCellXaCelect<T>(List<T> lstObject)
        {
            ValueList valuelist = new ValueList();
            if (lstObject != null)
            {
                Type type = typeof(T);
                PropertyInfo PI_MA_TINH = type.GetProperty("MA_TINH");
                PropertyInfo PI_MA_HUYEN = type.GetProperty("MA_HUYEN");
                PropertyInfo PI_MA_XA = type.GetProperty("MA_XA");
                PropertyInfo PI_MA_TEN_XA = type.GetProperty("TEN_XA");
                if (PI_MA_TINH != null && PI_MA_HUYEN != null && PI_MA_XA != null && PI_MA_TEN_XA != null)
                {
                    // The commune key is commune, district and province codes joined by "_" in that
                    // order, e.g. "00037_002_01"; grid cells bound to this list must store the same
                    // composite form.
                    ValueListItem[] array = lstObject.Select(item => new
                                            {
                                                MATINH = PI_MA_TINH.GetValue(item).ToString(),
                                                MAHUYEN = PI_MA_HUYEN.GetValue(item).ToString(),
                                                MAXA = PI_MA_XA.GetValue(item).ToString(),
                                                TENXA = PI_MA_TEN_XA.GetValue(item).ToString()
                                            }).Select(item => new ValueListItem()
                                            {
                                                DataValue = item.MAXA + "_" + item.MAHUYEN + "_" + item.MATINH,
                                                DisplayText = item.TENXA
                                            }).ToArray();                    
                    valuelist.ValueListItems.AddRange(array);
                }
                else
                    throw new Exception(Language.HDthuong_XLdulieu);
            }
            return valuelist;
        }

        /// <summary>
        /// Loads hospitals. The property names here are lower case (tinh, mabv, tenbv), and because
        /// GetProperty is case-sensitive, a type that only exposes names like MA_TINH fails the
        /// check and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList LoadValueListForCellBenhVienCelect<T>(List<T> lstObject)
        {
            ValueList valuelist = new ValueList();
            if (lstObject != null)
            {
                Type type = typeof(T);
                PropertyInfo PI_MA_TINH = type.GetProperty("tinh");
                PropertyInfo PI_MABV = type.GetProperty("mabv");
                PropertyInfo PI_MA_TEN_BV = type.GetProperty("tenbv");
                if (PI_MA_TINH != null && PI_MABV != null && PI_MA_TEN_BV != null)
                {
                    // Unlike the region lists, the key joins province and hospital codes with no
                    // separator and puts the province first. For example, "01" and "001" give
                    // "01001", and nothing in the key marks where one code ends and the next
                    // begins.
                    ValueListItem[] array = lstObject.Select(item => new
                    {
                        MATINH = PI_MA_TINH.GetValue(item).ToString(),
                        MABV = PI_MABV.GetValue(item).ToString(),
                        TENBV = PI_MA_TEN_BV.GetValue(item).ToString()
                    }).Select(item => new ValueListItem()
                    {
                        DataValue = item.MATINH + item.MABV,
                        DisplayText = item.TENBV
                    }).ToArray();                   
                    valuelist.ValueListItems.AddRange(array);
                }
                else
                    throw new Exception(Language.HDthuong_XLdulieu);
            }
            return valuelist;
        }

        /// <summary>
        /// Builds the bank dropdown as an UltraCombo rather than a ValueList. It shows MA_THE then
        /// TEN_THE with captions from Language, and the name column is 300 wide. The template keys
        /// are the same two names passed as value and display members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList LoadValueListForCellNganhangCelect(List<dm_NganHang> lstObject)
        {
            var dic = new Dictionary<string, ItemCombo>
            {
                { "MA_THE", new ItemCombo{ Hidden = false, Caption = Language.HDthuong_MaNH } },
                { "TEN_THE", new ItemCombo{ Hidden = false, Caption = Language.HDthuong_NanNH } }
            };

            var lst = lstObject;
            var combo = CreateComboValueList<dm_NganHang>(lst, "MA_THE", "TEN_THE", dic, 300);

            return combo;
        }

        /// <summary>
        /// Same combo pattern for dm_NhomHuongC2: the value is ma and the shown text is noidung.
        /// Its captions are fixed strings rather than Language entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList LoadValueListMaNhomHuongC2(List<dm_NhomHuongC2> lstObject)
        {
            var dic = new Dictionary<string, ItemCombo>
            {
                { "ma", new ItemCombo{ Hidden = false, Caption = "Mã" } },
                { "noidung", new ItemCombo{ Hidden = false, Caption = "Nội dung" } }
            };

            var combo = CreateComboValueList<dm_NhomHuongC2>(lstObject, "ma", "noidung", dic, 300);

            return combo;
        }

        /// <summary>
        /// Generic extension form of the loaders above, where any pair of properties becomes
        /// DataValue and DisplayText. Both are stored as strings, so an int code 5 becomes "5". A
        /// null list gives an empty list, a missing property throws, and a null value throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList CreateValueList<T>(this List<T> lstObject, string nameValue, string nameText)
        {
            ValueList valuelist = new ValueList();
            if (lstObject != null)
            {
                Type type = typeof(T);
                PropertyInfo PI_VALUE = type.GetProperty(nameValue);
                PropertyInfo PI_TEXT = type.GetProperty(nameText);
                if (PI_VALUE != null && PI_TEXT != null)
                {
                    ValueListItem[] array = lstObject.Select(item => new
                    {
                        VALUE = PI_VALUE.GetValue(item).ToString(),
                        TEXT = PI_TEXT.GetValue(item).ToString()
                    }).Select(item => new ValueListItem()
                    {
                        DataValue = item.VALUE,
                        DisplayText = item.TEXT
                    }).ToArray();

                    valuelist.ValueListItems.AddRange(array);
                }
                else
                    throw new Exception(Language.HDthuong_XLdulieu);
            }
            return valuelist;
        }

        /// <summary>
        /// Variant of CreateComboValueList that also adds the combo to control.Controls. It uses
        /// default widths of 50 and 200 for the value and text columns instead of 80 and the width
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraCombo CreateComboValueList1<T>(this Control control, List<T> lstObject, string nameValue, string nameText, Dictionary<string, ItemCombo> dicTemplate)
        {
            var combo = new UltraCombo
            {
                Visible = false,
                DataSource = lstObject,
                ValueMember = nameValue,
                DisplayMember = nameText
            };

            /// Set thuộc tính cho UltraCombo
            var band = combo.DisplayLayout.Bands[0];
            combo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            combo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            combo.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            combo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            combo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            combo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            combo.DisplayLayout.Scrollbars = Scrollbars.Vertical;

            band.Override.CellClickAction = CellClickAction.RowSelect;
            band.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            band.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            // These defaults are set before the template loop, so a template entry with a positive
            // Width overrides them.
            band.Columns[nameValue].Width = 50;
            band.Columns[nameText].Width = 200;

            /// Add vào form
            if (control.InvokeRequired)
                control.Invoke((MethodInvoker)(() => { control.Controls.Add(combo); }));
            else
                control.Controls.Add(combo);

            /// Duyệt thuộc tính các cột của UltraCombo
            foreach (UltraGridColumn item in band.Columns)
            {
                /// Kiểm tra tên cột có trong template.
                /// Chỉ hiển thị những trường có trong template mặc định.
                if (dicTemplate.ContainsKey(item.Key))
                {
                    ItemCombo column = dicTemplate[item.Key];
                    item.Header.Caption = column.Caption;
                    item.Hidden = column.Hidden;
                    // Width, MaxWidth or MinWidth of zero or less leaves the column's current
                    // value in place, so the defaults set above are kept.
                    if(column.Width > 0) item.Width = column.Width;
                    if (column.MaxWidth > 0) item.MaxWidth = column.MaxWidth;
                    if (column.MinWidth > 0) item.MinWidth = column.MinWidth;
                    // Column order follows the template's key order; for the bank template, MA_THE
                    // gets position 0 and TEN_THE position 1. Keys.ToList() is rebuilt for every
                    // matching column.
                    item.Header.VisiblePosition = dicTemplate.Keys.ToList().IndexOf(item.Key);
                }
                else
                {
                    // Columns not named in the template are hidden, so other public properties of
                    // T stay bound but are not shown.
                    item.Hidden = true;
                }
            }

            return combo;
        }

        /// <summary>
        /// Builds a hidden UltraCombo bound to lstObject and adds it to no control. The loaders
        /// above return it as an IValueList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraCombo CreateComboValueList<T>(List<T> lstObject, string nameValue, string nameText, Dictionary<string, ItemCombo> dicTemplate, int width=200)
        {
            // ValueMember gives the value a cell stores and DisplayMember the text it shows, so
            // both must name properties of T.
            var combo = new UltraCombo
            {
                Visible = false,
                DataSource = lstObject,
                ValueMember = nameValue,
                DisplayMember = nameText
            };

            /// Set thuộc tính cho UltraCombo
            var band = combo.DisplayLayout.Bands[0];
            combo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            combo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            combo.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            combo.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            combo.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            combo.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            combo.DisplayLayout.Scrollbars = Scrollbars.Vertical;

            band.Override.CellClickAction = CellClickAction.RowSelect;
            band.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            band.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            // The value column is 80 wide and the text column takes width, which both loaders here
            // pass as 300. A template Width above zero replaces either one.
            band.Columns[nameValue].Width = 80;
            band.Columns[nameText].Width = width;

            /// Duyệt thuộc tính các cột của UltraCombo
            foreach (UltraGridColumn item in band.Columns)
            {
                /// Kiểm tra tên cột có trong template.
                /// Chỉ hiển thị những trường có trong template mặc định.
                if (dicTemplate.ContainsKey(item.Key))
                {
                    ItemCombo column = dicTemplate[item.Key];
                    item.Header.Caption = column.Caption;
                    item.Hidden = column.Hidden;
                    // As in the parented variant, only positive template sizes are applied; zero
                    // keeps the width set above.
                    if (column.Width > 0) item.Width = column.Width;
                    if (column.MaxWidth > 0) item.MaxWidth = column.MaxWidth;
                    if (column.MinWidth > 0) item.MinWidth = column.MinWidth;
                    // Visible position is the key's index in the template, so the template's order
                    // decides the column order in the dropdown.
                    item.Header.VisiblePosition = dicTemplate.Keys.ToList().IndexOf(item.Key);
                }
                else
                {
                    // Any column not named in the template is hidden, whatever its default width.
                    item.Hidden = true;
                }
            }

            // The combo is returned without a parent; the caller decides where it is attached.
            return combo;
        }
    }
}
