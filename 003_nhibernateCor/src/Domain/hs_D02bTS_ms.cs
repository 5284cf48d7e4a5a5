/*
 * Holds one record as a plain data object: thirteen private fields, three int and ten string, each
 * read and written through its own public property with no checks or conversion. Nothing is shared
 * between instances, and the properties may be set in any order.
 */
using sdenum;

namespace nhibernateCor.Domain
{
    public class hs_D02bTS_ms
    {
        /// <summary>
        /// Until set, the int fields hold 0 and the string fields hold null, so a new object reads
        /// back those values.
        /// </summary>
        private int _ID;
        private string _MaCongTy;
        private string _Thang;
        private string _Nam;
        /// <summary>
        /// Fields like this one are plain strings, so any text is stored as given and no date or
        /// number format is checked.
        /// </summary>
        private string _NgayPhatSinh;
        private string _So;
        private string _NgayKy;
        private string _IDToKhai;
        private string _BHXHType;
        private string _LSBHXH;
        private string _LSBHYT;
        private int _IdRef;
        private int _HoSoId;

        /// <summary>
        /// Every property is virtual, so a subclass, including one generated at runtime, can
        /// override its getter and setter.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string MaCongTy
        {
            get { return _MaCongTy; }
            set { _MaCongTy = value; }
        }

        public virtual string Thang
        {
            get { return _Thang; }
            set { _Thang = value; }
        }

        public virtual string Nam
        {
            get { return _Nam; }
            set { _Nam = value; }
        }

        public virtual string NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set { _NgayPhatSinh = value; }
        }

        public virtual string So
        {
            get { return _So; }
            set { _So = value; }
        }

        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }

        public virtual string IDToKhai
        {
            get { return _IDToKhai; }
            set { _IDToKhai = value; }
        }

        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        public virtual string LSBHXH
        {
            get { return _LSBHXH; }
            set { _LSBHXH = value; }
        }

        public virtual string LSBHYT
        {
            get { return _LSBHYT; }
            set { _LSBHYT = value; }
        }

        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// This empty parameterless constructor leaves every field at its default.
        /// </summary>
        public hs_D02bTS_ms()
        {
        }
    }
}
