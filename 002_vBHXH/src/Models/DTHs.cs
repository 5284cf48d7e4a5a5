/*
 * Defines view models for display and document output. HSG_623_01BB holds a set of text fields,
 * and HSG_623_01BB_Word reaches it through Content.hsg01bb. Each constructor creates the next
 * object in that chain, so the chain is never null right after construction. hs_D02TS_959_dt_VN
 * builds an extended copy of an hs_D02TS_959_dt record by copying the base fields from a source
 * instance, then resolving data services from the IoC container to look up the matching staff
 * record and wage-zone entry. The container must be configured before that constructor runs.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Models
{
    /// <summary>
    /// Every field is a string, so any dates, times or counts stored here are already formatted
    /// text, and this class does no conversion or validation.
    /// </summary>
    public class HSG_623_01BB 
    {
        public string thoigian { get; set; }
        public string macqql1 { get; set; }
        public string tencongty { get; set; }
        public string madonvi{ get; set;}
        public string tongsogiao{ get; set;}
        public string sobhxh { get; set;}
        public string sotobia{ get; set;}
        public string macqql2 { get; set; }
        public string tongsogiaott{ get; set;}
        public string sobhxhtt{ get; set;}
        public string sotobiatt { get; set;}
        public string sopgn{ get; set;}
        public string ngaypgn { get; set;}
        public string gio { get; set;}
        public string ngay { get; set; }
    }
    public class HSG_623_01BB_Word
    {
        public Contents01bb Content { get; set; }
        /// <summary>
        /// Creating Content here, together with the Contents01bb constructor, lets callers write
        /// Content.hsg01bb.someField on a new instance without null checks.
        /// </summary>
        public HSG_623_01BB_Word()
        {
            Content = new Contents01bb();
        }
    }
    public class Contents01bb
    {
        public HSG_623_01BB hsg01bb { get; set; }
        public Contents01bb()
        {
            hsg01bb = new HSG_623_01BB();
        }

    }
    /// <summary>
    /// Adds lookup objects to the base record. The constructor below fills only HSNS and vungltt,
    /// so the other lookup properties keep their default null until something assigns them.
    /// </summary>
    public class hs_D02TS_959_dt_VN : hs_D02TS_959_dt
    {
        public hs_TK01TS_959_dt TK01 { get; set; }
        public ns_hosonhansu HSNS { get; set; }
        public ns_hosonhansu_Luong HSL { get; set; }
        public dm_vungLTT vungltt { get; set; }
        public dm_tinh dmtinh { get; set; }
        public dm_huyen dmhuyen { get; set; }
        public dm_xa dmxa { get; set; }
        public dm_tinh dmhktinh { get; set; }
        public dm_huyen dmhkhuyen { get; set; }
        public dm_xa dmhkxa { get; set; }
        /// <summary>
        /// source must not be null, because its first member access would throw
        /// NullReferenceException. Base properties are assigned one by one, so a property added to
        /// hs_D02TS_959_dt is not carried over unless a matching line is added here.
        /// </summary>
        public hs_D02TS_959_dt_VN(hs_D02TS_959_dt source)
        {
            //Thong tin tham gia
            this.BackColor = source.BackColor;
            BHYT_DN = source.BHYT_DN;
            BHYT_TN = source.BHYT_TN;
            Bold = source.Bold;
            CalcID = source.CalcID;
            ChiCoNamSinh = source.ChiCoNamSinh;
            ChucVu = source.ChucVu;
            CT01 = source.CT01;
            CT02 = source.CT02;
            CT03 = source.CT03;
            CT04 = source.CT04;
            CT05 = source.CT05;
            CT06 = source.CT06;
            CT07 = source.CT07;
            CT07B = source.CT07B;
            CT08 = source.CT08;
            CT09 = source.CT09;
            CT10 = source.CT10;
            CT11 = source.CT11;
            CT12 = source.CT12;
            CT12B = source.CT12B;
            CT13 = source.CT13;
            CT14 = source.CT14;
            CT15 = source.CT15;
            CT16 = source.CT16;
            CT17 = source.CT17;
            CT18 = source.CT18;
            CT19 = source.CT19;
            CT20 = source.CT20;
            CT21 = source.CT21;
            CT22 = source.CT22;
            CT23 = source.CT23;
            CT24 = source.CT24;
            CT25 = source.CT25;
            CT26 = source.CT26;
            CT27 = source.CT27;
            CT28 = source.CT28;
            CT29 = source.CT29;
            CT30 = source.CT30;
            CT31 = source.CT31;
            CT32 = source.CT32;
            CT33 = source.CT33;
            CT34 = source.CT34;
            CT35 = source.CT35;
            CT36 = source.CT36;
            CT37 = source.CT37;
            CT38 = source.CT38;
            CT39 = source.CT39;
            CT40 = source.CT40;
            CT41 = source.CT41;
            CT42 = source.CT42;
            CT43 = source.CT43;
            CT44 = source.CT44;
            CT45 = source.CT45;
            CT46 = source.CT46;
            CT47 = source.CT47;
            CT48 = source.CT48;
            CT49 = source.CT49;
            CT50 = source.CT50;
            CT51 = source.CT51;
            CT52 = source.CT52;
            CT53 = source.CT53;
            DACOSO = source.DACOSO;
            DACOSOBool = source.DACOSOBool;
            DANTOC = source.DANTOC;
            DenThangNam = source.DenThangNam;
            DIACHI = source.DIACHI;
            DIACHIPHUONGXA = source.DIACHIPHUONGXA;
            DIACHIQUANHUYEN = source.DIACHIQUANHUYEN;
            DIACHITINH = source.DIACHITINH;
            Error = source.Error;
            GhiChu = source.GhiChu;
            GIOITINH = source.GIOITINH;
            HAVEBHXH = source.HAVEBHXH;
            HeSoLuong = source.HeSoLuong;
            HOKHAU = source.HOKHAU;
            HOKHAUPHUONGXA = source.HOKHAUPHUONGXA;
            HOKHAUQUANHUYEN = source.HOKHAUQUANHUYEN;
            HOKHAUTINH = source.HOKHAUTINH;
            HoSoId = source.HoSoId;
            HSL_DK = source.HSL_DK;
            ID = source.ID;
            IdMas = source.IdMas;
            IdRef = source.IdRef;
            Level = source.Level;
            Loai = source.Loai;
            LoaiHienThi = source.LoaiHienThi;
            LoaiTinhToan = source.LoaiTinhToan;
            MANN = source.MANN;
            MA_BV = source.MA_BV;
            MA_TINH = source.MA_TINH;
            MA_TINHCMT = source.MA_TINHCMT;
            ML_DK = source.ML_DK;
            Move = source.Move;
            MType = source.MType;
            MucDong = source.MucDong;
            NGAYCMND = source.NGAYCMND;
            NGAYSINH = source.NGAYSINH;
            NOICAP = source.NOICAP;
            NOIKHAIPHUONGXA = source.NOIKHAIPHUONGXA;
            NOIKHAIQUANHUYEN = source.NOIKHAIQUANHUYEN;
            NOIKHAITINH = source.NOIKHAITINH;
            PA = source.PA;
            PC1_DK = source.PC1_DK;
            PC2_DK = source.PC2_DK;
            PC3_DK = source.PC3_DK;
            PC4_DK = source.PC4_DK;
            PC5 = source.PC5;
            PC5_DK = source.PC5_DK;
            PhuCapCV = source.PhuCapCV;
            PhuCapKhac = source.PhuCapKhac;
            PhuCapTNN = source.PhuCapTNN;
            PhuCapTNVK = source.PhuCapTNVK;
            SOCMND = source.SOCMND;
            SoDinhDanh = source.SoDinhDanh;
            STT = source.STT;
            STT_CT01 = source.STT_CT01;
            TENNN = source.TENNN;
            TGBHXH = source.TGBHXH;
            TINHLAI = source.TINHLAI;
            TINHLAIBool = source.TINHLAIBool;
            TraThe = source.TraThe;
            TraTheBool = source.TraTheBool;
            TuThangNam = source.TuThangNam;
            TyleDong = source.TyleDong;
            MaNhanVien = source.MaNhanVien;
            MVSinhSong = source.MVSinhSong;
            MVLuongToiThieu = source.MVLuongToiThieu;
            TinhKS = source.TinhKS;
            HuyenKS = source.HuyenKS;
            XaKS = source.XaKS;
            TinhLai = source.TinhLai;
            QuocTich = source.QuocTich;
            CV_PBBool = source.CV_PBBool;
            // Services are resolved at each construction, so building a list of these objects
            // repeats the resolution and every GetAll call below once per item.
            var TK01Service = IoC.Resolve<Ihs_TK01TS_959_dtService>();
            var HSNSService = IoC.Resolve<Ins_hosonhansuService>();
            var HSLService = IoC.Resolve<Ins_hosonhansu_LuongService>();
            var VungLTTService = IoC.Resolve<Idm_vungLTTService>();
            var _TinhService = IoC.Resolve<Idm_tinhService>();
            var _HuyenService = IoC.Resolve<Idm_huyenService>();
            var _XaService = IoC.Resolve<Idm_xaService>();
            var dsTK01 = TK01Service.GetAll();
            // Picks the staff record whose Ma equals the source's MANN. FirstOrDefault returns
            // null when nothing matches, and the first record in GetAll's order when several
            // match. HSNS can therefore be null, and callers must check it before use.
            HSNS = HSNSService.GetAll().Where(x => x.Ma == source.MANN).FirstOrDefault();
            var dsHSL = HSLService.GetAll();
            // Uses the same pattern for the wage zone by comparing ma_vung with MVLuongToiThieu.
            // vungltt is null when no entry carries that code, so a record whose zone code is not
            // in the list ends up with no zone object.
            vungltt = VungLTTService.GetAll().Where(x=>x.ma_vung == source.MVLuongToiThieu).FirstOrDefault();
        }
    }
}
