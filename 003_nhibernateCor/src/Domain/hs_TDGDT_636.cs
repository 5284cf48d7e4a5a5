using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// XmlRoot and XmlType both fix the element name to the class name, so XmlSerializer output
    /// keeps this name even if the class is renamed. Changing either string changes the XML that
    /// readers of stored or exchanged documents expect. Serializable allows binary and remoting
    /// serialization of the plain fields below.
    /// </summary>
    [Serializable()]
    [XmlRoot("hs_TDGDT_636")]
    [XmlType("hs_TDGDT_636")]
    /// <summary>
    /// class: TraiDaiGuom BI*et5@Gf2@gXR6X69N~ VF3509 @f2E928
    /// </summary>
    public class hs_TDGDT_636
    {
        /// <summary>
        /// Every property is virtual so NHibernate can build lazy-loading proxies that override
        /// them. Removing virtual from any one makes proxy creation fail at session factory build
        /// time. The int keys default to 0 until the ORM or caller assigns them, so 0 can stand for
        /// a record not yet saved.
        /// </summary>
        private int id;
        /// <summary>
        /// IdRef is a non-nullable int, so a record without a reference holds 0 rather than null.
        /// </summary>
        private int idRef;
        /// <summary>
        /// All string fields may be null. XmlSerializer omits null strings from the output instead
        /// of writing empty elements.
        /// </summary>
        private string ma;
        private string tenVoNMTH;
        /// <summary>
        /// ID card numbers are kept as strings rather than numbers so leading zeros and any
        /// non-digit characters survive storage and XML round trips.
        /// </summary>
        private string cmndVoNMTH;
        private string tenChongNMTH;
        private string cmndChongNMTH;
        private string tenVoMTH;
        private string cmndVoMTH;
        private string tenChongMTH;
        private string cmndChongMTH;
        private string hoTenDuaTre;
        /// <summary>
        /// The birth date is held as a string, so no date parsing or validation happens here. Any
        /// format the caller supplies is stored and serialized unchanged, and comparisons or
        /// sorting on it are textual. For example, "10/02/2020" sorts before "9/01/2019".
        /// </summary>
        private string ngaySinhDuaTre;
        private string noiBanGiao;
        /// <summary>
        /// IdC70A is a string while ID and IdRef are ints, so it cannot be joined or compared
        /// numerically with them without conversion.
        /// </summary>
        private string idC70A;
        /// <summary>
        /// IdSort is a non-nullable int with no setter check, so duplicate or negative values are
        /// accepted. Ordering among equal values is left to the query.
        /// </summary>
        private int idSort;

        /// <summary>
        /// <para>
        /// property ID
        /// </para>
        /// <para>
        /// <para> Description: </para>
        /// <para>  MstvsfQ0fP - Bkpg `Mkv BieB4: GfjE</para>
        /// <para> <b>- BI*et5GfI g1J8`loz:</b></para>
        /// <para>    - Not null</para>
        /// <para>    - Data type: int</para>
        /// </para>
        /// </summary>        
        public virtual int ID
        { get { return this.id; } set { this.id = value; } }
        /// <summary>
        /// <para>
        /// property IdRef
        /// </para>
        /// <para>
        /// <para> Description: </para>
        /// <para>  Bkpg 0PkT -SZZ- 8gBet5@GfI BieB4: BieB4g01t5@fJE</para>
        /// <para> <b>- BI*et5GfI g1J8`loz:</b></para>
        /// <para>    - Not null</para>
        /// <para>    - Data type: int</para>
        /// </para>
        /// </summary>        
        public virtual int IdRef
        { get { return this.idRef; } set { this.idRef = value; } }
        /// <summary>
        /// <para>
        /// property Ma
        /// </para>
        /// <para>
        /// <para> Description: </para>
        /// <para>  Bkpg `Mkv BieB4: b69MFQ6MA&apos; 9Cw8 0j8f </para>
        /// <para> <b>- BI*et5GfI g1J8`loz:</b></para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string Ma
        { get { return this.ma; } set { this.ma = value; } }
        /// <summary>
        /// <para>
        /// property TenVoNMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string TenVoNMTH
        { get { return this.tenVoNMTH; } set { this.tenVoNMTH = value; } }
        /// <summary>
        /// <para>
        /// property CMNDVoNMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string CMNDVoNMTH
        { get { return this.cmndVoNMTH; } set { this.cmndVoNMTH = value; } }
        /// <summary>
        /// <para>
        /// property TenChongNMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string TenChongNMTH
        { get { return this.tenChongNMTH; } set { this.tenChongNMTH = value; } }
        /// <summary>
        /// <para>
        /// property CMNDChongNMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string CMNDChongNMTH
        { get { return this.cmndChongNMTH; } set { this.cmndChongNMTH = value; } }
        /// <summary>
        /// <para>
        /// property TenVoMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string TenVoMTH
        { get { return this.tenVoMTH; } set { this.tenVoMTH = value; } }
        /// <summary>
        /// <para>
        /// property CMNDVoMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string CMNDVoMTH
        { get { return this.cmndVoMTH; } set { this.cmndVoMTH = value; } }
        /// <summary>
        /// <para>
        /// property TenChongMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string TenChongMTH
        { get { return this.tenChongMTH; } set { this.tenChongMTH = value; } }
        /// <summary>
        /// <para>
        /// property CMNDChongMTH
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string CMNDChongMTH
        { get { return this.cmndChongMTH; } set { this.cmndChongMTH = value; } }
        /// <summary>
        /// <para>
        /// property HoTenDuaTre
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string HoTenDuaTre
        { get { return this.hoTenDuaTre; } set { this.hoTenDuaTre = value; } }
        /// <summary>
        /// <para>
        /// property NgaySinhDuaTre
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string NgaySinhDuaTre
        { get { return this.ngaySinhDuaTre; } set { this.ngaySinhDuaTre = value; } }
        /// <summary>
        /// <para>
        /// property NoiBanGiao
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string NoiBanGiao
        { get { return this.noiBanGiao; } set { this.noiBanGiao = value; } }
        /// <summary>
        /// <para>
        /// property IdC70A
        /// </para>
        /// <para>
        /// <para>    - Can be null</para>
        /// <para>    - Data type: [NHibernate.String]</para>
        /// </para>
        /// </summary>  
        public virtual string IdC70A
        { get { return this.idC70A; } set { this.idC70A = value; } }
        /// <summary>
        /// <para>
        /// property IdSort
        /// </para>
        /// <para>
        /// <para>    - Not null</para>
        /// <para>    - Data type: int</para>
        /// </para>
        /// </summary>  
        public virtual int IdSort
        { get { return this.idSort; } set { this.idSort = value; } }
    }
}
