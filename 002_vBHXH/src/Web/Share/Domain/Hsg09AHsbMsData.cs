/*
 * Carries a second record shape through DataContractSerializer in the same way as Hsg09AHsbDtData,
 * with ordered DataMembers, a fixed contract name and an empty namespace. It shares Id,
 * KyKeKhaiId, NgaySinh, ChiCoNamSinh, GioiTinh, DiaChi, SoDinhDanh, HasError, CongTyId and IsApp
 * with that class, but in a different Order sequence.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Orders run 1 to 21 without gaps, so a new member placed mid-sequence means renumbering, and
    /// DataContractSerializer skips elements that arrive out of the expected order.
    /// </summary>
    [DataContract(Name = "Hsg09AHsbMsData", Namespace = "")]
    public class Hsg09AHsbMsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string HoVaTen { get; set; }
        [DataMember(Order = 4)]
        public virtual DateTime? NgaySinh { get; set; }
        /// <summary>
        /// Non-nullable, so an absent value reads as 0, while the date fields around it read as
        /// null.
        /// </summary>
        [DataMember(Order = 5)]
        public virtual Int32 ChiCoNamSinh { get; set; }
        [DataMember(Order = 6)]
        public virtual Int32? GioiTinh { get; set; }
        [DataMember(Order = 7)]
        public virtual string QuanHe { get; set; }
        [DataMember(Order = 8)]
        public virtual string DiaChi { get; set; }
        [DataMember(Order = 9)]
        public virtual string CMT { get; set; }
        [DataMember(Order = 10)]
        public virtual DateTime? NgayCap { get; set; }
        [DataMember(Order = 11)]
        public virtual string NoiCap { get; set; }
        [DataMember(Order = 12)]
        public virtual string SoDinhDanh { get; set; }
        [DataMember(Order = 13)]
        public virtual string HovaTen_NC { get; set; }
        [DataMember(Order = 14)]
        public virtual string SoSoBHXH_NC { get; set; }
        [DataMember(Order = 15)]
        public virtual DateTime? NgayChet_NC { get; set; }
        [DataMember(Order = 16)]
        public virtual string DiaChi_NC { get; set; }
        [DataMember(Order = 17)]
        public virtual string MaNV { get; set; }
        /// <summary>
        /// Nullable, so a null LoaiNhanTroCap stays distinct from 0.
        /// </summary>
        [DataMember(Order = 18)]
        public virtual Int32? LoaiNhanTroCap { get; set; }
        [DataMember(Order = 19)]
        public virtual Boolean HasError { get; set; }
        [DataMember(Order = 20)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 21)]
        public virtual Boolean IsApp { get; set; }
    }
} 
