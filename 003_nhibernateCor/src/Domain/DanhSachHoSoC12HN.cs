/*
 * Plain data class with the same five field-backed members as DanhSachHoSoC12: ID, Thang, Nam,
 * TenFile and MaDonVi. It is a separate type whose XML attributes name it DanhSachHoSoC12HN, so
 * the two serialize under different root element names. Its properties are virtual so that
 * NHibernate can proxy them.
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
    [XmlType(TypeName = "DanhSachHoSoC12HN")]
    [XmlRoot("DanhSachHoSoC12HN")]
    public class DanhSachHoSoC12HN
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
        /// Kept for XmlSerializer and NHibernate, which both build the object through a
        /// parameterless constructor before setting properties.
        /// </summary>
        public DanhSachHoSoC12HN() { }

        #endregion
    }
}
