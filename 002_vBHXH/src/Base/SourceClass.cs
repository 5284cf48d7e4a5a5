/*
 * Keeps process-wide caches of lookup lists and of the drop-down value lists built from them, for
 * use in grid columns. Each list property loads its rows once, mostly through a service resolved
 * with IoC.Resolve, and keeps them in a static field. Each value-list property reads its list
 * property, so the first read of either one triggers the service call. The value-list property
 * then builds a hidden UltraCombo once, through CreateComboValueList or CaseClass, and caches that
 * too. CreateCombo and CreateSource attach such a value list to an UltraGridColumn, and nothing in
 * this class clears the cached fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateHlp;
using nhibernateDa;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using Infragistics.Win;


namespace vBHXH.Base
{
    public static class SourceClass
    {
        #region Bien luu du lieu cua combobox

        /// <summary>
        /// Builds a plain ValueList by reflection, with one item per element in list order. The
        /// item's data value is the boxed nameValue property and its display text is the nameText
        /// property's ToString(). For example, an element with id = 3 and ten = "A" gives an item
        /// with value 3 and text "A". A null list returns an empty ValueList and an empty list
        /// gives one with no items, while a null text property value makes ToString() throw.
        /// </summary>
        public static Infragistics.Win.ValueList CreateValueList<T>(List<T> lstObject, string nameValue, string nameText)
        {
            var vl = new Infragistics.Win.ValueList();
            if (lstObject != null)
            {
                // The properties are looked up on the static type T, so properties that exist only
                // on a derived runtime type are not found and lead to the exception below.
                Type type = typeof(T);
                var valueProperty = type.GetProperty(nameValue);
                var textProperty = type.GetProperty(nameText);
                if (valueProperty != null && textProperty != null)
                {
                    var items =
                       lstObject.Select(
                       x =>
                       new Infragistics.Win.ValueListItem(valueProperty.GetValue(x, null),
                       (textProperty.GetValue(x, null)).ToString()))
                       .ToArray();
                    vl.ValueListItems.AddRange(items);
                }
                else
                {
                    // Thrown only when the list is non-null and either property name does not
                    // exist on T, so a bad name with a null list goes unnoticed.
                    throw new Exception("nameValue, nameText không tồn tại");
                }
            }
            return vl;
        }

        /// <summary>
        /// Cached combo for DSPhuongAn; it stays null until CBPhuongAn is first read, then stays
        /// set.
        /// </summary>
        private static Infragistics.Win.IValueList _VLPhuongAn = null;
        public static Infragistics.Win.IValueList CBPhuongAn
        {
            get
            {
                if (_VLPhuongAn == null)
                {
                    // The template's key order becomes the column order in CreateComboValueList,
                    // and any column without a key is hidden there. Here id sits at position 0 but
                    // is hidden, and ten_phuong_an at position 1 is the only visible column.
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption="STT"});
                    dicTemplate.Add("ten_phuong_an", new ItemCombo { Hidden = false, Caption="NỘI DUNG PHƯƠNG ÁN" });
                    // Passing true makes the combo show its column headers, unlike most other
                    // value lists here, which take the default false.
                    _VLPhuongAn = CreateComboValueList(DSPhuongAn, "id", "ten_phuong_an", dicTemplate,true);
                }
                return _VLPhuongAn;
            }
        }

        /// <summary>
        /// Fetches all rows once and sorts them by ten_phuong_an. ToList materialises the ordered
        /// sequence, so the cache holds a concrete list rather than a deferred query that would
        /// re-sort on each enumeration.
        /// </summary>
        public static List<dm_phuongan> DSPhuongAn
        {
            get
            {
                if (_DSPhuongAn == null)
                    _DSPhuongAn = IoC.Resolve<nhibernateCor.IService.Idm_phuonganService>().GetAll().OrderBy(c => c.ten_phuong_an).ToList();
                return _DSPhuongAn;
            }
        }

        private static List<dm_phuongan> _DSPhuongAn = null;

        
        /// <summary>
        /// Same pattern as CBPhuongAn but over the dm_phuongan_BHXHTN rows; the two caches are
        /// independent, so loading one never loads the other.
        /// </summary>
        private static Infragistics.Win.IValueList _VLPhuongAn_BHXHTN = null;
        public static Infragistics.Win.IValueList CBPhuongAn_BHXHTN
        {
            get
            {
                if (_VLPhuongAn_BHXHTN == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "STT" });
                    dicTemplate.Add("ten_phuong_an", new ItemCombo { Hidden = false, Caption = "NỘI DUNG PHƯƠNG ÁN" });
                    _VLPhuongAn_BHXHTN = CreateComboValueList(DSPhuongAn_BHXHTN, "id", "ten_phuong_an", dicTemplate, true);
                }
                return _VLPhuongAn_BHXHTN;
            }
        }

        public static List<dm_phuongan_BHXHTN> DSPhuongAn_BHXHTN
        {
            get
            {
                // Sorted by ten_phuong_an in the same way as DSPhuongAn.
                if (_DSPhuongAn_BHXHTN == null)
                    _DSPhuongAn_BHXHTN = IoC.Resolve<nhibernateCor.IService.Idm_phuongan_BHXHTNService>().GetAll().OrderBy(c => c.ten_phuong_an).ToList();
                return _DSPhuongAn_BHXHTN;
            }
        }

        private static List<dm_phuongan_BHXHTN> _DSPhuongAn_BHXHTN = null;
        
        #region Phương thức
        /// <summary>
        /// Cached combo for the in-memory DSPhuongThucD05_595 list, which involves no service call.
        /// </summary>
        private static Infragistics.Win.IValueList _VLPhuongThucD05_595 = null;
        public static Infragistics.Win.IValueList VLPhuongThucD05_595
        {
            get
            {
                if (_VLPhuongThucD05_595 == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("Ma_QuanHe", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("Ten_QuanHe", new ItemCombo { Hidden = false, Caption = "NỘI DUNG PHƯƠNG ÁN" });
                    // Headers stay hidden because ColHeadersVisible keeps its default of false.
                    // Ma_QuanHe is the stored value and Ten_QuanHe the shown text.
                    _VLPhuongThucD05_595 = CreateComboValueList(DSPhuongThucD05_595, "Ma_QuanHe", "Ten_QuanHe", dicTemplate);
                }
                return _VLPhuongThucD05_595;
            }
        }
        private static List<MoiQuanHe> _DSPhuongThucD05_595 = null;
        public static List<MoiQuanHe> DSPhuongThucD05_595
        {
            get
            {
                if (_DSPhuongThucD05_595 == null)
                {
                    // A fixed list of six entries built in code. The long Ma_QuanHe strings are
                    // the exact values stored in the grid cell, so they must match whatever the
                    // consumer of that cell compares them with, character for character.
                    _DSPhuongThucD05_595 = new List<MoiQuanHe>() {
                            new MoiQuanHe{Ma_QuanHe="01*COM **   01*xxxx********** 2*******************************1*                              *1    *",Ten_QuanHe="Đại lý thu - đóng qua ngân hàng"},
                            new MoiQuanHe{Ma_QuanHe="02*COM **   02*xxxx********** 2*******************************1*                              *1    *",Ten_QuanHe="Nộp trực tiếp đại lý thu"},
                            new MoiQuanHe{Ma_QuanHe="03*COM **   03*xxxx********** D*******************************1*                              *1    *",Ten_QuanHe="Đại lý thu - đóng trả sau"},
                            new MoiQuanHe{Ma_QuanHe="04*COM **   04*xxxx********** 2*******************************1*                              *1    *",Ten_QuanHe="Nộp trực tiếp BHXH"},
                            new MoiQuanHe{Ma_QuanHe="05*COM **   05*xxxx********** 2*******************************1*                              *1    *",Ten_QuanHe="Nộp qua giao dịch viên"},
                            new MoiQuanHe{Ma_QuanHe="06*COM **   06*xxxx********** 2*******************************1*                              *1    *",Ten_QuanHe="Nộp qua chuyển khoản (CK)"}};
                }
                return _DSPhuongThucD05_595;
            }
        }
        #endregion

        #region  quốc gia

        private static Infragistics.Win.IValueList _VLQuocGia = null;
        public static Infragistics.Win.IValueList VLQuocGia
        {
            get
            {
                if (_VLQuocGia == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ten", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // The value is id and the shown text is ten.
                    _VLQuocGia = CreateComboValueList(DSQuocGia, "id", "ten", dicTemplate);
                }
                return _VLQuocGia;
            }
        }

        public static List<dm_quocgia> DSQuocGia
        {
            get
            {
                // No sorting is applied here, so items appear in whatever order GetAll returns
                // them.
                if (_DSQuocGia == null)
                    _DSQuocGia = IoC.Resolve<nhibernateCor.IService.Idm_quocgiaService>().GetAll();
                return _DSQuocGia;
            }
        }
        private static List<dm_quocgia> _DSQuocGia = null;

        #endregion

        #region ns_Dantoc
        private static Infragistics.Win.IValueList _VLDanToc = null;
        public static Infragistics.Win.IValueList VLDanToc
        {
            get
            {
                if (_VLDanToc == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ten_dan_toc", new ItemCombo { Hidden = false, Caption = "Tên" });
                    _VLDanToc = CreateComboValueList(DSDanToc, "id", "ten_dan_toc", dicTemplate);
                }
                return _VLDanToc;
            }
        }

        public static List<ns_dantoc> DSDanToc
        {
            get
            {
                // Unsorted as well; the combo shows ten_dan_toc and stores id.
                if (_DSDanToc == null)
                    _DSDanToc = IoC.Resolve<nhibernateCor.IService.Ins_dantocService>().GetAll();
                return _DSDanToc;
            }
        }
        private static List<ns_dantoc> _DSDanToc = null;

        #endregion

        private static Infragistics.Win.IValueList _VLVungLTT = null;
        public static Infragistics.Win.IValueList VLVungLTT
        {
            get
            {
                if (_VLVungLTT == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ma_vung", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // The code ma_vung is used as the display text, and the list is ordered by it
                    // in DSVungLTT, so the drop-down reads in code order.
                    _VLVungLTT = CreateComboValueList(DSVungLTT, "id", "ma_vung", dicTemplate);
                }
                return _VLVungLTT;
            }
        }

        public static List<dm_vungLTT> DSVungLTT
        {
            get
            {
                if (_DSVungLTT == null)
                    _DSVungLTT = IoC.Resolve<nhibernateCor.IService.Idm_vungLTTService>().GetAll().OrderBy(c => c.ma_vung).ToList();
                return _DSVungLTT;
            }
        }
        private static List<dm_vungLTT> _DSVungLTT = null;

        private static Infragistics.Win.IValueList _VLTinhThanh = null;
        public static Infragistics.Win.IValueList VLTinhThanh
        {
            get
            {
                if (_VLTinhThanh == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id_tinh", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ten_tinh", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // Province combo: stores id_tinh and shows ten_tinh, with the rows in service
                    // order.
                    _VLTinhThanh = CreateComboValueList(DSTinhThanh, "id_tinh", "ten_tinh", dicTemplate);
                }
                return _VLTinhThanh;
            }
        }

        public static List<dm_tinh> DSTinhThanh
        {
            get
            {
                if (_DSTinhThanh == null)
                    _DSTinhThanh = IoC.Resolve<nhibernateCor.IService.Idm_tinhService>().GetAll();
                return _DSTinhThanh;
            }
        }
        private static List<dm_tinh> _DSTinhThanh = null;

        private static Infragistics.Win.IValueList _VLQuanHuyen = null;
        public static Infragistics.Win.IValueList VLQuanHuyen
        {
            get
            {
                if (_VLQuanHuyen == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id_huyen", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ten_huyen", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // Built by CaseClass.CreateValueListHuyen instead of CreateComboValueList,
                    // passing the property names id_huyen, id_tinh and ten_huyen together with the
                    // cached district list.
                    _VLQuanHuyen = CaseClass.CreateValueListHuyen(DSQuanHuyen, "id_huyen", "id_tinh", "ten_huyen");
                }
                return _VLQuanHuyen;
            }
        }

        public static List<dm_huyen> DSQuanHuyen
        {
            get
            {
                if (_DSQuanHuyen == null)
                    _DSQuanHuyen = IoC.Resolve<nhibernateCor.IService.Idm_huyenService>().GetAll();
                return _DSQuanHuyen;
            }
        }
        private static List<dm_huyen> _DSQuanHuyen = null;

        private static Infragistics.Win.IValueList _VLXaPhuong = null;
        public static Infragistics.Win.IValueList VLXaPhuong
        {
            get
            {
                if (_VLXaPhuong == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("ten_xa", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // Built by CaseClass.CreateValueListXa, passing the ward list and the property
                    // names id, id_huyen, id_tinh and ten_xa.
                    _VLXaPhuong = CaseClass.CreateValueListXa(DSXaPhuong, "id", "id_huyen", "id_tinh", "ten_xa");
                }
                return _VLXaPhuong;
            }
        }

        public static List<dm_xa> DSXaPhuong
        {
            get
            {
                if (_DSXaPhuong == null)
                    _DSXaPhuong = IoC.Resolve<nhibernateCor.IService.Idm_xaService>().GetAll();
                return _DSXaPhuong;
            }
        }
        private static List<dm_xa> _DSXaPhuong = null;

        private static Infragistics.Win.IValueList _VLMucHuong = null;
        public static Infragistics.Win.IValueList VLMucHuong
        {
            get
            {
                if (_VLMucHuong == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("mh_huong", new ItemCombo { Hidden = false, Caption = "Tên" });
                    // Stores id and shows mh_huong from the dm_muchuongBHYT rows.
                    _VLMucHuong = CreateComboValueList(DSMucHuong, "id", "mh_huong", dicTemplate);
                }
                return _VLMucHuong;
            }
        }

        public static List<dm_muchuongBHYT> DSMucHuong
        {
            get
            {
                if (_DSMucHuong == null)
                    _DSMucHuong = IoC.Resolve<nhibernateCor.IService.Idm_muchuongBHYTService>().GetAll();
                return _DSMucHuong;
            }
        }
        private static List<dm_muchuongBHYT> _DSMucHuong = null;

        private static Infragistics.Win.IValueList _VLBenhVien = null;
        public static Infragistics.Win.IValueList VLBenhVien
        {
            get
            {
                if (_VLBenhVien == null)
                {
                    var dicTemplate = new Dictionary<string, ItemCombo>();
                    dicTemplate.Add("id", new ItemCombo { Hidden = true, Caption = "Mã" });
                    dicTemplate.Add("mh_huong", new ItemCombo { Hidden = false, Caption = "Tên" });
                    _VLBenhVien = CreateComboValueList(DSBenhVien, "id", "mh_huong", dicTemplate);
                }
                return _VLBenhVien;
            }
        }

        public static List<dm_benhvien> DSBenhVien
        {
            get
            {
                if (_DSBenhVien == null)
                    _DSBenhVien = IoC.Resolve<nhibernateCor.IService.Idm_benhvienService>().GetAll().OrderBy(c => c.ma_bv).ToList();
                return _DSBenhVien;
            }
        }
        private static List<dm_benhvien> _DSBenhVien = null;
        #endregion

       
        /// <summary>
        /// Attaches a cached value list to a grid column with the given style. SuggestAppend with
        /// the Contains filter narrows the drop-down to items whose text contains the typed
        /// fragment anywhere, not only at the start. Nullable.EmptyString makes a cleared cell
        /// store an empty string.
        /// </summary>
        public static void CreateCombo(this UltraGridColumn column, Infragistics.Win.IValueList source, ColumnStyle style)
        {
            column.ValueList = source;
            column.Style = style;
            column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }
        /// <summary>
        /// Same column setup as CreateCombo, but it takes a concrete ValueList, such as the one
        /// returned by CreateValueList, instead of an IValueList.
        /// </summary>
        public static void CreateSource(this UltraGridColumn column, Infragistics.Win.ValueList source, ColumnStyle style)
        {
            column.ValueList = source;
            column.Style = style;
            column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            column.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }

        /// <summary>
        /// Returns an UltraCombo bound directly to lstObject, so the combo reads the same cached
        /// list instance and does not copy it. Its ValueMember and DisplayMember are the given
        /// property names. The return value is usable wherever an IValueList is expected, which is
        /// how the cached properties above store it.
        /// </summary>
        public static Infragistics.Win.UltraWinGrid.UltraCombo CreateComboValueList<T>(List<T> lstObject, string nameValue, string nameText, Dictionary<string, ItemCombo> dicTemplate, bool ColHeadersVisible = false)
        {
            //Tạo một combo bind giữ liệu , không bao giờ hiển thị trên form, Add nó vào form để dùng
            Infragistics.Win.UltraWinGrid.UltraCombo Combo = new Infragistics.Win.UltraWinGrid.UltraCombo
            {
                Visible = false,
                DataSource = lstObject,
                ValueMember = nameValue,
                DisplayMember = nameText,
            };
            // Bands[0] is read after DataSource is assigned, so the band's columns already come
            // from the bound list's element type.
            var band = Combo.DisplayLayout.Bands[0];

            Combo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Combo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Combo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            Combo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            Combo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            Combo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            Combo.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            //Cấu hình chung của combo
            band.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            band.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            band.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            // These default widths of 50 and 200 are applied before the template loop, so a
            // template Width greater than 0 for the same key overrides them.
            band.Columns[nameValue].Width = 50;
            band.Columns[nameText].Width = 200;
            band.ColHeadersVisible = ColHeadersVisible;
            // Only columns named in dicTemplate stay visible, and only if their Hidden is false;
            // every other bound property's column is hidden. For example, a type with id, ten and
            // ma, given a template with id and ten, ends with ma hidden.
            foreach (UltraGridColumn col in band.Columns)
            {
                if (dicTemplate.ContainsKey(col.Key))
                {
                    var template = dicTemplate[col.Key];
                    col.Header.Caption = template.Caption;
                    col.Hidden = template.Hidden;
                    // A width, max width or min width of zero or less in the template leaves the
                    // combo's current value untouched.
                    if (template.Width > 0) col.Width = template.Width;
                    if (template.MaxWidth > 0) col.MaxWidth = template.MaxWidth;
                    if (template.MinWidth > 0) col.MinWidth = template.MinWidth;
                    // The position is the key's index in dicTemplate.Keys. For the phuong an
                    // template that gives id → 0 and ten_phuong_an → 1.
                    col.Header.VisiblePosition = dicTemplate.Keys.ToList().IndexOf(col.Key);
                }
                else
                {
                    col.Hidden = true;
                }
            }
            // The combo is returned without being added to any form or control collection here.
            return Combo;
        }
    }
}
