using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_D02TS_595_ms row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsD02ts595MsData", Namespace = "")]
    public class HsD02ts595MsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string SoTheBHYT { get; set; }

        [DataMember(Order = 4)]
        public virtual string SoToBiaSoBHXH { get; set; }

        [DataMember(Order = 5)]
        public virtual string SoToRoiSoBHXH { get; set; }

        [DataMember(Order = 6)]
        public virtual string Thang { get; set; }

        [DataMember(Order = 7)]
        public virtual string Nam { get; set; }

        [DataMember(Order = 8)]
        public virtual string So { get; set; }

        [DataMember(Order = 9)]
        public virtual string DaSuaToBia { get; set; }

        [DataMember(Order = 10)]
        public virtual string DaSuaToRoi { get; set; }

        [DataMember(Order = 11)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 12)]
        public virtual bool IsApp { get; set; }
    }
}
