/*
 * A data carrier of 28 properties for DataContractSerializer, written with no XML namespace under
 * the contract name given here, one element per property named after the property and placed in
 * the sequence set by its DataMember Order.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The empty Namespace makes the root and member elements unqualified. The Order values fix
    /// where each element sits, so inserting or renumbering one changes the layout that existing
    /// XML must follow to read back.
    /// </summary>
    [DataContract(Name = "LichSuGiaoDichMapData", Namespace = "")]
    public class LichSuGiaoDichMapData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string MaThuTuc { get; set; }  

        /// <summary>
        /// As a value type this cannot be null, so if its element is missing on read the property
        /// keeps the type's default.
        /// </summary>
        [DataMember(Order = 3)]
        public virtual DateTime ThoiGian { get; set; }

        /// <summary>
        /// If its element is missing on read, this stays at the int default of 0.
        /// </summary>
        [DataMember(Order = 4)]
        public virtual int Dot { get; set; }

        [DataMember(Order = 5)]
        public virtual string KeyMap { get; set; }

        [DataMember(Order = 6)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 7)]
        public virtual string TrangThaiTraVe { get; set; }

        [DataMember(Order = 8)]
        public virtual string LyDo { get; set; }

        [DataMember(Order = 9)]
        public virtual string MaTraVe { get; set; }

        [DataMember(Order = 10)]
        public virtual string SoHoSo { get; set; }

        [DataMember(Order = 11)]
        public virtual string MaLoiBuoc2 { get; set; }

        [DataMember(Order = 12)]
        public virtual string MoTaBuoc2 { get; set; }

        [DataMember(Order = 13)]
        public virtual string MaLoiBuoc3 { get; set; }

        [DataMember(Order = 14)]
        public virtual string MoTaBuoc3 { get; set; }

        [DataMember(Order = 15)]
        public virtual string MaLoiBuoc4 { get; set; }

        [DataMember(Order = 16)]
        public virtual string MoTaBuoc4 { get; set; }

        /// <summary>
        /// Like Dot, this reads back as 0 when its element is absent.
        /// </summary>
        [DataMember(Order = 17)]
        public virtual int HoanThanhHs { get; set; }

        [DataMember(Order = 18)]
        public virtual string Thang { get; set; }

        [DataMember(Order = 19)]
        public virtual string Nam { get; set; }

        [DataMember(Order = 20)]
        public virtual string NguoiKeKhai { get; set; }

        [DataMember(Order = 21)]
        public virtual string NguoiKy { get; set; }

        [DataMember(Order = 22)]
        public virtual string DiaDiemKy { get; set; }

        [DataMember(Order = 23)]
        public virtual string TenDonVi { get; set; }

        [DataMember(Order = 24)]
        public virtual string MaDonVi { get; set; }

        [DataMember(Order = 25)]
        public virtual string DienThoaiLienHe { get; set; }

        [DataMember(Order = 26)]
        public virtual string DiaChiDonVi { get; set; }

        [DataMember(Order = 27)]
        public virtual string MaCQQL { get; set; }

        /// <summary>
        /// Last in the member order, and false when its element is absent on read.
        /// </summary>
        [DataMember(Order = 28)]
        public virtual bool IsApp { get; set; }
    }
}
