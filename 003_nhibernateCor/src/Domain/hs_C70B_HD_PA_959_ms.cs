/*
 * Holds one flat record of two int properties and six string properties as virtual get/set members
 * over private fields, with no logic. Its members match hs_C70A_HD_P1_959_ms except that ChiNhanh
 * is absent. The serialization attributes mark its fields for binary serialization and name its
 * XML type and root element after the class.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("hs_C70B_HD_PA_959_ms")]
    [System.Xml.Serialization.XmlRootAttribute("hs_C70B_HD_PA_959_ms")]
    public class hs_C70B_HD_PA_959_ms
    {
        #region "Properties"
        /// <summary>
        /// ID and IdRef start at 0 and the strings at null. XmlSerializer always writes the ints
        /// but omits null strings, so an empty instance serializes to just &lt;ID&gt;0&lt;/ID&gt;
        /// and &lt;IdRef&gt;0&lt;/IdRef&gt; inside the root element.
        /// </summary>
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
        #endregion
    }
}
