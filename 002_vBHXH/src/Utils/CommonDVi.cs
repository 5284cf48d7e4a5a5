/*
 * Holds a set of text values for a unit and for one declaration file, plus one integer count, as a
 * plain data object. Every property reads or writes its own private backing field with no checks,
 * conversion or events, so whatever a caller assigns, null or empty included, comes back
 * unchanged. The members are instance members, not static, so values are shared only by passing
 * the same object around.
 */
using nhibernateCor.Domain;
namespace vBHXH.Utils
{
	/// <summary>
	/// Class for global variables use in many metho in system.
	/// </summary>
	/// 
public class CommonDVi
    {

        #region FIELDS

        /// <summary>
        /// Nothing here sets the backing fields, so each string starts as null and a reader sees
        /// null until some caller assigns a value.
        /// </summary>
        private string _UserName;
        private string _IdDonVi;
        private string _TenDonVi;
        private string _MaSoThue;
        private string _DienThoai;
        private string _CoQuanQuanLy;
        private string _DiaChi;
        private string _Email;
        private string _ThanhPho;
        private string _MaDonVi;

        private string _SoHS;
        private string _MaQuyTrinh;
        private string _TenQuyTrinh;
        private string _KyKeKhaiThang;
        private string _KyKeKhaiNam;
        private string _TenFile;
        /// <summary>
        /// This is the only field that is not a string; as an int it starts at 0 rather than null,
        /// so a count that was never set reads as zero.
        /// </summary>
        private int _SoLuongFile;
        private string _LoaiFile;
        private string _NguoiKy;
        private string _MaCQQL;
        private string _NguoiKeKhai;
        private string _NguoiKyToKhai;
        private string _Tinh;
        

        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Each property passes straight through to the field of the same name with a leading
        /// underscore, so setting one changes the other.
        /// </summary>
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string IdDonVi { get { return _IdDonVi; } set { _IdDonVi = value; } }
        public string TenDonVi { get { return _TenDonVi; } set { _TenDonVi = value; } }
        public string MaSoThue { get { return _MaSoThue; } set { _MaSoThue = value; } }
        public string DienThoai { get { return _DienThoai; } set { _DienThoai = value; } }
        public string CoQuanQuanLy { get { return _CoQuanQuanLy; } set { _CoQuanQuanLy = value; } }
        public string DiaChi { get { return _DiaChi; } set { _DiaChi = value; } }
        public string Email { get { return _Email; } set { _Email = value; } }
        public string ThanhPho { get { return _ThanhPho; } set { _ThanhPho = value; } }
        public string MaDonVi { get { return _MaDonVi; } set { _MaDonVi = value; } }

        public string SoHS { get { return _SoHS; } set { _SoHS = value; } }
        public string MaQuyTrinh { get { return _MaQuyTrinh; } set { _MaQuyTrinh = value; } }
        public string TenQuyTrinh { get { return _TenQuyTrinh; } set { _TenQuyTrinh = value; } }
        public string KyKeKhaiThang { get { return _KyKeKhaiThang; } set { _KyKeKhaiThang = value; } }
        public string KyKeKhaiNam { get { return _KyKeKhaiNam; } set { _KyKeKhaiNam = value; } }
        public string TenFile { get { return _TenFile; } set { _TenFile = value; } }
        /// <summary>
        /// The setter accepts a negative value as given, since it does no range check.
        /// </summary>
        public int SoLuongFile { get { return _SoLuongFile; } set { _SoLuongFile = value; } }
        public string LoaiFile { get { return _LoaiFile; } set { _LoaiFile = value; } }
        public string NguoiKy { get { return _NguoiKy; } set { _NguoiKy = value; } }
        public string MaCQQL { get { return _MaCQQL; } set { _MaCQQL = value; } }
        public string NguoiKeKhai { get { return _NguoiKeKhai; } set { _NguoiKeKhai = value; } }
        public string NguoiKyToKhai { get { return _NguoiKyToKhai; } set { _NguoiKyToKhai = value; } }
        public string Tinh { get { return _Tinh; } set { _Tinh = value; } }
        #endregion PROPERTIES


    }
}
