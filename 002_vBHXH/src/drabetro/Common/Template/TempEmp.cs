/*
 * Holds one record's values as plain mutable properties. Each property reads and writes its own
 * private backing field, with no checks or conversion. Callers create the record with the
 * parameterless constructor and then set whatever properties they need.
 */
namespace drabetro.Common.Template
{
    public class TempEmp
    {
        private string _soBHXH;

        private string _soKCB;

        private string _maDV;

        private string _ho;

        private string _ten;

        /// <summary>
        /// Kept as a raw string: no date parsing or format check happens here, so any text,
        /// including null, is stored exactly as given.
        /// </summary>
        private string _ngaysinh;

        /// <summary>
        /// The only non-string field, so an unset record reads 0 here rather than null.
        /// </summary>
        private int _gioitinh;

        private string _socmnd;

        private string _diachi;

        /// <summary>
        /// Stored unparsed like _ngaysinh; nothing in this class compares it with _ngayktbhytcu or
        /// checks their order.
        /// </summary>
        private string _ngaybdbhytcu;

        private string _ngayktbhytcu;

        private string _tendvi;

        private string _tentatdvi;

        public string soBHXH
        {
            get => this._soBHXH;
            // Accepts null, empty or any length without trimming; the other setters behave the
            // same way.
            set =>
                this._soBHXH = value;
        }

        public string maDV
        {
            get =>
                this._maDV;
            set =>
                this._maDV = value;
        }

        public string soKCB
        {
            get =>
                this._soKCB;
            set =>
                this._soKCB = value;
        }

        public string ho
        {
            get =>
                this._ho;
            set => this._ho = value;
        }

        public string ten
        {
            get =>
                this._ten;
            set =>
                this._ten = value;
        }

        public string ngaysinh
        {
            get =>
                this._ngaysinh;
            set =>
                this._ngaysinh = value;
        }

        public int gioitinh
        {
            get =>
                this._gioitinh;
            set =>
                this._gioitinh = value;
        }

        public string socmnd
        {
            get =>
                this._socmnd;
            set =>
                this._socmnd = value;
        }

        public string diachi
        {
            get =>
                this._diachi;
            set =>
                this._diachi = value;
        }

        public string ngaybdbhytcu
        {
            get =>
                this._ngaybdbhytcu;
            set =>
                this._ngaybdbhytcu = value;
        }

        public string ngayktbhytcu
        {
            get =>
                this._ngayktbhytcu;
            set => this._ngayktbhytcu = value;
        }

        public string tendvi
        {
            get =>
                this._tendvi;
            set => this._tendvi = value;
        }

        public string tentatdvi
        {
            get =>
                this._tentatdvi;
            set => this._tentatdvi = value;
        }

        /// <summary>
        /// Leaves every string property null and gioitinh at 0 until a caller assigns them.
        /// </summary>
        public TempEmp()
        {
        }
    }
}
