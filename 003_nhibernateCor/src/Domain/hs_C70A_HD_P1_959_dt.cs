/*
 * Holds one flat record with no logic: five int properties and fourteen string properties, each a
 * plain get/set over its own private field. The Serializable attribute lets binary formatters copy
 * the private fields. The XmlType and XmlRoot attributes give the XML type and root element the
 * exact class name. Every property is virtual, so a subclass or runtime proxy can override it, and
 * the implicit public parameterless constructor is what XmlSerializer needs to create instances.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("hs_C70A_HD_P1_959_dt")]
    [System.Xml.Serialization.XmlRootAttribute("hs_C70A_HD_P1_959_dt")]
    public class hs_C70A_HD_P1_959_dt
    {
        #region "Properties"
        /// <summary>
        /// A new instance starts with every int at 0 and every string at null, and the setters
        /// store any value unchanged, so 0 and null also stand for values that were never assigned.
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
        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return this._BHXHType; }
            set { this._BHXHType = value; }
        }
        private string _CT01;
        public virtual string CT01
        {
            get { return this._CT01; }
            set { this._CT01 = value; }
        }
        private string _HoTen;
        public virtual string HoTen
        {
            get { return this._HoTen; }
            set { this._HoTen = value; }
        }
        private string _SoSoBHXH;
        public virtual string SoSoBHXH
        {
            get { return this._SoSoBHXH; }
            set { this._SoSoBHXH = value; }
        }
        private string _TinhTrang;
        public virtual string TinhTrang
        {
            get { return this._TinhTrang; }
            set { this._TinhTrang = value; }
        }
        private string _ThoiDiem;
        public virtual string ThoiDiem
        {
            get { return this._ThoiDiem; }
            set { this._ThoiDiem = value; }
        }
        /// <summary>
        /// TuNgay, DenNgay and TongSo are strings like the rest, so any text is stored exactly as
        /// given; this class does no parsing, ordering or numeric check.
        /// </summary>
        private string _TuNgay;
        public virtual string TuNgay
        {
            get { return this._TuNgay; }
            set { this._TuNgay = value; }
        }
        private string _DenNgay;
        public virtual string DenNgay
        {
            get { return this._DenNgay; }
            set { this._DenNgay = value; }
        }
        private string _TongSo;
        public virtual string TongSo
        {
            get { return this._TongSo; }
            set { this._TongSo = value; }
        }
        private string _HinhThuc;
        public virtual string HinhThuc
        {
            get { return this._HinhThuc; }
            set { this._HinhThuc = value; }
        }
        private string _GhiChu;
        public virtual string GhiChu
        {
            get { return this._GhiChu; }
            set { this._GhiChu = value; }
        }
        /// <summary>
        /// XmlSerializer names each element exactly like its property, so GROUPTEXT and DOT appear
        /// in upper case. A null string is left out of the XML, while ints such as STT are always
        /// written, for example &lt;STT&gt;0&lt;/STT&gt; for an unset value.
        /// </summary>
        private string _GROUPTEXT;
        public virtual string GROUPTEXT
        {
            get { return this._GROUPTEXT; }
            set { this._GROUPTEXT = value; }
        }
        private string _DOT;
        public virtual string DOT
        {
            get { return this._DOT; }
            set { this._DOT = value; }
        }
        private string _LOAI;
        public virtual string LOAI
        {
            get { return this._LOAI; }
            set { this._LOAI = value; }
        }
        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return this._HoSoId; }
            set { this._HoSoId = value; }
        }
        private int _IdMas;
        public virtual int IdMas
        {
            get { return this._IdMas; }
            set { this._IdMas = value; }
        }
        private int _STT;
        public virtual int STT
        {
            get { return this._STT; }
            set { this._STT = value; }
        }
        #endregion
    }
}
