using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Serialized with an empty namespace and this contract name, so the XML element names must
    /// stay as they are; renaming the class or properties without keeping these names would break
    /// clients that already use the contract.
    /// </summary>
    [DataContract(Name = "Hsg01BBData", Namespace = "")]
    public class Hsg01BBData
    {
        /// <summary>
        /// Order fixes the position of each member on the wire. Add new members with a higher
        /// Order, and do not renumber existing ones.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string MaCQQL { get; set; }

        [DataMember(Order = 4)]
        public virtual string TenCongTy { get; set; }

        [DataMember(Order = 5)]
        public virtual string MaDonVi { get; set; }

        /// <summary>
        /// The counts are nullable, so a missing value stays null instead of becoming zero.
        /// </summary>
        [DataMember(Order = 6)]
        public virtual int? TongSoGiao { get; set; }

        [DataMember(Order = 7)]
        public virtual int? SoBHXH { get; set; }

        [DataMember(Order = 8)]
        public virtual int? SoToBia { get; set; }

        /// <summary>
        /// The _TT fields are paired with the three fields above and hold the counts actually
        /// received, so the two sets can be compared.
        /// </summary>
        [DataMember(Order = 9)]
        public virtual int? TongSoGiao_TT { get; set; }

        [DataMember(Order = 10)]
        public virtual int? SoBHXH_TT { get; set; }

        [DataMember(Order = 11)]
        public virtual int? SoToBia_TT { get; set; }

        [DataMember(Order = 12)]
        public virtual string So_PGN { get; set; }

        [DataMember(Order = 13)]
        public virtual DateTime? Ngay_PGN { get; set; }

        /// <summary>
        /// GioLap is stored as an integer separate from NgayLap, so it is not part of the DateTime.
        /// </summary>
        [DataMember(Order = 14)]
        public virtual int? GioLap { get; set; }

        [DataMember(Order = 15)]
        public virtual DateTime? NgayLap { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [has error].
        /// </summary>
        /// <value><c>true</c> if [has error]; otherwise, <c>false</c>.</value>
        [DataMember(Order = 16)]
        public virtual bool HasError { get; set; }

        /// <summary>
        /// Gets or sets the cong ty id.
        /// </summary>
        /// <value>The cong ty id.</value>
        [DataMember(Order = 17)]
        public virtual string CongTyId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is app.
        /// </summary>
        /// <value><c>true</c> if this instance is app; otherwise, <c>false</c>.</value>
        [DataMember(Order = 18)]
        public virtual bool IsApp { get; set; }

    }
}
