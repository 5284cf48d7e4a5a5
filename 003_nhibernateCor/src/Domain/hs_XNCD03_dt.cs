/*
 * Holds a smaller record of eleven values, each private field read and written only through its
 * matching virtual property with no checks or conversion. _ID and _IdRef start at zero and every
 * string at null, because the empty constructor assigns nothing.
 */
namespace nhibernateCor.Domain
{
    public class hs_XNCD03_dt
    {
        private int _ID;
        private int _IdRef;
        private string _KinhGui;
        private string _HoTen;
        private string _Nu;
        private string _NgaySinh;
        /// <summary>
        /// _CMND, like the other string fields, accepts any text or null, with no length or format
        /// check.
        /// </summary>
        private string _CMND;
        private string _NgayCap;
        private string _NoiCap;
        private string _NoiCuTru;
        private string _DienThoai;

        public virtual int ID { get => _ID; set => _ID = value; }
        
        public virtual int IdRef { get => _IdRef; set => _IdRef = value; }
        public virtual string KinhGui { get => _KinhGui; set => _KinhGui = value; }
        public virtual string HoTen { get => _HoTen; set => _HoTen = value; }
        public virtual string Nu { get => _Nu; set => _Nu = value; }
        public virtual string NgaySinh { get => _NgaySinh; set => _NgaySinh = value; }
        public virtual string CMND { get => _CMND; set => _CMND = value; }
        public virtual string NgayCap { get => _NgayCap; set => _NgayCap = value; }
        public virtual string NoiCap { get => _NoiCap; set => _NoiCap = value; }
        public virtual string NoiCuTru { get => _NoiCuTru; set => _NoiCuTru = value; }
        public virtual string DienThoai { get => _DienThoai; set => _DienThoai = value; }

        public hs_XNCD03_dt()
        {

        }
    }
}
