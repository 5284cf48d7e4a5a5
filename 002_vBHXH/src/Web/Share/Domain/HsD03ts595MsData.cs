/*
 * Defines 15 members that DataContractSerializer writes in DataMember order, in the empty
 * namespace. Apart from the nullable ints SoTheBHYT and TyLeNSNN and the bool IsApp, every value
 * is text.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_D03TS_595_ms row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsD03ts595MsData", Namespace = "")]
    public class HsD03ts595MsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string DoiTuongThamGia { get; set; }

        [DataMember(Order = 4)]
        public virtual string Dot { get; set; }

        [DataMember(Order = 5)]
        public virtual string HinhThucTinh { get; set; }

        [DataMember(Order = 6)]
        public virtual string LuongCoSo { get; set; }

        /// <summary>
        /// Nam is text here but an int in the D02 detail contract.
        /// </summary>
        [DataMember(Order = 7)]
        public virtual string Nam { get; set; }

        [DataMember(Order = 8)]
        public virtual string NguonDong { get; set; }

        [DataMember(Order = 9)]
        public virtual string NhomDoiTuong { get; set; }

        /// <summary>
        /// SoTheBHYT is an int? here but a string in the D02 ms contract, so copying between the
        /// two needs a conversion. Null is written as a nil element rather than 0.
        /// </summary>
        [DataMember(Order = 10)]
        public virtual int? SoTheBHYT { get; set; }

        [DataMember(Order = 11)]
        public virtual string Ten_DoiTuongThamGia { get; set; }

        [DataMember(Order = 12)]
        public virtual string Thang { get; set; }

        /// <summary>
        /// TyLeNSNN holds a whole number, so a rate of 70 fits but 70.5 cannot be carried. Null
        /// means no value was set.
        /// </summary>
        [DataMember(Order = 13)]
        public virtual int? TyLeNSNN { get; set; }

        [DataMember(Order = 14)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 15)]
        public virtual bool IsApp { get; set; }
    }
}
