/*
 * Carries one detail row of the M01 HSB 166 claim for upload by data-contract serialisation. The
 * contract has an empty XML namespace, every member is a DataMember with an explicit Order, and
 * each element is named after its property. HsODM01Hsb166DtData and HsTSM01Hsb166DtData derive
 * from this class and add no members, so a member added, removed or renumbered here changes all
 * three contracts at once. Dates, day counts and codes travel as strings exactly as set. Only
 * counts, type flags and amounts are typed.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_M01_HSB_166_dt row of Loai 3 (recovery, DS) as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsDSM01Hsb166DtData", Namespace = "")]
    public class HsDSM01Hsb166DtData
    {
        /// <summary>
        /// The Order values run from 1 to 79 with no gaps. The data-contract serialiser writes the
        /// elements in that order and reads them in that order, so a member inserted in the middle
        /// shifts every element after it.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string MaNhomHuong { get; set; }

        [DataMember(Order = 4)]
        public virtual string MaNhomHuongC2 { get; set; }

        [DataMember(Order = 5)]
        public virtual string SoBHXH { get; set; }

        [DataMember(Order = 6)]
        public virtual string SoCMND { get; set; }

        [DataMember(Order = 7)]
        public virtual string M01Detail { get; set; }

        [DataMember(Order = 8)]
        public virtual string HoTen { get; set; }

        [DataMember(Order = 9)]
        public virtual string SoSeriCT { get; set; }

        [DataMember(Order = 10)]
        public virtual string TuyenBenhVien { get; set; }

        /// <summary>
        /// TuNgay, DenNgay and the other date members are plain strings, so their format is
        /// whatever the caller set; nothing here converts or checks it.
        /// </summary>
        [DataMember(Order = 11)]
        public virtual string TuNgay { get; set; }

        [DataMember(Order = 12)]
        public virtual string DenNgay { get; set; }

        [DataMember(Order = 13)]
        public virtual string TuNgayDonVi { get; set; }

        [DataMember(Order = 14)]
        public virtual string NgaySinhCon { get; set; }

        [DataMember(Order = 15)]
        public virtual string TheBHYTCuaCon { get; set; }

        /// <summary>
        /// SoCon is nullable, so when it is left unset it is written as a nil element rather than
        /// as 0.
        /// </summary>
        [DataMember(Order = 16)]
        public virtual int? SoCon { get; set; }

        [DataMember(Order = 17)]
        public virtual string MaBenhDaiNgay { get; set; }

        [DataMember(Order = 18)]
        public virtual string TenBenh { get; set; }

        /// <summary>
        /// TongSoNgay is a string, unlike the int? counts around it, so it carries whatever text
        /// was set and is not summed or range-checked here.
        /// </summary>
        [DataMember(Order = 19)]
        public virtual string TongSoNgay { get; set; }

        [DataMember(Order = 20)]
        public virtual string NgayNghiTuan { get; set; }

        [DataMember(Order = 21)]
        public virtual string DieuKienLamViec { get; set; }

        [DataMember(Order = 22)]
        public virtual string NghiDuongThai { get; set; }

        [DataMember(Order = 23)]
        public virtual string DotBoSung { get; set; }

        [DataMember(Order = 24)]
        public virtual string DuyetSai { get; set; }

        [DataMember(Order = 25)]
        public virtual string HinhThucNhan { get; set; }

        [DataMember(Order = 26)]
        public virtual string SoTaiKhoan { get; set; }

        [DataMember(Order = 27)]
        public virtual string TenChuTaiKhoan { get; set; }

        [DataMember(Order = 28)]
        public virtual string MaTinh_NH { get; set; }

        [DataMember(Order = 29)]
        public virtual string MaNganhang { get; set; }

        [DataMember(Order = 30)]
        public virtual string MaNhanVien { get; set; }

        [DataMember(Order = 31)]
        public virtual string ChiTieuXacDinh { get; set; }

        [DataMember(Order = 32)]
        public virtual string GhiChu { get; set; }

        [DataMember(Order = 33)]
        public virtual int? SoCCHoacThaiCL { get; set; }

        [DataMember(Order = 34)]
        public virtual string DieuKienKhamThai { get; set; }

        [DataMember(Order = 35)]
        public virtual string BienPhapKHHGD { get; set; }

        [DataMember(Order = 36)]
        public virtual int? TuoiThai { get; set; }

        [DataMember(Order = 37)]
        public virtual string DieuKienSinhCon { get; set; }

        [DataMember(Order = 38)]
        public virtual string ChaNghiChamCon { get; set; }

        [DataMember(Order = 39)]
        public virtual string NgayNhanCon { get; set; }

        [DataMember(Order = 40)]
        public virtual string NgayDiLamThucTe { get; set; }

        [DataMember(Order = 41)]
        public virtual string NgayConChet { get; set; }

        [DataMember(Order = 42)]
        public virtual string NgayMeChet { get; set; }

        [DataMember(Order = 43)]
        public virtual string MangThaiHo { get; set; }

        [DataMember(Order = 44)]
        public virtual string NgayKetLuan { get; set; }

        [DataMember(Order = 45)]
        public virtual string MasoBHXHCuaCon { get; set; }

        [DataMember(Order = 46)]
        public virtual string MasoBHXHCuaMe { get; set; }

        [DataMember(Order = 47)]
        public virtual string TheBHYTCuaMe { get; set; }

        [DataMember(Order = 48)]
        public virtual string SoCMNDCuaMe { get; set; }

        [DataMember(Order = 49)]
        public virtual string PhiGiamDinhYKhoa { get; set; }

        [DataMember(Order = 50)]
        public virtual string SoBHXHNND { get; set; }

        [DataMember(Order = 51)]
        public virtual string PhauThuatThai32 { get; set; }

        [DataMember(Order = 52)]
        public virtual string NgayTroLaiLamviec { get; set; }

        [DataMember(Order = 53)]
        public virtual string NgayGiamDinh { get; set; }

        [DataMember(Order = 54)]
        public virtual int? TyLeSuyGiam { get; set; }

        /// <summary>
        /// Loai is nullable, so a row serialised with no type set carries nil here; the OD and TS
        /// subclasses are empty and do not set it themselves.
        /// </summary>
        [DataMember(Order = 55)]
        public virtual int? Loai { get; set; }

        /// <summary>
        /// PhatSinh_DieuChinh is a plain int, so it is written for every row, and it reads back as
        /// 0 when its element is missing from the input.
        /// </summary>
        [DataMember(Order = 56)]
        public virtual int PhatSinh_DieuChinh { get; set; }

        [DataMember(Order = 57)]
        public virtual string DotDaGiaiQuyet { get; set; }

        [DataMember(Order = 58)]
        public virtual string LyDoDieuChinh { get; set; }

        [DataMember(Order = 59)]
        public virtual string TuNgayDuyetTruoc { get; set; }

        /// <summary>
        /// OM through CY are nine non-nullable int flags written for every row, and each defaults
        /// to 0. Nothing here keeps them consistent with each other or with Loai.
        /// </summary>
        [DataMember(Order = 60)]
        public virtual int OM { get; set; }

        [DataMember(Order = 61)]
        public virtual int OD { get; set; }

        [DataMember(Order = 62)]
        public virtual int TS { get; set; }

        [DataMember(Order = 63)]
        public virtual int CC { get; set; }

        [DataMember(Order = 64)]
        public virtual int SAY { get; set; }

        [DataMember(Order = 65)]
        public virtual int DS { get; set; }

        [DataMember(Order = 66)]
        public virtual int KH { get; set; }

        [DataMember(Order = 67)]
        public virtual int SK { get; set; }

        [DataMember(Order = 68)]
        public virtual int CY { get; set; }

        /// <summary>
        /// SoTien and DieuChinhTangGiam are decimal?, so amounts keep their exact decimal digits,
        /// and null goes out as nil, not as 0.
        /// </summary>
        [DataMember(Order = 69)]
        public virtual decimal? SoTien { get; set; }

        [DataMember(Order = 70)]
        public virtual decimal? DieuChinhTangGiam { get; set; }

        [DataMember(Order = 71)]
        public virtual string HoVaTenThanhVien { get; set; }

        [DataMember(Order = 72)]
        public virtual string LoaiHSB { get; set; }

        [DataMember(Order = 73)]
        public virtual string MaLyDoBienDongName { get; set; }

        [DataMember(Order = 74)]
        public virtual string MaSoNguoiHuong { get; set; }

        [DataMember(Order = 75)]
        public virtual string MaThe { get; set; }

        [DataMember(Order = 76)]
        public virtual string NgayBienDong { get; set; }

        /// <summary>
        /// STT is a non-nullable int, so a row whose position was never set goes out as 0.
        /// </summary>
        [DataMember(Order = 77)]
        public virtual int STT { get; set; }

        /// <summary>
        /// CongTyId ties the row to its company as text. Each upload contract here ends with
        /// CongTyId followed by IsApp.
        /// </summary>
        [DataMember(Order = 78)]
        public virtual string CongTyId { get; set; }

        /// <summary>
        /// IsApp is a non-nullable bool, so it is false unless set and is written on every row.
        /// </summary>
        [DataMember(Order = 79)]
        public virtual bool IsApp { get; set; }
    }
}
