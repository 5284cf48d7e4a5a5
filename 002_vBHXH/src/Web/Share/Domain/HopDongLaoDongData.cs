/*
 * A six-field serializable contract with no logic; members are written in Order 1 to 6 under the
 * class's set element name, in no XML namespace.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "HopDongLaoDongData", Namespace = "")]
    public class HopDongLaoDongData
    {
        #region BEGIN OF CLASS DECLARATION
            
        #endregion

        #region BEGIN OF PROPERTIES DECLARATIONS

        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 3)]
        public virtual string Ten { get; set; }

        /// <summary>
        /// ThoiGian and TiLe are strings, so any text passes through as-is without parsing or range
        /// checks.
        /// </summary>
        [DataMember(Order = 4)]
        public virtual string ThoiGian { get; set; }

        [DataMember(Order = 5)]
        public virtual string TiLe { get; set; }

        [DataMember(Order = 6)]
        public virtual bool TinhBaoHiem { get; set; }

        #endregion
    }
}
