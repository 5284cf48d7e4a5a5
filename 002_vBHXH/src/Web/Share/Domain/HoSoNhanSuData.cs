/*
 * Defines a serializable record that carries one entry's data across a data-contract boundary:
 * each private field is paired with a virtual property that reads or writes it directly, with no
 * checks or conversions. All 74 properties are data members with explicit Order values 1 to 74, so
 * the serializer writes them in that sequence. The only logic is in the constructor, which presets
 * CoDongBhxh to true, and in the small key and display helpers at the end. GetKey and SetKey read
 * and write Id, and GetDisplay and GetCustomDisplay both return HoTen.
 */
#region Using Directive

using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using vBHXH.Web.Share.Domain;

#endregion
namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// With Name set and Namespace empty, the data contract is published as HoSoNhanSuData with no
    /// XML namespace, so renaming or moving the class does not change what is serialized. No
    /// property sets its own data member Name, so every member is serialized under its property
    /// name exactly as spelled. Renaming any property therefore changes the wire format, and peers
    /// using the old contract would no longer match that member.
    /// </summary>
    [DataContract(Name = "HoSoNhanSuData", Namespace = "")]
    
    public class HoSoNhanSuData
	{ 
	
		#region Private Fields
        /// <summary>
        /// Every backing field is hidden from debugger variable windows, so only the public
        /// properties appear when an instance is inspected. This affects the debugger only, not
        /// serialization, because the DataMember attributes are on the properties rather than on
        /// these fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _congTyId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _phongBanId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoTen;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maSoBhxh;
		/// <summary>
		/// Nullable value-type fields such as this one start as null, so a caller can tell a value
		/// that was never set apart from a real 0 or default date. Non-nullable fields cannot make
		/// that distinction.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _gioiTinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngaySinh;
		/// <summary>
		/// Unlike the neighbouring int? fields, this one is a plain int, so it always holds a
		/// number and starts at 0 rather than null. Code that reads ChiCoNamSinh cannot tell a
		/// value that was never assigned from an explicit 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _chiCoNamSinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _noiSinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _quocTichId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _tonGiaoId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _danTocId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _honNhanId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _trinhDoId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _trinhDoVanHoa;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _cmnd;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayCapCmnd;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _noiCapCmnd;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiSinhSong;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _dienThoai;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _chucVu;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soSoBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayCapSoBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _noiCapSoBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soTheBhyt;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayCapTheBhyt;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayHetHanBhyt;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _tinhKhamChuaBenhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _noiKhamChuaBenh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayVaoCty;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayThoiViec;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hinhThucThoiViec;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _trangThaiCongTac;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiHoKhau;
		/// <summary>
		/// This is the only field the constructor presets. Every other bool here starts as false,
		/// every string as null and every nullable field as null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _coDongBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _tinhTnn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _tinhTnvk;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _anhCaNhan;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _email;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _chucDanhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _tinhTrangSoBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _tinhTrangTheBhyt;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiTinhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiHuyenId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiXaId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoKhauTinhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoKhauHuyenId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoKhauXaId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _khaiSinhTinhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _khaiSinhHuyenId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _khaiSinhXaId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _doiTuongId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _tuNgayBhxh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _nguoiGiamHo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _chuHoTinhId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _chuHoHuyenId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _chuHoXaId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _chuHoThonId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _dienThoaiChuHo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _maSoHoGiaDinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _soGiayTo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _loaiGiayToId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoTenChuHo;
		/// <summary>
		/// The fields from here to the end of the list are also data members, so their values are
		/// serialized and sent along with the record's other data, just like the fields above.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessage;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _selected;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessageSave;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessageSave2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _exitDB;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _tenNhanSu;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isAdd;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isUpdate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diaChiHoKhauChuHo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayBatDauCV;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ngayKetThucCV;
	
		#endregion
		
		#region Constructors

		/// <summary>
		/// This constructor runs only when code creates the object with new. DataContractSerializer
		/// builds instances without calling any constructor, so after deserialization CoDongBhxh
		/// holds whatever value the payload carries. If the payload omits that member entirely,
		/// CoDongBhxh ends up as the bool default, false, not true.
		/// </summary>
		public HoSoNhanSuData()
		{
			// Example: new HoSoNhanSuData() gives CoDongBhxh == true, TinhTnn == false, Id == null
			// and ChiCoNamSinh == 0. Removing this line would make a freshly created instance
			// report false for CoDongBhxh.
			_coDongBhxh = true;
		}
		
		#endregion
		
		#region Public Properties

                
		/// <summary>
		/// Id
		/// </summary>		
		[DataMember(Order = 1)]
		public virtual string Id
		{
			// Like every property in this class, Id returns and stores its backing field
			// unchanged, with no null check, trimming or format validation. Id is null until it is
			// assigned, either directly or through SetKey, and GetKey returns that same value.
			get { return _id; }
			set { _id = value;}
		}
                
		/// <summary>
		/// CongTyId
		/// </summary>		
		[DataMember(Order = 2)]
		public virtual string CongTyId
		{
			get { return _congTyId; }
			set { _congTyId = value;}
		}
                
		/// <summary>
		/// PhongBanId
		/// </summary>		
		[DataMember(Order = 3)]
		public virtual string PhongBanId
		{
			get { return _phongBanId; }
			set { _phongBanId = value;}
		}
                
		/// <summary>
		/// HoTen
		/// </summary>		
		[DataMember(Order = 4)]
		public virtual string HoTen
		{
			get { return _hoTen; }
			set { _hoTen = value;}
		}
                
		/// <summary>
		/// MaSoBhxh
		/// </summary>		
		[DataMember(Order = 5)]
		public virtual string MaSoBhxh
		{
			get { return _maSoBhxh; }
			set { _maSoBhxh = value;}
		}
                
		/// <summary>
		/// GioiTinh
		/// </summary>		
		[DataMember(Order = 6)]
		public virtual int? GioiTinh
		{
			// Being nullable, GioiTinh serializes as nil when unset instead of as 0. Consumers
			// must handle a missing value rather than assume a number is always present.
			get { return _gioiTinh; }
			set { _gioiTinh = value;}
		}
                
		/// <summary>
		/// NgaySinh
		/// </summary>		
		[DataMember(Order = 7)]
		public virtual DateTime? NgaySinh
		{
			get { return _ngaySinh; }
			set { _ngaySinh = value;}
		}
                
		/// <summary>
		/// ChiCoNamSinh
		/// </summary>		
		[DataMember(Order = 8)]
		public virtual int ChiCoNamSinh
		{
			// The getter returns the plain int directly, so it yields 0 on a new instance. Unlike
			// NgaySinh just above, this property can never be null.
			get { return _chiCoNamSinh; }
			set { _chiCoNamSinh = value;}
		}
                
		/// <summary>
		/// NoiSinh
		/// </summary>		
		[DataMember(Order = 9)]
		public virtual string NoiSinh
		{
			get { return _noiSinh; }
			set { _noiSinh = value;}
		}
                
		/// <summary>
		/// QuocTichId
		/// </summary>		
		[DataMember(Order = 10)]
		public virtual string QuocTichId
		{
			get { return _quocTichId; }
			set { _quocTichId = value;}
		}
                
		/// <summary>
		/// TonGiaoId
		/// </summary>		
		[DataMember(Order = 11)]
		public virtual int? TonGiaoId
		{
			get { return _tonGiaoId; }
			set { _tonGiaoId = value;}
		}
                
		/// <summary>
		/// DanTocId
		/// </summary>		
		[DataMember(Order = 12)]
		public virtual int? DanTocId
		{
			get { return _danTocId; }
			set { _danTocId = value;}
		}
                
		/// <summary>
		/// HonNhanId
		/// </summary>		
		[DataMember(Order = 13)]
		public virtual int? HonNhanId
		{
			get { return _honNhanId; }
			set { _honNhanId = value;}
		}
                
		/// <summary>
		/// TrinhDoId
		/// </summary>		
		[DataMember(Order = 14)]
		public virtual string TrinhDoId
		{
			get { return _trinhDoId; }
			set { _trinhDoId = value;}
		}
                
		/// <summary>
		/// TrinhDoVanHoa
		/// </summary>		
		[DataMember(Order = 15)]
		public virtual string TrinhDoVanHoa
		{
			get { return _trinhDoVanHoa; }
			set { _trinhDoVanHoa = value;}
		}
                
		/// <summary>
		/// Cmnd
		/// </summary>		
		[DataMember(Order = 16)]
		public virtual string Cmnd
		{
			get { return _cmnd; }
			set { _cmnd = value;}
		}
                
		/// <summary>
		/// NgayCapCmnd
		/// </summary>		
		[DataMember(Order = 17)]
		public virtual DateTime? NgayCapCmnd
		{
			get { return _ngayCapCmnd; }
			set { _ngayCapCmnd = value;}
		}
                
		/// <summary>
		/// NoiCapCmnd
		/// </summary>		
		[DataMember(Order = 18)]
		public virtual string NoiCapCmnd
		{
			get { return _noiCapCmnd; }
			set { _noiCapCmnd = value;}
		}
                
		/// <summary>
		/// DiaChiSinhSong
		/// </summary>		
		[DataMember(Order = 19)]
		public virtual string DiaChiSinhSong
		{
			get { return _diaChiSinhSong; }
			set { _diaChiSinhSong = value;}
		}
                
		/// <summary>
		/// DienThoai
		/// </summary>		
		[DataMember(Order = 20)]
		public virtual string DienThoai
		{
			get { return _dienThoai; }
			set { _dienThoai = value;}
		}
                
		/// <summary>
		/// ChucVu
		/// </summary>		
		[DataMember(Order = 21)]
		public virtual string ChucVu
		{
			get { return _chucVu; }
			set { _chucVu = value;}
		}
                
		/// <summary>
		/// SoSoBhxh
		/// </summary>		
		[DataMember(Order = 22)]
		public virtual string SoSoBhxh
		{
			get { return _soSoBhxh; }
			set { _soSoBhxh = value;}
		}
                
		/// <summary>
		/// NgayCapSoBhxh
		/// </summary>		
		[DataMember(Order = 23)]
		public virtual DateTime? NgayCapSoBhxh
		{
			get { return _ngayCapSoBhxh; }
			set { _ngayCapSoBhxh = value;}
		}
                
		/// <summary>
		/// NoiCapSoBhxh
		/// </summary>		
		[DataMember(Order = 24)]
		public virtual string NoiCapSoBhxh
		{
			get { return _noiCapSoBhxh; }
			set { _noiCapSoBhxh = value;}
		}
                
		/// <summary>
		/// SoTheBhyt
		/// </summary>		
		[DataMember(Order = 25)]
		public virtual string SoTheBhyt
		{
			get { return _soTheBhyt; }
			set { _soTheBhyt = value;}
		}
                
		/// <summary>
		/// NgayCapTheBhyt
		/// </summary>		
		[DataMember(Order = 26)]
		public virtual DateTime? NgayCapTheBhyt
		{
			get { return _ngayCapTheBhyt; }
			set { _ngayCapTheBhyt = value;}
		}
                
		/// <summary>
		/// NgayHetHanBhyt
		/// </summary>		
		[DataMember(Order = 27)]
		public virtual DateTime? NgayHetHanBhyt
		{
			get { return _ngayHetHanBhyt; }
			set { _ngayHetHanBhyt = value;}
		}
                
		/// <summary>
		/// TinhKhamChuaBenhId
		/// </summary>		
		[DataMember(Order = 28)]
		public virtual string TinhKhamChuaBenhId
		{
			get { return _tinhKhamChuaBenhId; }
			set { _tinhKhamChuaBenhId = value;}
		}
                
		/// <summary>
		/// NoiKhamChuaBenh
		/// </summary>		
		[DataMember(Order = 29)]
		public virtual string NoiKhamChuaBenh
		{
			get { return _noiKhamChuaBenh; }
			set { _noiKhamChuaBenh = value;}
		}
                
		/// <summary>
		/// NgayVaoCty
		/// </summary>		
		[DataMember(Order = 30)]
		public virtual DateTime? NgayVaoCty
		{
			get { return _ngayVaoCty; }
			set { _ngayVaoCty = value;}
		}
                
		/// <summary>
		/// NgayThoiViec
		/// </summary>		
		[DataMember(Order = 31)]
		public virtual DateTime? NgayThoiViec
		{
			get { return _ngayThoiViec; }
			set { _ngayThoiViec = value;}
		}
                
		/// <summary>
		/// HinhThucThoiViec
		/// </summary>		
		[DataMember(Order = 32)]
		public virtual string HinhThucThoiViec
		{
			get { return _hinhThucThoiViec; }
			set { _hinhThucThoiViec = value;}
		}
                
		/// <summary>
		/// TrangThaiCongTac
		/// </summary>		
		[DataMember(Order = 33)]
		public virtual int? TrangThaiCongTac
		{
			get { return _trangThaiCongTac; }
			set { _trangThaiCongTac = value;}
		}
                
		/// <summary>
		/// DiaChiHoKhau
		/// </summary>		
		[DataMember(Order = 34)]
		public virtual string DiaChiHoKhau
		{
			get { return _diaChiHoKhau; }
			set { _diaChiHoKhau = value;}
		}
                
		/// <summary>
		/// CoDongBhxh
		/// </summary>		
		[DataMember(Order = 35)]
		public virtual bool CoDongBhxh
		{
			// Because of the constructor, this property reads true on a new instance even though
			// nothing else has been set. As noted at the constructor, a deserialized instance gets
			// its value only from the payload.
			get { return _coDongBhxh; }
			set { _coDongBhxh = value;}
		}
                
		/// <summary>
		/// TinhTnn
		/// </summary>		
		[DataMember(Order = 36)]
		public virtual bool TinhTnn
		{
			get { return _tinhTnn; }
			set { _tinhTnn = value;}
		}
                
		/// <summary>
		/// TinhTnvk
		/// </summary>		
		[DataMember(Order = 37)]
		public virtual bool TinhTnvk
		{
			get { return _tinhTnvk; }
			set { _tinhTnvk = value;}
		}
                
		/// <summary>
		/// AnhCaNhan
		/// </summary>		
		[DataMember(Order = 38)]
		public virtual string AnhCaNhan
		{
			get { return _anhCaNhan; }
			set { _anhCaNhan = value;}
		}
                
		/// <summary>
		/// Email
		/// </summary>		
		[DataMember(Order = 39)]
		public virtual string Email
		{
			get { return _email; }
			set { _email = value;}
		}
                
		/// <summary>
		/// ChucDanhId
		/// </summary>		
		[DataMember(Order = 40)]
		public virtual int? ChucDanhId
		{
			get { return _chucDanhId; }
			set { _chucDanhId = value;}
		}
                
		/// <summary>
		/// TinhTrangSoBhxh
		/// </summary>		
		[DataMember(Order = 41)]
		public virtual int? TinhTrangSoBhxh
		{
			get { return _tinhTrangSoBhxh; }
			set { _tinhTrangSoBhxh = value;}
		}
                
		/// <summary>
		/// TinhTrangTheBhyt
		/// </summary>		
		[DataMember(Order = 42)]
		public virtual int? TinhTrangTheBhyt
		{
			get { return _tinhTrangTheBhyt; }
			set { _tinhTrangTheBhyt = value;}
		}
                
		/// <summary>
		/// DiaChiTinhId
		/// </summary>		
		[DataMember(Order = 43)]
		public virtual string DiaChiTinhId
		{
			get { return _diaChiTinhId; }
			set { _diaChiTinhId = value;}
		}
                
		/// <summary>
		/// DiaChiHuyenId
		/// </summary>		
		[DataMember(Order = 44)]
		public virtual string DiaChiHuyenId
		{
			get { return _diaChiHuyenId; }
			set { _diaChiHuyenId = value;}
		}
                
		/// <summary>
		/// DiaChiXaId
		/// </summary>		
		[DataMember(Order = 45)]
		public virtual string DiaChiXaId
		{
			get { return _diaChiXaId; }
			set { _diaChiXaId = value;}
		}
                
		/// <summary>
		/// HoKhauTinhId
		/// </summary>		
		[DataMember(Order = 46)]
		public virtual string HoKhauTinhId
		{
			get { return _hoKhauTinhId; }
			set { _hoKhauTinhId = value;}
		}
                
		/// <summary>
		/// HoKhauHuyenId
		/// </summary>		
		[DataMember(Order = 47)]
		public virtual string HoKhauHuyenId
		{
			get { return _hoKhauHuyenId; }
			set { _hoKhauHuyenId = value;}
		}
                
		/// <summary>
		/// HoKhauXaId
		/// </summary>		
		[DataMember(Order = 48)]
		public virtual string HoKhauXaId
		{
			get { return _hoKhauXaId; }
			set { _hoKhauXaId = value;}
		}
                
		/// <summary>
		/// KhaiSinhTinhId
		/// </summary>		
		[DataMember(Order = 49)]
		public virtual string KhaiSinhTinhId
		{
			get { return _khaiSinhTinhId; }
			set { _khaiSinhTinhId = value;}
		}
                
		/// <summary>
		/// KhaiSinhHuyenId
		/// </summary>		
		[DataMember(Order = 50)]
		public virtual string KhaiSinhHuyenId
		{
			get { return _khaiSinhHuyenId; }
			set { _khaiSinhHuyenId = value;}
		}
                
		/// <summary>
		/// KhaiSinhXaId
		/// </summary>		
		[DataMember(Order = 51)]
		public virtual string KhaiSinhXaId
		{
			get { return _khaiSinhXaId; }
			set { _khaiSinhXaId = value;}
		}
                
		/// <summary>
		/// DoiTuongId
		/// </summary>		
		[DataMember(Order = 52)]
		public virtual string DoiTuongId
		{
			get { return _doiTuongId; }
			set { _doiTuongId = value;}
		}
                
		/// <summary>
		/// TuNgayBhxh
		/// </summary>		
		[DataMember(Order = 53)]
		public virtual DateTime? TuNgayBhxh
		{
			get { return _tuNgayBhxh; }
			set { _tuNgayBhxh = value;}
		}
                
		/// <summary>
		/// NguoiGiamHo
		/// </summary>		
		[DataMember(Order = 54)]
		public virtual string NguoiGiamHo
		{
			get { return _nguoiGiamHo; }
			set { _nguoiGiamHo = value;}
		}
                
		/// <summary>
		/// ChuHoTinhId
		/// </summary>		
		[DataMember(Order = 55)]
		public virtual string ChuHoTinhId
		{
			get { return _chuHoTinhId; }
			set { _chuHoTinhId = value;}
		}
                
		/// <summary>
		/// ChuHoHuyenId
		/// </summary>		
		[DataMember(Order = 56)]
		public virtual string ChuHoHuyenId
		{
			get { return _chuHoHuyenId; }
			set { _chuHoHuyenId = value;}
		}
                
		/// <summary>
		/// ChuHoXaId
		/// </summary>		
		[DataMember(Order = 57)]
		public virtual string ChuHoXaId
		{
			get { return _chuHoXaId; }
			set { _chuHoXaId = value;}
		}
                
		/// <summary>
		/// ChuHoThonId
		/// </summary>		
		[DataMember(Order = 58)]
		public virtual string ChuHoThonId
		{
			get { return _chuHoThonId; }
			set { _chuHoThonId = value;}
		}
                
		/// <summary>
		/// DienThoaiChuHo
		/// </summary>		
		[DataMember(Order = 59)]
		public virtual string DienThoaiChuHo
		{
			get { return _dienThoaiChuHo; }
			set { _dienThoaiChuHo = value;}
		}
                
		/// <summary>
		/// MaSoHoGiaDinh
		/// </summary>		
		[DataMember(Order = 60)]
		public virtual string MaSoHoGiaDinh
		{
			get { return _maSoHoGiaDinh; }
			set { _maSoHoGiaDinh = value;}
		}
                
		/// <summary>
		/// SoGiayTo
		/// </summary>		
		[DataMember(Order = 61)]
		public virtual string SoGiayTo
		{
			get { return _soGiayTo; }
			set { _soGiayTo = value;}
		}
                
		/// <summary>
		/// LoaiGiayToId
		/// </summary>		
		[DataMember(Order = 62)]
		public virtual string LoaiGiayToId
		{
			get { return _loaiGiayToId; }
			set { _loaiGiayToId = value;}
		}
                
		/// <summary>
		/// HoTenChuHo
		/// </summary>		
		[DataMember(Order = 63)]
		public virtual string HoTenChuHo
		{
			get { return _hoTenChuHo; }
			set { _hoTenChuHo = value;}
		}
                
		/// <summary>
		/// Kiểm tra đúng/sai
		/// </summary>		
		[DataMember(Order = 64)]
		public virtual string ErrorMessage
		{
			// This property only holds text. Nothing in this class fills it or clears it, so it
			// keeps whatever was last assigned until a caller changes it.
			get { return _errorMessage; }
			set { _errorMessage = value;}
		}
                
		/// <summary>
		/// Chọn để lưu thông tin
		/// </summary>		
		[DataMember(Order = 65)]
		public virtual bool Selected
		{
			// Selected defaults to false and is not tied to any other member. Setting it changes
			// no other property.
			get { return _selected; }
			set { _selected = value;}
		}
                
		/// <summary>
		/// Thông báo lỗi
		/// </summary>		
		[DataMember(Order = 66)]
		public virtual string ErrorMessageSave
		{
			get { return _errorMessageSave; }
			set { _errorMessageSave = value;}
		}
        /// <summary>
        /// Order 67 keeps this member between ErrorMessageSave (66) and exitDB (68). Changing an
        /// Order value changes where the member appears in the serialized output.
        /// </summary>
        [DataMember(Order = 67)]
        public virtual string ErrorMessageSave2
		{
			get { return _errorMessageSave2; }
			set { _errorMessageSave2 = value;}
		}
                
		/// <summary>
		/// Đã có trên CSDL
		/// </summary>		
		[DataMember(Order = 68)]
		public virtual bool exitDB
		{
			// This property is lower camel case, unlike its neighbours. Because no Name is given
			// on its DataMember, it is serialized as exitDB exactly, so correcting its casing
			// would change the wire format.
			get { return _exitDB; }
			set { _exitDB = value;}
		}
                
		/// <summary>
		/// TenNhanSu
		/// </summary>		
		[DataMember(Order = 69)]
		public virtual string TenNhanSu
		{
			get { return _tenNhanSu; }
			set { _tenNhanSu = value;}
		}
                
		/// <summary>
		/// IsAdd
		/// </summary>		
		[DataMember(Order = 70)]
		public virtual bool IsAdd
		{
			// IsAdd and IsUpdate are separate flags that both start as false. Nothing in this
			// class keeps them mutually exclusive, so both can be true, or both false, at once.
			get { return _isAdd; }
			set { _isAdd = value;}
		}
                
		/// <summary>
		/// IsUpdate
		/// </summary>		
		[DataMember(Order = 71)]
		public virtual bool IsUpdate
		{
			get { return _isUpdate; }
			set { _isUpdate = value;}
		}
                
		/// <summary>
		/// DiaChiHoKhauChuHo
		/// </summary>		
		[DataMember(Order = 72)]
		public virtual string DiaChiHoKhauChuHo
		{
			get { return _diaChiHoKhauChuHo; }
			set { _diaChiHoKhauChuHo = value;}
		}
                
		/// <summary>
		/// NgayBatDauCV
		/// </summary>		
		[DataMember(Order = 73)]
		public virtual DateTime? NgayBatDauCV
		{
			// NgayBatDauCV and NgayKetThucCV are independent nullable dates. Nothing here checks
			// that one falls before the other, or that either is set when the other is.
			get { return _ngayBatDauCV; }
			set { _ngayBatDauCV = value;}
		}
                
		/// <summary>
		/// NgayKetThucCV
		/// </summary>		
		[DataMember(Order = 74)]
		public virtual DateTime? NgayKetThucCV
		{
			// NgayKetThucCV has the highest Order, 74. A member added after it needs Order 75 or
			// higher to keep the current sequence unchanged.
			get { return _ngayKetThucCV; }
			set { _ngayKetThucCV = value;}
		}
		
		#endregion
				
		#region Methods
		
		/// <summary>
		/// Returns Id as it currently stands, which is null on a new instance. It performs no
		/// lookup or formatting.
		/// </summary>
		public string GetKey()
		{
			return Id;
		}
		
		/// <summary>
		/// Returns HoTen with no fallback, so the result is null until HoTen is assigned. It
		/// returns the same value as GetCustomDisplay.
		/// </summary>
		public string GetDisplay()
		{
			return HoTen;
		}
		
		/// <summary>
		/// Writes through the Id property rather than the field, so a subclass that overrides Id
		/// also sees keys set here. For example, after SetKey("A1"), both GetKey() and Id return
		/// "A1".
		/// </summary>
		public void SetKey(string key)
		{
			Id = key;
		}

        /// <summary>
        /// An expression-bodied copy of GetDisplay that also returns HoTen unchanged. The two
        /// methods stay in step only as long as both keep reading the same property.
        /// </summary>
        public string GetCustomDisplay() => HoTen;
		
		#endregion
	}
}
