/*
 * Holds one record of two integer keys and seven text values in private fields, exposed through
 * plain get/set properties with no validation, so any string, including null or empty, is stored
 * exactly as given.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain
{ // nhibernateCor

    [Serializable]
    [XmlRoot("HSB_12_ms"), XmlType("HSB_12_ms")]
    public class HSB_12_ms
    {
        #region"Khai báo biến"
        /// <summary>
        /// Integer fields stay 0 and string fields stay null until set.
        /// </summary>
        private int _ID;
        private int _IdRef;
        /// <summary>
        /// Thang and Nam are strings, so no numeric range or format is enforced on them.
        /// </summary>
        private string _Thang;
        private string _Nam;
        private string _Dot;
        private string _QuyetDinh;
        private string _ChucDanh;
        private string _XetDeNghi;
        private string _TenDonVi;

        #endregion
        #region "Define properties"

        public virtual string TenDonVi
        {
            set { _TenDonVi = value; }
            get { return _TenDonVi; }
        }
        public virtual string XetDeNghi
        {
            set { _XetDeNghi = value; }
            get { return _XetDeNghi; }
        }
        public virtual string Dot
        {
            set { _Dot = value; }
            get { return _Dot; }
        }
        public virtual string ChucDanh
        {
            set { _ChucDanh = value; }
            get { return _ChucDanh; }
        }

        public virtual string QuyetDinh
        {
            set { _QuyetDinh = value; }
            get { return _QuyetDinh; }
        }
        public virtual string Nam
        {
            set { _Nam = value; }
            get { return _Nam; }
        }

        /// <summary>
        /// Every property is virtual, so a subclass can override its get or set.
        /// </summary>
        public virtual int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public virtual int IdRef
        {
            set { _IdRef = value; }
            get { return _IdRef; }
        }

        public virtual string Thang
        {
            set { _Thang = value; }
            get { return _Thang; }
        }

        #endregion
    }

}
