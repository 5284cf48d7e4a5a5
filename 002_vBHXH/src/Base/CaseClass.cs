/*
 * Keeps shared lookup data and small UI helpers for the rest of the application in one static
 * partial class. When the type first initializes, the static field initializers create every list
 * and map empty. The static constructor then resolves each catalogue service from the IoC
 * container and calls LoadList last, so LoadList can use the services and find the lists already
 * created. Many lists and maps are public and mutable, and any code in the program can read or
 * change them. The two tab helpers use one static image field, and GetIdSortC70 turns a code and
 * an id string into an integer sort key.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using vBHXH.Properties;
using vBHXH.Utils;
using DataTable = System.Data.DataTable;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// Readonly service fields can be assigned only by the static constructor. If a Resolve
        /// call throws, the fields later in the constructor's sequence stay null for the rest of
        /// the process.
        /// </summary>
        private static readonly Ins_trinhdoService InsTrinhdoService;
        private static readonly Idm_BenhDaiNgayService IbenhdaingayService;
        private static readonly Idm_NganHangService InganhangService;
        private static readonly Ins_tongiaoService InsTongiaoService;
        private static readonly Ins_dantocService InsDantocService;
        private static readonly IbenhvienService _ibenhvienService;
        private static readonly IthanhphoService IthanhphoService;
        private static readonly Idm_tinhService IdmTinhService;
        private static readonly IquanhuyenService IquanhuyenService;
        private static readonly IphuongxaService IphuongxaService;
        private static readonly Idanhmuc_quocgiaService IdanhmucQuocgiaService;
        private static readonly Idanhmuc_tinhtrangHNService IdanhmucTinhtrangHnService;
        private static readonly Idm_phuonganService _idm_phuonganService;
        private static readonly Idm_vungLTTService _idm_vungLTTService;
        private static readonly Idm_muchuongBHYTService _idm_muchuongBHYTService;
        private static readonly Idm_quocgiaService IDmQuocgiaService;
        private static readonly Idm_huyenService _idm_huyenService;
        private static readonly Idm_xaService _idm_xaService;
        private static readonly Idm_thonService _idm_thonService;
        private static readonly Idm_hosoService _idm_hosoService;
        private static readonly Idm_tokhaiService _idm_tokhaiService;
        private static readonly Idm_benhvienService _idm_benhvienService;
        private static readonly Idm_cqBHXHService _idm_cqBHXHService;
        private static readonly Idanhmuc_cqquanlyBHXHHNService _idanhmuc_cqquanlyBHXHHNServiceService;
        private static readonly Idm_cqqlmapService _dmcqqlmapSrv;
        private static readonly Idm_phuongan_BHXHTNService _idm_phuongan_bhxhtnService;
        private static readonly Ins_phongbanService InsPhongbanService;
        /// <summary>
        /// Unlike the readonly service fields, this field and the three other non-readonly
        /// Ins_hosonhansu services can be reassigned after the static constructor has run.
        /// </summary>
        private static Ins_hosonhansuService _insHosonhansuService;
        private static readonly Ins_chucdanhService IchucdanhService;
        private static Ins_hosonhansu_LuongService _insHosonhansuLuongService;
        private static readonly Ins_chucvuService InsChucvuService;
        private static Ins_hosonhansu_HDLDService _nsHosonhansuHdldService;
        private static Ins_hosonhansu_GiaDinhService _nsHosonhansuGiaDinhService;
        private static readonly Ins_doituongService _ins_doituongService;
        private static readonly Idm_KhoiKCBService _idm_KhoiKCBService;
        private static readonly Idm_NhomHuongC2Service _idmNhomHuongsrv;
        /// <summary>
        /// Every public list starts empty when the type initializes and is shared by all callers.
        /// Content added or removed anywhere is seen everywhere.
        /// </summary>
        public static List<MucLuongToiThieuVung> lstLuong = new List<MucLuongToiThieuVung>();
        // THAI SAN
        public static List<LoaiGiayTo> lstBienPhapTranhThai = new List<LoaiGiayTo>();
        public static List<LoaiGiayTo> lstLoaiGiayTo = new List<LoaiGiayTo>();
        public static List<LoaiDoiTuong> lstLoaiDoiTuong = new List<LoaiDoiTuong>();
        public static List<LoaiDoiTuong> lstPTNhanKetQua = new List<LoaiDoiTuong>();
        public static List<LoaiDoiTuong> lstPTDong = new List<LoaiDoiTuong>();
        public static List<MoiQuanHe> lstDoiTuongThamGia = new List<MoiQuanHe>();
        public static List<LoaiGiayTo> lstDieuChinh_PhatSinh = new List<LoaiGiayTo>();
        public static List<MoiQuanHe> lstPhauThuatThai32 = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstChaNghiChamCon = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstNghiDuongThai = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstMangThaiHo = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstMoiQuanHe = new List<MoiQuanHe>();
        public static List<Loai> lstLoai = new List<Loai>();
        public static List<MoiQuanHe> phuongthucBHYT = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstPhuongAnBHYT = new List<MoiQuanHe>();
        public static List<LoaiGiayTo> lstHinhThucSinh = new List<LoaiGiayTo>();
        public static List<LoaiGiayTo> lstCCNS = new List<LoaiGiayTo>();
        public static List<MoiQuanHe> lstTuyenBenhVien = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstHinhThucNhan = new List<MoiQuanHe>();
        //OM DAU - TNLD
        public static List<MoiQuanHe> lstNhomHuongAll = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstNhomHuong = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstNhomHuong2 = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstNhomHuong3 = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstDieuKiemSinhCon = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstDieuKienKhamThai = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstDieuKienLamViec = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstGDYK = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstDinhKem = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstThuTuc = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstKemHSGiay = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstCoGiamChet = new List<MoiQuanHe>();
        //TNLD
        public static List<MoiQuanHe> lstNhomChucVu = new List<MoiQuanHe>();
        // HDLD
        public static List<MoiQuanHe> lstLoaiHDLD = new List<MoiQuanHe>();
        public static List<MoiQuanHe> lstHinhThucNhan2 = new List<MoiQuanHe>();
        /// <summary>
        /// Holds seven entries in a fixed order: index 0 is "Thứ 2" and index 6 is "Chủ nhật". Code
        /// that maps a position to a label relies on this order.
        /// </summary>
        public static List<String> lstNgayNghiTuan = new List<String> { "Thứ 2", "Thứ 3", "Thứ 4", "Thứ 5", "Thứ 6", "Thứ 7", "Chủ nhật" };
        public static String MucLuongCS = "HỆ SỐ 730,000 ĐỒNG";
        /// <summary>
        /// Has no initializer, so it stays null until some code assigns it. Callers must check for
        /// null before they enumerate it.
        /// </summary>
        public static List<string> QuanHeUpdates;
        /// <summary>
        /// Maps a string key to a list of strings. It starts empty and has no entries until code
        /// elsewhere adds them.
        /// </summary>
        public static Dictionary<string, List<string>> mapMucHuongBHYT_DoiTuong = new Dictionary<string, List<string>>();

        /// <summary>
        /// Runs once, before the first use of any CaseClass member. By then all static field
        /// initializers in the class have run, including those declared below it, so every list
        /// exists. Any exception from Resolve or LoadList is caught and shown, not rethrown, so no
        /// TypeInitializationException occurs. The class stays usable, with the services from the
        /// failing call onward left null and the lists possibly only partly filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CaseClass()
        {
            try
            {
                InganhangService = IoC.Resolve<Idm_NganHangService>();
                IbenhdaingayService = IoC.Resolve<Idm_BenhDaiNgayService>();
                InsTrinhdoService = IoC.Resolve<Ins_trinhdoService>();
                InsTongiaoService = IoC.Resolve<Ins_tongiaoService>();
                InsDantocService = IoC.Resolve<Ins_dantocService>();
                _ibenhvienService = IoC.Resolve<IbenhvienService>();
                IthanhphoService = IoC.Resolve<IthanhphoService>();
                IdmTinhService = IoC.Resolve<Idm_tinhService>();
                IquanhuyenService = IoC.Resolve<IquanhuyenService>();
                IphuongxaService = IoC.Resolve<IphuongxaService>();
                IdanhmucQuocgiaService = IoC.Resolve<Idanhmuc_quocgiaService>();
                IDmQuocgiaService = IoC.Resolve<Idm_quocgiaService>();
                IdanhmucTinhtrangHnService = IoC.Resolve<Idanhmuc_tinhtrangHNService>();
                _insHosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
                IchucdanhService = IoC.Resolve<Ins_chucdanhService>();
                InsPhongbanService = IoC.Resolve<Ins_phongbanService>();
                _insHosonhansuLuongService = IoC.Resolve<Ins_hosonhansu_LuongService>();
                InsChucvuService = IoC.Resolve<Ins_chucvuService>();
                _nsHosonhansuHdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
                _nsHosonhansuGiaDinhService = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
                _idm_phuonganService = IoC.Resolve<Idm_phuonganService>();
                _idm_vungLTTService = IoC.Resolve<Idm_vungLTTService>();
                _idm_muchuongBHYTService = IoC.Resolve<Idm_muchuongBHYTService>();
                _idm_hosoService = IoC.Resolve<Idm_hosoService>();
                _idm_tokhaiService = IoC.Resolve<Idm_tokhaiService>();
                _idm_benhvienService = IoC.Resolve<Idm_benhvienService>();
                _idm_cqBHXHService = IoC.Resolve<Idm_cqBHXHService>();
                _idm_huyenService = IoC.Resolve<Idm_huyenService>();
                _idm_xaService = IoC.Resolve<Idm_xaService>();
                _idm_thonService = IoC.Resolve<Idm_thonService>();
                _ins_doituongService = IoC.Resolve<Ins_doituongService>();
                _idanhmuc_cqquanlyBHXHHNServiceService = IoC.Resolve<Idanhmuc_cqquanlyBHXHHNService>();
                _dmcqqlmapSrv = IoC.Resolve<Idm_cqqlmapService>();
                _idm_phuongan_bhxhtnService = IoC.Resolve<Idm_phuongan_BHXHTNService>();
                _idmNhomHuongsrv = IoC.Resolve<Idm_NhomHuongC2Service>();
                _idm_KhoiKCBService = IoC.Resolve<Idm_KhoiKCBService>();
                // Called only after every service field has been assigned, because it runs last in
                // the try block. If it moved earlier, the services it uses could still be null.
                LoadList();
            }
            catch (Exception ex)
            {
                // Shows the error and swallows it, so execution leaves the static constructor
                // normally even after a failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// These two initializers run in the order they are written, so myAssembly is set before
        /// myStream reads from it. GetManifestResourceStream returns null when no resource has the
        /// name given by MainResource.txtImageError.
        /// </summary>
        private static Assembly myAssembly = Assembly.GetExecutingAssembly();
        private static Stream myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
        /// <summary>
        /// One image slot shared by all SetIconOnTab calls. Each call overwrites it, so it holds
        /// only the image chosen by the most recent call.
        /// </summary>
        private static Image bmp = null;
        /// <summary>
        /// Private caches start empty and non-null, so LoadList and the other members can add to
        /// them or read them without null checks.
        /// </summary>
        private static List<dm_NhomHuongC2> _lstdmNhomHuongC2 = new List<dm_NhomHuongC2>();
        private static List<dm_huyen> _lstdm_huyens = new List<dm_huyen>();
        private static List<dm_xa> _lstdm_xas = new List<dm_xa>();
        private static List<dm_thon> _lstdm_thons = new List<dm_thon>();
        private static List<dm_phuongan> _lstdm_phuongans = new List<dm_phuongan>();
        private static List<dm_vungLTT> _lstdm_vungLTTs = new List<dm_vungLTT>();
        private static List<dm_phuongan_BHXHTN> _lstdm_phuongans_bhxhtn = new List<dm_phuongan_BHXHTN>();
        private static List<dm_benhvien> _lstdm_benhviens = new List<dm_benhvien>();
        private static List<dm_cqBHXH> _lstdm_cqBHXHs = new List<dm_cqBHXH>();
        private static List<danhmuc_cqquanlyBHXHHN> _lstdanhmuc_cqquanlyBHXHHNs = new List<danhmuc_cqquanlyBHXHHN>();
        private static List<dm_muchuongBHYT> _lstdm_muchuongBHYTs = new List<dm_muchuongBHYT>();
        private static List<dm_hoso> _lstdm_hosos = new List<dm_hoso>();
        private static List<dm_tokhai> _lstdm_tokhais = new List<dm_tokhai>();
        private static List<benhvien> _lstBenhviens = new List<benhvien>();
        private static List<dm_NganHang> _lstNganHang = new List<dm_NganHang>();
        private static List<dm_BenhDaiNgay> _lstBenhDaiNgay = new List<dm_BenhDaiNgay>();
        private static List<dm_benhvien> _lstBenhviens2 = new List<dm_benhvien>();
        /// <summary>
        /// Each public PropertyDefault map sits beside the private list of the same entity type and
        /// starts empty.
        /// </summary>
        public static PropertyDefault<thanhpho> mapThanhPho = new PropertyDefault<thanhpho>();
        private static List<thanhpho> _lstThanhphos = new List<thanhpho>();
        public static PropertyDefault<dm_tinh> mapTinh = new PropertyDefault<dm_tinh>();
        private static List<dm_tinh> _lstTinhs = new List<dm_tinh>();
        public static PropertyDefault<quanhuyen> mapQuanHuyen = new PropertyDefault<quanhuyen>();
        private static List<quanhuyen> _lstQuanhuyens = new List<quanhuyen>();
        public static PropertyDefault<phuongxa> mapPhuongXa = new PropertyDefault<phuongxa>();
        private static List<phuongxa> _lstPhuongXas = new List<phuongxa>();
        private static List<ns_dantoc> _lstDantocs = new List<ns_dantoc>();
        private static List<danhmuc_tinhtrangHN> _lstTinhTrangHonNhan = new List<danhmuc_tinhtrangHN>();
        private static List<ns_trinhdo> _lstnsNsTrinhdos = new List<ns_trinhdo>();
        private static List<ns_tongiao> _lstNsTongiaos = new List<ns_tongiao>();
        private static List<danhmuc_tinhtrangHN> _lstDanhmucTinhtrangHns = new List<danhmuc_tinhtrangHN>();
        private static List<danhmuc_quocgia> _lstQuocgias = new List<danhmuc_quocgia>();
        private static List<dm_quocgia> _dmQuocgias = new List<dm_quocgia>();
        private static List<ns_chucvu> _lstNsChucvu = new List<ns_chucvu>();
        private static List<ns_doituong> _lstNsDoiTuong = new List<ns_doituong>();
        private static List<dm_KhoiKCB> _lstKCB = new List<dm_KhoiKCB>();
        private static List<ns_chucdanh> _lstNsChucdanhs = new List<ns_chucdanh>();
        private static List<ns_phongban> _lstNsPhongban = new List<ns_phongban>();
        private static List<danhmuc_tempbaocao> _lstdanhmuc_tempbaocao = new List<danhmuc_tempbaocao>();

        /// <summary>
        /// Sets the same icon on all four appearance states of the tab, so the icon does not change
        /// when the tab is hovered or selected. "com_tan" and "error_icon_24" (a tab with errors)
        /// show the error image. Any other type, including null, clears the icon on all four states.
        /// </summary>
        public static void SetIconOnTab(this Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControl, string type = null)
        {
            // Reset first, so any type the switch does not match leaves bmp null and clears the
            // tab's image. Without this, the previous call's image would carry over.
            bmp = null;
            switch (type)
            {
                case "com_tan":
                case "error_icon_24":
                    bmp = Resources.Untitled_21;
                    break;
                default:
                    break;
            }
            // The same value goes to all four appearance states. If one were skipped, the tab
            // would show an old icon in that state.
            tabPageControl.Tab.Appearance.Image = bmp;
            tabPageControl.Tab.ActiveAppearance.Image = bmp;
            tabPageControl.Tab.ClientAreaAppearance.Image = bmp;
            tabPageControl.Tab.HotTrackAppearance.Image = bmp;
        }

        /// <summary>
        /// Sets ImageAlpha to Opaque on the same four appearance states that SetIconOnTab fills, so
        /// those icons draw without transparency. Only direct child controls of uTab that are
        /// UltraTabPageControl are visited.
        /// </summary>
        public static void SetImageAlphaDisplayIcon(Infragistics.Win.UltraWinTabControl.UltraTabControl uTab)
        {
            foreach (Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControl in uTab.Controls.OfType<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>())
            {
                // A page control with no Tab would throw on the property chain below, so it is
                // skipped.
                if (tabPageControl.Tab == null)
                    continue;
                tabPageControl.Tab.Appearance.ImageAlpha = Infragistics.Win.Alpha.Opaque;
                tabPageControl.Tab.ActiveAppearance.ImageAlpha = Infragistics.Win.Alpha.Opaque;
                tabPageControl.Tab.ClientAreaAppearance.ImageAlpha = Infragistics.Win.Alpha.Opaque;
                tabPageControl.Tab.HotTrackAppearance.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            }
        }

        /// <summary>
        /// Builds a sort key that groups rows into three bands by code: a ma containing "DMT" gets
        /// base 10,000,000, one containing "MP" gets 40,000,000, and all others get 70,000,000. The
        /// converted IdC70 is then added to the base. A null ma throws at Contains, and Contains is
        /// case-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIdSortC70(string ma, string IdC70)
        {
            // "DMT" is tested first, so a code containing both "DMT" and "MP" falls in the first
            // band. For example, ma "X-MP" with IdC70 "25" gives 40,000,000 + 25 = 40,000,025,
            // which sorts after every "DMT" key whose id is below 30,000,000. The bands stay apart
            // only while ids are below 30,000,000.
            var x = ma.Contains("DMT") ? 10000000 + ConvertProcess.ToInt(IdC70) :
                ma.Contains("MP") ? 40000000 + ConvertProcess.ToInt(IdC70) : 70000000 + ConvertProcess.ToInt(IdC70);
            return x;
        }
    }
}
