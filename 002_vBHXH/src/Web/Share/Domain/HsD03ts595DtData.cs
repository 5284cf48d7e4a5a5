/*
 * Holds one detail row of the D03 form, which DataContractSerializer writes as elements in the
 * empty namespace, in DataMember Order 1 to 83. Several small numeric columns here are nullable
 * ints (GioiTinh, Loai, Siselact, STT), so an absent value stays null instead of becoming 0. By
 * contrast, hs_D03TS_id and ID_RefKekhai are plain ints that default to 0. The other columns,
 * apart from the bool IsApp, are text and pass through unchanged. The class holds no logic, so any
 * relation between fields must be kept by the code that fills it.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_D03TS_595_dt row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsD03ts595DtData", Namespace = "")]
    public class HsD03ts595DtData
    {
        /// <summary>
        /// From order 3 to 81 the members follow their names roughly alphabetically. Inserting a
        /// member inside that range means renumbering everything after it, while appending at order
        /// 84 keeps the existing sequence.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        /// <summary>
        /// KyKeKhaiId is text. The int ID_RefKekhai at order 28 is a separate member, and nothing
        /// here keeps the two in step.
        /// </summary>
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string BraverixTinh { get; set; }

        [DataMember(Order = 4)]
        public virtual string CCNS { get; set; }

        [DataMember(Order = 5)]
        public virtual string CheckChuHo { get; set; }

        [DataMember(Order = 6)]
        public virtual string ChiMeTruocGhiTang { get; set; }

        [DataMember(Order = 7)]
        public virtual string CMND { get; set; }

        [DataMember(Order = 8)]
        public virtual string CoGiamChet { get; set; }

        [DataMember(Order = 9)]
        public virtual string CT01 { get; set; }

        [DataMember(Order = 10)]
        public virtual string DaCoPhuLuc { get; set; }

        [DataMember(Order = 11)]
        public virtual string DanToc { get; set; }

        [DataMember(Order = 12)]
        public virtual string DiaChi_DangSS { get; set; }

        [DataMember(Order = 13)]
        public virtual string DiaChi_HK { get; set; }

        [DataMember(Order = 14)]
        public virtual string DiaChi_KS { get; set; }

        [DataMember(Order = 15)]
        public virtual string DiaChi_NN { get; set; }

        [DataMember(Order = 16)]
        public virtual string DienThoai { get; set; }

        [DataMember(Order = 17)]
        public virtual string DienThoaiLH { get; set; }

        [DataMember(Order = 18)]
        public virtual string Email_LH { get; set; }

        [DataMember(Order = 19)]
        public virtual string GhiChu { get; set; }

        /// <summary>
        /// GioiTinh is an int? here but a string in the D02 detail contract, so copying between the
        /// two needs a conversion. A null value is written as a nil element.
        /// </summary>
        [DataMember(Order = 20)]
        public virtual int? GioiTinh { get; set; }

        [DataMember(Order = 21)]
        public virtual string HoSoKemTheo { get; set; }

        [DataMember(Order = 22)]
        public virtual string HoTen { get; set; }

        [DataMember(Order = 23)]
        public virtual string HoTen_ChuHo { get; set; }

        [DataMember(Order = 24)]
        public virtual string HoTroKhac { get; set; }

        /// <summary>
        /// hs_D03TS_id is a plain int, so a missing element reads as 0.
        /// </summary>
        [DataMember(Order = 25)]
        public virtual int hs_D03TS_id { get; set; }

        [DataMember(Order = 26)]
        public virtual string Id_HoSo { get; set; }

        [DataMember(Order = 27)]
        public virtual string Id_NhanKhau { get; set; }

        /// <summary>
        /// ID_RefKekhai is non-nullable, so it cannot express "no value"; an absent element gives
        /// 0.
        /// </summary>
        [DataMember(Order = 28)]
        public virtual int ID_RefKekhai { get; set; }

        [DataMember(Order = 29)]
        public virtual string ID_TK01 { get; set; }

        [DataMember(Order = 30)]
        public virtual int? Loai { get; set; }

        [DataMember(Order = 31)]
        public virtual string LoaiBHXH { get; set; }

        [DataMember(Order = 32)]
        public virtual string LoaiGiayTo { get; set; }

        [DataMember(Order = 33)]
        public virtual string Ma_BV { get; set; }

        [DataMember(Order = 34)]
        public virtual string MaHo_GiaDinh { get; set; }

        [DataMember(Order = 35)]
        public virtual string MaHuyen { get; set; }

        [DataMember(Order = 36)]
        public virtual string MaHuyen_DangSS { get; set; }

        [DataMember(Order = 37)]
        public virtual string MaHuyen_KS { get; set; }

        [DataMember(Order = 38)]
        public virtual string MaHuyen_NN { get; set; }

        [DataMember(Order = 39)]
        public virtual string MaLoai { get; set; }

        [DataMember(Order = 40)]
        public virtual string MaNhanSu { get; set; }

        [DataMember(Order = 41)]
        public virtual string MaNV { get; set; }

        [DataMember(Order = 42)]
        public virtual string MaPhongBan { get; set; }

        [DataMember(Order = 43)]
        public virtual string MaSo_HoGiaDinh { get; set; }

        [DataMember(Order = 44)]
        public virtual string MaSoBHXH { get; set; }

        [DataMember(Order = 45)]
        public virtual string MaThon { get; set; }

        [DataMember(Order = 46)]
        public virtual string MaTinh { get; set; }

        [DataMember(Order = 47)]
        public virtual string MaTinh_BV { get; set; }

        [DataMember(Order = 48)]
        public virtual string MaTinh_DangSS { get; set; }

        [DataMember(Order = 49)]
        public virtual string MaTinh_KS { get; set; }

        [DataMember(Order = 50)]
        public virtual string MaTinh_NN { get; set; }

        [DataMember(Order = 51)]
        public virtual string MaVungSS { get; set; }

        [DataMember(Order = 52)]
        public virtual string MaXa { get; set; }

        [DataMember(Order = 53)]
        public virtual string MaXa_DangSS { get; set; }

        [DataMember(Order = 54)]
        public virtual string MaXa_KS { get; set; }

        [DataMember(Order = 55)]
        public virtual string MaXa_NN { get; set; }

        [DataMember(Order = 56)]
        public virtual string MucDong { get; set; }

        [DataMember(Order = 57)]
        public virtual string MucHuongBHYT { get; set; }

        [DataMember(Order = 58)]
        public virtual string NgayBienLai { get; set; }

        [DataMember(Order = 59)]
        public virtual string NgayChet { get; set; }

        /// <summary>
        /// NgaySinh and NgaySinhFormatShortDate are independent strings. Setting one does not
        /// derive or update the other.
        /// </summary>
        [DataMember(Order = 60)]
        public virtual string NgaySinh { get; set; }

        [DataMember(Order = 61)]
        public virtual string NgaySinhFormatShortDate { get; set; }

        [DataMember(Order = 62)]
        public virtual string NoiDung_ThayDoi { get; set; }

        [DataMember(Order = 63)]
        public virtual string PA { get; set; }

        [DataMember(Order = 64)]
        public virtual string PhuLuc { get; set; }

        [DataMember(Order = 65)]
        public virtual string PhuongThuc { get; set; }

        [DataMember(Order = 66)]
        public virtual string QuocTich { get; set; }

        /// <summary>
        /// No Name is given on the DataMember, so the element is called sdeBase exactly. Renaming
        /// this property, or any other, changes the XML that is produced and expected.
        /// </summary>
        [DataMember(Order = 67)]
        public virtual string sdeBase { get; set; }

        [DataMember(Order = 68)]
        public virtual int? Siselact { get; set; }

        [DataMember(Order = 69)]
        public virtual string SoBienLai { get; set; }

        [DataMember(Order = 70)]
        public virtual string SoGiayTo { get; set; }

        [DataMember(Order = 71)]
        public virtual string SoThang { get; set; }

        /// <summary>
        /// STT is nullable here, unlike the plain int in the D02 detail contract. Here, null and 0
        /// are distinguishable.
        /// </summary>
        [DataMember(Order = 72)]
        public virtual int? STT { get; set; }

        [DataMember(Order = 73)]
        public virtual string Ten_ChaMe_GiamHo { get; set; }

        [DataMember(Order = 74)]
        public virtual string ThuMetTruoc { get; set; }

        /// <summary>
        /// TienDong and the rate fields after it are text. A value such as "70.5" is carried
        /// verbatim, with no rounding.
        /// </summary>
        [DataMember(Order = 75)]
        public virtual string TienDong { get; set; }

        [DataMember(Order = 76)]
        public virtual string TuNgay { get; set; }

        [DataMember(Order = 77)]
        public virtual string TyLeHoTroKhac { get; set; }

        [DataMember(Order = 78)]
        public virtual string TyLeMienGiam { get; set; }

        [DataMember(Order = 79)]
        public virtual string TyLeNSDP { get; set; }

        [DataMember(Order = 80)]
        public virtual string XuatTK01 { get; set; }

        [DataMember(Order = 81)]
        public virtual string YBTuNguyen { get; set; }

        [DataMember(Order = 82)]
        public virtual string CongTyId { get; set; }

        /// <summary>
        /// IsApp closes the sequence at order 83, so the next member appended would take 84.
        /// </summary>
        [DataMember(Order = 83)]
        public virtual bool IsApp { get; set; }
    }
}
