/*
 * Holds one serializable record made of string identifiers, a code and a name, an optional
 * creation date and an IsApp flag. Its attributes make DataContractSerializer write the members in
 * the given Order and with no XML namespace.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Name = "HsDSDonViData", Namespace = "")]
    public class HsDSDonViData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }
        [DataMember(Order = 3)]
        public virtual string Ma { get; set; }
        [DataMember(Order = 4)]
        public virtual string Ten { get; set; }
        [DataMember(Order = 5)]
        public virtual DateTime? CreaterDate { get; set; }
        [DataMember(Order = 6)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 7)]
        public virtual bool IsApp { get; set; }
    }
}
