/*
 * Holds a record of two integers and four strings in virtual properties, so NHibernate can proxy
 * it, with XmlRoot and XmlType naming the serialized element; no setter checks its value.
 */
namespace nhibernateCor.Domain
{
    using System;
    using NHibernate;
    using NHibernate.Criterion;
    using System.Security.Principal;
    using System.Xml.Serialization;


    [Serializable]
    [XmlRoot("hs_TB3950321_959")]
    [XmlType("hs_TB3950321_959")]
    public class hs_TB3950321_959
    {
		
		
		private int _ID;
		private int _IdRef;
		private string _Loai1;
		private string _Loai2;
		private string _Loai3;
		private string _Loai4;
		

		public virtual int ID
		{
			get{return _ID;}
			set{ _ID = value;}
		}
		public virtual int IdRef
		{
			get{return _IdRef;}
			set{ _IdRef = value;}
		}
		public virtual string Loai1
		{
			get{return _Loai1;}
			set{ _Loai1 = value;}
		}
		public virtual string Loai2
		{
			get{return _Loai2;}
			set{ _Loai2 = value;}
		}
		public virtual string Loai3
		{
			get{return _Loai3;}
			set{ _Loai3 = value;}
		}
		public virtual string Loai4
		{
			get{return _Loai4;}
			set{ _Loai4 = value;}
		}


        /// <summary>
        /// This public parameterless constructor lets both XmlSerializer and NHibernate create
        /// instances.
        /// </summary>
        public hs_TB3950321_959() { }
    }

}
