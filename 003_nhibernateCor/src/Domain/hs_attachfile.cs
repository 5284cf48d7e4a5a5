/*
 * Holds one record as a data object that can be serialized both as XML and by field-based .NET
 * serialization. Each of its twenty-six private fields backs a public virtual property with a
 * plain getter and setter, so no property changes another and every value comes back exactly as
 * set. Besides strings it keeps two flags, TrangThaiKy and TrangThaiGui, and three ints, ID, IdRef
 * and HoSoId. The XmlRoot and XmlType attributes fix the XML element and type name to
 * hs_attachfile, so renaming the class alone does not change serialized output.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// [Serializable] lets formatters that walk fields include the private fields below, so
    /// renaming or retyping a field can stop data serialized before the change from loading.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("hs_attachfile"), System.Xml.Serialization.XmlType("hs_attachfile")]
    public class hs_attachfile
    {
        #region Properties
        private int _ID;
        private string _ID_TK;
        private string _ID_MAS;
        private string _ID_CT;
        private string _TEN_CT;
        private string _FILENAME;
        private string _LoaiDK;
        private string _TenLoaiDK;
        private string _CHK;
        private string _SoBHXH;
        private string _SoCMND;
        private string _C15;
        private int _IdRef;
        private int _HoSoId;
        /// <summary>
        /// Both bool fields start as false, so a new instance reports TrangThaiKy and TrangThaiGui
        /// as false until a setter runs.
        /// </summary>
        private bool _TrangThaiKy;
        private string _DuongDan;
        private bool _TrangThaiGui;
        private string _DuongDanKy;
        private string _SoHoSo;
        private string _DuongDanKyXuat;
        private string _CongTyID;

        /// <summary>
        /// These five values are kept as text; nothing here checks that they are numeric or that
        /// StartColumn comes before EndColumn or StartRow before EndRow.
        /// </summary>
        private string _CheckBarcode;
        private string _StartColumn;
        private string _EndColumn;
        private string _StartRow;
        private string _EndRow;

        /// <summary>
        /// Virtual like every other property, so a subclass can override the getter or setter; the
        /// base versions only read or write the field.
        /// </summary>
        public virtual string CheckBarcode {
            get {
                return _CheckBarcode;
            }
            set {
                _CheckBarcode = value;
            }
        }
        public virtual string StartColumn {
            get {
                return _StartColumn;
            }
            set {
                _StartColumn = value;
            }
        }
        public virtual string EndColumn {
            get {
                return _EndColumn;
            }
            set {
                _EndColumn = value;
            }
        }
        public virtual string StartRow {
            get {
                return _StartRow;
            }
            set {
                _StartRow = value;
            }
        }
        public virtual string EndRow {
            get {
                return _EndRow;
            }
            set {
                _EndRow = value;
            }
        }

        /// <summary>
        /// CongTyID, ID_TK, ID_MAS and ID_CT are strings, unlike the int ID, IdRef and HoSoId, so
        /// an unset value reads as null rather than 0.
        /// </summary>
        public virtual string CongTyID
        {
            get
            {
                return _CongTyID;
            }
            set
            {
                _CongTyID = value;
            }
        }

        public virtual string SoHoSo
        {
            get
            {
                return _SoHoSo;
            }
            set
            {
                _SoHoSo = value;
            }
        }

        /// <summary>
        /// ID is not generated or protected here; any int, including 0 or a negative number, is
        /// stored as given.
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
        public virtual string ID_TK
        {
            get
            {
                return _ID_TK;
            }

            set
            {
                _ID_TK = value;
            }
        }
        public virtual string ID_MAS
        {
            get
            {
                return _ID_MAS;
            }

            set
            {
                _ID_MAS = value;
            }
        }
        public virtual string ID_CT
        {
            get
            {
                return _ID_CT;
            }

            set
            {
                _ID_CT = value;
            }
        }
        public virtual string TEN_CT
        {
            get
            {
                return _TEN_CT;
            }

            set
            {
                _TEN_CT = value;
            }
        }
        public virtual string FILENAME
        {
            get
            {
                return _FILENAME;
            }

            set
            {
                _FILENAME = value;
            }
        }
        public virtual string LoaiDK
        {
            get
            {
                return _LoaiDK;
            }

            set
            {
                _LoaiDK = value;
            }
        }
        public virtual string TenLoaiDK
        {
            get
            {
                return _TenLoaiDK;
            }

            set
            {
                _TenLoaiDK = value;
            }
        }
        public virtual string CHK
        {
            get
            {
                return _CHK;
            }

            set
            {
                _CHK = value;
            }
        }
        public virtual string SoBHXH
        {
            get
            {
                return _SoBHXH;
            }

            set
            {
                _SoBHXH = value;
            }
        }

        public virtual string SoCMND
        {
            get
            {
                return _SoCMND;
            }

            set
            {
                _SoCMND = value;
            }
        }

        public virtual string C15
        {
            get
            {
                return _C15;
            }

            set
            {
                _C15 = value;
            }
        }

        public virtual int IdRef
        {
            get
            {
                return _IdRef;
            }

            set
            {
                _IdRef = value;
            }
        }
        public virtual int HoSoId
        {
            get
            {
                return _HoSoId;
            }

            set
            {
                _HoSoId = value;
            }
        }
        /// <summary>
        /// TrangThaiKy is not tied to DuongDanKy or DuongDanKyXuat, so a caller can set the flag
        /// without a path or a path without the flag.
        /// </summary>
        public virtual bool TrangThaiKy
        {
            get
            {
                return _TrangThaiKy;
            }

            set
            {
                _TrangThaiKy = value;
            }
        }

        /// <summary>
        /// DuongDan, DuongDanKy and DuongDanKyXuat are three separate strings; setting one never
        /// copies into or clears the others.
        /// </summary>
        public virtual string DuongDan
        {
            get
            {
                return _DuongDan;
            }

            set
            {
                _DuongDan = value;
            }
        }

        /// <summary>
        /// TrangThaiGui is independent of TrangThaiKy; no order between the two flags is kept here.
        /// </summary>
        public virtual bool TrangThaiGui
        {
            get
            {
                return _TrangThaiGui;
            }

            set
            {
                _TrangThaiGui = value;
            }
        }

        public virtual string DuongDanKy
        {
            get
            {
                return _DuongDanKy;
            }

            set
            {
                _DuongDanKy = value;
            }
        }

        public virtual string DuongDanKyXuat
        {
            get
            {
                return _DuongDanKyXuat;
            }

            set
            {
                _DuongDanKyXuat = value;
            }
        }
        #endregion


        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create the object before it assigns
        /// properties, so if this constructor were replaced by ones that take arguments, XML
        /// deserialization of this class would fail.
        /// </summary>
        public hs_attachfile()
        {

        }
    }
}
