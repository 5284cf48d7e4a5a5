/*
 * Holds one serializable record of string fields, three optional dates and an optional count,
 * keyed by Id and tied to KyKeKhaiId and CongTyId. The Order values 1 to 12 fix the element
 * sequence that DataContractSerializer writes and expects back.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "HsDSTaiNanLDData", Namespace = "")]
    public class HsDSTaiNanLDData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual DateTime? Ngay { get; set; }
        [DataMember(Order = 4)]
        public virtual string BienBanTNLD_So { get; set; }
        [DataMember(Order = 5)]
        public virtual DateTime? BienBanTNLD_Ngay { get; set; }
        [DataMember(Order = 6)]
        public virtual string NoiCap { get; set; }
        [DataMember(Order = 7)]
        public virtual string TruongHop { get; set; }
        [DataMember(Order = 8)]
        public virtual string BienBanTNGT_So { get; set; }
        [DataMember(Order = 9)]
        public virtual DateTime? BienBanTNGT_Ngay { get; set; }
        /// <summary>
        /// Nullable, so an unset count is written as nil and can be told apart from a real count of
        /// 0.
        /// </summary>
        [DataMember(Order = 10)]
        public virtual int? SoLanTaiNan { get; set; }
        [DataMember(Order = 11)]
        public virtual string CongTyId { get; set; }
        /// <summary>
        /// A non-nullable bool: if the element is missing from incoming data, this stays false.
        /// </summary>
        [DataMember(Order = 12)]
        public virtual bool IsApp { get; set; }
    }
}
