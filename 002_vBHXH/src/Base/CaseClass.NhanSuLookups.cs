/*
 * Looks up personnel category data: ethnic groups, education levels, religions, marital statuses,
 * countries, positions, groups, KCB blocks, titles and departments. Each list property reads its
 * backing list and, while that list has no items, reloads it from its service. Because of this, an
 * empty result is fetched again on every read. Name getters search a cached list with
 * FirstOrDefault and return "" for empty input or no match. The ValueList and combo helpers hand a
 * cached list to CreateValueList or FixUltraComboObject, and the cell helpers check or rewrite a
 * grid cell's value.
 */
using Infragistics.Win;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {

        #region dantoc

        /// <summary>
        /// Matches the input against each ethnic group's Ma code and returns that item's Ten. Null,
        /// empty or unknown codes give "" rather than null, so callers can show the result
        /// directly.
        /// </summary>
        public static string GetTenDantocByMaDantoc(this string ma) {

            string ten = "";
            if (string.IsNullOrEmpty(ma))
                return ten;
            ns_dantoc cdt = LstDantocs.FirstOrDefault(delegate(ns_dantoc a1) { return (a1.Ma== ma); });
            if (cdt != null)
            {
                ten =cdt.Ten;
            }
            return ten;
        }
        /// <summary>
        /// Unlike the string getters, throws on a null or empty code instead of returning a
        /// default. A code that is not in LstDantocs returns null, so callers must handle both
        /// outcomes.
        /// </summary>
        public static int? GetIDDantoc_TheoMaDantoc(string  ma)
        {
            if (!string.IsNullOrEmpty(ma))
            {
                ns_dantoc cdt = LstDantocs.FirstOrDefault(delegate(ns_dantoc a1) { return (a1.Ma == ma); });
                if (cdt != null)
                {
                    return cdt.ID;
                }
                return null;
            }
            else
                throw new Exception("Giá trị Null!");
            
        }
        /// <summary>
        /// Convert.ToInt32(id) runs inside the predicate, so a non-numeric id throws a
        /// FormatException only when LstDantocs has at least one item. The matching item's Ma goes
        /// through int.Parse. For example, ID 3 with Ma "05" returns 5, dropping the leading zero,
        /// and a non-numeric Ma throws.
        /// </summary>
        public static int? GetMaDantoc_TheoIDDantoc(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                ns_dantoc cdt = LstDantocs.FirstOrDefault(delegate(ns_dantoc a1) { return (a1.ID == Convert.ToInt32(id )); });
                if (cdt != null)
                {
                    return int.Parse (cdt.Ma);
                }
                return null;
            }
            else
                throw new Exception("Giá trị Null!");
        }
        /// <summary>
        /// Replaces the cell's code with the matching ethnic group ID and returns true. Empty cells
        /// and unknown codes return false and leave the cell unchanged. The empty check comes first
        /// because GetIDDantoc_TheoMaDantoc throws on an empty code.
        /// </summary>
        public static bool Dantoc_ConvertMaToID(this Infragistics.Win.UltraWinGrid.UltraGridCell ucell) {
            object oValue =ucell.Value;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString())) {
                int? idObject = CaseClass.GetIDDantoc_TheoMaDantoc(oValue.ToString());
                if (idObject != null)
                {
                    ucell.Value = idObject;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true when the cell value is non-empty and GetTenDantocMa finds a name for it, so
        /// an unknown ID gives false. The cell value is never
        /// changed.
        /// </summary>
        public static bool Dantoc_ConvertMaToInt(this Infragistics.Win.UltraWinGrid.UltraGridCell ucell) {
            object oValue =ucell.Value ;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()) && !string.IsNullOrEmpty(CaseClass.GetTenDantocMa(oValue.ToString())))
            {
                string tenDanhDto = CaseClass.GetTenDantocMa(oValue.ToString()).ToString();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the input with each item's ID.ToString(), not with Ma, so it expects an ID as
        /// text. "7" matches ID 7, but "07" or " 7" match nothing and give "".
        /// </summary>
        public static string GetTenDantocMa(this string Ma)
        {

            string ten = "";
            if (string.IsNullOrEmpty(Ma))
                return ten;
            ns_dantoc cdt = LstDantocs.FirstOrDefault(delegate(ns_dantoc a1) { return (a1.ID.ToString() == Ma); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
        #endregion
        #region trinhdo

        /// <summary>
        /// Education levels are cached here. The setter lets callers replace or reset the cache,
        /// and an empty list makes the next read call InsTrinhdoService.GetAll again.
        /// </summary>
        public static List<ns_trinhdo> LstTrinhdos
        {
            get
            {
                if (_lstnsNsTrinhdos.Count == 0)
                    _lstnsNsTrinhdos = InsTrinhdoService.GetAll();
                return _lstnsNsTrinhdos;
            }
            set { _lstnsNsTrinhdos = value; }
        }
        public static ValueList VlstTrinhdoAlls()
        {

                return CreateValueList(LstTrinhdos);
        }
        /// <summary>
        /// The id must parse as an int. Null, empty or non-numeric text returns "". Because parsing
        /// happens before the search, "07" finds ID 7.
        /// </summary>
        public static string GetTenTrinhdo(this string id)
        {

            int i;
            string ten = "";
            if (!int.TryParse(id, out i))
                return ten;

            ns_trinhdo cdt = LstTrinhdos.FirstOrDefault(delegate(ns_trinhdo a1) { return (a1.ID == i); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
        #endregion

        #region Ns_tongiao
        public static List<ns_tongiao> LstNsTongiaos
        {
            get
            {
                if (_lstNsTongiaos.Count == 0)
                    _lstNsTongiaos = InsTongiaoService.GetAll();
                return _lstNsTongiaos;
            }
            set { _lstNsTongiaos = value; }
        }



        public static ValueList VlstTongiaoAlls()
        {
            return CreateValueList(LstNsTongiaos);
        }
        /// <summary>
        /// Sets ID as the value member and Ma as the display member explicitly. VlstTongiaoAlls
        /// leaves both to CreateValueList's defaults.
        /// </summary>
        public static ValueList VlstTongiaoAlls1()
        {
            return CreateValueList(LstNsTongiaos, "ID", "Ma");
        }
        /// <summary>
        /// Load all item dmtongiaos into ultraCombo
        /// </summary>
        public static void GetTongiaoAlls(this Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo)
        {
            FixUltraComboObject(ultraCombo, LstNsTongiaos);
        }
       /// <summary>
       /// IDs of zero or below return "" without searching the list.
       /// </summary>
       public static string GetTenTongiao(this int id)
        {

            string ten = "";
            if (id<=0)
                return ten;

            ns_tongiao cdt = LstNsTongiaos.FirstOrDefault(delegate(ns_tongiao a1) { return (a1.ID == id); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
       /// <summary>
       /// A null id is not caught by the guard, because a lifted &lt;= with null is false. A null
       /// id therefore goes on to the search.
       /// </summary>
       public static string GetTenTongiao2(this int? id)
       {

           string ten = "";
           if (id <= 0)
               return ten;

           ns_tongiao cdt = LstNsTongiaos.FirstOrDefault(delegate(ns_tongiao a1) { return (a1.ID == id); });
           if (cdt != null)
           {
               ten = cdt.Ten;
           }
           return ten;
       }
        #endregion
        #region "Tình trang hôn nhân"
       /// <summary>
       /// Reads LstTinhTrangHonNhan, not the LstDanhmucTinhtrangHns property declared below. The
       /// two lookups can therefore draw on different cached lists.
       /// </summary>
       public static string GetTenTinhtrangHonNhan(this int id)
       {

           string ten = "";
           if (id <= 0)
               return ten;

           danhmuc_tinhtrangHN cdt = LstTinhTrangHonNhan.FirstOrDefault(delegate(danhmuc_tinhtrangHN a1) { return (a1.ID == id); });
           if (cdt != null)
           {
               ten = cdt.Ten;
           }
           return ten;
       }
       /// <summary>
       /// As in GetTenTongiao2, a null id passes the &lt;= 0 guard and reaches the search.
       /// </summary>
       public static string GetTenTinhtrangHonNhan2(this int? id)
       {

           string ten = "";
           if (id <= 0)
               return ten;

           danhmuc_tinhtrangHN cdt = LstTinhTrangHonNhan.FirstOrDefault(delegate(danhmuc_tinhtrangHN a1) { return (a1.ID == id); });
           if (cdt != null)
           {
               ten = cdt.Ten;
           }
           return ten;
       }
        #endregion

        #region dm_tinhtrangHN

        /// <summary>
        /// Marital status items are cached from IdanhmucTinhtrangHnService. The cache reloads
        /// whenever it is empty.
        /// </summary>
        public static List<danhmuc_tinhtrangHN> LstDanhmucTinhtrangHns
        {
            get
            {
                if (_lstDanhmucTinhtrangHns.Count == 0)
                    _lstDanhmucTinhtrangHns = IdanhmucTinhtrangHnService.GetAll();
                return _lstDanhmucTinhtrangHns;
            }
            set { _lstDanhmucTinhtrangHns = value; }
        }
        public static ValueList VlstDanhmucTinhtrangHnAlls()
        {
            return CreateValueList(LstDanhmucTinhtrangHns);
        }
        /// <summary>
        /// Load all item dm_tinhtrangHN into ultraCombo
        /// </summary>
        public static void GetDanhmucTinhtrangHnAlls(this Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo)
        {
            FixUltraComboObject(ultraCombo, LstDanhmucTinhtrangHns);
        }
       /// <summary>
       /// Text that is not a valid int returns "" without searching. A parsed value matches on ID.
       /// </summary>
       public static string GetDanhmucTinhtrangHn(this string id)
        {

            string ten = "";
            if (string.IsNullOrEmpty(id))
                return ten;
            int i;
            if (int.TryParse(id, out i))
            {
                danhmuc_tinhtrangHN cdt = LstDanhmucTinhtrangHns.FirstOrDefault(delegate(danhmuc_tinhtrangHN a1) { return (a1.ID == i); });
                if (cdt != null)
                {
                    ten = cdt.Ten;
                }
                return ten;
            }
            return ten;
        }
        #endregion
        #region dm_quocgia
        /// <summary>
        /// One of two country caches in this file. This one holds danhmuc_quocgia items whose ID is
        /// compared as text.
        /// </summary>
        public static List<danhmuc_quocgia> LstQuocgias
        {
            get
            {
                if (_lstQuocgias.Count == 0)
                    _lstQuocgias = IdanhmucQuocgiaService.GetAll();
                return _lstQuocgias;
            }
            set { _lstQuocgias = value; }
        }

        public static ValueList VlstQuocgiaAlls()
        {
            return CreateValueList(LstQuocgias);
        }
        /// <summary>
        /// The input is normalised by Convert.ToInt32 and ToString before it is compared with the
        /// string ID, so "007" matches ID "7". Non-numeric input throws inside the predicate once
        /// the list has an item.
        /// </summary>
        public static string GetTenQuocgia(this string id)
        {

            string ten = "";
            if (string.IsNullOrEmpty(id))
                return ten;

            danhmuc_quocgia cdt = LstQuocgias.FirstOrDefault(delegate(danhmuc_quocgia a1) { return (a1.ID == Convert.ToInt32(id).ToString()); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
        #endregion 

        #region  dm_quocgia

        /// <summary>
        /// The second country cache, using dm_quocgia with lowercase members id, ma_quoc_gia and
        /// ten_quoc_gia. It loads from IDmQuocgiaService.
        /// </summary>
        public static List<dm_quocgia> Dmquocgias
        {
            get
            {
                if (_dmQuocgias.Count == 0)
                    _dmQuocgias = IDmQuocgiaService.GetAll();
                return _dmQuocgias;
            }
            set { _dmQuocgias = value; }
        }
        /// <summary>
        /// Uses id as the value member. DmQuocgiaAlls1 uses ma_quoc_gia instead, so the two lists
        /// store different kinds of values in a cell.
        /// </summary>
        public static ValueList DmQuocgiaAlls()
        {
            return CreateValueList(Dmquocgias,"id","ten_quoc_gia");
        }
        /// <summary>
        /// Each call creates a new drop-down and adds it to f.Controls. Repeated calls therefore
        /// add more controls to f. The drop-down binds to the cached Dmquocgias list, with id as
        /// the value and ten_quoc_gia as the display.
        /// </summary>
        public static Infragistics.Win.UltraWinGrid.UltraDropDown drpDmQuocgiaAlls(System.Windows.Forms.Control f)
        {
            Infragistics.Win.UltraWinGrid.UltraDropDown drp = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            f.Controls.Add(drp);
            drp.SetDataBinding(Dmquocgias, "");
            drp.ValueMember = "id";
            drp.DisplayMember = "ten_quoc_gia";
            return drp;
        }
        public static ValueList DmQuocgiaAlls1()
        {
            return CreateValueList(Dmquocgias,"ma_quoc_gia", "ten_quoc_gia");
        }
        /// <summary>
        /// Looks up by country code (ma_quoc_gia) and returns ten_quoc_gia. Empty input or an
        /// unknown code gives "".
        /// </summary>
        public static string GetTenTheoMa(this string ma)
        {

            string ten = "";
            if (string.IsNullOrEmpty(ma))
                return ten;

            dm_quocgia cdt = Dmquocgias.FirstOrDefault(delegate(dm_quocgia a1) { return (a1.ma_quoc_gia == ma); });
            if (cdt != null)
            {
                ten = cdt.ten_quoc_gia;
            }
            return ten;
        }
        /// <summary>
        /// When a match exists, the result is the matched ma_quoc_gia, which equals the input. "VN"
        /// either returns "VN" or null, so this works as an existence check. Null or empty input
        /// throws.
        /// </summary>
        public static string GetMaQuocGia(string ma)
        {
            if (!string.IsNullOrEmpty(ma))
            {
                string Tenquocgia = "";
                dm_quocgia cdt = Dmquocgias.FirstOrDefault(delegate(dm_quocgia a1) { return (a1.ma_quoc_gia == ma); });
                if (cdt != null)
                {
                    Tenquocgia = cdt.ma_quoc_gia;
                    return Tenquocgia;
                }

                return null;
            }

            throw new Exception("Check Null!");
        }
        /// <summary>
        /// Checks for an empty value before calling GetMaQuocGia, which throws on empty input. On a
        /// match the cell value becomes the code string, and the method returns true. Unknown codes
        /// return false and leave the cell unchanged.
        /// </summary>
        public static bool QuocGia_ConvertMaToInt(this Infragistics.Win.UltraWinGrid.UltraGridCell ucell) {
            object oValue = ucell.Value;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()) && CaseClass.GetMaQuocGia(oValue.ToString()) != null)
            {
                ucell.Value = CaseClass.GetMaQuocGia(oValue.ToString());
                return true;
            }
            return false;
        }

        #endregion 

        #region chucvu

        /// <summary>
        /// Positions are cached from InsChucvuService. The cache reloads whenever it is empty.
        /// </summary>
        public static List<ns_chucvu> LstNsChucvu
        {
            get
            {
                if (_lstNsChucvu.Count == 0)
                    _lstNsChucvu = InsChucvuService.GetAll();
                return _lstNsChucvu;
            }
            set { _lstNsChucvu = value; }
        }

        public static ValueList VlstChucVuAlls()
        {
            return CreateValueList(LstNsChucvu);
        }
        /// <summary>
        /// Searches by numeric ID. Zero or negative ids return "".
        /// </summary>
        public static string GetTenChucVu(this int id)
        {

            string ten = "";
            if (id<=0)
                return ten;

            ns_chucvu cdt = LstNsChucvu.FirstOrDefault(delegate(ns_chucvu a1) { return (a1.ID == id); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
       /// <summary>
       /// Matches on Ma with no empty guard. A null or empty input is compared as is and can match
       /// an item whose Ma is null or empty.
       /// </summary>
       public static string GetTenChucVubyDM(this string id)
       {

           string ten = "";
           ns_chucvu cdt = LstNsChucvu.FirstOrDefault(delegate(ns_chucvu a1) { return (a1.Ma == id); });
           if (cdt != null)
           {
               ten = cdt.Ten;
           }
           return ten;
       }
        /// <summary>
        /// Same Ma lookup as GetTenChucVubyDM, but null or empty input returns "" before searching.
        /// </summary>
        public static string GetTenChucVuByMa(this string ma)
        {

            string ten = "";
            if (string.IsNullOrEmpty(ma))
                return ten;

            ns_chucvu cdt = LstNsChucvu.FirstOrDefault(delegate(ns_chucvu a1) { return (a1.Ma == ma); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
        #endregion

        #region Ns_doituong
        /// <summary>
        /// Group items are cached from _ins_doituongService. The cache reloads whenever it is
        /// empty.
        /// </summary>
        public static List<ns_doituong> LstNsDoiTuong
        {
            get
            {
                if (_lstNsDoiTuong.Count == 0)
                    _lstNsDoiTuong = _ins_doituongService.GetAll();
                return _lstNsDoiTuong;
            }
            set { _lstNsDoiTuong = value; }
        }
        /// <summary>
        /// Shows the name: QTDM_DoiTuong, which makes the groups, gives them no code.
        /// </summary>
        public static ValueList VlstDoiTuongAlls()
        {
            return CreateValueList(LstNsDoiTuong, "ID", "Ten");
        }
        /// <summary>
        /// Matches on Ma with no empty guard, so a null ma can match an item whose Ma is null.
        /// </summary>
        public static string GetTenDoiTuong(this string ma)
        {

            string ten = "";

            ns_doituong cdt = LstNsDoiTuong.FirstOrDefault(delegate(ns_doituong a1) { return (a1.Ma == ma); });
            if (cdt != null)
            {
                ten = cdt.Ten;
            }
            return ten;
        }
        #endregion


        #region dm_KhoiKCB
        /// <summary>
        /// KCB blocks are cached from _idm_KhoiKCBService. The cache reloads whenever it is empty.
        /// </summary>
        public static List<dm_KhoiKCB> LstKhoiKCB
        {
            get
            {
                if (_lstKCB.Count == 0)
                    _lstKCB = _idm_KhoiKCBService.GetAll();
                return _lstKCB;
            }
            set { _lstKCB = value; }
        }
        /// <summary>
        /// Stores ID as the value and shows the Ma_KhoiKCB code, not the name.
        /// </summary>
        public static ValueList VlstKhoiKCBAlls()
        {
            return CreateValueList(LstKhoiKCB, "ID", "Ma_KhoiKCB");
        }
        /// <summary>
        /// Matches on Ma_KhoiKCB and returns Ten_KhoiKCB. There is no empty guard, so a null input
        /// is compared directly.
        /// </summary>
        public static string GetTenKhoiKCB(this string ma)
        {

            string ten = "";

            dm_KhoiKCB cdt = LstKhoiKCB.FirstOrDefault(delegate(dm_KhoiKCB a1) { return (a1.Ma_KhoiKCB == ma); });
            if (cdt != null)
            {
                ten = cdt.Ten_KhoiKCB;
            }
            return ten;
        }
        #endregion 

        #region danh muc chuc danh

        /// <summary>
        /// Titles are cached from IchucdanhService. The cache reloads whenever it is empty.
        /// </summary>
        public static List<ns_chucdanh> LstNsChucdanh
        {
            get
            {
                if (_lstNsChucdanhs.Count == 0)
                    _lstNsChucdanhs = IchucdanhService.GetAll();
                return _lstNsChucdanhs;
            }
            set { _lstNsChucdanhs = value; }
        }

        public static ValueList VlstChucDanhAlls()
        {
            return CreateValueList(LstNsChucdanh);
        }
       /// <summary>
       /// Non-numeric text returns "". A parsed value matches on ID.
       /// </summary>
       public static string GetTenChucDanh(this string id)
        {

            string ten = "";
            if (string.IsNullOrEmpty(id))
                return ten;
            int i;
            if (int.TryParse(id, out i))
            {
                ns_chucdanh cdt = LstNsChucdanh.FirstOrDefault(delegate(ns_chucdanh a1) { return (a1.ID == i); });
                if (cdt != null)
                {
                    ten = cdt.Ten;
                }
                return ten;
            }
            return ten;
        }
        #endregion 

        #region phong Ban

        /// <summary>
        /// The only cache here that also reloads when its backing field is null. It is scoped to
        /// ThongTinCongTy.ID from the imported DangNhap. A null service result becomes an empty
        /// list, so the Count check stays valid, but the service is called again on the next read.
        /// </summary>
        public static List<ns_phongban> LstPhongBan
        {
            get
            {
                if (_lstNsPhongban == null || _lstNsPhongban.Count == 0)
                    _lstNsPhongban = InsPhongbanService.Get_All(ThongTinCongTy.ID) ?? new List<ns_phongban>();
                return _lstNsPhongban;
            }
            set { _lstNsPhongban = value; }
        }

        /// <summary>
        /// Not cached: each call queries the service for the given ID. The result is returned as
        /// is, without the null-to-empty substitution that LstPhongBan applies.
        /// </summary>
        public static List<ns_phongban> vlstPhongBan(string ID)
        {
            return InsPhongbanService.Get_All(ID);
        }
        /// <summary>
        /// Builds from the cached department list of the current company, not from vlstPhongBan.
        /// </summary>
        public static ValueList VlstPhongBanAlls()
        {
            return CreateValueList(LstPhongBan);
        }
        #endregion

    }
    
}
