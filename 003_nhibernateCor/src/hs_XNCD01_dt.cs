/*
 * Holds one record's values as plain fields behind get/set properties, with no logic between them:
 * each property reads or writes only its own backing field. Every property is virtual, which lets
 * NHibernate build runtime proxy subclasses that override the accessors. Integer fields start at 0
 * and string fields at null until a caller or the ORM assigns them, and no call order is required.
 * The empty parameterless constructor gives NHibernate a way to create instances before filling
 * them in.
 */
using System;





using sdenum;
using NHibernate;
using nhibernateHlp;

namespace nhibernateCor
{
namespace Domain
{
using System.Runtime.CompilerServices;

    /// <summary>
    ///Chi tiết xác nhận chứng từ
    /// </summary>
    public class hs_XNCD01_dt
    {
        /// <summary>
        /// Id
        /// </summary>
        private Int32 _ID;





        /// <summary>
        /// Id
        /// </summary>
        /// <return>Int32</return>
        public virtual int ID
        {
            // Returns the backing field directly, which is 0 on a new instance until something
            // assigns it. NoInlining keeps this accessor a separate method call instead of letting
            // the JIT fold it into callers; every accessor in the class carries the same
            // attribute.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _ID; }
            // Accepts any Int32, including zero and negatives; nothing here checks that the value
            // is unique, so two instances can hold the same ID.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _ID = value; }
        }



        /// <summary>
        /// BHXHType
        /// </summary>
        private String _BHXHType;




















        /// <summary>
        /// BHXHType
        /// </summary>
        /// <return>String</return>
        public virtual string BHXHType
        {
            // Returns null on a new instance, because string fields start unset.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _BHXHType; }
            // Stores the reference as given, with no trimming or null check, so "" and null stay
            // distinct values.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _BHXHType = value; }
        }



        /// <summary>
        /// IdRef
        /// </summary>
        private Int32 _IdRef;




















        /// <summary>
        /// IdRef
        /// </summary>
        /// <return>Int32</return>
        public virtual int IdRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _IdRef; }
            // IdRef is a plain integer, so changing it loads or looks up nothing; the same holds
            // for HoSoId and IdMas.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _IdRef = value; }
        }



        /// <summary>
        /// ID_ChiTieu
        /// </summary>
        private String _ID_ChiTieu;




















        /// <summary>
        /// ID_ChiTieu
        /// </summary>
        /// <return>String</return>
        public virtual string ID_ChiTieu
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _ID_ChiTieu; }
            // Kept as text even though the field name carries an ID prefix, so no numeric
            // conversion or range check takes place.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _ID_ChiTieu = value; }
        }



        /// <summary>
        /// KinhGui
        /// </summary>
        private String _KinhGui;




















        /// <summary>
        /// KinhGui
        /// </summary>
        /// <return>String</return>
        public virtual string KinhGui
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _KinhGui; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _KinhGui = value; }
        }



        /// <summary>
        /// HoTen
        /// </summary>
        private String _HoTen;




















        /// <summary>
        /// HoTen
        /// </summary>
        /// <return>String</return>
        public virtual string HoTen
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _HoTen; }
            // Like every setter here, it only overwrites this one field and leaves the other
            // properties as they were.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _HoTen = value; }
        }



        /// <summary>
        /// GioiTinh
        /// </summary>
        private String _GioiTinh;




















        /// <summary>
        /// GioiTinh
        /// </summary>
        /// <return>String</return>
        public virtual string GioiTinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _GioiTinh; }
            // Any string is accepted; nothing limits the value to a fixed set of codes.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _GioiTinh = value; }
        }



        /// <summary>
        /// NgaySinh
        /// </summary>
        private String _NgaySinh;




















        /// <summary>
        /// NgaySinh
        /// </summary>
        /// <return>String</return>
        public virtual string NgaySinh
        {
            // The value is kept as text, not a DateTime, and no parsing happens: "2000-01-02"
            // comes back exactly as written, and text that is not a valid date is stored just the
            // same.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _NgaySinh; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _NgaySinh = value; }
        }



        /// <summary>
        /// SoCMND
        /// </summary>
        private String _SoCMND;




















        /// <summary>
        /// SoCMND
        /// </summary>
        /// <return>String</return>
        public virtual string SoCMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _SoCMND; }
            // Stored and returned unchanged, so leading zeros or spaces in the text are kept.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _SoCMND = value; }
        }



        /// <summary>
        /// NgayCap
        /// </summary>
        private String _NgayCap;




















        /// <summary>
        /// NgayCap
        /// </summary>
        /// <return>String</return>
        public virtual string NgayCap
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _NgayCap; }
            // Like NgaySinh, this is stored as raw text with no date validation.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _NgayCap = value; }
        }



        /// <summary>
        /// NoiCap
        /// </summary>
        private String _NoiCap;




















        /// <summary>
        /// NoiCap
        /// </summary>
        /// <return>String</return>
        public virtual string NoiCap
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _NoiCap; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { _NoiCap = value; }
        }



        /// <summary>
        /// NoiCuTru
        /// </summary>
        private String _NoiCuTru;




















        /// <summary>
        /// NoiCuTru
        /// </summary>
        /// <return>String</return>
        public virtual string NoiCuTru
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _NoiCuTru; }
            // A long string is kept in full here; any length limit can only come from the column
            // mapping when the record is saved.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _NoiCuTru = value; }
        }



        /// <summary>
        /// SoDienThoai
        /// </summary>
        private String _SoDienThoai;




















        /// <summary>
        /// SoDienThoai
        /// </summary>
        /// <return>String</return>
        public virtual string SoDienThoai
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _SoDienThoai; }
            // Kept as text, so formatting characters such as spaces or a leading + survive
            // unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _SoDienThoai = value; }
        }



        /// <summary>
        /// HoSoId
        /// </summary>
        private Int32 _HoSoId;




















        /// <summary>
        /// HoSoId
        /// </summary>
        /// <return>Int32</return>
        public virtual int HoSoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _HoSoId; }
            // Assigning HoSoId does not touch IdRef or IdMas; keeping these integers consistent
            // with each other is left to the caller.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _HoSoId = value; }
        }



        /// <summary>
        /// IdMas
        /// </summary>
        private Int32 _IdMas;




















        /// <summary>
        /// IdMas
        /// </summary>
        /// <return>Int32</return>
        public virtual int IdMas
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return _IdMas; }
            // An explicit 0 cannot be told apart from a value that was never set, because 0 is
            // also the default for a new instance.
            [MethodImpl(MethodImplOptions.NoInlining)] set { _IdMas = value; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <returns>hs_XNCD01_dt</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]public hs_XNCD01_dt()
        {
        }





    }
}
}
