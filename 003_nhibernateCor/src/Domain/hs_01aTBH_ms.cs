/*
 * Record with int ID, IdRef and HoSoId plus string fields IDCT, BHXHType, So, ThangTinhThue,
 * NamTinhThue, NguoiKy and NgayKy. Each one is a virtual property over a private field with no
 * logic of its own.
 */
namespace nhibernateCor.Domain
{
  public class hs_01aTBH_ms
    {

        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _IDCT;
        public virtual string IDCT
        {
            get { return _IDCT; }
            set { _IDCT = value; }
        }

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        private string _So;
        public virtual string So
        {
            get { return _So; }
            set { _So = value; }
        }

        /// <summary>
        /// ThangTinhThue and NamTinhThue are two separate strings, so nothing here parses them,
        /// combines them or checks their range.
        /// </summary>
        private string _ThangTinhThue;
        public virtual string ThangTinhThue
        {
            get { return _ThangTinhThue; }
            set { _ThangTinhThue = value; }
        }

        private string _NamTinhThue;
        public virtual string NamTinhThue
        {
            get { return _NamTinhThue; }
            set { _NamTinhThue = value; }
        }

        private string _NguoiKy;
        public virtual string NguoiKy
        {
            get { return _NguoiKy; }
            set { _NguoiKy = value; }
        }

        /// <summary>
        /// NgayKy is a string rather than a date type, so any text, including an empty string, is
        /// accepted unchanged.
        /// </summary>
        private string _NgayKy;
        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }
    }
}
