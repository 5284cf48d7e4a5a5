/*
 * Supplies cached catalogue lists (regions, plans, hospitals, social-insurance agencies) and turns
 * them into Infragistics value lists, combos and drop-downs, plus string extensions that map a
 * code to a name or record. Each catalogue property loads its data from a service on the first
 * read that finds the cached list empty, sorts it by code, and keeps it for later reads. Every
 * builder and lookup below reads through those properties, so the first call to any of them can
 * trigger a service load. Assigning a property's setter replaces the cached list that all later
 * lookups and builders use.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Runtime.CompilerServices;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// Type 1 lists every payment-method entry and type 2 leaves out the entry whose
        /// idmoiquanhe is 5. Any other type returns the empty UltraCombo created at the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList Vlstdm_PhuongThucD05_595(int type = 1)
        {
            // The keys are the column names the combo binds to, and each ItemCombo sets that
            // column's caption and keeps it visible; the value and display names passed to
            // CreateComboValueList name the same columns.
            Dictionary<string, ItemCombo> dicCol = new Dictionary<string, ItemCombo>();
            dicCol.Add(StringConstants.value, new ItemCombo() { Hidden = false, Caption = "Mã Số" });
            dicCol.Add(StringConstants.display, new ItemCombo() { Hidden = false, Caption = "Tên Phương Thức" });
            UltraCombo cbb = new UltraCombo();
            if (type == 1) cbb = CreateComboValueList<MoiQuanHe>(phuongthucBHYT.ToList(), StringConstants.value, StringConstants.display,dicCol, 200);
            else if (type == 2) cbb = CreateComboValueList<MoiQuanHe>(phuongthucBHYT.Where(x => x.idmoiquanhe != 5).ToList(), StringConstants.value, StringConstants.display, dicCol, 200);
            return cbb;
        }

        //===lstNhomChucVu==========================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList Vlstdm_NhomChucVu()
        {
            Dictionary<string, ItemCombo> dicCol = new Dictionary<string, ItemCombo>();
            dicCol.Add(StringConstants.value, new ItemCombo() { Hidden = false, Caption = "Mã Số" });
            dicCol.Add(StringConstants.display, new ItemCombo() { Hidden = false, Caption = "Tên Nhóm Chức Vụ" });
            UltraCombo cbb = new UltraCombo();
            cbb = CreateComboValueList<MoiQuanHe>(lstNhomChucVu, StringConstants.value, StringConstants.display, dicCol, 200);
            return cbb;
        }

        //===lstLoaiHDLD==========================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList Vlstdm_LoaiHDLD()
        {
            Dictionary<string, ItemCombo> dicCol = new Dictionary<string, ItemCombo>();
            dicCol.Add(StringConstants.value, new ItemCombo() { Hidden = false, Caption = "Mã Số" });
            dicCol.Add(StringConstants.display, new ItemCombo() { Hidden = false, Caption = "Tên Loại HĐLĐ" });
            UltraCombo cbb = new UltraCombo();
            cbb = CreateComboValueList<MoiQuanHe>(lstLoaiHDLD, StringConstants.value, StringConstants.display, dicCol, 200);
            return cbb;
        }


        //phuongan Lstdm_phuongans
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTendm_PhuongAn(this string ma_pa)
        {
            // Returns the empty string when the code is null or empty or matches no plan. If
            // several plans share a code, the first match wins.
            string ret = "";
            if (string.IsNullOrEmpty(ma_pa)) return ret;
            dm_phuongan obj = Lstdm_phuongans.FirstOrDefault(o => o.ma_pa == ma_pa);
            if (obj != null)
            {
                ret = obj.ten_phuong_an;
            }
            return ret;
        }

        // Lstvungltts
        public static List<dm_vungLTT> Lstdm_vungLTTs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The reload test is Count == 0, so if the service returns no regions, every read
                // queries the service again. Sorting by ma_vung fixes the order of items in the
                // value list built from it.
                if (_lstdm_vungLTTs.Count == 0) _lstdm_vungLTTs = _idm_vungLTTService.Get_All().OrderBy(x => x.ma_vung).ToList();
                return _lstdm_vungLTTs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_vungLTTs = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_vungLTTAlls()
        {
            return CreateValueList<dm_vungLTT>(Lstdm_vungLTTs, StringConstants.ValueMa_vung, StringConstants.Ten_vung);
        }


        // Lstdm_phuongans_bhxhtn
        public static List<dm_phuongan_BHXHTN> Lstdm_phuongans_bhxhtn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same lazy load as the region list. The loaded plans are ordered by ma_pa, so the
                // combo below shows them in code order.
                if (_lstdm_phuongans_bhxhtn.Count == 0) _lstdm_phuongans_bhxhtn = _idm_phuongan_bhxhtnService.Get_All().ToList().OrderBy(x => x.ma_pa).ToList();
                return _lstdm_phuongans_bhxhtn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_phuongans_bhxhtn = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueList Vlstdm_phuongan_bhxhtnAlls()
        {
            Dictionary<string, ItemCombo> dicCol = new Dictionary<string, ItemCombo>();
            // Here the column keys are the literal property names ma_pa and ten_phuong_an, which
            // must match the value and display members passed on the next line.
            dicCol.Add("ma_pa", new ItemCombo() { Hidden = false, Caption = "Mã Số" });
            dicCol.Add("ten_phuong_an", new ItemCombo() { Hidden = false, Caption = "Tên Phương Án" });
            return CreateComboValueList<dm_phuongan_BHXHTN>(Lstdm_phuongans_bhxhtn, "ma_pa", "ten_phuong_an", dicCol, 200);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTendm_PhuongAn_bhxhtn(this string ma_pa)
        {
            string ret = "";
            if (string.IsNullOrEmpty(ma_pa)) return ret;
            dm_phuongan_BHXHTN obj = Lstdm_phuongans_bhxhtn.FirstOrDefault(o => o.ma_pa == ma_pa);
            if (obj != null)
            {
                ret = obj.ten_phuong_an;
            }
            return ret;
        }


        //benhvien
        public static List<dm_benhvien> Lstdm_benhviens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The hospital list is shared by every hospital lookup and builder below, ordered
                // by ma_bv. After the first load, changes in the service show up only after the
                // setter assigns a new list.
                if (_lstdm_benhviens.Count == 0) _lstdm_benhviens = _idm_benhvienService.Get_All().OrderBy(x => x.ma_bv).ToList();
                return _lstdm_benhviens;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_benhviens = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_benhvienAlls()
        {
            return CreateValueList<dm_benhvien>(Lstdm_benhviens, StringConstants.ma_bv, StringConstants.ten_bv);
        }

        /// <summary>
        /// Builds from the caller's list rather than the cache, so the caller controls which
        /// hospitals appear and in what order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_benhvienAlls2(List<dm_benhvien> Lstdm )
        {
            return CreateValueList<dm_benhvien>(Lstdm, StringConstants.ma_bv, StringConstants.ten_bv);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static  UltraDropDown drpdm_benhvienAlls(Control f)
        {
           // The drop-down joins the given control's Controls before it is bound, so it is created
           // on that control.
           UltraDropDown drp = new UltraDropDown();
           f.Controls.Add(drp);
            // Binds to the list object the property returns at this moment; a later assignment
            // through the setter does not rebind this drop-down.
            drp.SetDataBinding(Lstdm_benhviens, "");
            drp.ValueMember = StringConstants.ma_bv;
            drp.DisplayMember = StringConstants.ten_bv;
            
            return drp;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_benhvienByma_tinh(string ma_tinh)
        {
            // Filters a copy of the cache and sorts it by ma_bv. For example, ma_tinh "01" yields
            // only hospitals whose ma_tinh is "01". A null argument matches only hospitals whose
            // ma_tinh is also null.
            List<dm_benhvien> lst = new List<dm_benhvien>(Lstdm_benhviens);
            ValueList ret = CreateValueList<dm_benhvien>((from tb in lst.Where(o => o.ma_tinh == ma_tinh)
                                                           orderby tb.ma_bv
                                                           select tb).ToList(), StringConstants.ma_bv, StringConstants.ten_bv);
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_benhvienByma_huyen(string ma_huyen)
        {
            // Same as the province filter, but it keys on ma_huyen.
            List<dm_benhvien> lst = new List<dm_benhvien>(Lstdm_benhviens);
            ValueList ret = CreateValueList<dm_benhvien>((from tb in lst.Where(o => o.ma_huyen == ma_huyen)
                                                           orderby tb.ma_bv
                                                           select tb).ToList(), StringConstants.ma_bv, StringConstants.ten_bv);
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTendm_BenhVien(this string ma_bv)
        {
            string ret = "";
            if (string.IsNullOrEmpty(ma_bv)) return ret;
            // The first hospital with this code supplies the name; an unknown code yields the
            // empty string.
            dm_benhvien obj = Lstdm_benhviens.FirstOrDefault(o => o.ma_bv == ma_bv);
            if (obj != null)
            {
                ret = obj.ten_bv;
            }
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTendm_BenhVien2(this string ma_bv, string ma_tinh)
        {
            string ret = "";
            // Both codes must be non-empty; otherwise the result is the empty string without any
            // search.
            if (string.IsNullOrEmpty(ma_bv) || string.IsNullOrEmpty(ma_tinh))
                return ret;
            // A code that exists only in another province yields the empty string here, unlike
            // GetTendm_BenhVien.
            dm_benhvien obj = Lstdm_benhviens.FirstOrDefault(o => o.ma_bv == ma_bv && o.ma_tinh == ma_tinh);
            if (obj != null)
            {
                ret = obj.ten_bv;
            }
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static dm_benhvien Getdm_BenhVien(this string ma_bv)
        {
            // There is no empty-code guard. The result is null when no hospital has this code, so
            // callers must check before using it.
            return Lstdm_benhviens.FirstOrDefault(o => o.ma_bv == ma_bv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTendm_BenhVienAlls(this UltraCombo ultraCombo, string ma_tinh)
        {
            List<dm_benhvien> lst = new List<dm_benhvien>(Lstdm_benhviens);
            // Passes only the hospitals of the given province to FixUltraComboObjectdm_benhvien,
            // working from a copy of the cache.
            FixUltraComboObjectdm_benhvien<dm_benhvien>(ultraCombo, lst.Where(o => o.ma_tinh == ma_tinh).ToList());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool dm_BenhVien_ConvertMaToID(this UltraGridCell ucell, string ma_tinh)
        {
            // Returns false for an empty cell or when no hospital matches both the code and the
            // province. On a match it writes the matched record's ma_bv, which equals the cell's
            // text, back into the cell.
            object ma_bv = ucell.Value;
            if (ma_bv != null && !string.IsNullOrEmpty(ma_bv.ToString()))
            {
                string id = GetIDdm_BenhVien_TheoMaBenhVien(ma_bv.ToString(),ma_tinh);
                if (ConvertProcess.StrNotNullOrEmpty(id))
                {
                    ucell.Value = id;
                    return true;
                }
                else return false;
            }
            else return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIdTinh_TheoMaBv(string ma_bv)
        {
            // Returns the ma_tinh of the first hospital with this code, or the empty string when
            // the code is empty or unknown.
            if (!string.IsNullOrEmpty(ma_bv))
            {
                dm_benhvien obj = Lstdm_benhviens.FirstOrDefault(o => o.ma_bv == ma_bv);
                if (obj != null)
                {
                    return obj.ma_tinh;
                }
                else
                {
                    return "";
                }
            }
            else return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIDdm_BenhVien_TheoMaBenhVien(string ma_bv,string ma_tinh)
        {
            if (!string.IsNullOrEmpty(ma_bv))
            {
                // The province is compared as given, with no empty check. An empty ma_tinh matches
                // only hospitals whose ma_tinh is also empty.
                dm_benhvien obj = Lstdm_benhviens.FirstOrDefault(o => (o.ma_bv == ma_bv && o.ma_tinh==ma_tinh));
                if (obj != null)
                {
                    return obj.ma_bv;
                }
                else
                {
                    return "";
                }
            }
            else return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMaDM_BenhVienBHXH(this string ma_bv)
        {
            // Returns the code itself when a hospital with that code exists, and the empty string
            // otherwise, so callers can use it as an existence test.
            string ret = "";
            if (string.IsNullOrEmpty(ma_bv)) return ret;
            dm_benhvien obj = Lstdm_benhviens.FirstOrDefault(o => o.ma_bv == ma_bv);
            if (obj != null)
            {
                ret = obj.ma_bv;
            }
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BenVien_TheoTinh(this UltraGridCell ucell, UltraGridCell ucellTinh)
        {

            object ma_bv = ucell.Value;
            // Convert.ToString turns a null province cell into the empty string, which selects the
            // whole-catalogue check below.
            string ma_tinh = System.Convert.ToString(ucellTinh.Value);
            if (ma_bv != null && !string.IsNullOrEmpty(ma_bv.ToString()))
            {
                // The lookups return an empty string rather than null, so this test checks for a
                // non-empty name; a row with no province is checked against the whole catalogue.
                if (!string.IsNullOrEmpty(ma_tinh == "" ? GetTendm_BenhVien(ma_bv.ToString()) : GetTendm_BenhVien2(ma_bv.ToString(), ma_tinh)))
                {
                    string tenbv = GetTendm_BenhVien2(ma_bv.ToString(), ma_tinh.ToString());
                    return true;
                }
                else return false;
            }
            else return false;
        }

        //cqBHXH
        public static List<dm_cqBHXH> Lstdm_cqBHXHs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Agencies are loaded once while the cache is non-empty and ordered by ma_cqbh, so
                // both the value lists and the list query below follow that order.
                if (_lstdm_cqBHXHs.Count == 0) _lstdm_cqBHXHs = _idm_cqBHXHService.Get_All().ToList().OrderBy(x => x.ma_cqbh).ToList();
                return _lstdm_cqBHXHs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_cqBHXHs = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_cqBHXHAlls()
        {
            return CreateValueList<dm_cqBHXH>(Lstdm_cqBHXHs, StringConstants.Ma_CQBH, StringConstants.Ten_CQBH);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_cqBHXHByma_tinh_tp(string ma_tinh_tp)
        {
            // For example, ma_tinh_tp "01" yields only agencies of that province or city,
            // re-sorted by ma_cqbh. An unmatched code gives an empty value list.
            List<dm_cqBHXH> lst = new List<dm_cqBHXH>(Lstdm_cqBHXHs);
            ValueList ret = CreateValueList<dm_cqBHXH>((from tb in lst.Where(o => o.ma_tinh_tp == ma_tinh_tp)
                                                         orderby tb.ma_cqbh
                                                         select tb).ToList(), StringConstants.Ma_CQBH, StringConstants.Ten_CQBH);
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<dm_cqBHXH> GetcqBHXHbyyma_tinh_tp(this string ma_tinh_tp)
        {
            // Returns the raw matching records in cache order, which is already by ma_cqbh, as a
            // new list that callers can change without affecting the cache.
            return Lstdm_cqBHXHs.Where(o => o.ma_tinh_tp == ma_tinh_tp).ToList();
        }
    }
}
