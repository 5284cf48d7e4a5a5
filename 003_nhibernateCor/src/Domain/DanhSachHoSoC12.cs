/*
 * Plain data class for one record keyed by ID, holding Thang, Nam, TenFile and MaDonVi in
 * field-backed get/set pairs with no other logic. The XML attributes fix the element and type name
 * used when serializing. Every property is virtual, which NHibernate needs in order to build
 * lazy-loading proxies of the class.
 */
using System;

namespace nhibernateCor.Domain
{
    using nhibernateHlp;
    using sdenum;

    using nhibernateDa;
    using System.Xml.Serialization;
    using NHibernate;

    [Serializable]
    [XmlType(TypeName = "DanhSachHoSoC12")]
    [XmlRoot("DanhSachHoSoC12")]
    public class DanhSachHoSoC12
    {
        #region Properties 

        private int _ID;
        private int _Thang;
        private int _Nam;
        private string _TenFile;
        private string _MaDonVi;

        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual int Thang
        {
            get { return _Thang; }
            set { _Thang = value; }
        }
        public virtual int Nam
        {
            get { return _Nam; }
            set { _Nam = value; }
        }
        public virtual string TenFile
        {
            get { return _TenFile; }
            set { _TenFile = value; }
        }

        public virtual string MaDonVi
        {
            get { return _MaDonVi; }
            set { _MaDonVi = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer and NHibernate both create instances through a parameterless constructor
        /// before filling properties, so removing it would break deserialization and loading.
        /// </summary>
        public DanhSachHoSoC12() { }

        #endregion
    }
}
