/*
 * Holds one record of an integer ID, an integer IdRef and sixteen string values, each behind a
 * read/write virtual property over its own private field. Every value other than ID and IdRef is a
 * string, so number-like or date-like text is stored exactly as given, with no format or range
 * check, and empty or null is accepted. Nothing in the class ties IdRef to any other object.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// [Serializable] makes runtime serialization copy the private fields, so renaming or removing
    /// one changes the serialized form even if the property keeps its name.
    /// </summary>
    [Serializable]
    public class bc_gld_ms
    {
        #region fluent
        /// <summary>
        /// Int32 fields start at 0 and string fields at null until set, so a new instance has ID 0,
        /// IdRef 0 and null for every string property.
        /// </summary>
        private Int32 _ID;
        private String _MaCongTy;
        private String _ThangTinhThue;
        private String _NamTinhThue;
        private String _TenLan;
        private String _SoLan;
        private String _LanPhatSinh;
        private String _NgayPhatSinh;
        private String _NgayKy;
        private String _MaDV;
        private String _BHXHType;
        private String _SoHS;
        private String _BS;
        private String _KXBC;
        private String _TTLuu;
        private String _tHanGQHS;
        private String _SOHSBS;
        private Int32 _IdRef;

        public virtual Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual String MaCongTy
        {
            get { return _MaCongTy; }
            set { _MaCongTy = value; }
        }

        public virtual String ThangTinhThue
        {
            get { return _ThangTinhThue; }
            set { _ThangTinhThue = value; }
        }

        public virtual String NamTinhThue
        {
            get { return _NamTinhThue; }
            set { _NamTinhThue = value; }
        }

        public virtual String TenLan
        {
            get { return _TenLan; }
            set { _TenLan = value; }
        }

        public virtual String SoLan
        {
            get { return _SoLan; }
            set { _SoLan = value; }
        }

        public virtual String LanPhatSinh
        {
            get { return _LanPhatSinh; }
            set { _LanPhatSinh = value; }
        }

        public virtual String NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set { _NgayPhatSinh = value; }
        }

        public virtual String NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }

        public virtual String MaDV
        {
            get { return _MaDV; }
            set { _MaDV = value; }
        }

        public virtual String BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        public virtual String SoHS
        {
            get { return _SoHS; }
            set { _SoHS = value; }
        }

        public virtual String BS
        {
            get { return _BS; }
            set { _BS = value; }
        }

        public virtual String KXBC
        {
            get { return _KXBC; }
            set { _KXBC = value; }
        }

        public virtual String TTLuu
        {
            get { return _TTLuu; }
            set { _TTLuu = value; }
        }

        /// <summary>
        /// The property name starts with a lower-case letter, and C# names are case-sensitive, so
        /// any code that looks this property up by name must use exactly this casing.
        /// </summary>
        public virtual String tHanGQHS
        {
            get { return _tHanGQHS; }
            set { _tHanGQHS = value; }
        }

        public virtual String SOHSBS
        {
            get { return _SOHSBS; }
            set { _SOHSBS = value; }
        }

        /// <summary>
        /// IdRef holds only a number, not an object reference, so whatever it points to is never
        /// loaded or checked here, and it stays 0 until set.
        /// </summary>
        public virtual Int32 IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        #endregion
    }
}
