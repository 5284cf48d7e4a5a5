/*
 * Holds 21 virtual auto-properties that are serialized through DataContractSerializer, with no
 * logic of its own. The explicit Order values fix the element sequence from 1 to 21. Because this
 * serializer reads members in that order, sender and receiver must agree on the numbering.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The fixed Name keeps the contract name stable if the class is renamed. The empty Namespace
    /// means the elements carry no XML namespace, so incoming XML must also omit one.
    /// </summary>
    [DataContract(Name = "DanhSachHoSoData", Namespace = "")]
    public class DanhSachHoSoData
    {
        /// <summary>
        /// Changing an existing Order number changes the wire format. A new member should take the
        /// next unused number.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual int Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string Stt { get; set; }
        [DataMember(Order = 4)]
        public virtual string Ten { get; set; }
        [DataMember(Order = 5)]
        public virtual bool TrangThaiChon { get; set; }
        [DataMember(Order = 6)]
        public virtual int SoLuong { get; set; }
        [DataMember(Order = 7)]
        public virtual int LoaiHienThi { get; set; }
        [DataMember(Order = 8)]
        public virtual int LoaiVanBan { get; set; }
        [DataMember(Order = 9)]
        public virtual int LoaiTinhToan { get; set; }
        [DataMember(Order = 10)]
        public virtual string BangDuLieu { get; set; }
        [DataMember(Order = 11)]
        public virtual bool TrangThaiKy { get; set; }
        [DataMember(Order = 12)]
        public virtual string DuongDan { get; set; }
        [DataMember(Order = 13)]
        public virtual bool TrangThaiGui { get; set; }
        [DataMember(Order = 14)]
        public virtual string Ten2 { get; set; }
        [DataMember(Order = 15)]
        public virtual string SoHoSo { get; set; }
        [DataMember(Order = 16)]
        public virtual string DuongDanXuat { get; set; }
        [DataMember(Order = 17)]
        public virtual int DotKeKhai { get; set; }
        [DataMember(Order = 18)]
        public virtual bool DaLuu { get; set; }
        [DataMember(Order = 19)]
        public virtual bool Selected { get; set; }
        [DataMember(Order = 20)]
        public virtual string CongTyId { get; set; }
        /// <summary>
        /// This is the highest Order. A member appended as 22 keeps every existing element in its
        /// current position.
        /// </summary>
        [DataMember(Order = 21)]
        public virtual bool IsApp { get; set; }
    }
}
