/*
 * Holds one data-contract record of text, nullable numbers and dates, and flags, whose members a
 * data contract serializer writes in ascending Order value, under the contract name set on the
 * class.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "Hsg16HsbMsData", Namespace = "")]
    public class Hsg16HsbMsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        /// <summary>
        /// Gio and Phut are separate nullable ints, each of which may be null independently, and
        /// Phut is written tenth rather than next to this one.
        /// </summary>
        [DataMember(Order = 3)]
        public virtual int? Gio { get; set; }
        [DataMember(Order = 4)]
        public virtual DateTime? NgayLap { get; set; }
        [DataMember(Order = 5)]
        public virtual string HoTen_NC { get; set; }
        [DataMember(Order = 6)]
        public virtual string SoSoBHXH_NC { get; set; }
        [DataMember(Order = 7)]
        public virtual DateTime? NgayChet { get; set; }
        /// <summary>
        /// Sequence comes from Order, not declaration position, so a new member needs an unused
        /// Order value; members sharing one value are ordered alphabetically.
        /// </summary>
        [DataMember(Order = 8)]        
        public virtual string HovaTen_UQ { get; set; }
        [DataMember(Order = 9)]
        public virtual string CMT_UQ { get; set; }
        [DataMember(Order = 10)]
        public virtual int? Phut { get; set; }
        [DataMember(Order = 11)]
        public virtual string DiaChi { get; set; }        
        /// <summary>
        /// Non-nullable bools, so they default to false when unset.
        /// </summary>
        [DataMember(Order = 12)]
        public virtual bool HasError { get; set; }
        [DataMember(Order = 13)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 14)]
        public virtual bool IsApp { get; set; }
    }
}
