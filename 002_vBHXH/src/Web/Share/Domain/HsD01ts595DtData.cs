using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_D01TS_595_dt row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsD01ts595DtData", Namespace = "")]
    public class HsD01ts595DtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string CoQuanBanHanh { get; set; }

        [DataMember(Order = 4)]
        public virtual string HoTen { get; set; }

        [DataMember(Order = 5)]
        public virtual string MasoBHXH { get; set; }

        [DataMember(Order = 6)]
        public virtual string NgayBanHanh { get; set; }

        [DataMember(Order = 7)]
        public virtual string NgayHieuLuc { get; set; }

        [DataMember(Order = 8)]
        public virtual string NoiDungThamDinh { get; set; }

        [DataMember(Order = 9)]
        public virtual string SoVanBan { get; set; }

        [DataMember(Order = 10)]
        public virtual string TenLoaiVanBan { get; set; }

        [DataMember(Order = 11)]
        public virtual string TrichYeu { get; set; }

        [DataMember(Order = 12)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 13)]
        public virtual bool IsApp { get; set; }
    }
}
