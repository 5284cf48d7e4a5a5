/*
 * Plain data holder for one row of this record type: two integer keys, a sequence number and five
 * text values, with no logic beyond get and set. The XmlRoot, XmlType and Serializable attributes
 * let XmlSerializer and binary serialization handle it under the class name. Every property is
 * virtual so that proxy subclasses, such as those NHibernate creates, can override them.
 * IThamGiaBHYTLienTucService fetches and deletes these rows by IdRef.
 */
namespace nhibernateCor.Domain
{    
    using System;    
    
    using System.Xml.Serialization;
        
    
    [XmlRoot("ThamGiaBHYTLienTuc")]
    [XmlType("ThamGiaBHYTLienTuc")]
    [Serializable]
    public class ThamGiaBHYTLienTuc
    {
        
        private int _ID;
        
        /// <summary>
        /// Groups rows under one parent. Unlike the nullable IdRef in other domain classes it is a
        /// plain int, so an unset value reads as 0, not null.
        /// </summary>
        private int _IdRef;
        
        private int _STT;
        
        private string _HoTen;
        
        private string _SoDinhDanh;
        
        /// <summary>
        /// TuThang, DenThang and SoThangLienTuc are kept as raw strings, and nothing here parses
        /// them or checks that they agree.
        /// </summary>
        private string _TuThang;
        
        private string _DenThang;
        
        private string _SoThangLienTuc;
        
        public virtual int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public virtual int IdRef
        {
            get
            {
                return this._IdRef;
            }
            set
            {
                this._IdRef = value;
            }
        }
        
        public virtual int STT
        {
            get
            {
                return this._STT;
            }
            set
            {
                this._STT = value;
            }
        }
        
        public virtual string HoTen
        {
            get
            {
                return this._HoTen;
            }
            set
            {
                this._HoTen = value;
            }
        }
        
        public virtual string SoDinhDanh
        {
            get
            {
                return this._SoDinhDanh;
            }
            set
            {
                this._SoDinhDanh = value;
            }
        }
        
        public virtual string TuThang
        {
            get
            {
                return this._TuThang;
            }
            set
            {
                this._TuThang = value;
            }
        }
        
        public virtual string DenThang
        {
            get
            {
                return this._DenThang;
            }
            set
            {
                this._DenThang = value;
            }
        }
        
        public virtual string SoThangLienTuc
        {
            get
            {
                return this._SoThangLienTuc;
            }
            set
            {
                this._SoThangLienTuc = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances.
        /// </summary>
        public ThamGiaBHYTLienTuc()
        {

        }
    }
}
