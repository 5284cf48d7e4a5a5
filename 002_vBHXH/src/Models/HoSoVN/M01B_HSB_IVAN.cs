/*
 * Plain data classes, nested in M01B_HSB_IVAN, that hold one M01B-HSB dossier with no behaviour of
 * their own. M01B_HSB is the root: it holds ThongTinKhac for the unit, NoiDung for the rows, and
 * Cky. NoiDung splits the rows into PhatSinh for new claims and DieuChinh for adjusted ones. Each
 * of those holds three lists, one per benefit, and the list's element type decides which row shape
 * is used. Every row value is a string except STT, which is an int, so dates, counts and codes are
 * neither parsed nor checked anywhere in this file.
 */
using System;
using System.Collections.Generic;

namespace vBHXH.Models.HoSoVN
{
    /// <summary>
    /// The M01B-HSB dossier (sickness, maternity and recovery claims, QĐ 166) as the gateway's
    /// XML message: ThongTinKhac about the unit, then in NoiDung the new claims (PhatSinh) and
    /// the adjusted ones (DieuChinh), each split by benefit.
    /// </summary>
    public class M01B_HSB_IVAN
    {
        /// <summary>
        /// Root of the dossier: code that fills it sets ThongTinKhac, NoiDung and Cky.
        /// </summary>
        public class M01B_HSB
        {
            public ThongTinKhac ThongTinKhac { get; set; }
            public NoiDung NoiDung { get; set; }
            /// <summary>
            /// Cky is a plain string stored alongside the content. Nothing in this class sets,
            /// reads or checks it.
            /// </summary>
            public String Cky { get; set; }
        }

        /// <summary>
        /// This nested NoiDung is referenced as M01B_HSB_IVAN.NoiDung. It is a separate type from
        /// vBHXH.Models.NoiDung, which is the registration body, so a using directive alone can
        /// resolve to the wrong one.
        /// </summary>
        public class NoiDung
        {
            public PhatSinh PhatSinh { get; set; }
            public DieuChinh DieuChinh { get; set; }
        }

        /// <summary>
        /// New claims: sickness rows go in CheDoOmDau, maternity rows in CheDoThaiSan and recovery
        /// rows in CheDoDuongSuc. Each list uses the full claim row type for its benefit.
        /// </summary>
        public class PhatSinh
        {
            public List<LaoDongOmDau> CheDoOmDau { get; set; }
            public List<LaoDongThaiSan> CheDoThaiSan { get; set; }
            public List<LaoDongDuongSuc> CheDoDuongSuc { get; set; }
        }

        /// <summary>
        /// Adjustments use the DC row types, which carry fewer circumstance fields but add the
        /// already-settled batch, the reason for the change and the earlier approved start date.
        /// </summary>
        public class DieuChinh
        {
            public List<LaoDongOmDauDC> CheDoOmDau { get; set; }
            public List<LaoDongThaiSanDC> CheDoThaiSan { get; set; }
            public List<LaoDongDuongSucDC> CheDoDuongSuc { get; set; }
        }

        /// <summary>
        /// Unit-level data sent once for the whole dossier. Like the vBHXH.Models.ThongTinKhac used
        /// on receipts, it is a different type that happens to share the name.
        /// </summary>
        public class ThongTinKhac
        {
            public String MaDonVi { get; set; }
            public String SoDienThoai { get; set; }
            public String SoTaiKhoan { get; set; }
            public String MoTai { get; set; }
            public String ChiNhanh { get; set; }
            public String ThuTruongDonVi { get; set; }
            public String KemHoSoGiay { get; set; }
            public String LyDoGiaiTrinh { get; set; }
            public String DotXetDuyet { get; set; }
        }

        /// <summary>
        /// Full sickness claim row. It shares its leading identity fields and its trailing payment
        /// fields (DotBoSung through GhiChu) with the maternity and recovery rows. There is no
        /// common base class, so a shared field has to be added to each of the three types
        /// separately.
        /// </summary>
        public class LaoDongOmDau
        {
            /// <summary>
            /// STT is the only int here, so an unset row keeps the default 0 rather than null.
            /// </summary>
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String SoSeriCT { get; set; }
            public String TuyenBenhVien { get; set; }
            /// <summary>
            /// TuNgay, DenNgay and TuNgayDonVi are strings. Their date format is fixed by the code
            /// that fills them, not by this class.
            /// </summary>
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TuNgayDonVi { get; set; }
            public String NgaySinhCon { get; set; }
            public String TheBHYTCuaCon { get; set; }
            public String SoCon { get; set; }
            public String MaBenhDaiNgay { get; set; }
            public String TenBenh { get; set; }
            /// <summary>
            /// TongSoNgay is not derived from TuNgay and DenNgay. A range from the 1st to the 5th
            /// can carry any count, for example "5", exactly as it was given.
            /// </summary>
            public String TongSoNgay { get; set; }
            public String NgayNghiTuan { get; set; }
            public String DieuKienLamViec { get; set; }
            public String NghiDuongThai { get; set; }
            public String DotBoSung { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
        }

        /// <summary>
        /// The three adjustment row types (this one, LaoDongThaiSanDC and LaoDongDuongSucDC) have
        /// the same 17 members in the same order. A change to one should be made to all three to
        /// keep them aligned.
        /// </summary>
        public class LaoDongOmDauDC
        {
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TongSoNgay { get; set; }
            public String DotDaGiaiQuyet { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
            /// <summary>
            /// LyDoDieuChinh and TuNgayDuyetTruoc exist only on the adjustment rows, not on the
            /// claim rows.
            /// </summary>
            public String LyDoDieuChinh { get; set; }
            public String TuNgayDuyetTruoc { get; set; }
        }

        /// <summary>
        /// Widest row type: beyond the shared fields, it holds pregnancy, birth and adoption
        /// details plus the child's and mother's identifiers, cards and death dates.
        /// </summary>
        public class LaoDongThaiSan
        {
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String SoSeriCT { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TuNgayDonVi { get; set; }
            public String NgaySinhCon { get; set; }
            public String SoCon { get; set; }
            /// <summary>
            /// SoCCHoacThaiCL, PhauThuatThai32 and the other circumstance fields are strings too,
            /// so any flags among them are not typed as bool.
            /// </summary>
            public String SoCCHoacThaiCL { get; set; }
            public String DieuKienKhamThai { get; set; }
            public String BienPhapKHHGD { get; set; }
            public String TuoiThai { get; set; }
            public String DieuKienSinhCon { get; set; }
            public String NghiDuongThai { get; set; }
            public String ChaNghiChamCon { get; set; }
            public String NgayNhanCon { get; set; }
            public String NgayDiLamThucTe { get; set; }
            public String NgayConChet { get; set; }
            public String NgayMeChet { get; set; }
            public String MangThaiHo { get; set; }
            public String NgayKetLuan { get; set; }
            public String MasoBHXHCuaCon { get; set; }
            public String MasoBHXHCuaMe { get; set; }
            public String TheBHYTCuaCon { get; set; }
            public String TheBHYTCuaMe { get; set; }
            public String SoCMNDCuaMe { get; set; }
            public String PhiGiamDinhYKhoa { get; set; }
            public String SoBHXHNND { get; set; }
            public String PhauThuatThai32 { get; set; }
            public String TongSoNgay { get; set; }
            public String NgayNghiTuan { get; set; }
            public String DotBoSung { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
        }

        public class LaoDongThaiSanDC
        {
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TongSoNgay { get; set; }
            public String DotDaGiaiQuyet { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
            public String LyDoDieuChinh { get; set; }
            public String TuNgayDuyetTruoc { get; set; }
        }

        /// <summary>
        /// Recovery claim row: it adds the return-to-work date, the assessment date and the
        /// impairment rate on top of the shared fields.
        /// </summary>
        public class LaoDongDuongSuc
        {
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String SoSeriCT { get; set; }
            /// <summary>
            /// The lowercase "v" in NgayTroLaiLamviec is part of the property name. Changing its
            /// case gives a different property, and any code or output that uses the current name
            /// would no longer match.
            /// </summary>
            public String NgayTroLaiLamviec { get; set; }
            public String NgayGiamDinh { get; set; }
            /// <summary>
            /// TyLeSuyGiam is kept as a string, so the rate is not parsed or range-checked here.
            /// </summary>
            public String TyLeSuyGiam { get; set; }
            public String TongSoNgay { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TuNgayDonVi { get; set; }
            public String DotBoSung { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
        }

        /// <summary>
        /// Same member list as LaoDongOmDauDC and LaoDongThaiSanDC. It stays a separate type only
        /// so that DieuChinh.CheDoDuongSuc has its own element type.
        /// </summary>
        public class LaoDongDuongSucDC
        {
            public int STT { get; set; }
            public String MaNhomHuong { get; set; }
            public String SoBHXH { get; set; }
            public String SoCMND { get; set; }
            public String HoTen { get; set; }
            public String TuNgay { get; set; }
            public String DenNgay { get; set; }
            public String TongSoNgay { get; set; }
            public String DotDaGiaiQuyet { get; set; }
            public String HinhThucNhan { get; set; }
            public String SoTaiKhoan { get; set; }
            public String TenChuTaiKhoan { get; set; }
            public String MaNganHang { get; set; }
            public String MaNhanVien { get; set; }
            public String GhiChu { get; set; }
            public String LyDoDieuChinh { get; set; }
            public String TuNgayDuyetTruoc { get; set; }
        }
    }
}
