/*
 * Declares two independent data contracts that share the KyKeKhaiId, CongTyId and IsApp members.
 * The first holds name, code and note strings, an optional integer and two flags. The second holds
 * name, code and address strings and a non-nullable integer total. Each class numbers its own
 * DataMember Order from 1, and no code here links the two.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "Hsg01ADsnsDtData", Namespace = "")]
    public class Hsg01ADsnsDtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string HovaTen { get; set; }
        [DataMember(Order = 4)]
        public virtual string MaNV { get; set; }
        [DataMember(Order = 5)]
        public virtual int? SoSoBHXH { get; set; }
        [DataMember(Order = 6)]
        public virtual string GhiChu { get; set; }
        /// <summary>
        /// HasError and Selected are data members, so these flags are serialized with the row's
        /// values; both default to false when absent.
        /// </summary>
        [DataMember(Order = 7)]
        public virtual bool HasError { get; set; }
        [DataMember(Order = 8)]
        public virtual bool Selected { get; set; }
        [DataMember(Order = 9)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 10)]
        public virtual bool IsApp { get; set; }
    }

    /// <summary>
    /// Order starts again at 1 here because ordering applies only within one contract.
    /// </summary>
    [DataContract(Name = "Hsg01ADsnsMsData", Namespace = "")]
    public class Hsg01ADsnsMsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string TenDonVi { get; set; }
        [DataMember(Order = 3)]
        public virtual string MaDonVi { get; set; }
        [DataMember(Order = 4)]
        public virtual string DiaChi { get; set; }
        /// <summary>
        /// Unlike SoSoBHXH above, this is a plain int, so it is always written, as 0 when never
        /// set.
        /// </summary>
        [DataMember(Order = 5)]
        public virtual int TongSoSo { get; set; }
        [DataMember(Order = 6)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 7)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 8)]
        public virtual bool IsApp { get; set; }

    }
}
