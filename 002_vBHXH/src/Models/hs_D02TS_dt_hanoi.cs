/*
 * Builds a view model that copies every scalar field of a D02TS detail row from a source row, then
 * adds related records found through services resolved from the IoC container. The copy runs
 * first, so the lookups can use the copied keys IdRef, MANN and MVLuongToiThieu. The personnel
 * record found by MANN starts a second stage. That stage fetches the salary record and the
 * province, district and commune catalogue entries for two addresses: the contact address and the
 * household registration address. A lookup with no match leaves its property null, so callers must
 * null-check each related property.
 */
using System.Linq;

namespace vBHXH.Models
{

    /// <summary>
    /// Inherits from the domain row instead of wrapping it, so an instance can be passed wherever
    /// hs_D02TS_dt is expected and still carry the related records below.
    /// </summary>
    public  class hs_D02TS_dt_hanoi:nhibernateCor.Domain.hs_D02TS_dt
    {

        /// <summary>
        /// Declaration row with the same IdRef whose HoTen equals the source's MANN; null when no
        /// row matches.
        /// </summary>
        public nhibernateCor.Domain.hs_TK01TS_dt TK01 { get; set; }
        /// <summary>
        /// Personnel record whose Ma equals MANN; the salary and address lookups run only when this
        /// is found.
        /// </summary>
        public nhibernateCor.Domain.ns_hosonhansu HSNS{ get; set; }
        /// <summary>
        /// Salary record whose MaNhanVien equals HSNS.ID, not MANN.
        /// </summary>
        public nhibernateCor.Domain.ns_hosonhansu_Luong HSL{ get; set; }
        /// <summary>
        /// Region entry whose ma_vung equals MVLuongToiThieu; null when the code has no catalogue
        /// entry.
        /// </summary>
        public nhibernateCor.Domain.dm_vungLTT vungltt{ get; set; }
        /// <summary>
        /// dmtinh, dmhuyen and dmxa resolve the personnel record's contact address from its DiaChi
        /// codes.
        /// </summary>
        public nhibernateCor.Domain.dm_tinh dmtinh { get; set; }
        public nhibernateCor.Domain.dm_huyen dmhuyen { get; set; }
        public nhibernateCor.Domain.dm_xa dmxa { get; set; }
        /// <summary>
        /// dmhktinh, dmhkhuyen and dmhkxa resolve the household registration address from the
        /// HoKhau codes.
        /// </summary>
        public nhibernateCor.Domain.dm_tinh dmhktinh { get; set; }
        public nhibernateCor.Domain.dm_huyen dmhkhuyen { get; set; }
        public nhibernateCor.Domain.dm_xa dmhkxa { get; set; }
        /// <summary>
        /// Copies each field one by one, so a field added to the base class but not listed here
        /// stays at its default. Passing a null source throws a NullReferenceException on the first
        /// assignment. Every construction repeats all the service lookups below.
        /// </summary>
        public hs_D02TS_dt_hanoi(nhibernateCor.Domain.hs_D02TS_dt source )
        {
            this.BackColor = source.BackColor;
            this.BHYT_DN = source.BHYT_DN;
            this.BHYT_TN = source.BHYT_TN;
            this.Bold = source.Bold;
            this.CalcID = source.CalcID;
            this.ChiCoNamSinh = source.ChiCoNamSinh;
            this.ChucVu = source.ChucVu;
            this.CT01 = source.CT01;
            this.CT02 = source.CT02;
            this.CT03 = source.CT03;
            this.CT04 = source.CT04;
            this.CT05 = source.CT05;
            this.CT06 = source.CT06;
            this.CT07 = source.CT07;
            this.CT07B = source.CT07B;
            this.CT08 = source.CT08;
            this.CT09 = source.CT09;
            this.CT10 = source.CT10;
            this.CT11 = source.CT11;
            this.CT12 = source.CT12;
            this.CT12B = source.CT12B;
            this.CT13 = source.CT13;
            this.CT14 = source.CT14;
            this.CT15 = source.CT15;
            this.CT16 = source.CT16;
            this.CT17 = source.CT17;
            this.CT18 = source.CT18;
            this.CT19 = source.CT19;
            this.CT20 = source.CT20;
            this.CT21 = source.CT21;
            this.CT22 = source.CT22;
            this.CT23 = source.CT23;
            this.CT24 = source.CT24;
            this.CT25 = source.CT25;
            this.CT26 = source.CT26;
            this.CT27 = source.CT27;
            this.CT28 = source.CT28;
            this.CT29 = source.CT29;
            this.CT30 = source.CT30;
            this.CT31 = source.CT31;
            this.CT32 = source.CT32;
            this.CT33 = source.CT33;
            this.CT34 = source.CT34;
            this.CT35 = source.CT35;
            this.CT36 = source.CT36;
            this.CT37 = source.CT37;
            this.CT38 = source.CT38;
            this.CT39 = source.CT39;
            this.CT40 = source.CT40;
            this.CT41 = source.CT41;
            this.CT42 = source.CT42;
            this.CT43 = source.CT43;
            this.CT44 = source.CT44;
            this.CT45 = source.CT45;
            this.CT46 = source.CT46;
            this.CT47 = source.CT47;
            this.CT48 = source.CT48;
            this.CT49 = source.CT49;
            this.CT50 = source.CT50;
            this.CT51 = source.CT51;
            this.CT52 = source.CT52;
            this.CT53 = source.CT53;
            this.DACOSO = source.DACOSO;
            this.DACOSOBool = source.DACOSOBool;
            this.DANTOC = source.DANTOC;
            this.DenThangNam = source.DenThangNam;
            this.DIACHI = source.DIACHI;
            this.DIACHIPHUONGXA = source.DIACHIPHUONGXA;
            this.DIACHIQUANHUYEN = source.DIACHIQUANHUYEN;
            this.DIACHITINH = source.DIACHITINH;
            this.Error = source.Error;
            this.GhiChu = source.GhiChu;
            this.GIOITINH = source.GIOITINH;
            this.HAVEBHXH = source.HAVEBHXH;
            this.HeSoLuong = source.HeSoLuong;
            this.HOKHAU = source.HOKHAU;
            this.HOKHAUPHUONGXA = source.HOKHAUPHUONGXA;
            this.HOKHAUQUANHUYEN = source.HOKHAUQUANHUYEN;
            this.HOKHAUTINH = source.HOKHAUTINH;
            this.HoSoId = source.HoSoId;
            this.HSL_DK = source.HSL_DK;
            this.ID = source.ID;
            this.IdMas = source.IdMas;
            this.IdRef = source.IdRef;
            this.Level = source.Level;
            this.Loai = source.Loai;
            this.LoaiHienThi = source.LoaiHienThi;
            this.LoaiTinhToan = source.LoaiTinhToan;
            this.MANN = source.MANN;
            this.MA_BV = source.MA_BV;
            this.MA_TINH = source.MA_TINH;
            this.MA_TINHCMT = source.MA_TINHCMT;
            this.ML_DK = source.ML_DK;
            this.Move = source.Move;
            this.MType = source.MType;
            this.MucDong = source.MucDong;
            this.NGAYCMND = source.NGAYCMND;
            this.NGAYSINH = source.NGAYSINH;
            this.NOICAP = source.NOICAP;
            this.NOIKHAIPHUONGXA = source.NOIKHAIPHUONGXA;
            this.NOIKHAIQUANHUYEN = source.NOIKHAIQUANHUYEN;
            this.NOIKHAITINH = source.NOIKHAITINH;
            this.PA = source.PA;
            this.PC1_DK = source.PC1_DK;
            this.PC2_DK = source.PC2_DK;
            this.PC3_DK = source.PC3_DK;
            this.PC4_DK = source.PC4_DK;
            this.PC5 = source.PC5;
            this.PC5_DK = source.PC5_DK;
            this.PhuCapCV = source.PhuCapCV;
            this.PhuCapKhac = source.PhuCapKhac;
            this.PhuCapTNN = source.PhuCapTNN;
            this.PhuCapTNVK = source.PhuCapTNVK;
            this.SOCMND = source.SOCMND;
            this.SoDinhDanh = source.SoDinhDanh;
            this.STT = source.STT;
            this.STT_CT01 = source.STT_CT01;
            this.TENNN = source.TENNN;
            this.TGBHXH = source.TGBHXH;
            this.TINHLAI = source.TINHLAI;
            this.TINHLAIBool = source.TINHLAIBool;
            this.TraThe = source.TraThe;
            this.TraTheBool = source.TraTheBool;
            this.TuThangNam = source.TuThangNam;
            this.TyleDong = source.TyleDong;
            this.MaNhanVien = source.MaNhanVien;
            this.MVSinhSong = source.MVSinhSong;
            this.MVLuongToiThieu = source.MVLuongToiThieu;

            #region Custom Code


            // The services come from the static IoC container when the object is built, so the
            // container must be set up before any instance is created.
            var ltk01  = nhibernateHlp.IoC.Resolve <nhibernateCor.IService.Ihs_TK01TS_dtService> ();
            var hsns = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();

            var hsl = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_LuongService>();
            var ltt = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_vungLTTService>();
            // FirstOrDefault takes the first of several matches and returns null when none match.
            this.TK01 = ltk01.GetAll().Where(x => x.IdRef == source.IdRef && x.HoTen == source.MANN).
                FirstOrDefault();
            this.HSNS = hsns.GetAll().Where(x => x.Ma == source.MANN).FirstOrDefault();
            this.vungltt  = ltt.GetAll().Where(x=> x.ma_vung == source.MVLuongToiThieu).FirstOrDefault();
            // Guards the second stage. Without a personnel record there are no address codes, so
            // HSL and all six address properties stay null.
            if (HSNS != null && hsns.ToString().Count() > 0)
            {
                this.HSL = hsl.GetAll().Where(x => x.MaNhanVien == HSNS.ID).FirstOrDefault();
                var tinh = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_tinhService>();
                var huyen = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_huyenService>();
                var xa = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_xaService>();
                this.dmtinh = tinh.GetAll().Where(x => x.ma_tinh == HSNS.DiaChiTinhThanh).FirstOrDefault();
                // A district must match the province code as well, and a commune must match all
                // three codes. For example, a commune whose ma_xa matches but whose ma_tinh
                // differs from DiaChiTinhThanh is not chosen.
                this.dmhuyen = huyen.GetAll().Where(x => x.ma_tinh == HSNS.DiaChiTinhThanh && x.ma_huyen == HSNS.DiaChiQuanHuyen).FirstOrDefault();
                this.dmxa = xa.GetAll().Where(x => x.ma_xa == HSNS.DiaChiPhuongXa && x.ma_tinh == HSNS.DiaChiTinhThanh && x.ma_huyen == HSNS.DiaChiQuanHuyen).FirstOrDefault();

                // Repeats the same three-level lookup with the HoKhau codes and reuses the three
                // services resolved above.
                this.dmhktinh = tinh.GetAll().Where(x => x.ma_tinh == HSNS.HoKhauTinhThanh).FirstOrDefault();
                this.dmhkhuyen= huyen.GetAll().Where(x => x.ma_tinh == HSNS.HoKhauTinhThanh && x.ma_huyen == HSNS.HoKhauQuanHuyen).FirstOrDefault();
                this.dmhkxa = xa.GetAll().Where(x => x.ma_tinh == HSNS.HoKhauTinhThanh && x.ma_huyen == HSNS.HoKhauQuanHuyen && x.ma_xa == HSNS.HoKhauPhuongXa).FirstOrDefault();
            }
            #endregion

        }
    }
}
