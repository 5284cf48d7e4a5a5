/*
 * Carries one record between callers and DataContractSerializer as a plain data-contract class.
 * Each property is a DataMember with an explicit Order, so elements are written in that numbered
 * sequence, with no XML namespace and a fixed contract name.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The fixed Name and empty Namespace set the wire contract, so renaming the class leaves the
    /// XML unchanged, while editing either value changes it for every peer.
    /// </summary>
    [DataContract(Name = "Hsg09AHsbDtData", Namespace = "")]
    public class Hsg09AHsbDtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string HoTen { get; set; }
        [DataMember(Order = 4)]
        public virtual string MoiQuanHe { get; set; }
        /// <summary>
        /// Nullable, so an unset date goes over the wire as a nil element rather than
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 5)]
        public virtual DateTime? NgaySinh { get; set; }
        [DataMember(Order = 6)]
        public virtual Int32? GioiTinh { get; set; }
        [DataMember(Order = 7)]
        public virtual string DiaChi { get; set; }
        [DataMember(Order = 8)]
        public virtual string SoDinhDanh { get; set; }
        [DataMember(Order = 9)]
        public virtual decimal? MucThuNhap { get; set; }
        [DataMember(Order = 10)]
        public virtual decimal? TyLe { get; set; }
        [DataMember(Order = 11)]
        public virtual string DieuKien { get; set; }
        [DataMember(Order = 12)]
        public virtual string MaGiaDinh { get; set; }
        /// <summary>
        /// A plain Int32, unlike the nullable fields, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        [DataMember(Order = 13)]
        public virtual Int32 ChiCoNamSinh { get; set; }
        [DataMember(Order = 14)]
        public virtual Boolean HasError { get; set; }
        [DataMember(Order = 15)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 16)]
        public virtual Boolean IsApp { get; set; }
    }
} 
