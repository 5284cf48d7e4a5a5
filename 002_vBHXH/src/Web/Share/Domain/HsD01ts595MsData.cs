using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_D01TS_595_ms row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsD01ts595MsData", Namespace = "")]
    public class HsD01ts595MsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string KemTheo { get; set; }

        [DataMember(Order = 4)]
        public virtual string TenBangKe { get; set; }

        [DataMember(Order = 5)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 6)]
        public virtual bool IsApp { get; set; }
    }
}
