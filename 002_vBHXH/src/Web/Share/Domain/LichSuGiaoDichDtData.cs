/*
 * A plain data-carrying class with thirty-three public properties and no behaviour beyond
 * defaults, shaped for data-contract serialization. It writes its members in a fixed order under a
 * pinned contract name. The only setup is the constructor's default for Detail.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Pinning Name and using an empty Namespace keeps the serialized element name and namespace
    /// independent of the class's CLR namespace, so moving the class leaves the wire shape
    /// unchanged.
    /// </summary>
    [DataContract(Name = "LichSuGiaoDichDtData", Namespace = "")]
    public class LichSuGiaoDichDtData
    {
        /// <summary>
        /// Order values run from 1 to 33 with no gaps or repeats, and the serializer emits members
        /// in that sequence; adding a member after 33 leaves the existing order intact.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string IdRef { get; set; }

        [DataMember(Order = 3)]
        public virtual string MaThuTuc { get; set; }

        [DataMember(Order = 4)]
        public virtual string MaToKhai { get; set; }

        [DataMember(Order = 5)]
        public virtual string TenThuTuc { get; set; }

        [DataMember(Order = 6)]
        public virtual string TenToKhai { get; set; }

        [DataMember(Order = 7)]
        public virtual string Ct5 { get; set; }

        [DataMember(Order = 8)]
        public virtual string Ct6 { get; set; }

        /// <summary>
        /// Being a non-nullable DateTime, an unset value is DateTime.MinValue, not an absent field.
        /// </summary>
        [DataMember(Order = 9)]
        public virtual DateTime ThoiGianGui { get; set; }

        [DataMember(Order = 10)]
        public virtual string Thang { get; set; }

        [DataMember(Order = 11)]
        public virtual string Nam { get; set; }

        [DataMember(Order = 12)]
        public virtual int Loai { get; set; }

        [DataMember(Order = 13)]
        public virtual bool TrangThaiKy { get; set; }

        [DataMember(Order = 14)]
        public virtual string DuongDan { get; set; }

        [DataMember(Order = 15)]
        public virtual bool TrangThaiGui { get; set; }

        [DataMember(Order = 16)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 17)]
        public virtual string TrangThaiTraVe { get; set; }

        [DataMember(Order = 18)]
        public virtual string LyDo { get; set; }

        [DataMember(Order = 19)]
        public virtual string MaTraVe { get; set; }

        [DataMember(Order = 20)]
        public virtual string SoHoSo { get; set; }

        [DataMember(Order = 21)]
        public virtual string MaLoiBuoc2 { get; set; }

        [DataMember(Order = 22)]
        public virtual string MoTaBuoc2 { get; set; }

        [DataMember(Order = 23)]
        public virtual string MaLoiBuoc3 { get; set; }

        [DataMember(Order = 24)]
        public virtual string MoTaBuoc3 { get; set; }

        [DataMember(Order = 25)]
        public virtual string MaLoiBuoc4 { get; set; }

        [DataMember(Order = 26)]
        public virtual string MoTaBuoc4 { get; set; }

        [DataMember(Order = 27)]
        public virtual int HoanThanhHs { get; set; }

        [DataMember(Order = 28)]
        public virtual string Detail { get; set; }

        /// <summary>
        /// Page and QuantityPerPage default to 0, and nothing in this class checks their range.
        /// </summary>
        [DataMember(Order = 29)]
        public virtual int Page { get; set; }

        [DataMember(Order = 30)]
        public virtual int QuantityPerPage { get; set; }

        [DataMember(Order = 31)]
        public virtual string KeyMap { get; set; }
        
        [DataMember(Order = 32)]
        public virtual string Stt { get; set; }

        [DataMember(Order = 33)]
        public virtual bool IsApp { get; set; }

        /// <summary>
        /// DataContractSerializer does not call constructors when deserializing, so Detail is empty
        /// only for instances built in code and can still be null after deserialization.
        /// </summary>
        public LichSuGiaoDichDtData()
        {
            Detail = "";
        }
    }
}
