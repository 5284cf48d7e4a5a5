/*
 * Holds one record as a flat set of read/write properties, each a virtual getter and setter over a
 * private field, with no validation or logic. ID, IdRef, HoSoId and IdMas are ints that read 0
 * until set. The remaining members are strings that start as null and store any text given.
 */
namespace nhibernateCor.Domain
{
    public class hs_308_dt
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

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        /// <summary>
        /// No string here is checked or normalised, so, for example, CMND and SoBH are kept exactly
        /// as the caller supplied them, including null or empty.
        /// </summary>
        private string _KinhGui;
        public virtual string KinhGui
        {
            get { return _KinhGui; }
            set { _KinhGui = value; }
        }

        private string _TenDV;
        public virtual string TenDV
        {
            get { return _TenDV; }
            set { _TenDV = value; }
        }

        private string _CMND;
        public virtual string CMND
        {
            get { return _CMND; }
            set { _CMND = value; }
        }

        private string _ChucDanh;
        public virtual string ChucDanh
        {
            get { return _ChucDanh; }
            set { _ChucDanh = value; }
        }

        private string _DiaChi;
        public virtual string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }

        private string _SoBH;
        public virtual string SoBH
        {
            get { return _SoBH; }
            set { _SoBH = value; }
        }

        private string _LyDo;
        public virtual string LyDo
        {
            get { return _LyDo; }
            set { _LyDo = value; }
        }

        private string _NoiDongBHXH;
        public virtual string NoiDongBHXH
        {
            get { return _NoiDongBHXH; }
            set { _NoiDongBHXH = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// IdMas is independent of IdRef and HoSoId; nothing in this class keeps these ints
        /// consistent with each other.
        /// </summary>
        private int _IdMas;
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
    }
}
