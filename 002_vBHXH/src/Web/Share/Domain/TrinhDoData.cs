/*
 * Serializable record with an id, a company id and a name, with elements written in the fixed
 * order shown.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Namespace = "")]
    public class TrinhDoData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 3)]
        public virtual string Ten { get; set; }
    }
}
