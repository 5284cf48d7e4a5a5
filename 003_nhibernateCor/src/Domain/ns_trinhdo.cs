using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;
using NHibernate;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Diagnostics;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Serializable covers binary and remoting serialization only. XmlSerializer ignores it and
    /// relies on the public read-write properties and the public parameterless constructor.
    /// </summary>
    [Serializable()]//Điều này để class có thể ánh xạ xml thì cần phải gạch đi
    //Định danh phần tử xml sẽ tạo ra
    [XmlRoot(ElementName = "ns_trinhdo")]
    [XmlType("ns_trinhdo")]
    public class ns_trinhdo
    {
        #region Mapping from xml
        /// <summary>
        /// Stays 0 until the object is saved or loaded, so 0 marks an instance with no stored row
        /// yet.
        /// </summary>
        private int _ID; //Khóa
        private string _Ma;
        private string _Ten;
        /// <summary>
        /// Thuộc tính Khởi tạo hoặc lấy giá trị cho File XML đọc
        /// </summary>
        public virtual int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// Every public member is virtual so NHibernate can build lazy-loading proxies by
        /// overriding it. A non-virtual public member breaks proxy creation.
        /// </summary>
        public virtual string Ma
        {
            get
            {
                return _Ma;
            }
            set
            {
                _Ma = value;
            }
        }
        public virtual string Ten
        {
            get
            {
                return _Ten;
            }
            set
            {
                _Ten = value;
            }
        }
        #endregion
        /// <summary>
        /// Hidden from the debugger view only. Serialization still writes Index as an element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Index;
        public virtual int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// XmlSerializer and NHibernate both need a parameterless constructor, so keep this one
        /// public.
        /// </summary>
        public ns_trinhdo()
        {
        }
    }
}
