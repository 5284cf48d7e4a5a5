/*
 * Converts staff records between the stored entities (the ns_ types) and the web data objects, as
 * extension methods, for staff profiles, family members, salary with contract terms, departments,
 * contract types and education levels. Each method builds a new object field by field. Text dates
 * on entities are read with ConvertCultureVN2, and nullable dates are written back with
 * ConvertDateToString or left null. The web LuongData joins a salary entity and a labour contract
 * entity, so the forward ToLuong takes both and the reverse is split into ToLuong and
 * ToHopDongLaoDong. The only shared state is the read-only separator array used by SplitName.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Web.Share.Domain;

namespace vBHXH.Web.Client.Ultils
{
    public static partial class ConvertAppObject
    {
        /// <summary>
        /// Returns the last space-separated word of a full name, for example "Nguyen Van An" gives
        /// "An". Runs of spaces add no empty words because empty entries are removed. A name made
        /// only of spaces must not be passed in, since Split then yields no entries and Last
        /// throws.
        /// </summary>
        public static string SplitName(this string hoTen)
        {
            // Null or empty input gives null rather than a word.
            if (hoTen.IsNullOrEmpty()) return null;
            return hoTen.Split(splitArray, System.StringSplitOptions.RemoveEmptyEntries).Last();            
        }
        /// <summary>
        /// The array is allocated once and reused by every call. Only the plain space separates
        /// words, so a tab stays inside a word.
        /// </summary>
        static char[] splitArray = new[] { ' ' };
        /// <summary>
        /// Maps a stored staff profile to the web form, so ns must not be null. CoDongBhxh is true
        /// for any non-null text except "False" in any letter case: "True" and "1" give true, while
        /// null and "false" give false. TinhTnn and TinhTnvk are true only for values above zero,
        /// which matches the 1 or 0 that the reverse mapping writes. TenNhanSu is not stored and is
        /// derived from HovaTen through SplitName. DiaChiHoKhauChuHo is always null here.
        /// </summary>
        public static HoSoNhanSuData ToHoSoNhanSu(this ns_hosonhansu ns)
        {
            var item = new HoSoNhanSuData
            {
                AnhCaNhan = ns.AnhCaNhan,
                ChiCoNamSinh = ns.CCNS,
                ChucDanhId = ns.ChucDanh,
                ChucVu = ns.ChucVuNew,
                ChuHoHuyenId = ns.MaHuyen_ChuHo,
                ChuHoThonId = ns.MaThon_ChuHo,
                ChuHoTinhId = ns.MaTinh_ChuHo,
                ChuHoXaId = ns.MaXa_ChuHo,
                Cmnd = ns.CMT,
                CoDongBhxh = ns.CoDongBHXH != null && !ns.CoDongBHXH.Equals("False", System.StringComparison.OrdinalIgnoreCase),
                CongTyId = ns.CongTyId,
                DanTocId = ns.DanToc,
                DiaChiHoKhau = ns.HoKhau,
                DiaChiHoKhauChuHo = null,
                DiaChiHuyenId = ns.DiaChiQuanHuyen,
                DiaChiSinhSong = ns.DiaChi,
                DiaChiTinhId = ns.DiaChiTinhThanh,
                DiaChiXaId = ns.DiaChiPhuongXa,
                DienThoai = ns.DienThoai,
                DienThoaiChuHo = ns.SoDienThoai_ChuHo,
                DoiTuongId = ns.DoiTuong,
                Email = ns.Email,
                GioiTinh = ns.GioiTinh,
                HinhThucThoiViec = ns.HinhThucThoiViec,
                HoKhauHuyenId = ns.HoKhauQuanHuyen,
                HoKhauTinhId = ns.HoKhauTinhThanh,
                HoKhauXaId = ns.HoKhauPhuongXa,
                HonNhanId = ns.HonNhan,
                HoTen = ns.HovaTen,
                HoTenChuHo = ns.HoTen_ChuHo,
                Id = ns.Ma,
                KhaiSinhHuyenId = ns.KhaiSinhQuanHuyen,
                KhaiSinhTinhId = ns.KhaiSinhTinhThanh,
                KhaiSinhXaId = ns.KhaiSinhPhuongXa,
                LoaiGiayToId = ns.LoaiGiayTo.ToLoaiGiayToWeb(),
                MaSoBhxh = ns.MaSoBHXH,
                MaSoHoGiaDinh = ns.MaSoHoGiaDinh,
                NgayCapCmnd = ns.NgayCap.ConvertCultureVN2(),
                NgayCapSoBhxh = ns.NgayCapSoBHXH.ConvertCultureVN2(),
                NgayCapTheBhyt = ns.NgayCapTheBHYT.ConvertCultureVN2(),
                NgayHetHanBhyt = ns.NgayHetHanBHYT.ConvertCultureVN2(),
                NgaySinh = ns.NgaySinh.ConvertCultureVN2(),
                NgayThoiViec = ns.NgayThoiViec.ConvertCultureVN2(),
                NgayVaoCty = ns.NgayVaoCty.ConvertCultureVN2(),
                NguoiGiamHo = ns.NguoiGiamHo,
                NoiCapCmnd = ns.NoiCap,
                NoiCapSoBhxh = ns.NoiCapSoBHXH,
                NoiKhamChuaBenh = ns.NoiKhamChuaBenh,
                NoiSinh = ns.NoiSinh,
                PhongBanId = ns.MaPhongBan,
                QuocTichId = ns.QuocTich,
                SoGiayTo = ns.SoGiayTo,
                SoSoBhxh = ns.SoSoBHXH,
                SoTheBhyt = ns.SoTheBHYT,
                TenNhanSu = ns.HovaTen.SplitName(),
                TinhKhamChuaBenhId = ns.TinhThanhNoiKCB,
                TinhTnn = ns.TinhTNN > 0,
                TinhTnvk = ns.TinhTNVK > 0,
                TinhTrangSoBhxh = ns.TinhTrangSoBHXH,
                TinhTrangTheBhyt = ns.TinhTrangTheBHYT,
                TonGiaoId = ns.TonGiao,
                TrangThaiCongTac = ns.DaNghiViec,
                TrinhDoId = ns.TrinhDo.ToString(),
                TrinhDoVanHoa = ns.TrinhDoVanHoa,
                TuNgayBhxh = ns.tuThang.ConvertCultureVN2(),
                NgayBatDauCV = ns.NgayBatDauChucVu.ConvertCultureVN2(),
                NgayKetThucCV = ns.NgayKetThucChucVu.ConvertCultureVN2()
            };
            // The result is a new object, and the entity is left unchanged.
            return item;
        }

        /// <summary>
        /// Maps a stored family member to the web form. Id is a fresh Guid on every call, so
        /// mapping the same row twice gives two different Ids. NhanVienId comes from Ma_GiaDinh.
        /// PhuThuoc compares text exactly: "Có" gives true, "Không", "False", null and empty give
        /// false, and "false" in lower case gives true. DanToc, QuocTich and SoSoBhxh are always
        /// null.
        /// </summary>
        public static GiaDinhData ToGiaDinh(this ns_hosonhansu_GiaDinh gd)
        {
            // GioiTinh is 1 for the text "Nam" or "1" and 0 for any other text or null. The
            // reverse method writes the number as text, so "Nam" comes back as "1".
            var item = new GiaDinhData
            {
                ChiCoNamSinh = gd.CCNS,
                Cmnd = gd.CMND,
                DanToc = null,
                DiaChiChiTiet = gd.DiaChi,
                GhiChu = gd.GhiChu,
                GioiTinh = gd.GioiTinh == "Nam" || gd.GioiTinh == "1" ? 1 : 0,
                HoTen = gd.HoTen,
                HuyenKhaiSinhId = gd.MaHuyen_KS,
                Id = GenerateGuid(),
                MaSoBhxh = gd.MaSoBHXH,
                NgaySinh = gd.NamSinh.ConvertCultureVN2(),
                NgheNghiep = gd.NgheNghiep,
                NhanVienId = gd.Ma_GiaDinh,
                PhuThuoc = gd.PhuThuoc.IsNotNullOrEmpty() && gd.PhuThuoc != "Không" && gd.PhuThuoc != "False",
                QuanHeId = gd.QuanHe,
                QuocTich = null,
                SoSoBhxh = null,
                TinhKhaiSinhId = gd.MaTinh_KS,
                XaKhaiSinhId = gd.MaXa_KS
            };
            return item;
        }

        /// <summary>
        /// Builds one salary row from the salary entity and the contract entity, so neither may be
        /// null. The staff id comes from the nhanVienId argument and not from either entity. Active
        /// is always true, ThoiGianThem is the current local time and Id is a new Guid. NgayKy is
        /// read with ConvertCultureVNFix2, unlike the other dates. SoHopDong and GhiChu are set to
        /// null here, so passing the result straight to ToHopDongLaoDong writes null for both.
        /// </summary>
        public static LuongData ToLuong(this ns_hosonhansu_Luong luong, string nhanVienId, ns_hosonhansu_HDLD hdld)
        {
            var item = new LuongData
            {
                Active = true,
                CacKhoanBoSung = luong.CacKhoanBoSung.ToDecimal(),
                GhiChu = null,
                HeSoLuongCoBan = luong.HSL_CB.ToDecimal(),
                HieuLucDen = hdld.HieuLucDen.ConvertCultureVN2(),
                HieuLucTu = hdld.HieuLucTu.ConvertCultureVN2(),
                Id = GenerateGuid(),
                LoaiHopDong = hdld.LoaiHopDong,
                MucLuong = luong.MucLuong.ToDecimal(),
                NgayKy = hdld.NgayKy.ConvertCultureVNFix2(),
                NhanVienId = nhanVienId,
                PhuCapChucVu = luong.PC_CV.ToDecimal(),
                PhuCapLuong = luong.PC_Luong.ToDecimal(),
                PhuCapThamNienNghe = luong.PC_TNN.ToDecimal(),
                PhuCapThamNienVuotKhung = luong.PC_TNVK.ToDecimal(),
                SoHopDong = null,
                ThoiGianThem = System.DateTime.Now,
                TuyChonMucDong = luong.TuyChonMucDong
            };
            // The caller owns the new object. Nothing here is cached.
            return item;
        }

        /// <summary>
        /// Maps the web profile back to a new entity. Each nullable date becomes null or its
        /// ConvertDateToString text. TinhTnn and TinhTnvk become 1 or 0. TenNhanSu is not written
        /// back because the forward mapping derives it from HovaTen.
        /// </summary>
        public static ns_hosonhansu ToHoSoNhanSu(this HoSoNhanSuData ns)
        {
            // CoDongBHXH is set to bool.ToString(), "True" or "False", and never null. The forward
            // mapping reads "False" back as false.
            // GioiTinh falls back to 0 when missing, and DaNghiViec falls back to 0.
            var item = new ns_hosonhansu
            {
                AnhCaNhan = ns.AnhCaNhan,
                CCNS = ns.ChiCoNamSinh,
                ChucDanh = ns.ChucDanhId,
                ChucVuNew = ns.ChucVu,
                MaHuyen_ChuHo = ns.ChuHoHuyenId,
                MaThon_ChuHo = ns.ChuHoThonId,
                MaTinh_ChuHo = ns.ChuHoTinhId,
                MaXa_ChuHo = ns.ChuHoXaId,
                CMT = ns.Cmnd,
                CoDongBHXH = ns.CoDongBhxh.ToString(),
                CongTyId = ns.CongTyId,
                DanToc = ns.DanTocId,
                HoKhau = ns.DiaChiHoKhau,
                DiaChiQuanHuyen = ns.DiaChiHuyenId,
                DiaChi = ns.DiaChiSinhSong,
                DiaChiTinhThanh = ns.DiaChiTinhId,
                DiaChiPhuongXa = ns.DiaChiXaId,
                DienThoai = ns.DienThoai,
                SoDienThoai_ChuHo = ns.DienThoaiChuHo,
                DoiTuong = ns.DoiTuongId,
                Email = ns.Email,
                GioiTinh = ns.GioiTinh.GetValueOrDefault(),
                HinhThucThoiViec = ns.HinhThucThoiViec,
                HoKhauQuanHuyen = ns.HoKhauHuyenId,
                HoKhauTinhThanh = ns.HoKhauTinhId,
                HoKhauPhuongXa = ns.HoKhauXaId,
                HonNhan = ns.HonNhanId,
                HovaTen = ns.HoTen,
                HoTen_ChuHo = ns.HoTenChuHo,
                Ma = ns.Id,
                KhaiSinhQuanHuyen = ns.KhaiSinhHuyenId,
                KhaiSinhTinhThanh = ns.KhaiSinhTinhId,
                KhaiSinhPhuongXa = ns.KhaiSinhXaId,
                LoaiGiayTo = ns.LoaiGiayToId,
                MaSoBHXH = ns.MaSoBhxh,
                MaSoHoGiaDinh = ns.MaSoHoGiaDinh,
                NgayCap = ns.NgayCapCmnd == null ? null : ns.NgayCapCmnd.Value.ConvertDateToString(),
                NgayCapSoBHXH = ns.NgayCapSoBhxh == null ? null : ns.NgayCapSoBhxh.Value.ConvertDateToString(),
                NgayCapTheBHYT = ns.NgayCapTheBhyt == null ? null : ns.NgayCapTheBhyt.Value.ConvertDateToString(),
                NgayHetHanBHYT = ns.NgayHetHanBhyt == null ? null : ns.NgayHetHanBhyt.Value.ConvertDateToString(),
                NgaySinh = ns.NgaySinh == null ? null : ns.NgaySinh.Value.ConvertDateToString(),
                NgayThoiViec = ns.NgayThoiViec == null ? null : ns.NgayThoiViec.Value.ConvertDateToString(),
                NgayVaoCty = ns.NgayVaoCty == null ? null : ns.NgayVaoCty.Value.ConvertDateToString(),
                NguoiGiamHo = ns.NguoiGiamHo,
                NoiCap = ns.NoiCapCmnd,
                NoiCapSoBHXH = ns.NoiCapSoBhxh,
                NoiKhamChuaBenh = ns.NoiKhamChuaBenh,
                NoiSinh = ns.NoiSinh,
                MaPhongBan = ns.PhongBanId,
                QuocTich = ns.QuocTichId,
                SoGiayTo = ns.SoGiayTo,
                SoSoBHXH = ns.SoSoBhxh,
                SoTheBHYT = ns.SoTheBhyt,
                TinhThanhNoiKCB = ns.TinhKhamChuaBenhId,
                TinhTNN = ns.TinhTnn ? 1 : 0,
                TinhTNVK = ns.TinhTnvk ? 1 : 0,
                TinhTrangSoBHXH = ns.TinhTrangSoBhxh,
                TinhTrangTheBHYT = ns.TinhTrangTheBhyt,
                TonGiao = ns.TonGiaoId,
                DaNghiViec = (int)(ns.TrangThaiCongTac ?? 0),
                TrinhDoVanHoa = ns.TrinhDoVanHoa,
                tuThang = ns.TuNgayBhxh == null ? null : ns.TuNgayBhxh.Value.ConvertDateToString(),
                NgayBatDauChucVu = ns.NgayBatDauCV == null ? null : ns.NgayBatDauCV.Value.ConvertDateToString(),
                NgayKetThucChucVu = ns.NgayKetThucCV == null ? null : ns.NgayKetThucCV.Value.ConvertDateToString()
            };
            // Fields that are not set here keep the entity's defaults.
            return item;
        }
        /// <summary>
        /// Reverse family mapping. PhuThuoc becomes "Có" only when the flag is true and "Không" for
        /// false or null, while the forward mapping treats any non-empty text other than "Không" or "False" as dependent.
        /// </summary>
        public static ns_hosonhansu_GiaDinh ToGiaDinh(this GiaDinhData gd)
        {
            // GioiTinh is written as its number in text, so 1 becomes "1", which the forward
            // mapping reads back as 1. Null stays null, and the forward mapping reads null as 0.
            // Ma_GiaDinh receives NhanVienId, and the web Id is not stored.
            var item = new ns_hosonhansu_GiaDinh
            {
                CCNS = gd.ChiCoNamSinh,
                CMND = gd.Cmnd,
                DiaChi = gd.DiaChiChiTiet,
                GhiChu = gd.GhiChu,
                GioiTinh = gd.GioiTinh == null ? null : gd.GioiTinh.ToString(),
                HoTen = gd.HoTen,
                MaHuyen_KS = gd.HuyenKhaiSinhId,
                MaSoBHXH = gd.MaSoBhxh,
                NamSinh = gd.NgaySinh == null ? null : gd.NgaySinh.Value.ConvertDateToString(),
                NgheNghiep = gd.NgheNghiep,
                Ma_GiaDinh = gd.NhanVienId,
                PhuThuoc = gd.PhuThuoc == null ? "Không" : gd.PhuThuoc.Value ? "Có" : "Không",
                QuanHe = gd.QuanHeId,
                MaTinh_KS = gd.TinhKhaiSinhId,
                MaXa_KS = gd.XaKhaiSinhId
            };
            return item;
        }
        /// <summary>
        /// Writes only the salary half of LuongData. The contract half goes through
        /// ToHopDongLaoDong, and both use NhanVienId as their key. Each nullable decimal becomes
        /// null or decimal.ToString() text, which uses the current thread culture, so 4.5 can be
        /// written as "4,5" under a culture that uses a comma as its decimal separator. Id, Active
        /// and ThoiGianThem are not stored.
        /// </summary>
        public static ns_hosonhansu_Luong ToLuong(this LuongData luong)
        {
            var item = new ns_hosonhansu_Luong
            {
                CacKhoanBoSung = luong.CacKhoanBoSung == null ? null : luong.CacKhoanBoSung.ToString(),
                HSL_CB = luong.HeSoLuongCoBan == null ? null : luong.HeSoLuongCoBan.ToString(),
                MucLuong = luong.MucLuong == null ? null : luong.MucLuong.ToString(),
                Ma_Luong = luong.NhanVienId,
                PC_CV = luong.PhuCapChucVu == null ? null : luong.PhuCapChucVu.ToString(),
                PC_Luong = luong.PhuCapLuong == null ? null : luong.PhuCapLuong.ToString(),
                PC_TNN = luong.PhuCapThamNienNghe == null ? null : luong.PhuCapThamNienNghe.ToString(),
                PC_TNVK = luong.PhuCapThamNienVuotKhung == null ? null : luong.PhuCapThamNienVuotKhung.ToString(),
                TuyChonMucDong = luong.TuyChonMucDong
            };
            return item;
        }
        /// <summary>
        /// Writes the contract half of LuongData, keyed by NhanVienId in Ma_HDLD just as ToLuong
        /// keys Ma_Luong. Null dates stay null, and other dates become ConvertDateToString text.
        /// </summary>
        public static ns_hosonhansu_HDLD ToHopDongLaoDong(this LuongData luong)
        {
            var item = new ns_hosonhansu_HDLD
            {
                HieuLucDen = luong.HieuLucDen == null ? null : luong.HieuLucDen.Value.ConvertDateToString(),
                HieuLucTu = luong.HieuLucTu == null ? null : luong.HieuLucTu.Value.ConvertDateToString(),
                GhiChu = luong.GhiChu,
                SoHopDong = luong.SoHopDong,
                LoaiHopDong = luong.LoaiHopDong,
                NgayKy = luong.NgayKy == null ? null : luong.NgayKy.Value.ConvertDateToString(),
                Ma_HDLD = luong.NhanVienId
            };
            return item;
        }
        /// <summary>
        /// Builds a department entity with ID and ChaId fixed at 0. The parent is linked only by
        /// its code in MaPBCha.
        /// </summary>
        public static ns_phongban ToPhongBan(this PhongBanData phongBan)
        {
            var item = new ns_phongban
            {
                MaPBCha = phongBan.MaPbCha,
                ChaId = 0,
                CongTyId = phongBan.CongTyId,
                ID = 0,
                Ma = phongBan.Ma,
                Ten = phongBan.Ten
            };
            return item;
        }

        /// <summary>
        /// The reverse mapping copies only the codes, name and company, and drops the numeric ID
        /// and ChaId.
        /// </summary>
        public static PhongBanData ToPhongBan(this ns_phongban phongBan)
        {
            var item = new PhongBanData
            {
                MaPbCha = phongBan.MaPBCha,
                CongTyId = phongBan.CongTyId,
                Ma = phongBan.Ma,
                Ten = phongBan.Ten
            };
            return item;
        }
        /// <summary>
        /// Each call returns a new random Guid in "D" format: 32 lower-case hex digits in
        /// hyphenated groups, 36 characters in all.
        /// </summary>
        private static string GenerateGuid() { return System.Guid.NewGuid().ToString("D"); }

        /// <summary>
        /// Maps contract types one to one, in list order, and stamps congtyId on each item. An
        /// empty list gives an empty list, and a null list throws on ForEach.
        /// </summary>
        public static List<HopDongLaoDongData> ToHopDongLaoDong(this List<ns_hopdong> hds, string congtyId)
        {
            var results = new List<HopDongLaoDongData>();
            hds.ForEach(dt =>
                {
                    var hd = new HopDongLaoDongData();
                    // The numeric ID becomes its text form, for example 7 becomes "7".
                    hd.Id = dt.ID.ToString();
                    hd.CongTyId = congtyId;
                    hd.Ten = dt.Ten;
                    hd.ThoiGian = dt.ThoiGian;
                    hd.TiLe = dt.TiLe;
                    // The text "Có", or "True" as the contract list stores it, sets TinhBaoHiem.
                    // Any other text or a null value gives false.
                    hd.TinhBaoHiem = dt.TinhBaoHiem == "Có" || dt.TinhBaoHiem == "True" ? true : false ;
                    results.Add(hd);
                }
            );
            return results;
        }

        /// <summary>
        /// Follows the same pattern for education levels, copying only the ID as text, the name and
        /// the given company id. Input order is kept, and an empty list gives an empty list.
        /// </summary>
        public static List<TrinhDoData> ToTrinhDo(this List<ns_trinhdo> hds, string congtyId)
        {
            var results = new List<TrinhDoData>();
            hds.ForEach(dt =>
            {
                var hd = new TrinhDoData();
                hd.Id = dt.ID.ToString();
                hd.CongTyId = congtyId;
                hd.Ten = dt.Ten;
                results.Add(hd);
            }
            );
            return results;
        }

    }
}
