using sdenum;
using qualaza;
using System;
using System.Dynamic;

namespace vBHXH.Models.HoSoHN.HoSoLaoDong
{
    /// <summary>
    ///  Hồ sơ lao động
    /// </summary>
    public class hoso_laodong
    {
        /// <summary>
        /// Mã đại lý
        /// </summary>
        public string Madvi
        {
            // All code fields are strings, so leading zeros are kept; an int would drop them.
            // Every string property starts as null, not empty, on a new instance.
            get;
            set;
        }
        /// <summary>
        /// Mã tỉnh
        /// </summary>
        public string Matinh
        {
            get;
            set;
        }
        /// <summary>
        /// Mã huyện
        /// </summary>
        public string Mahuyen
        {
            get;
            set;
        }
        /// <summary>
        /// Số định danh
        /// </summary>
        public string Sodinhdanh
        {
            get;
            set;
        }
        /// <summary>
        /// Họ tên người lao động
        /// </summary>
        public string HoTen
        {
            get;
            set;
        }
        /// <summary>
        /// Ngày sinh
        /// </summary>
        public DateTime? Ngaysinh
        {
            // Ngaysinh is nullable, so null means no birth date was supplied. Check HasValue
            // before reading Value, which throws InvalidOperationException on null.
            get;
            set;
        }
        /// <summary>
        /// Giới tính
        /// </summary>
        public int Gioitinh 
        {
            // Gioitinh is a non-nullable int, so a new record reads 0 until it is assigned. Zero
            // cannot mean "not given" without also being a real value here.
            get;
            set;
        }
        /// <summary>
        /// Mã dân tộc
        /// </summary>
        public string Madantoc
        {
            get;
            set;
        }
        /// <summary>
        /// Chức vụ
        /// </summary>
        public string Chucvu
        {
            get;
            set;
        }
        ///<summary>
        /// Mã xã giấy khai sinh
        /// </summary>
        public string MaxaGKS
        {
            get;
            set;
        }
        /// <summary>
        /// Mã huyện giấy khai sinh
        /// </summary>
        public string MahuyenGKS
        {
            get;
            set;
        }
        /// <summary>
        /// Mã tỉnh giấy khai sinh
        /// </summary>
        public string MatinhGKS
        {
            get;
            set;
        }
        /// <summary>
        /// Chả/Mẹ/Người dưỡng nuôi
        /// </summary>
        public string Chame
        {
            get;
            set;
        }
        /// <summary>
        /// Thân nhân
        /// </summary>
        public string Thannhan
        {
            get;
            set;
        }
        /// <summary>
        /// Số CMTND
        /// </summary>
        public string SoCMTND
        {
            get;
            set;
        }
        /// <summary>
        /// Ngày cấp CMTND
        /// </summary>
        public DateTime? NgayCapCMTND
        {
            // Like the other DateTime? fields, this stays null when no issue date is known.
            get;
            set;
        }
        /// <summary>
        /// Nơi cấp CMTND
        /// </summary>
        public string NoiCapCMTND
        {
            get;
            set;
        }
        /// <summary>
        /// Địa chỉ thường trú
        /// </summary>
        public string Diachithuongtru
        {
            get;
            set;
        }
        /// <summary>
        /// Mã xã thường trú
        /// </summary>
        public string Maxathuongtru
        {
            // Each address keeps both a code and a name for commune, district and province.
            // Nothing here keeps the two in step, so changing a code does not update its name.
            get;
            set;
        }
        /// <summary>
        ///  Tên xã thường trú
        /// </summary>
        public string Tenxathuongtru
        {
            get;
            set;
        }
        /// <summary>
        /// Mã huyện thường trú
        /// </summary>
        public string Mahuyenthuongtru
        {
            get;
            set;
        }
        /// <summary>
        /// Tên huyện thường trú
        /// </summary>
        public string Tenhuyenthuongtru
        {
            get;
            set;
        }
        /// <summary>
        ///  Mã tỉnh thường trú
        /// </summary>
        public string Matinhthuongtru
        {
            get;
            set;
        }
        /// <summary>
        /// Tên tỉnh thường trú
        /// </summary>
        public string Tentinhthuongtru
        {
            get;
            set;
        }
        /// <summary>
        /// Địa chỉ tạm trú
        /// </summary>
        public string Diachitamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Mã xã tạm trú
        /// </summary>
        public string Maxatamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Tên xã tạm trú
        /// </summary>
        public string Tenxatamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Mã huyện tạm trú
        /// </summary>
        public string Mahuyentamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Tên huyện tạm trú
        /// </summary>
        public string Tenhuyentamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Mã tỉnh tạm trú
        /// </summary>
        public string Matinhtamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Tên tỉnh tạm trú
        /// </summary>
        public string Tentinhtamtru
        {
            get;
            set;
        }
        /// <summary>
        /// Số điện thoại người lao động
        /// </summary>
        public string SodienthoaiLH
        {
            get;
            set;
        }
        /// <summary>
        /// Email người lao động
        /// </summary>
        public string EmailLH
        {
            get;
            set;
        }
        /// <summary>
        /// Mã tỉnh bảo hiểm
        /// </summary>
        public string MatinhBV
        {
            get;
            set;
        }
        /// <summary>
        /// Mã đại lý bảo hiểm
        /// </summary>
        public string MaBV
        {
            get;
            set;
        }
        /// <summary>
        /// Số hợp đồng lao động
        /// </summary>
        public string Sohopdong
        {
            get;
            set;
        }
        /// <summary>
        /// Ngày ký hợp đồng
        /// </summary>
        public DateTime? Ngaykyhopdong
        {
            // Ngaykyhopdong and Ngayhieuluchopdong are independent nullable dates. Nothing in this
            // class checks that the effective date falls on or after the signing date.
            get;
            set;
        }
        /// <summary>
        /// Ngày hiệu lực hợp đồng
        /// </summary>
        public DateTime? Ngayhieuluchopdong
        {
            get;
            set;
        }
        /// <summary>
        /// Loại hợp đồng
        /// </summary>
        public string Loaihopdong
        {
            get;
            set;
        }
        /// <summary>
        /// Số bảo hiểm xã hội
        /// </summary>
        public string Sobhxh
        {
            // Sobhxh and Sokcb are free strings with no format or length check in this class.
            get;
            set;
        }
        /// <summary>
        /// Số khám chữa bệnh
        /// </summary>
        public string Sokcb
        {
            get;
            set;
        }
        /// <summary>
        /// Madt has no summary of its own. It is a plain string that starts as null.
        /// </summary>
        public string Madt
        {
            get;
            set;
        }
        /// <summary>
        /// Tiền lương
        /// </summary>
        public decimal Tienluong
        {
            // Tienluong is a non-nullable decimal and starts at 0. A record whose salary was never
            // filled in cannot be told apart from one with a zero salary.
            get;
            set;
        }
        /// <summary>
        /// Hệ số lương
        /// </summary>
        public float Hesoluong
        {
            // Hesoluong is a float while Tienluong is a decimal. Combining them needs an explicit
            // cast, because C# has no implicit conversion between float and decimal. A float keeps
            // only about seven significant digits, so a coefficient such as 2.34 is held as the
            // nearest binary value, not exactly 2.34. Convert it to decimal before multiplying it
            // with a salary so the rounding is not carried into money amounts.
            get;
            set;
        }
        /// <summary>
        /// Phụ cấp 1
        /// </summary>
        public float PC1
        {
            // PC1 to PC5 are floats like Hesoluong and default to 0 on a new instance. An
            // allowance that was never set therefore reads the same as an allowance of zero.
            get;
            set;
        }
        /// <summary>
        /// Phụ cấp 2
        /// </summary>
        public float PC2
        {
            get;
            set;
        }
        /// <summary>
        /// Phụ cấp 3
        /// </summary>
        public float PC3
        {
            get;
            set;
        }
        /// <summary>
        /// Phụ cấp 4
        /// </summary>
        public float PC4
        {
            get;
            set;
        }
        /// <summary>
        /// Phụ cấp 5
        /// </summary>
        public float PC5
        {
            get;
            set;
        }
        /// <summary>
        /// Mã quá trình
        /// </summary>
        public string Maqt
        {
            get;
            set;
        }
        /// <summary>
        /// Số tài khoản (Mã trường Đơn vị sử dụng lao động)
        /// </summary>
        public string PA
        {
            get;
            set;
        }
        /// <summary>
        /// IdSMS
        /// </summary>
        public int IdSMS
        {
            // IdSMS is a non-nullable int that starts at 0 until it is assigned.
            get;
            set;
        }
    }
}
