/*
 * Carries one form record as flat string fields plus two flags, shaped for DataContractSerializer,
 * which fixes the root element name, an empty XML namespace and the element order. Every member is
 * a public virtual auto-property with no logic, so values pass unchanged between serialized data
 * and code.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// An empty Namespace keeps elements unqualified; changing Name or Namespace changes the XML
    /// that every producer and reader must match.
    /// </summary>
    [DataContract(Name = "HsgPgn606MsData", Namespace = "")]
    public class HsgPgn606MsData
    {
        /// <summary>
        /// Order fixes element sequence, and DataContractSerializer does not bind elements read out
        /// of sequence, so renumbering or inserting mid-list breaks existing payloads; new members
        /// belong after 31.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string A1 { get; set; }

        [DataMember(Order = 4)]
        public virtual string A2 { get; set; }

        /// <summary>
        /// String members left null are written as nil elements, because EmitDefaultValue is not
        /// turned off.
        /// </summary>
        [DataMember(Order = 5)]
        public virtual string AI3 { get; set; }
        
        [DataMember(Order = 6)]
        public virtual string AI4 { get; set; }
        
        [DataMember(Order = 7)]
        public virtual string AI5 { get; set; }
        
        [DataMember(Order = 8)]
        public virtual string AII6 { get; set; }
        
        [DataMember(Order = 9)]
        public virtual string AII7 { get; set; }

        [DataMember(Order = 10)]
        public virtual string AII8 { get; set; }

        [DataMember(Order = 11)]
        public virtual string AII9 { get; set; }

        [DataMember(Order = 12)]
        public virtual string AII10 { get; set; }
        
        [DataMember(Order = 13)]
        public virtual string AII11 { get; set; }

        [DataMember(Order = 14)]
        public virtual string AIII12 { get; set; }

        [DataMember(Order = 15)]
        public virtual string AIII13 { get; set; }
        
        [DataMember(Order = 16)]
        public virtual string AIII141 { get; set; }

        [DataMember(Order = 17)]
        public virtual string AIII142 { get; set; }

        [DataMember(Order = 18)]
        public virtual string AIV151 { get; set; }
        
        [DataMember(Order = 19)]
        public virtual string AIV152 { get; set; }

        [DataMember(Order = 20)]
        public virtual string AIV153 { get; set; }

        [DataMember(Order = 21)]
        public virtual string GiayToKhac { get; set; }

        [DataMember(Order = 22)]
        public virtual string GTKSL { get; set; }

        [DataMember(Order = 23)]
        public virtual string TenDonVi { get; set; }

        [DataMember(Order = 24)]
        public virtual string MaDV { get; set; }

        [DataMember(Order = 25)]
        public virtual string MaHuyen { get; set; }

        [DataMember(Order = 26)]
        public virtual string SDT { get; set; }

        [DataMember(Order = 27)]
        public virtual string Email { get; set; }

        [DataMember(Order = 28)]
        public virtual string DiaChiNhanKetQua { get; set; }

        /// <summary>
        /// A missing element on read leaves this false, the bool default.
        /// </summary>
        [DataMember(Order = 29)]
        public virtual bool HasError { get; set; }

        /// <summary>
        /// Kept as a plain string like the other identifiers; nothing here checks its format.
        /// </summary>
        [DataMember(Order = 30)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 31)]
        public virtual bool IsApp { get; set; }

    }
}
