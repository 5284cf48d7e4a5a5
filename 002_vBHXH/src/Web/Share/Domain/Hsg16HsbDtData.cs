/*
 * Holds one record of text, nullable number and date, and flag fields as a data contract, so a
 * data contract serializer writes each member in the sequence set by its Order value, under the
 * contract name given on the class.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "Hsg16HsbDtData", Namespace = "")]
    public class Hsg16HsbDtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string HovaTen_NT { get; set; }
        /// <summary>
        /// Nullable, so a record can carry no value here, unlike the plain int and bool members
        /// below.
        /// </summary>
        [DataMember(Order = 4)]
        public virtual int? GioiTinh_NT { get; set; }
        [DataMember(Order = 5)]
        public virtual DateTime? NgaySinh_NT { get; set; }
        [DataMember(Order = 6)]
        public virtual string HovaTen_NDD { get; set; }
        [DataMember(Order = 7)]
        public virtual string MaGiaDinh { get; set; }
        /// <summary>
        /// Non-nullable int, so it reads as 0 whenever no value was set.
        /// </summary>
        [DataMember(Order = 8)]
        public virtual int ChiCoNamSinh { get; set; }
        [DataMember(Order = 9)]
        public virtual string MoiQuanHe { get; set; }
        /// <summary>
        /// Both flags default to false on a new instance.
        /// </summary>
        [DataMember(Order = 10)]
        public virtual bool Selected { get; set; }
        [DataMember(Order = 11)]
        public virtual bool HasError { get; set; }
        [DataMember(Order = 12)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 13)]
        public virtual bool IsApp { get; set; }
    }
}
