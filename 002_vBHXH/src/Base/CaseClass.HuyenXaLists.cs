/*
 * Keeps static cached lists of dm_NhomHuongC2, dm_huyen, dm_xa, dm_thon and dm_phuongan records,
 * and turns them (plus a dm_benhvien list) into Infragistics value lists and drop-downs for grid
 * columns. Each cached property loads from its service on the first read while its backing list is
 * empty, so filters and lookups here read through the property and not the field. Filter methods
 * copy the cached list before querying it. Lookups match a code together with its parent codes,
 * because a ma_huyen or ma_xa is only compared alongside its ma_tinh and ma_huyen.
 */
using System.Windows.Forms;
using System.Reflection;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        public static List<dm_NhomHuongC2> LstdmNhomHuongC2
        {
            get
            {
                // The backing field must already hold a list, because Count on null throws. An
                // empty service result leaves the cache empty, so every later read calls the
                // service again. This list keeps the service's order, unlike the others, which are
                // sorted.
                if (_lstdmNhomHuongC2.Count == 0)
                    _lstdmNhomHuongC2 = _idmNhomHuongsrv.GetAll().ToList();
                return _lstdmNhomHuongC2;
            }
            set
            {
                // Assigning replaces the shared cache for every caller; assigning an empty list
                // makes the next read reload from the service.
                _lstdmNhomHuongC2 = value;
            }
        }

        public static ValueList Vlstdm_NhomHuong()
        {
            return CreateValueList(LstdmNhomHuongC2, "MA_NHOM", "TEN_NHOM");
        }

        public static List<dm_huyen> Lstdm_huyens
        {
            get
            {
                // Sorted by ma_huyen once at load time, so every value list and drop-down built
                // from this cache shows that order.
                if (_lstdm_huyens.Count == 0)
                    _lstdm_huyens = _idm_huyenService.GetAll().OrderBy(k => k.ma_huyen).ToList();
                return _lstdm_huyens;
            }
            set
            {
                _lstdm_huyens = value;
            }
        }

        public static ValueList Vlstdm_huyenAlls()
        {
            var _Itemdm_huyenAlls = CreateValueList(Lstdm_huyens, "ma_huyen", "ten_huyen");
            return _Itemdm_huyenAlls;
        }
        /// <summary>
        /// Builds from the caller's list instead of the cache, for callers that have already
        /// filtered the rows.
        /// </summary>
        public static ValueList Vlstdm_huyenAlls2(List<dm_huyen> Lstdm)
        {
            var _Itemdm_huyenAlls = CreateValueList(Lstdm, "ma_huyen", "ten_huyen");
            return _Itemdm_huyenAlls;
        }

        public static ValueList Vlstdm_huyenAlls2()
        {
            // Unlike the other overloads, this one also passes ma_tinh to CreateValueListHuyen.
            return CreateValueListHuyen(Lstdm_huyens, "ma_huyen", "ma_tinh", "ten_huyen");
        }

        public static Infragistics.Win.UltraWinGrid.UltraDropDown dropdm_huyenAlls(Control f)
        {
            var _dropdm_huyenAlls = new UltraDropDown();
            // The drop-down is added to the given control's Controls before it is bound. It is
            // bound to the cached list itself, not to a copy.
            f.Controls.Add(_dropdm_huyenAlls);
            _dropdm_huyenAlls.SetDataBinding(Lstdm_huyens, string.Empty);
            _dropdm_huyenAlls.ValueMember = "ma_huyen";
            _dropdm_huyenAlls.DisplayMember = "ten_huyen";
            return _dropdm_huyenAlls;
        }

        public static ValueList Vlsdm_huyenByma_tinh(string ma_tinh)
        {
            // The copy means the Where query runs over a separate List object, though the dm_huyen
            // items are the same ones held in the cache.
            var _lstdm_huyen = new List<dm_huyen>(Lstdm_huyens);
            return CreateValueList(_lstdm_huyen.Where(k => k.ma_tinh == ma_tinh).ToList(), "ma_huyen", "ten_huyen");
        }
        public static List<dm_huyen> Vlsdm_huyenByma_tinh1(string ma_tinh)
        {
            var _lstdm_huyen = new List<dm_huyen>(Lstdm_huyens);
            // Returns the filtered rows as a plain list rather than a ValueList; an unknown
            // ma_tinh gives an empty list.
            return _lstdm_huyen.Where(k => k.ma_tinh == ma_tinh).ToList();
        }

        public static string GetTenHuyen(this string ma_huyen, string ma_tinh)
        {
            string ten_huyen = "";
            // ma_huyen alone is not enough to find a match; it must come with the same ma_tinh.
            // With no match the method returns an empty string, not null.
            var _item = Lstdm_huyens.FirstOrDefault(k => k.ma_huyen == ma_huyen && k.ma_tinh == ma_tinh);
            if (_item != null)
                ten_huyen = _item.ten_huyen;
            return ten_huyen;
        }
        

        public static bool QuanHuyen_ConvertMaNew(this UltraGridCell ucell)
        {
            object _value = ucell.Value;
            // A null cell, or one whose text is empty, returns false without building a value
            // list.
            if (_value != null && !string.IsNullOrEmpty(_value.ToString()))
            {

                // The cell's text is used as the ma_tinh filter. The method returns true whenever
                // the built value list is not null.
                if (Vlsdm_huyenByma_tinh(_value.ToString()) != null)
                {

                    Vlsdm_huyenByma_tinh(_value.ToString()).ToString();
                    return true;
                }

            }
            return false;
        }


        public static List<dm_xa> Lstdm_xas
        {
            get
            {
                if (_lstdm_xas.Count == 0)
                    _lstdm_xas = _idm_xaService.GetAll().ToList().OrderBy(k => k.ma_xa).ToList();
                return _lstdm_xas;
            }
            set
            {
                _lstdm_xas = value;
            }
        }

        public static List<dm_thon> Lstdm_thons
        {
            get
            {
                if (_lstdm_thons.Count == 0)
                    _lstdm_thons = _idm_thonService.GetAll().ToList().OrderBy(k => k.ma_thon).ToList();
                return _lstdm_thons;
            }
            set
            {
                _lstdm_thons = value;
            }
        }

        public static string GetTenHuyen(this string ma_xa, string ma_huyen, string ma_tinh)
        {
            string _ten_xa = "";
            // This reads through Lstdm_xas, so the commune list is loaded if needed. A match
            // needs all three codes.
            var _item = Lstdm_xas.FirstOrDefault(k => k.ma_xa == ma_xa && k.ma_huyen == ma_huyen && k.ma_tinh == ma_tinh);
            if (_item != null)
                _ten_xa = _item.ten_xa;
            // Returns an empty string when no row matches all three codes.
            return _ten_xa;
        }

        public static ValueList Vlstdm_xaAlls()
        {
            var _Itemdm_huyenAlls = CreateValueList(Lstdm_xas, "ma_xa", "ten_xa");
            return _Itemdm_huyenAlls;
        }
        public static ValueList Vlstdm_xaAlls2(List<dm_xa> Lstdm)
        {
            var _Itemdm_huyenAlls = CreateValueList(Lstdm, "ma_xa", "ten_xa");
            return _Itemdm_huyenAlls;
        }

        public static ValueList Vlstdm_xaAlls2()
        {
            // Passes ma_huyen and ma_tinh as well, so the helper gets the parent codes of each
            // dm_xa.
            return CreateValueListXa(Lstdm_xas, "ma_xa", "ma_huyen", "ma_tinh", "ten_xa");
        }

        public static IValueList GetVlstdm_benhvienAlls2(List<dm_benhvien> benhviens = null)
        {
            // With no argument the cached Lstdm_benhviens is used; a list passed by the caller
            // replaces it completely.
            var lstBenhvien = Lstdm_benhviens;
            if (benhviens != null)
            {
                lstBenhvien = benhviens;
            }
            var proma_cskcb = typeof(dm_benhvien).GetProperty("ma_cskcb");
            
            var proma_benhvien = typeof(dm_benhvien).GetProperty("ma_benhvien");

            var pTENBENHVIEN = typeof(dm_benhvien).GetProperty("ten_benhvien");


            // The keys name the dm_benhvien properties that get a column caption in the combo, and
            // Hidden = false keeps both columns visible.
            var lstItemWgvtem = new Dictionary<string, ItemCombo>();
            lstItemWgvtem.Add("ma_cskcb", new ItemCombo()  
                                                    {
                                                        Hidden = false, 
                                                        Caption = 
                                                   "MÃ CSKCB"
                                                });
            lstItemWgvtem.Add("ten_benhvien", new ItemCombo()
            {
                Hidden = false,
                Caption =
           "TÊN BỆNH VIỆN"
            });
            // New objects are projected, so the cache is not changed. ma_benhvien becomes a
            // compound key: code "01" with name "X" gives "01_X", which GetValue splits back into
            // "01" and GetValue2 into "X".
            var lstItemWgv = lstBenhvien.Select(k => new dm_benhvien()
                                                                     {ma_benhvien =k.ma_benhvien+"_" +k.ten_benhvien,ten_benhvien = k.ten_benhvien,ma_cskcb =k.ma_cskcb }).ToList();
            
            return CreateComboValueList(lstItemWgv,"ma_benhvien", "ten_benhvien", lstItemWgvtem, 200);
        }

        public static string GetValue(this string Value)
        {
            // Only the text before the first '_' is returned; a value with no '_' comes back
            // whole.
            string[] _value = Value.Split('_');
            return _value[0];
        }
        public static string GetValue2(string Value)
        {
            // Returns the part between the first and second '_', so a name that itself contains
            // '_' is cut short. A value with no '_' makes index 1 throw IndexOutOfRangeException.
            string[] _value = Value.Split('_');
            return _value[1];
        }

        public static UltraDropDown drpdm_xaAlls(Control f)
        {
            var _dropdm_huyenAlls = new UltraDropDown();
            f.Controls.Add(_dropdm_huyenAlls);
            // Like the district drop-down, this binds the shared cached list, so a later
            // assignment to Lstdm_xas does not reach a drop-down that is already bound.
            _dropdm_huyenAlls.SetDataBinding(Lstdm_xas, string.Empty);
            _dropdm_huyenAlls.ValueMember = "ma_xa";
            _dropdm_huyenAlls.DisplayMember = "ten_xa";
            return _dropdm_huyenAlls;
        }

        public static ValueList Vlsdm_xaByma_huyen(string ma_huyen, string ma_tinh)
        {
            var _lstdm_xa = new List<dm_xa>(Lstdm_xas);
            var lstdm_xa =
     CreateValueList(
         _lstdm_xa.Where(k => k.ma_huyen == ma_huyen && k.ma_tinh == ma_tinh).ToList(),
         "ma_xa", "ten_xa");
            return lstdm_xa;
        }
        public static ValueList Vlsdm_xaByma_tinh(string ma_tinh)
        {
            var _lstdm_xa = new List<dm_xa>(Lstdm_xas);
            var lstdm_xa =
     CreateValueList(
         _lstdm_xa.Where(k => k.ma_tinh == ma_tinh ).ToList(),
         "ma_xa", "ten_xa");
            return lstdm_xa;
        }
        public static ValueList Vlsdm_xaByma_xa(string ma_tinh, string ma_xa)
        {
            var _lstdm_xa = new List<dm_xa>(Lstdm_xas);
            var lstdm_xa =
     CreateValueList(
         _lstdm_xa.Where(k => k.ma_tinh == ma_tinh && k.ma_xa == ma_xa).ToList(),
         "ma_xa", "ten_xa");
            return lstdm_xa;
        }
        public static List<dm_xa> Vlsdm_xaByma_huyen1(string ma_huyen, string ma_tinh)
        {
            var _lstdm_xa = new List<dm_xa>(Lstdm_xas);
            return _lstdm_xa.Where(k => k.ma_huyen == ma_huyen && k.ma_tinh == ma_tinh).ToList();
        }

        public static string GetTenXa(this string ma_xa, string ma_tinh, string ma_huyen)
        {
            string ten_xa = "";
            // With no match the method returns the empty string held in ten_xa.
            var xa = Lstdm_xas.FirstOrDefault(k => k.ma_xa == ma_xa && k.ma_tinh == ma_tinh && k.ma_huyen == ma_huyen);
            if (xa != null)
                return xa.ten_xa;
            return ten_xa;
        }

        public static bool PhuongXa_ConvertMaNew(this UltraGridCell ucell)
        {
            object _value = ucell.Value;
            // Both values are read from the same cell, so the same text is passed as ma_huyen and
            // as ma_tinh.
            object _value2 = ucell.Value;
            if (_value != null && !string.IsNullOrEmpty(_value.ToString()) && !string.IsNullOrEmpty(_value2.ToString()))
            {
                if (Vlsdm_xaByma_huyen(_value.ToString(), _value2.ToString()) != null)
                {
                    Vlsdm_xaByma_huyen(_value.ToString(), _value2.ToString());
                    return true;
                }
            }
            return false;
        }

        public static List<dm_phuongan> Lstdm_phuongans
        {
            get
            {
                if (_lstdm_phuongans.Count == 0)
                    _lstdm_phuongans = _idm_phuonganService.Get_All().ToList().OrderBy(k => k.ma_phuongan).ToList();
                return _lstdm_phuongans;
            }
            set
            {
                _lstdm_phuongans = value;
            }
        }

        public static ValueList Vlstdm_phuonganAlls()
        {
            return CreateValueList(Lstdm_phuongans, "ma_phuongan", "ten_phuong_an");
        }

        public static IValueList Vlstdm_phuonganBHYT()
        {
            var cboKhaiSinhKhiTuan = new Dictionary<string, ItemCombo>();
            // Keys "1" and "2" get captions and stay visible in the combo's column layout.
            cboKhaiSinhKhiTuan.Add("1", new ItemCombo(){Hidden = false, Caption = "Đúng quy cách"});
            cboKhaiSinhKhiTuan.Add("2", new ItemCombo() { Hidden = false, Caption = "Sai quy cách" });


            // Status codes are strings with leading zeros, such as "00" and "03", so they stay
            // text keys rather than numbers.
            var pTrangThai = new Dictionary<string, string>();
            pTrangThai.Add("00", "Hoãn Hồ sơ Da kim tổng hợp");

            pTrangThai.Add("01", "Trả lại");
            pTrangThai.Add("03", "Chờ in");
            pTrangThai.Add("12", "Đã Chuyển");


            // Each pair's Key serves as the stored value and its Value as the displayed status
            // text.
            return CreateComboValueList(pTrangThai.ToList(), "Key", "Value", cboKhaiSinhKhiTuan, 200);
        }
    }
}
