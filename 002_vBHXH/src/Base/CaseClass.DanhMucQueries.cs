/*
 * Looks up catalog records (hospitals, social-insurance offices, provinces, districts, communes,
 * ethnic groups, education levels, religions, banks and form lists) and returns a name, a single
 * record or a filtered list. Most methods fetch a whole list from a DAO singleton with FindAll and
 * then filter it in memory with LINQ or List.FindAll, taking the first match where one record is
 * wanted. The two name lookups at the top first confirm the record through the DAO, then run a SQL
 * text query through TinhThanhLoad.LoadBHYT, with values passed through EscapeSql. HienThiBieuMau
 * is the one method that passes a visibility flag on, to SD.Text.BaoCaoV2Utils, instead of
 * returning catalog data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using nhibernateCor.Domain;
using qualaza;
using nhibernateCor.Dao;
using System.Net;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// Returns the hospital name for a hospital code within a province, or "" when FindMace
        /// finds nothing. The DAO check gates the SQL query, and the name is then read from the
        /// first returned row.
        /// </summary>
        public static string LayTenBHYT(string ma_bv, string ma_tinh)
        {
            dm_benhvien bienhvien = dm_benhvienDAO.Instance.FindMace(ma_bv, ma_tinh);
            if (bienhvien != null)
            {
                // Both values are escaped before concatenation, so a code such as O'X is sent as
                // O''X inside the quoted literal.
                DataSet ds = TinhThanhLoad.LoadBHYT(" select top 1 ten_bv,a.* from dm_benhvien a where ma_bv='" + EscapeSql(ma_bv) + "' and ma_tinh='" + EscapeSql(ma_tinh) + "'");
                return ds.Tables[0].Rows[0]["ten_bv"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Same two-step pattern as LayTenBHYT, but for a social-insurance office code: a DAO
        /// existence check, then a single-row SQL read of ten_co_quan_bhxh, or "" when no office
        /// matches.
        /// </summary>
        public static string LayTenBHXH(string ma_co_quan_bhxh)
        {
            dm_cqBHXH bienhvien = dm_cqBHXHDAO.Instance.FindMace(ma_co_quan_bhxh);
            if (bienhvien != null)
            {
                DataSet ds = TinhThanhLoad.LoadBHYT(" select top 1 ten_co_quan_bhxh,a.* from dm_cqBHXH a where ma_co_quan_bhxh='" + EscapeSql(ma_co_quan_bhxh) + "'");
                return ds.Tables[0].Rows[0]["ten_co_quan_bhxh"].ToString();
            }
            return "";
        }

        public static List<dm_cqBHXH> FindbyMaTinh(string ma_tinh_tp)
        {
            // List.FindAll returns a new list, so the result is empty rather than null when no
            // office has this exact province code.
            List<dm_cqBHXH> lstQLBHXH = dm_cqBHXHDAO.Instance.FindAll().FindAll(c => c.ma_tinh_tp == ma_tinh_tp);
            return lstQLBHXH;
        }

        public static dm_cqBHXH FindbyMaCQBHXH(string ma_co_quan_bhxh)
        {
            // Yields the first office with this code, or null when none matches.
            dm_cqBHXH lstQLBHXH = dm_cqBHXHDAO.Instance.FindAll().Where(c => c.ma_co_quan_bhxh == ma_co_quan_bhxh).FirstOrDefault();
            return lstQLBHXH;
        }
        public static List<dm_cqBHXH> DanhSachDonViTheoMaTinh(string ma_tinh_tp)
        {
            return dm_cqBHXHDAO.Instance.FindAll().Where(c => c.ma_tinh_tp.Equals(ma_tinh_tp)).ToList();

        }

        /// <summary>
        /// Returns the name of the first office in the province list, or "" when the province has
        /// no offices.
        /// </summary>
        public static string LayTenTP(string ma_tinh_tp)
        {
            List<dm_cqBHXH> lstQLBHXH = dm_cqBHXHDAO.Instance.FindAll().FindAll(c => c.ma_tinh_tp == ma_tinh_tp);
            if (lstQLBHXH != null && lstQLBHXH.Count > 0)
            {
                string tentp = lstQLBHXH[0].ten_co_quan_bhxh;

                return tentp;
            }
            else
                return "";

        }

        /// <summary>
        /// Builds a window title from the first office whose province code equals _MaDonVi. For
        /// example, title "Kê khai", office "BHXH X" and host "PC01" give "Kê khai | BHXH X | Máy
        /// PC01". Returns "" when no office matches.
        /// </summary>
        public static string GetTitileWindow(string _Title, string _MaDonVi)
        {
            string _nameComputer = System.Net.Dns.GetHostName();

            List<dm_cqBHXH> items = CaseClass.FindbyMaTinh(_MaDonVi);
            if (items.Count > 0)
            {
                return _Title + " | " + $"{items[0].ten_co_quan_bhxh} | Máy {_nameComputer}";
            }

            return "";
        }

        /// <summary>
        /// Finds the office by code within the province. It returns that office only when some
        /// dm_huyen has a name containing the office name and a ma_tinh equal to characters 1 and 2
        /// of the office's ma_tinh_tp. Otherwise it returns null, including when no office is
        /// found.
        /// </summary>
        public static dm_cqBHXH LayQuanLyBHXH(string ma_tinh_tp, string ma_co_quan_bhxh)
        {
            List<dm_cqBHXH> lstQLBHXH = CaseClass.FindbyMaTinh(ma_tinh_tp);
            dm_cqBHXH t = lstQLBHXH.FirstOrDefault(c => c.ma_co_quan_bhxh == ma_co_quan_bhxh);
            if (t != null)
            {
                List<dm_huyen> h = dm_huyenDAO.Instance.FindAll();
                // Substring(1, 2) needs ma_tinh_tp to have at least three characters; for example,
                // "001" yields "01" for comparison with dm_huyen.ma_tinh.
                if (h.Count(c => c.ten_huyen.Contains(t.ten_co_quan_bhxh) && c.ma_tinh == t.ma_tinh_tp.Substring(1, 2)) > 0)
                {
                    return t;
                }
                return null;
            }
            return t;
        }

        /// <summary>
        /// Returns the address of the first office with this code, or "" when there is none.
        /// </summary>
        public static string LayDiaChiBHXH(string ma_co_quan_bhxh)
        {
            List<dm_cqBHXH> lstQLBHXH = dm_cqBHXHDAO.Instance.FindAll().Where(c => c.ma_co_quan_bhxh == ma_co_quan_bhxh).ToList();
            if (lstQLBHXH != null && lstQLBHXH.Count > 0)
                return lstQLBHXH[0].dia_chi;
            else
                return "";

        }
        /// <summary>
        /// Returns the first office with this code, or null; GetTenCoQuanBhxhHaNoi uses it as its
        /// first step.
        /// </summary>
        public static dm_cqBHXH LaydmcqBHXH(string ma_co_quan_bhxh)
        {
            List<dm_cqBHXH> lstQLBHXH = dm_cqBHXHDAO.Instance.FindAll().Where(c => c.ma_co_quan_bhxh == ma_co_quan_bhxh).ToList();
            if (lstQLBHXH != null && lstQLBHXH.Count > 0)
                return lstQLBHXH[0];
            else
                return null;

        }
        /// <summary>
        /// Resolves the office name, then returns the Ten of the first Hanoi catalog entry that
        /// contains that name, ignoring case. For example, "Ba Đình" matches "BHXH quận Ba Đình".
        /// Returns "" when the office or the matching entry is missing.
        /// </summary>
        public static string GetTenCoQuanBhxhHaNoi(string ma_co_quan_bhxh)
        {
            dm_cqBHXH t = LaydmcqBHXH(ma_co_quan_bhxh);
            if (t == null)
                return "";
            var dmCoQuanBhxh = danhmuc_cqquanlyBHXHHNDAO.Instance.FindAll().FirstOrDefault(h => h.Ten.ToUpper().Contains(t.ten_co_quan_bhxh.ToUpper()));
            return dmCoQuanBhxh != null ? dmCoQuanBhxh.Ten : "";
        }

        public static List<dm_hoso> LoadDanhSachHoSo(string loai)
        {

            // loai_vanban holds backtick-separated codes, and a record matches only when one whole
            // item equals loai. For example, "600`610" matches "610" but not "61", and records
            // with null loai_vanban are skipped.
            List<dm_hoso> lstBH = dm_hosoDAO.Instance.FindAll().Where(c => c.loai_vanban != null && c.loai_vanban.Split('`').Contains(loai)).ToList(); ;
            return lstBH;


        }

        /// <summary>
        /// Without event args, the label is simply made visible. With args, e.Value is converted to
        /// bool and forwarded; ReturnData reports whether both the conversion and the
        /// SetVisibleLabel call completed.
        /// </summary>
        public static void HienThiBieuMau(string maHs, int lh, string session, vBHXH.MsgBox.Common.ItemChangedEventArgs e = null)
        {
            if (e != null)
            {
                try
                {
                    // Convert.ToBoolean accepts bool values, "True"/"False" strings and numbers,
                    // where any nonzero number is true. Other text throws and lands in the catch.
                    bool value = Convert.ToBoolean(e.Value);
                    SD.Text.BaoCaoV2Utils.SetVisibleLabel(Info.Instance.PersonalCode, maHs, lh, value, session);
                    e.ReturnData = true;
                }
                catch (Exception)
                {
                    e.ReturnData = false;
                }
            }
            else
            {
                SD.Text.BaoCaoV2Utils.SetVisibleLabel(Info.Instance.PersonalCode, maHs, lh, true, session);
            }
        }

        public static List<dm_tokhai> LoadDanhDachTable(string bangdulieu)
        {
            // BangDuLieu is split on backticks, so a table name matches only as a whole item, as
            // in LoadDanhSachHoSo.
            return dm_tokhaiDAO.Instance.FindAll().FindAll(c => c.BangDuLieu.Split('`').Contains(bangdulieu));
        }

        #region Danh mục bảo hiểm
        //danh mục bảo hiểm

        public static List<nhibernateCor.Domain.benhvien> FindBenhVienByTinh(string idTinhThanhPho)
        {
            // Filters hospitals by their ThanhPhoId; LoadDanhsachBenhVien below applies the same
            // filter.
            List<nhibernateCor.Domain.benhvien> lstBH = benhvienDAO.Instance.FindAll().FindAll(c => c.ThanhPhoId == idTinhThanhPho);
            return lstBH;
        }
        public static List<dm_benhvien> FindBenhVienByTinhNoi(string ma_tinh)
        {
            return dm_benhvienDAO.Instance.FindAll().FindAll(c => c.ma_tinh == ma_tinh && c.ma_tinh == ma_tinh);
        }
        public static nhibernateCor.Domain.benhvien FindBenhVienByID(string id)
        {
            return benhvienDAO.Instance.FindAll().FirstOrDefault(c => c.ID == id);
        }


        public static nhibernateCor.Domain.benhvien FindByMave(string Ma)
        {
            return benhvienDAO.Instance.FindAll().FirstOrDefault(c => c.Ma == Ma);
        }
        public static dm_benhvien FindByMaveNoi(string Ma)
        {
            return dm_benhvienDAO.Instance.FindAll().FirstOrDefault(c => c.ma_bv == Ma);
        }

        public static List<nhibernateCor.Domain.benhvien> LoadDanhsachBenhVien(string idTinhThanhPho)
        {
            List<nhibernateCor.Domain.benhvien> lstBH = benhvienDAO.Instance.FindAll().FindAll(c => c.ThanhPhoId == idTinhThanhPho);
            return lstBH;
        }

        public static List<dm_tinh> LoadDanhsachTinh()
        {
            List<dm_tinh> lstBH = dm_tinhDAO.Instance.FindAll();
            return lstBH;
        }

        public static List<thanhpho> LoadDanhSachThanhPho()
        {
            return thanhphoDAO.Instance.FindAll();
        }

        public static List<quanhuyen> CaseLoadQuanHuyen(string id)
        {
            // Matching is on the text form of each district's own ID, so "7" finds ID 7.
            return quanhuyenDAO.Instance.FindAll().FindAll(c => c.ID.ToString() == id);
        }
        public static List<quanhuyen> CaseLoadQuanHuyenTheoMa(string ma)
        {
            return quanhuyenDAO.Instance.FindAll().FindAll(c => c.Ma == ma);
        }

        /// <summary>
        /// Like CaseLoadQuanHuyen, this compares the district's own ID, not a city field, with the
        /// argument.
        /// </summary>
        public static List<quanhuyen> LoadQuanHuyenByThanhPhoNoi(string idThanhPho)
        {
            List<quanhuyen> lstQH = quanhuyenDAO.Instance.FindAll().FindAll(c => c.ID.ToString() == idThanhPho);
            return lstQH;
        }
        public static List<dm_huyen> LoadQuanHuyenByThanhPhoNoiMaHuyen(string idThanhPho)
        {
            // Matches dm_huyen records by ma_huyen, using the argument as given.
            List<dm_huyen> lstQH = dm_huyenDAO.Instance.FindAll().FindAll(c => c.ma_huyen == idThanhPho);
            return lstQH;
        }
        public static List<quanhuyen> LoadQuanHuyenByThanhPho(string idThanhPho)
        {
            List<quanhuyen> lstQH = quanhuyenDAO.Instance.FindAll().FindAll(c => c.ID.ToString() == idThanhPho);
            return lstQH;
        }

        public static List<phuongxa> LoadPhuongXaByQuanHuyen(string idQuanHuyen)
        {
            return phuongxaDAO.Instance.FindAll().FindAll(c => c.QuanHuyenId == idQuanHuyen);
        }

        /// <summary>
        /// Works in two steps: it resolves the district by Ma, then returns communes whose
        /// QuanHuyenId equals that district's ID as text.
        /// </summary>
        public static List<phuongxa> LoadPhuongXaByHuyenNoi(string maQuanHuyen)
        {
            var quanhuyen = quanhuyenDAO.Instance.FindAll().FindAll(c => c.Ma == maQuanHuyen).FirstOrDefault();
            // The null check inside the predicate makes the result an empty list when no district
            // has the code.
            return phuongxaDAO.Instance.FindAll().FindAll(c => quanhuyen != null && c.QuanHuyenId == quanhuyen.ID.ToString());
        }

        #endregion

        public static dm_NganHang LoadNganHang(string MaNH)
        {
            // Returns the first bank with this code, or null.
            return dm_NganHangDAO.Instance.FindAll().FirstOrDefault(c => c.Ma_NganHang == MaNH);
        }

        public static dm_tinh LoadTinhInfo(string MaTinh)
        {
            return dm_tinhDAO.Instance.FindAll().FirstOrDefault(c => c.ma_tinh == MaTinh);
        }

        public static dm_huyen LoadHuyenInfo(string MaHuyen)
        {
            return dm_huyenDAO.Instance.FindAll().FirstOrDefault(c => c.ma_huyen == MaHuyen);
        }

        public static dm_xa LoadXaInfo(string MaXa)
        {
            return dm_xaDAO.Instance.FindAll().FirstOrDefault(c => c.ma_xa == MaXa);
        }

        public static dm_tinh LoadTinhById(string id)
        {
            // Delegates to the DAO's FindByCId; LoadHuyenById and LoadXaById do the same for
            // districts and communes.
            return dm_tinhDAO.Instance.FindByCId(id);
        }

        public static dm_huyen LoadHuyenById(string id)
        {
            return dm_huyenDAO.Instance.FindByCId(id);
        }

        public static dm_xa LoadXaById(string id)
        {
            return dm_xaDAO.Instance.FindByCId(id);
        }

        public static thanhpho LoadTinhByIdYenBai(string id)
        {
            // Compares the text form of each city ID with the argument and returns the first
            // match, or null.
            return thanhphoDAO.Instance.FindAll().FirstOrDefault(c => c.ID.ToString() == id);
        }

        public static quanhuyen LoadHuyenByIdYenBai(string id)
        {
            return quanhuyenDAO.Instance.FindAll().FirstOrDefault(c => c.ID.ToString() == id);
        }

        public static phuongxa LoadXaByIdYenBai(string id)
        {
            return phuongxaDAO.Instance.FindAll().FirstOrDefault(c => c.ID.ToString() == id);
        }

        public static thanhpho LoadInfoTinhByMaYenBai(string ma)
        {
            // Matches the city, district or commune by its Ma field instead of its ID.
            return thanhphoDAO.Instance.FindAll().FirstOrDefault(c => c.Ma == ma);
        }

        public static quanhuyen LoadInfoHuyenByMaYenBai(string ma)
        {
            return quanhuyenDAO.Instance.FindAll().FirstOrDefault(c => c.Ma == ma);
        }

        public static phuongxa LoadInfoXaByMaYenBai(string ma)
        {
            return phuongxaDAO.Instance.FindAll().FirstOrDefault(c => c.Ma == ma);
        }

        #region Loadd ds tỉnh/huyện/xã

        public static dm_tinh LoadTinhByMa(string MaTinh)
        {
            // Duplicates LoadTinhInfo: the first province with this code, or null.
            return dm_tinhDAO.Instance.FindAll().FirstOrDefault(c => c.ma_tinh == MaTinh);
        }
        public static dm_huyen LoadHuyenByMa(string MaHuyen)
        {
            return dm_huyenDAO.Instance.FindAll().FirstOrDefault(c => c.ma_huyen == MaHuyen);
        }
        public static dm_xa LoadXaByMa(string MaXa)
        {
            return dm_xaDAO.Instance.FindAll().FirstOrDefault(c => c.ma_xa == MaXa);
        }
        #endregion

        /// <summary>
        /// Dan toc
        /// </summary>
        public static ns_dantoc LayThongTinDanToc(int id)
        {
            // Returns the first ethnic group with this numeric ID, or null.
            List<ns_dantoc> lstBH = ns_dantocDAO.Instance.FindAll().FindAll(c => c.ID == id);
            if (lstBH != null && lstBH.Count > 0)
                return lstBH[0];
            else
                return null;
        }
        public static ns_dantoc LayThongTinDanTocTheoMa(int? id)
        {
            // The int is compared as text, so 5 becomes "5" and does not match a Ma of "05"; a
            // null id becomes "".
            List<ns_dantoc> lstBH = ns_dantocDAO.Instance.FindAll().FindAll(c => c.Ma == id.ToString());
            if (lstBH != null && lstBH.Count > 0)
                return lstBH[0];
            else
                return null;
        }

        /// <summary>
        /// load dan toc
        /// </summary>
        public static ns_dantoc LayThongTinDanToc_byMa(string ma)
        {
            List<ns_dantoc> lstBH = ns_dantocDAO.Instance.FindAll().FindAll(c => c.Ma == ma);
            if (lstBH != null && lstBH.Count > 0)
                return lstBH[0];
            else
                return null;
        }

        public static ns_dantoc FindbyMaDanToc(string Ma)
        {
            return ns_dantocDAO.Instance.FindAll().FirstOrDefault(c => c.Ma == Ma);
        }

        public static ns_dantoc LayThongTinDanToc_byId(string id)
        {
            // int.Parse runs inside the predicate for each record, so non-numeric text throws
            // FormatException once the list has any record.
            return ns_dantocDAO.Instance.FindAll().FirstOrDefault(c => c.ID == int.Parse(id));

        }

        public static bool LaDanToc(int ma)
        {
            // True when at least one ethnic group has this ID.
            List<ns_dantoc> items = ns_dantocDAO.Instance.FindAll().FindAll(c => c.ID == ma);
            if (items != null && items.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// TrinhDo
        /// </summary>
        public static ns_trinhdo LayThongTinTrinhDo(int i)
        {
            // Returns the first education level with this ID, or null; LayThongTinTonGiao does the
            // same for religions.
            List<ns_trinhdo> lstBH = ns_trinhdoDAO.Instance.FindAll().FindAll(c => c.ID == i);
            if (lstBH != null && lstBH.Count > 0)
                return lstBH[0];
            else
                return null;
        }
        /// <summary>
        ///  tôn giáo
        /// </summary>
        public static ns_tongiao LayThongTinTonGiao(int ID)
        {
            List<ns_tongiao> lstBH = ns_tongiaoDAO.Instance.FindAll().FindAll(c => c.ID == ID);
            if (lstBH != null && lstBH.Count > 0)
                return lstBH[0];
            else
                return null;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example,
        /// "a'b" becomes "a''b". Null passes through as null and concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
