/*
 * Two plain data classes, hs_BienBanTraTheBHYT_dt and hs_BienBanTraTheBHYT_ms, each hold an
 * integer ID and IdRef plus string values and have no behaviour of their own. XmlType and XmlRoot
 * fix their XML element names apart from the C# class names, and every property is public, virtual
 * and read/write, so the XML serializer and any overriding subclass can reach it.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [Serializable()]
    [XmlType("hs_BienBanTraTheBHYT_dt")]
    [XmlRoot("hs_BienBanTraTheBHYT_dt")]
    public class hs_BienBanTraTheBHYT_dt
    {

        public virtual int ID
        {
            get;
            set;
        }


        public virtual int IdRef
        {
            get;
            set;
        }

        public virtual string HoTen
        {
            get;
            set;
        }

        public virtual string SoSoBHXH
        {
            get;
            set;
        }

        public virtual string MaTheBHYT
        {
            get;
            set;
        }

        public virtual string GhiChu
        {
            get;
            set;
        }

        public virtual string IDD02
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Apart from ID and IdRef, every value here is a string, so no format or numeric check applies
    /// to TuNgay, DenNgay, So or SoLuong.
    /// </summary>
    [Serializable()]
    [XmlType("hs_BienBanTraTheBHYT_ms")]
    [XmlRoot("hs_BienBanTraTheBHYT_ms")]
    public class hs_BienBanTraTheBHYT_ms
    {

        public virtual int ID
        {
            get;
            set;
        }


        public virtual int IdRef
        {
            get;
            set;
        }

        public virtual string TuNgay
        {
            get;
            set;
        }

        public virtual string DenNgay
        {
            get;
            set;
        }

        public virtual string So
        {
            get;
            set;
        }

        public virtual string SoLuong
        {
            get;
            set;
        }
    }
}
