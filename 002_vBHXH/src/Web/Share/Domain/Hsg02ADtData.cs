using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The empty namespace and fixed contract name pin the wire format; keep them when renaming the
    /// type.
    /// </summary>
    [DataContract(Name = "Hsg02ADtData", Namespace = "")]
    public class Hsg02ADtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
         
        [DataMember(Order = 2)]
        public virtual string HoTen { get; set; }

        [DataMember(Order = 3)]
        public virtual string MaNV { get; set; }

        /// <summary>
        /// Nullable, so a row can be sent without a book count.
        /// </summary>
        [DataMember(Order = 4)]
        public virtual int? SoSoBHXH { get; set; }

        [DataMember(Order = 5)]
        public virtual string LyDo { get; set; }

        [DataMember(Order = 6)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 7)]
        public virtual string GhiChu { get; set; }

        [DataMember(Order = 8)]
        public virtual bool HasError { get; set; }

        /// <summary>
        /// Selected is serialized along with the row data, so it travels over the wire like any
        /// other field.
        /// </summary>
        [DataMember(Order = 9)]
        public virtual bool Selected { get; set; }

        /// <summary>
        /// Gets or sets the cong ty id.
        /// </summary>
        /// <value>The cong ty id.</value>
        [DataMember(Order = 10)]
        public virtual string CongTyId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is app.
        /// </summary>
        /// <value><c>true</c> if this instance is app; otherwise, <c>false</c>.</value>
        [DataMember(Order = 11)]
        public virtual bool IsApp { get; set; }

    }
}
