/*
 * Holds one record as eighteen private fields, each read and written only through a matching
 * virtual property that does no checking or conversion. Whatever a caller assigns, including null,
 * is exactly what a later read returns. Because every member is virtual and the constructor takes
 * no arguments, a derived type can override any property.
 */
namespace nhibernateCor.Domain
{
    public class hs_XNCD02_dt
    {
        /// <summary>
        /// The four int fields (_ID, _IdRef, _HoSoId, _IdMas) start at zero and every string field
        /// at null, since the constructor assigns nothing.
        /// </summary>
        private int _ID;
        private string _BHXHType;
        private int _IdRef;
        private string _ID_ChiTieu;
        private string _KinhGui;
        private string _HoTen;
        private string _GioiTinh;
        /// <summary>
        /// _NgaySinh and _NgayCap are strings, so any text is accepted and nothing is parsed.
        /// </summary>
        private string _NgaySinh;
        private string _SoCMND;
        private string _NgayCap;
        private string _NoiCap;
        private string _NoiCuTru;
        private string _SoDienThoai;
        private string _SoSoBHXH;
        private string _DonViCongTac;
        private string _LyDo;
        private int _HoSoId;
        private int _IdMas;

        /// <summary>
        /// An override of any of these accessors skips the backing field unless it calls the base
        /// accessor.
        /// </summary>
        public virtual int ID { get => _ID; set => _ID = value; }
        public virtual string BHXHType { get => _BHXHType; set => _BHXHType = value; }
        public virtual int IdRef { get => _IdRef; set => _IdRef = value; }
        public virtual string ID_ChiTieu { get => _ID_ChiTieu; set => _ID_ChiTieu = value; }
        public virtual string KinhGui { get => _KinhGui; set => _KinhGui = value; }
        public virtual string HoTen { get => _HoTen; set => _HoTen = value; }
        public virtual string GioiTinh { get => _GioiTinh; set => _GioiTinh = value; }
        public virtual string NgaySinh { get => _NgaySinh; set => _NgaySinh = value; }
        public virtual string SoCMND { get => _SoCMND; set => _SoCMND = value; }
        public virtual string NgayCap { get => _NgayCap; set => _NgayCap = value; }
        public virtual string NoiCap { get => _NoiCap; set => _NoiCap = value; }
        public virtual string NoiCuTru { get => _NoiCuTru; set => _NoiCuTru = value; }
        public virtual string SoDienThoai { get => _SoDienThoai; set => _SoDienThoai = value; }
        public virtual string SoSoBHXH { get => _SoSoBHXH; set => _SoSoBHXH = value; }
        public virtual string DonViCongTac { get => _DonViCongTac; set => _DonViCongTac = value; }
        public virtual string LyDo { get => _LyDo; set => _LyDo = value; }
        public virtual int HoSoId { get => _HoSoId; set => _HoSoId = value; }
        public virtual int IdMas { get => _IdMas; set => _IdMas = value; }

        /// <summary>
        /// A new instance reads zero for every int, so callers must set them explicitly.
        /// </summary>
        public hs_XNCD02_dt()
        {

        }

    }
}
