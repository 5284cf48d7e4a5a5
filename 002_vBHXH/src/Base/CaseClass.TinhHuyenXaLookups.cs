/*
 * Lookups that turn IDs and codes into names or other codes using cached lists of thanhpho,
 * benhvien, dm_tinh, quanhuyen, phuongxa, ns_dantoc and danhmuc_tinhtrangHN records, plus helpers
 * that build Infragistics ValueLists and dropdowns from those lists. Most list properties are
 * filled from their service on first read and kept in shared static fields, so every caller in the
 * program sees the same instances. Grid helpers read a code from an UltraGridCell, resolve it
 * through one of the lookups, and write the ID or code back into the cell. The address builders
 * join free-text parts with names resolved from the district and thanhpho lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateHlp;
using nhibernateCor.IService;
using nhibernateDa;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win;
using System.Windows.Forms;
using System.Linq.Expressions;
using vBHXH.Utils;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        #region Get mã thành phố cho CMND, mã tỉnh thành phố và cơ sở y tế nơi ĐK KCB
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMaThanhPhoCMND(this string id)
        {
            // Lookups by ID compare q.ID.ToString() with the given string, so the caller passes
            // the numeric ID as text, e.g. "12".
            string v_result = "";
            if (String.IsNullOrEmpty(id)) return v_result;
            thanhpho thanhpho = LstThanhphos.FirstOrDefault(q => q.ID.ToString() == id);
            if (thanhpho != null)
            {
                // Returns the MaTinhCMND code; GetMaThanhPhoBHXH below does the same match but
                // returns Ma instead.
                v_result = thanhpho.MaTinhCMND;
            }
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMaThanhPhoBHXH(this string id)
        {
            string v_result = "";
            if (String.IsNullOrEmpty(id)) return v_result;
            thanhpho thanhpho = LstThanhphos.FirstOrDefault(q => q.ID.ToString() == id);
            if (thanhpho != null)
            {
                v_result = thanhpho.Ma;
            }
            return v_result;
        }
        #endregion
        #region convert giá trị tinh thanh from giá trị benhvien
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetIDThanhPho_TheoIDBenhVien(string idBenhVien)
        {
            // There is no empty check here: a null or empty idBenhVien matches no ID string and
            // falls through to "".
            benhvien v_benhvien = LstBenhviens.FirstOrDefault(q => q.ID.ToString() == idBenhVien);
            if (v_benhvien == null)
            {
                return "";
            }
            return v_benhvien.ThanhPhoId;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetIDThanhPho_TheoMaBenhVien(string maBenhVien)
        {
            // Matches the hospital by its Ma code, not its ID, and returns its ThanhPhoId as a
            // string, or "" when no hospital has that code.
            benhvien v_benhvien = LstBenhviens.FirstOrDefault(q => q.Ma == maBenhVien);
            if (v_benhvien == null)
                return "";
            return v_benhvien.ThanhPhoId;
        }
        #endregion
        #region Xác định tinhThanh cho bệnh viện bằng UltraDropDown
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int? GetIDThanhPHo_TheoMaTinhThanh(string maThanhPho)
        {
            // An empty code throws instead of returning null, so callers must check for empty
            // first, as ThanhPhoConvertMaToID does.
            if (!string.IsNullOrEmpty(maThanhPho))
            {
                // The code is matched against MaTinhCMND, not Ma, so it expects the same code
                // GetMaThanhPhoCMND returns.
                thanhpho ltthnhpho = LstThanhphos.FirstOrDefault(q => q.MaTinhCMND == maThanhPho);
                if (ltthnhpho != null)
                {
                    return ltthnhpho.ID;
                }
                return null;
            }
            else
            {
                throw new Exception("mã tỉnh thành phố = null");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetTinhThanhBenhVien(this UltraGridRow ultraGridRow, string tenCotTinhThanh, string tenCotBenhVien)
        {
            // The hospital column holds a hospital Ma code, which GetIDThanhPho_TheoMaBenhVien
            // resolves to that hospital's thanhpho ID.
            var value = ultraGridRow.Cells[tenCotBenhVien].Value;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                string ma_tinhThanh = GetIDThanhPho_TheoMaBenhVien(value.ToString());
                // The thanhpho column gets the resolved ID, or "" when the code is unknown; that
                // same value then picks the hospital list shown in the cell.
                ultraGridRow.Cells[tenCotTinhThanh].Value = ma_tinhThanh;
                ultraGridRow.Cells[tenCotBenhVien].ValueList = VlstBenhVienByIDThanhPho(ma_tinhThanh);
            }
            else
            {
                // With no hospital chosen, the cell offers every hospital instead of a list
                // narrowed to one thanhpho.
                ultraGridRow.Cells[tenCotBenhVien].ValueList = VlstBenhvienAlls();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ThanhPhoConvertMaToID(this UltraGridCell ucell)
        {
            // Replaces a MaTinhCMND code in the cell with the matching int ID and returns true;
            // the cell is left as is and false is returned when it is empty or the code is
            // unknown.
            object oValue = ucell.Value;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()))
            {
                int? id = GetIDThanhPHo_TheoMaTinhThanh(oValue.ToString());
                if (id != null)
                {
                    ucell.Value = id;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Xác định và lấy tỉnh từ mã trong biến List<dm_tinh>
        public static List<dm_tinh> LstTinhs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The list is fetched again whenever it is empty, so a service that returns no
                // rows is queried on every read. Assigning the setter replaces the cached list for
                // all callers.
                if (_lstTinhs.Count == 0)
                    _lstTinhs = IdmTinhService.GetAll();
                return _lstTinhs;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _lstTinhs = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlstTinhsAll()
        {
            // Uses ma_tinh as the stored value and ten_tinh as the text shown.
            return CreateValueList<dm_tinh>(LstTinhs, "ma_tinh", "ten_tinh");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static UltraDropDown drpTinhsAll(Control f)
        {
            //xét control
            UltraDropDown drp = new UltraDropDown();
            // The dropdown is added to f's Controls before it is bound, so it belongs to f's
            // control collection alongside the grid that uses it.
            f.Controls.Add(drp);
            drp.SetDataBinding(LstTinhs, "");
            drp.ValueMember = "ma_tinh";
            drp.DisplayMember = "ten_tinh";
            return drp;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Getma_hcByma_tinh(this string ma_tinh)
        {
            string result = "";
            // Maps a ma_tinh code to its ma_hc code. Unlike GetTenTinh there is no empty check, so
            // an empty ma_tinh is looked up like any other value.
            dm_tinh dm = LstTinhs.FirstOrDefault(q => q.ma_tinh == ma_tinh);
            if (dm != null)
                result = dm.ma_hc;
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenTinh(this string ma_tinh)
        {
            string v_result = "";
            if (String.IsNullOrEmpty(ma_tinh)) return v_result;
            dm_tinh tinh = LstTinhs.FirstOrDefault(q => q.ma_tinh == ma_tinh);
            if (tinh != null)
            {
                v_result = tinh.ten_tinh;
            }
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMaTinh(string ma)
        {
            // This is the reverse of Getma_hcByma_tinh: it looks up by ma_hc and returns ma_tinh.
            // It throws on empty input and returns null when no row matches.
            if (!string.IsNullOrEmpty(ma))
            {
                dm_tinh lBHYT = LstTinhs.FirstOrDefault(q => q.ma_hc == ma);
                if (lBHYT != null)
                {
                    return lBHYT.ma_tinh;
                }
                return null;
            }
            else
            {
                throw new Exception("mã tỉnh thành phố = null");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Tinh_ConvertMaToInt(this UltraGridCell ucell)
        {
            object oValue = ucell.Value;
            // GetMaTinh runs twice, once to test and once to assign. The cell ends up holding the
            // ma_tinh string, not an int: for example, a cell holding a ma_hc value becomes the
            // ma_tinh of the matching row.
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()) && GetMaTinh(oValue.ToString()) != null)
            {
                ucell.Value = GetMaTinh(oValue.ToString());
                return true;
            }
            return false;
        }
        #endregion

        #region Biến: Danh sách quận huyện
        public static List<quanhuyen> LstQuanhuyens
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Filled lazily like LstTinhs: an empty list triggers another service call on the
                // next read.
                if (_lstQuanhuyens.Count == 0)
                    _lstQuanhuyens = IquanhuyenService.GetAll();
                return _lstQuanhuyens;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _lstQuanhuyens = value; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlstQuanhuyenAlls()
        {
            // Uses the single-argument CreateValueList overload, so its value and display members
            // differ from those passed explicitly elsewhere in this class.
            return CreateValueList<quanhuyen>(LstQuanhuyens);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenQuanHuyen(this string id)
        {
            string v_result = "";
            if (String.IsNullOrEmpty(id)) return v_result;
            // The id parameter is the quanhuyen ID as text; the result is its Ten, or "" when the
            // ID is empty or unknown.
            quanhuyen quan = LstQuanhuyens.FirstOrDefault(q => q.ID.ToString() == id);
            if (quan != null)
            {
                v_result = quan.Ten;
            }
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMaQuanHuyen(this string id)
        {
            string v_result = "";
            if (String.IsNullOrEmpty(id)) return v_result;
            // Same match as GetTenQuanHuyen, but returns the Ma code.
            quanhuyen quan = LstQuanhuyens.FirstOrDefault(q => q.ID.ToString() == id);
            if (quan != null)
            {
                v_result = quan.Ma;
            }
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int? GetIDQuanHuyen_TheoMaQuanHuyen(string ma)
        {
            // Maps a Ma code to the int ID. It throws on empty input and returns null when no row
            // matches, so QuanHuyen_ConvertMaToID checks for empty before calling.
            if (!string.IsNullOrEmpty(ma))
            {
                quanhuyen lQuanhuyens = LstQuanhuyens.FirstOrDefault(q => q.Ma == ma);
                if (lQuanhuyens != null)
                {
                    return lQuanhuyens.ID;
                }
                return null;
            }
            else
            {
                throw new Exception("mã tỉnh thành phố = null");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool QuanHuyen_ConvertMaToID(this UltraGridCell ucell)
        {
            // On success the cell's code is replaced by the int ID and true is returned; otherwise
            // the cell is untouched and false is returned.
            object oValue = ucell.Value;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()))
            {
                int? id = GetIDQuanHuyen_TheoMaQuanHuyen(oValue.ToString());
                if (id != null)
                {
                    ucell.Value = id;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Biến: Danh sách phường xã
        public static List<phuongxa> LstPhuongXas
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Filled lazily: an empty list is fetched again from IphuongxaService on the next
                // read.
                if (_lstPhuongXas.Count == 0)
                    _lstPhuongXas = IphuongxaService.GetAll();
                return _lstPhuongXas;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _lstPhuongXas = value; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlstPhuongXasAll()
        {
            return CreateValueList<phuongxa>(LstPhuongXas);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlsPhuongXaIDQuanHuyen(string idQuanHuyen)
        {
            // Filters a copy of the cached list, keeping phuongxa rows whose quanhuyen ID, as
            // text, equals idQuanHuyen.
            List<phuongxa> lst_phuongxa = new List<phuongxa>(LstPhuongXas);
            ValueList vlsPhuongXa = CreateValueList<phuongxa>(lst_phuongxa.Where(w => w.quanhuyen.ID.ToString() == idQuanHuyen).ToList());
            return vlsPhuongXa;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlsPhuongXaMaQuanHuyen(string maQuanHuyen)
        {
            List<phuongxa> lst_phuongxa = new List<phuongxa>(LstPhuongXas);
            // This overload takes a district Ma code, not an ID. An unknown code returns an empty
            // ValueList rather than one holding every phuongxa.
            quanhuyen huyen = LstQuanhuyens.FirstOrDefault(w => w.Ma == maQuanHuyen);
            if (huyen == null)
                return new ValueList();
            List<phuongxa> loc = lst_phuongxa.Where(w => w.quanhuyen.ID == huyen.ID).ToList();
            // The value and display members are the names of the Ma and Ten properties, taken from
            // mapPhuongXa.NameProperty, so the cell stores the phuongxa code.
            // VlsPhuongXaIDQuanHuyen uses the default overload instead.
            ValueList vlsPhuongXa = CreateValueList<phuongxa>(loc, 
                mapPhuongXa.NameProperty(prop=>prop.Ma),
                mapPhuongXa.NameProperty(prop=>prop.Ten)
                    );
            return vlsPhuongXa;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<phuongxa> LstPhuongXaByIDQuanHuyen(string idQuanHuyen)
        {
            // Returns the same filtered rows as VlsPhuongXaIDQuanHuyen, as a new list rather than
            // a ValueList.
            List<phuongxa> lst_phuongxa = new List<phuongxa>(LstPhuongXas);
            return lst_phuongxa.Where(w => w.quanhuyen.ID.ToString() == idQuanHuyen).ToList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenPhuongXa(this string id)
        {
            string v_result = "";
            if (String.IsNullOrEmpty(id)) return v_result;
            // The id is the phuongxa ID as text; the result is its Ten, or "" when the ID is empty
            // or unknown.
            phuongxa phuongXa = LstPhuongXas.FirstOrDefault(q => q.ID.ToString() == id);
            if (phuongXa != null)
                return phuongXa.Ten;
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int? GetIDPhuongXa_TheoMaPhuongXa(string ma)
        {
            // Throws on an empty code and returns null for an unknown one, the same contract as
            // the other ...TheoMa... lookups.
            if (!string.IsNullOrEmpty(ma))
            {
                phuongxa lPhuongXas = LstPhuongXas.FirstOrDefault(q => q.Ma == ma);
                if (lPhuongXas != null)
                {
                    return lPhuongXas.ID;
                }
                return null;
            }
            else
            {
                throw new Exception("mã tỉnh thành phố = null");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PhuongXa_ConvertMaToID(this UltraGridCell ucell)
        {
            // Replaces the phuongxa Ma code in the cell with its int ID and reports success,
            // following the pattern of QuanHuyen_ConvertMaToID.
            object oValue = ucell.Value;
            if (oValue != null && !string.IsNullOrEmpty(oValue.ToString()))
            {
                int? id = GetIDPhuongXa_TheoMaPhuongXa(oValue.ToString());
                if (id != null)
                {
                    ucell.Value = id;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Xây dựng địa chỉ hộ khẩu - dịa chỉ liên hệ
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHoKhau(this ns_hosonhansu hs)
        {
            // Each part that is present is followed by ", ", so a non-empty result keeps a
            // trailing separator. For example, HoKhau "12 A", ward text "X", district ID "5" named
            // "Q1" and a thanhpho named "HN" give "12 A, X, Q1, HN, ".
            string v_result = hs.HoKhau != null && hs.HoKhau.StrNotNullOrEmpty() ? hs.HoKhau + ", " : "";
            // The ward part is used as stored text, while the district and thanhpho parts are IDs
            // resolved to names.
            v_result += hs.HoKhauPhuongXa != null && hs.HoKhauPhuongXa.StrNotNullOrEmpty() ? hs.HoKhauPhuongXa + ", " : "";
            // A district ID that resolves to no name is skipped entirely, rather than printing the
            // raw ID.
            v_result += hs.HoKhauQuanHuyen != null && hs.HoKhauQuanHuyen.StrNotNullOrEmpty() && hs.HoKhauQuanHuyen.GetTenQuanHuyen().StrNotNullOrEmpty() ? hs.HoKhauQuanHuyen.GetTenQuanHuyen() + ", " : "";
            v_result += hs.HoKhauTinhThanh != null && hs.HoKhauTinhThanh.StrNotNullOrEmpty() && GetTenThanhPho(hs.HoKhauTinhThanh).StrNotNullOrEmpty() ? GetTenThanhPho(hs.HoKhauTinhThanh) + ", " : "";
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDiaChi(this ns_hosonhansu hs)
        {
            // Builds the contact address the same way GetHoKhau builds the registered one, from
            // the DiaChi fields, with the same trailing ", ".
            string v_result =
                hs.DiaChi != null && hs.DiaChi.StrNotNullOrEmpty() ? hs.DiaChi + ", " : "";
            v_result += hs.DiaChiPhuongXa != null && hs.DiaChiPhuongXa.StrNotNullOrEmpty() ? hs.DiaChiPhuongXa + ", " : "";
            v_result += hs.DiaChiQuanHuyen != null && hs.DiaChiQuanHuyen.StrNotNullOrEmpty() && hs.DiaChiQuanHuyen.GetTenQuanHuyen().StrNotNullOrEmpty() ?
                    hs.DiaChiQuanHuyen.GetTenQuanHuyen() + ", " : "";
            v_result += hs.DiaChiTinhThanh != null && hs.DiaChiTinhThanh.StrNotNullOrEmpty() && GetTenThanhPho(hs.DiaChiTinhThanh).StrNotNullOrEmpty() ?
                    GetTenThanhPho(hs.DiaChiTinhThanh) + ", " : "";
            return v_result;
        }
        #endregion
        #region Danh sách tình trangh hôn nhân
        public static List<danhmuc_tinhtrangHN> LstTinhTrangHonNhan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The service is resolved through IoC each time the list is empty, not held in a
                // field like the other services.
                if (_lstTinhTrangHonNhan.Count == 0)
                    _lstTinhTrangHonNhan = IoC.Resolve<Idanhmuc_tinhtrangHNService>().GetAll();
                return _lstTinhTrangHonNhan;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _lstTinhTrangHonNhan = value; }
        }
        #endregion

        #region Danh sách dân tộc
        public static List<ns_dantoc> LstDantocs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Filled lazily from InsDantocService: an empty list triggers a reload on the next
                // read.
                if (_lstDantocs.Count == 0)
                    _lstDantocs = InsDantocService.GetAll();
                return _lstDantocs;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _lstDantocs = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlstDantocAlls()
        {
            // Uses the ns_dantoc ID as the stored value and Ten as the text shown, which matches
            // the int IDs taken by GetTenDantoc.
            return CreateValueList<ns_dantoc>(LstDantocs, "ID", "Ten");
        }
        #endregion

        #region Danh sách có giảm chết

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValueList VlstCoGiamChet()
        {
            // Builds the list from the static lstCoGiamChet collection of MoiQuanHe items, using
            // Ma as the value and Ten as the text.
            return CreateValueList<MoiQuanHe>(lstCoGiamChet, "Ma", "Ten");
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenDantoc(this int id)
        {
            string v_result = "";
            // Zero or negative IDs short-circuit to "" without touching the list.
            if (id <= 0) return v_result;
            ns_dantoc dantoc = LstDantocs.FirstOrDefault(q => q.ID == id);
            if (dantoc != null)
            {
                v_result = dantoc.Ten;
            }
            return v_result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetTenDantoc2(this int? id)
        {
            string v_result = "";
            // With a null id, "id <= 0" is false, so the lookup still runs. It then matches no row
            // and returns "".
            if (id <= 0) return v_result;
            ns_dantoc dantoc = LstDantocs.FirstOrDefault(q => q.ID == id);
            if (dantoc != null)
            {
                v_result = dantoc.Ten;
            }
            return v_result;
        }
    }
}
