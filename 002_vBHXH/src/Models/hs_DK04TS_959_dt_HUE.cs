/*
 * Builds a view model that copies the fields of a DK04 (959) detail row from a source row and
 * attaches the matching TK01 (959) row, found through a service resolved from the IoC container.
 * The copy runs first, and the lookup then uses the source's IdRef, MapTK01 and MaNV. When no TK01
 * row matches, TK01 stays null.
 */
using System.Linq;

namespace vBHXH.Models
{
    /// <summary>
    /// Inherits from the domain row so an instance can be used in its place while also carrying
    /// TK01.
    /// </summary>
    public class hs_DK04TS_959_dt_HUE : nhibernateCor.Domain.hs_DK04_959_dt
    {
        /// <summary>
        /// Linked declaration row chosen in the constructor, or null.
        /// </summary>
        public nhibernateCor.Domain.hs_TK01TS_959_dt TK01 { get; set; }
        /// <summary>
        /// Copies fields one by one; a base field not listed here keeps its default, and a null
        /// source throws.
        /// </summary>
        public hs_DK04TS_959_dt_HUE(nhibernateCor.Domain.hs_DK04_959_dt source)
        {
            this.CCNS = source.CCNS;
            this.ChiCoNamSinh = source.ChiCoNamSinh;
            this.CMT = source.CMT;
            this.DiaChi_HK = source.DiaChi_HK;
            this.DiaChi_LH = source.DiaChi_LH;
            this.GhiChu = source.GhiChu;
            this.GioiTinh = source.GioiTinh;
            this.HoTen = source.HoTen;
            this.Huyen_HK = source.Huyen_HK;
            this.Huyen_KS = source.Huyen_KS;
            this.Huyen_LH = source.Huyen_LH;
            this.ID = source.ID;
            this.IdRef = source.IdRef;
            this.MaBenhVienKCB = source.MaBenhVienKCB;
            this.MaHoGiaDinh = source.MaHoGiaDinh;
            this.MapTK01 = source.MapTK01;
            this.MaThon = source.MaThon;
            this.MaTinhKCB = source.MaTinhKCB;
            this.MaVung = source.MaVung;
            this.MaXa = source.MaXa;
            this.MucHuongBHYT = source.MucHuongBHYT;
            this.NgaySinh = source.NgaySinh;
            this.NgayThuTien = source.NgayThuTien;
            this.PhuongAn = source.PhuongAn;
            this.QuocTich = source.QuocTich;
            this.SoDinhDanh = source.SoDinhDanh;
            this.SoThangDong = source.SoThangDong;
            this.SothutuHGD = source.SothutuHGD;
            this.SothutuNguoiThamGia = source.SothutuNguoiThamGia;
            this.SoTienDong = source.SoTienDong;
            this.TenChuHo = source.TenChuHo;
            this.TenHuyen = source.TenHuyen;
            this.TenThon = source.TenThon;
            this.TenTinh = source.TenTinh;
            this.TenXa = source.TenXa;
            this.Tinh_HK = source.Tinh_HK;
            this.Tinh_KS = source.Tinh_KS;
            this.Tinh_LH = source.Tinh_LH;
            this.Xa_HK = source.Xa_HK;
            this.Xa_KS = source.Xa_KS;
            this.Xa_LH = source.Xa_LH;
            this.SoKCB = source.SoKCB;
           
            this.MaPB = source.MaPB;
            this.TuThang = source.TuThang;
            this.DenThang = source.DenThang;
            this.DanToc = source.DanToc;
            this.MaNV = source.MaNV;
            this.TenTinhKCB = source.TenTinhKCB;
            this.TenBenhVienKCB = source.TenBenhVienKCB;

            #region Custom Code


            var ltk01 = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_959_dtService>();
            // A row matches when its IdRef is the same and either its MapDK04 equals MapTK01 or
            // its SoDinhDanh equals MaNV. The first match in sequence order wins, so a MapDK04
            // link is not preferred over an identifier match.
            this.TK01 = ltk01.GetAll().Where(x => x.IdRef == source.IdRef && (x.MapDK04 == source.MapTK01 || x.SoDinhDanh == source.MaNV)).
                FirstOrDefault();


            #endregion


        }
    }
}
