/*
 * Resolves codes and IDs to names and codes, and checks that codes exist, using static catalog
 * lists cached in memory: insurance agencies, districts, management agencies, benefit levels,
 * dossier and declaration types, hospitals, provinces, long-term illnesses and banks. Each list
 * property loads from its service the first time it is read while its backing field is empty, then
 * serves the cached list until the setter replaces it. The extension methods read only these
 * cached lists and return an empty string or false when input is null, empty or unmatched. Several
 * lookups chain two lists, such as agency to district or agency to management agency. The hospital
 * helpers also fill UltraCombo controls, build ValueList objects and rewrite a grid cell in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        #region Work with dm_cqBHXH
        /// <summary>
        /// Returns the name of the first agency whose ma_co_quan_bhxh equals the argument exactly,
        /// with a case-sensitive ordinal match; null, empty or unknown codes give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTen_co_quan_bhxhByma_co_quan_bhxh(this string ma_co_quan_bhxh)
        {
            string result = "";
            if (string.IsNullOrEmpty(ma_co_quan_bhxh)) return result;
            var rs = Lstdm_cqBHXHs.FirstOrDefault(t => t.ma_co_quan_bhxh == ma_co_quan_bhxh);
            if (rs != null)
            {
                result = rs.ten_co_quan_bhxh;
            }
            return result;
        }

        /// <summary>
        /// Binds the combo to the agencies whose ma_tinh_tp equals ma_tinh_tp. The filter runs on a
        /// copy, so the combo never receives the cached list object itself; a null province only
        /// matches agencies whose ma_tinh_tp is also null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTen_co_quan_bhxhAlls(this UltraCombo ultraCombo, string ma_tinh_tp)
        {
            var lstdm_cqBHXHAll = new List<dm_cqBHXH>(Lstdm_cqBHXHs);
            ultraCombo.FixUltraComboObject(lstdm_cqBHXHAll.Where(t => t.ma_tinh_tp == ma_tinh_tp).ToList());
        }

        /// <summary>
        /// Two-step lookup: find the agency, then find the district whose ma_huyen equals the
        /// agency's ma_huyen_BH. The result is that same code, but only if the district exists; an
        /// agency pointing to an unlisted district still yields "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Getma_huyenCQBHXHByma_co_quan_bhxh(this string ma_co_quan_bhxh)
        {
            string result = "";
            if (string.IsNullOrEmpty(ma_co_quan_bhxh)) return result;
            var lt = Lstdm_cqBHXHs.FirstOrDefault(t => t.ma_co_quan_bhxh == ma_co_quan_bhxh);
            if (lt != null)
            {
                var rs = Lstdm_huyens.FirstOrDefault(t => t.ma_huyen == lt.ma_huyen_BH);
                if (rs != null)
                {
                    result = rs.ma_huyen;
                }
            }
            return result;
        }
        #endregion

        #region Work with danhmuc_cqquanlyBHXHHN


        /// <summary>
        /// Cached management-agency list, sorted by Ma on load. Assigning an empty list through the
        /// setter makes the next read query the service again.
        /// </summary>
        public static List<danhmuc_cqquanlyBHXHHN> Lstdanhmuc_cqquanlyBHXHHNs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The reload test is Count == 0, so while the service returns no rows, every read
                // queries it again.
                if (_lstdanhmuc_cqquanlyBHXHHNs.Count == 0)
                    _lstdanhmuc_cqquanlyBHXHHNs = _idanhmuc_cqquanlyBHXHHNServiceService.Get_All().ToList().OrderBy(t => t.Ma).ToList();
                return _lstdanhmuc_cqquanlyBHXHHNs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdanhmuc_cqquanlyBHXHHNs = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Getma_CQBHXHHNByma_co_quan_bhxh(this string ma_co_quan_bhxh)
        {
            string result = "";
            if (string.IsNullOrEmpty(ma_co_quan_bhxh)) return result;
            // This one code is mapped straight to a fixed result without touching either catalog,
            // so it gives that result even if the agency list lacks it.
            if (ma_co_quan_bhxh == "HZ83")
            {
                result = "HZ13";
            }
            else
            {
                var lt = Lstdm_cqBHXHs.FirstOrDefault(t => t.ma_co_quan_bhxh == ma_co_quan_bhxh);
                if (lt != null)
                {
                    // The agency's cq_check_soBHXHHN is matched against the management agency's
                    // ID, not its Ma; the returned value is that entry's Ma, or "" if no ID
                    // matches.
                    var rs = Lstdanhmuc_cqquanlyBHXHHNs.FirstOrDefault(t => t.ID == lt.cq_check_soBHXHHN);
                    if (rs != null)
                    {
                        result = rs.Ma;
                    }
                }
            }
            return result;
        }

        #endregion


        #region xử lý mức hưởng
        /// <summary>
        /// Cached benefit-level list, sorted by MaDoiTuong on load and reloaded whenever it is
        /// empty.
        /// </summary>
        public static List<dm_muchuongBHYT> Lstdm_muchuongBHYTs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_lstdm_muchuongBHYTs.Count == 0)
                    _lstdm_muchuongBHYTs = _idm_muchuongBHYTService.Get_All().ToList().OrderBy(t => t.MaDoiTuong).ToList();
                return _lstdm_muchuongBHYTs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_muchuongBHYTs = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList Vlstdm_muchuongBHYTAlls()
        {
            // Builds a ValueList from the MaDoiTuong and dtuong properties of the cached benefit
            // levels, in MaDoiTuong order.
            return Lstdm_muchuongBHYTs.CreateValueList("MaDoiTuong", "dtuong");
        }

        #endregion

        #region Work with danhmuc_hoso
        /// <summary>
        /// load data danh mục hồ sơ
        /// </summary>
        public static List<dm_hoso> Lstdm_hosos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike most lists here, dossier types keep the order the service returns.
                if (_lstdm_hosos.Count == 0)
                    _lstdm_hosos = _idm_hosoService.Get_All().ToList();
                return _lstdm_hosos;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_hosos = value; }
        }

        /// <summary>
        /// Returns ma_pgnhs of the first dossier type whose loai equals the argument, or "" when
        /// nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMaPGNHSbyLoai(this string loai)
        {
            string result = "";
            if (string.IsNullOrEmpty(loai)) return result;
            var rs = Lstdm_hosos.FirstOrDefault(t => t.loai == loai);
            if (rs != null)
            {
                result = rs.ma_pgnhs;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMaQuyTrinhbyLoai(this string loai)
        {
            var result = "";
            if (string.IsNullOrEmpty(loai)) return result;
            return result;
        }
        #endregion

        #region Work with danhmuc_tokhai
        /// <summary>
        /// load data dm_tokhai
        /// </summary>
        public static List<dm_tokhai> Lstdm_tokhais
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_lstdm_tokhais.Count == 0)
                    _lstdm_tokhais = _idm_tokhaiService.Get_All().ToList();
                return _lstdm_tokhais;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstdm_tokhais = value; }
        }
        /// <summary>
        /// The argument is compared with BangDuLieu, not with a loai field; the first matching
        /// declaration's MaToKhai is returned, otherwise "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetMaToKhaibyLoai(this string bangdulieu)
        {
            string result = "";
            if (string.IsNullOrEmpty(bangdulieu)) return result;
            var rs = Lstdm_tokhais.FirstOrDefault(t => t.BangDuLieu == bangdulieu);
            if (rs != null)
            {
                result = rs.MaToKhai;
            }
            return result;
        }
        #endregion

        #region Work with Benhvien

        /// <summary>
        /// load data Benhvien
        /// </summary>
        public static List<dm_benhvien> LstBenhviens2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The dm_benhvien catalog, sorted by ma_bv. It is separate from LstBenhviens, and
                // only GetTenBenhVienByMa reads it.
                if (_lstBenhviens2.Count == 0)
                    _lstBenhviens2 = _idm_benhvienService.Get_All().ToList().OrderBy(t => t.ma_bv).ToList();
                return _lstBenhviens2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstBenhviens2 = value; }
        }
        /// <summary>
        /// load data Benhvien
        /// </summary>
        public static List<benhvien> LstBenhviens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The benhvien catalog, sorted by Ma; ID, Ma, Ten and tinhID lookups below all
                // read this list.
                if (_lstBenhviens.Count == 0)
                    _lstBenhviens = _ibenhvienService.Get_All().ToList().OrderBy(t => t.Ma).ToList();
                return _lstBenhviens;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstBenhviens = value; }
        }

        #endregion

        /// <summary>
        /// load data dm_BenhDaiNgay
        /// </summary>
        public static List<dm_BenhDaiNgay> lstBenhDaiNgay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Long-term illness list, loaded through GetAll in service order.
                if (_lstBenhDaiNgay.Count == 0)
                    _lstBenhDaiNgay = IbenhdaingayService.GetAll().ToList();
                return _lstBenhDaiNgay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstBenhDaiNgay = value; }
        }

        /// <summary>
        /// load danh sách phương án ngân hàng
        /// </summary>
        public static List<dm_NganHang> lstNganHang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The bank list also backs CheckNHByMaNH, so that check triggers the first load.
                if (_lstNganHang.Count == 0)
                    _lstNganHang = InganhangService.GetAll().ToList();
                return _lstNganHang;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstNganHang = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList VlstBenhvienAlls()
        {
            // ValueList of every hospital in LstBenhviens, built from the Ma and Ten properties.
            return LstBenhviens.CreateValueList("Ma", "Ten");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public static ValueList VlstBenhVienByIDThanhPho(string idTinhThanhPho)
        {
            var lt = new List<benhvien>(LstBenhviens);
            // Keeps hospitals whose tinhID equals idTinhThanhPho, then sorts them by Ma again. The
            // sort matters if the setter stored an unsorted list. For example, Ma values "B2" and
            // "A1" in province "01" come out as A1, B2.
            var result = lt.Where(t => t.tinhID == idTinhThanhPho).ToList().OrderBy(t => t.Ma).ToList().CreateValueList("Ma", "Ten");
            return result;
        }
        /// <summary>
        /// Reads a third list, Lstdm_benhviens, and needs both ma_bv and tinh_tp to match. There is
        /// no empty-input guard, so a null ma_bv matches entries whose ma_bv is also null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTenBenhVienTheoDM(this string ma_bv, string ma_tinh)
        {
            var result = "";
            var rs = Lstdm_benhviens.FirstOrDefault(rq => rq.ma_bv == ma_bv && rq.tinh_tp == ma_tinh);
            if (rs != null)
            {
                result = rs.ten_bv;
            }
            return result;
        }

        /// <summary>
        /// Maps a hospital ID to its Ten through LstBenhviens; unknown, null or empty IDs give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTenBenhVien(this string id)
        {
            string result = "";
            if (string.IsNullOrEmpty(id)) return result;
            var rs = LstBenhviens.FirstOrDefault(t => t.ID == id);
            if (rs != null)
            {
                result = rs.Ten;
            }
            return result;
        }

        /// <summary>
        /// Looks up by ma_bv in LstBenhviens2, not by Ma in LstBenhviens, so the same string can
        /// resolve differently than in the ID-based helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTenBenhVienByMa(this string Ma)
        {
            string result = "";
            if (string.IsNullOrEmpty(Ma)) return result;
            var rs = LstBenhviens2.FirstOrDefault(t => t.ma_bv == Ma);
            if (rs != null)
            {
                result = rs.ten_bv;
            }
            return result;
        }

        /// <summary>
        /// The reverse of GetIDBenhVien_TheoMaBenhVien: it turns an ID into the hospital's Ma from
        /// LstBenhviens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetMaBenhVienBHXH(this string id)
        {
            string result = "";
            if (string.IsNullOrEmpty(id)) return result;
            var rs = LstBenhviens.FirstOrDefault(t => t.ID == id);
            if (rs != null)
            {
                result = rs.Ma;
            }
            return result;
        }

        /// <summary>
        /// Fills the combo with the hospitals of one province, in the cached list's Ma order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void GetTenBenhVienAlls(this UltraCombo ultraCombo, string idTinhThanhPho)
        {
            var lt = new List<benhvien>(LstBenhviens);
            ultraCombo.FixUltraComboObject(lt.Where(t => t.tinhID == idTinhThanhPho).ToList());
        }
        /// <summary>
        /// Returns the ID of the first hospital whose Ma and tinhID both match, so a code found
        /// only under another province gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]


        public static string GetIDBenhVien_TheoMaBenhVien(string ma, string thanhphoID)
        {
            if (!string.IsNullOrEmpty(ma))
            {
                var rs = LstBenhviens.FirstOrDefault(t => t.Ma == ma && t.tinhID == thanhphoID);
                if (rs != null)
                    return rs.ID;
                else
                    return "";
            }
            else return "";
        }

        /// <summary>
        /// Replaces a cell holding a hospital code with that hospital's ID and returns true. An
        /// empty cell or a code with no match in the province leaves the cell unchanged and returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool BenhVien_ConvertMaToID(this UltraGridCell ucell, string thanhPhoId)
        {
            object value = ucell.Value;
            if (value != null && !String.IsNullOrEmpty(value.ToString()))
            {
                // The lookup runs twice, once to test and once to assign, and both use the same
                // text. Running this on a cell that already holds an ID treats that ID as a code,
                // which normally fails and returns false.
                if (ConvertProcess.StrNotNullOrEmpty(GetIDBenhVien_TheoMaBenhVien(value.ToString(), thanhPhoId)))
                {
                    ucell.Value = GetIDBenhVien_TheoMaBenhVien(value.ToString(), thanhPhoId);
                    return true;
                }
                else return false;
            }
            else return false;
        }

        #region xử lý tỉnh

        #region Work with thành phố


        /// <summary>
        /// load data thanhpho
        /// </summary>
        public static List<thanhpho> LstThanhphos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Cities are sorted by Ten, so combos and value lists built from them list names
                // alphabetically.
                if (_lstThanhphos.Count == 0)
                    _lstThanhphos = IthanhphoService.GetAll().OrderBy(t => t.Ten).ToList();
                return _lstThanhphos;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lstThanhphos = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueList VlstThanhPhosAll()
        {
            // Builds the ValueList with CreateValueList's default arguments, unlike the hospital
            // lists, which name Ma and Ten.
            return LstThanhphos.CreateValueList();
        }

        /// <summary>
        /// Searches LstTinhs, not LstThanhphos, and compares the province's ID as text. For
        /// example, ID 5 matches the string "5" but not "05".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTenThanhPho(this string id)
        {
            string result = "";
            if (string.IsNullOrEmpty(id)) return result;
            var rs = LstTinhs.FirstOrDefault(t => t.ID.ToString() == id);
            if (rs != null)
            {
                result = rs.ten_tinh;
            }
            return result;
        }

        /// <summary>
        /// Despite the parameter name id, this compares with ma_tinh and returns ten_tinh, or ""
        /// when no province matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTentinhByMatinh(this string id)
        {
            string result = "";
            if (string.IsNullOrEmpty(id)) return result;
            var rs = LstTinhs.FirstOrDefault(t => t.ma_tinh == id);
            if (rs != null)
            {
                result = rs.ten_tinh;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// The existence checks below share one pattern: false when ConvertProcess.IsNullOrEmpty
        /// rejects the code, otherwise true only if some entry's code matches exactly. This one
        /// checks provinces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool CheckTinhByMaTinh(this string MaTinh)
        {
            bool result = false;
            if (ConvertProcess.IsNullOrEmpty(MaTinh)) return result;
            dm_tinh rs = LstTinhs.FirstOrDefault(t => t.ma_tinh == MaTinh);
            if (rs != null)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Checks the code against ma_huyen in Lstdm_huyens, the same list that
        /// Getma_huyenCQBHXHByma_co_quan_bhxh reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool CheckHuyenByMaHuyen(this string MaHuyen)
        {
            bool result = false;
            if (ConvertProcess.IsNullOrEmpty(MaHuyen)) return result;
            dm_huyen rs = Lstdm_huyens.FirstOrDefault(t => t.ma_huyen == MaHuyen);
            if (rs != null)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Checks the code against ma_xa in Lstdm_xas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool CheckXaByMaXa(this string MaXa)
        {
            bool result = false;
            if (ConvertProcess.IsNullOrEmpty(MaXa)) return result;
            dm_xa rs = Lstdm_xas.FirstOrDefault(t => t.ma_xa == MaXa);
            if (rs != null)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Checks the code against the bank list's Ma, which loads lstNganHang if it is still
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool CheckNHByMaNH(this string MaNH)
        {
            bool result = false;
            if (ConvertProcess.IsNullOrEmpty(MaNH)) return result;
            dm_NganHang rs = lstNganHang.FirstOrDefault(t => t.Ma == MaNH);
            if (rs != null)
            {
                result = true;
            }
            return result;
        }

        #endregion
    }
}
