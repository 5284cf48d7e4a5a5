/*
 * Holds one flat record of two int properties and seven string properties as virtual get/set
 * members over private fields, with no logic or validation. It is marked for binary serialization,
 * and its XML type and root element carry the class name, so XmlSerializer reads and writes it as
 * a root element of that name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("hs_C70A_HD_P1_959_ms")]
    [System.Xml.Serialization.XmlRootAttribute("hs_C70A_HD_P1_959_ms")]
    public class hs_C70A_HD_P1_959_ms
    {
        #region "Properties"
        private int _ID;
        public virtual int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        private int _IdRef;
        public virtual int IdRef
        {
            get { return this._IdRef; }
            set { this._IdRef = value; }
        }
        /// <summary>
        /// Dot is mixed case here, while the _dt classes use DOT. XML element names follow property
        /// names and are case-sensitive, so &lt;Dot&gt; and &lt;DOT&gt; are different elements.
        /// </summary>
        private string _Dot;
        public virtual string Dot
        {
            get { return this._Dot; }
            set { this._Dot = value; }
        }
        private string _Thang;
        public virtual string Thang
        {
            get { return this._Thang; }
            set { this._Thang = value; }
        }
        private string _Quy;
        public virtual string Quy
        {
            get { return this._Quy; }
            set { this._Quy = value; }
        }
        private string _Nam;
        public virtual string Nam
        {
            get { return this._Nam; }
            set { this._Nam = value; }
        }
        private string _SoHieuTK;
        public virtual string SoHieuTK
        {
            get { return this._SoHieuTK; }
            set { this._SoHieuTK = value; }
        }
        private string _MoTai;
        public virtual string MoTai
        {
            get { return this._MoTai; }
            set { this._MoTai = value; }
        }
        private string _ChiNhanh;
        public virtual string ChiNhanh
        {
            get { return this._ChiNhanh; }
            set { this._ChiNhanh = value; }
        }
        #endregion
    }
}
