/*
 * Carries one declaration record as a flat bag of strings plus two int keys. It holds a person's
 * identity, parents, ID card, registered and current address, contact details, contribution amount
 * and method, ten spare slots, and split-out pieces of several of these values. No property
 * validates, parses or derives anything. Each one only reads or writes its own field, so related
 * values such as NgaySinh and its day, month and year parts stay exactly as the caller set them.
 * Two XmlIgnore aliases at the end, Ma and ID_Ref, forward to HoTen and IdRef, which gives other
 * code a second name for the same storage without a second XML element.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// [Serializable] lets field-copying formatters take the private fields. XmlSerializer uses the
	/// public read/write properties instead and names both the type and the root element
	/// "hs_TK02TS_dt". The two aliases at the bottom are kept out of the XML by XmlIgnore.
	/// </summary>
	[Serializable]
	[XmlType("hs_TK02TS_dt")]
	[XmlRoot("hs_TK02TS_dt")]
	public class hs_TK02TS_dt
	{
		/// <summary>
		/// ID and IdRef start at 0, and a 0 cannot be told apart from an unset key. IdRef is also
		/// read and written through ID_Ref.
		/// </summary>
		private int _ID;

		private int _IdRef;

		/// <summary>
		/// The decision fields, including QuyetDinhNgay, are plain strings. The class never parses
		/// them, so any date format, or text that is not a date, is stored as given.
		/// </summary>
		private string _QuyetDinhSo;

		private string _QuyetDinhNgay;

		/// <summary>
		/// _HoTen also backs Ma. Setting Ma overwrites the name held here, and reading HoTen
		/// afterwards returns whatever Ma was given.
		/// </summary>
		private string _HoTen;

		private string _SoDinhDanh;

		private string _HoTenTD;

		/// <summary>
		/// NgaySinh is stored independently of NgaySinhDD, ThangSinh and NamSinh. Setting NgaySinh
		/// leaves those three null, and setting them leaves NgaySinh unchanged. Any code that
		/// relies on them agreeing has to set them together.
		/// </summary>
		private string _NgaySinh;

		/// <summary>
		/// GioiTinh sits beside the separate GioitinhNam and GioitinhNu strings, and no property
		/// links them. Changing GioiTinh does not clear or fill either of the other two.
		/// </summary>
		private string _GioiTinh;

		private string _DanToc;

		private string _QuocTich;

		private string _TenCha;

		private string _TenMe;

		private string _ThanNhanKhac;

		/// <summary>
		/// The ID card number, issue date and issue place are free strings. NgayCap is independent
		/// of NgayCapDD, ThangCap and NamCap in the same way that NgaySinh is independent of its
		/// parts.
		/// </summary>
		private string _CMND;

		private string _NgayCap;

		private string _NoiCap;

		/// <summary>
		/// HoKhau and DiaChi each hold a whole address. The province, district and hamlet pieces
		/// further down are separate fields, and none of them is built from these, or these from
		/// them.
		/// </summary>
		private string _HoKhau;

		private string _DiaChi;

		private string _DienThoai;

		private string _Email;

		/// <summary>
		/// DangKyKCB and DangKyKCBTinhThanh are two unrelated fields as far as this class goes, and
		/// setting one does not touch the other.
		/// </summary>
		private string _DangKyKCB;

		/// <summary>
		/// The contribution amount is a string, so no arithmetic or range check happens here. A
		/// value such as "1.500.000" or "1500000" is stored unchanged, and any parsing is up to the
		/// reader.
		/// </summary>
		private string _MucDongBHXHTN;

		private string _PTDBHXHTN;

		private string _NoiDungKhac;

		private string _GuiKem;

		private string _Loai;

		private string _MaNhanVien;

		private string _KinhGui;

		/// <summary>
		/// BoSung1 to BoSung10 are ten interchangeable spare string slots. The class attaches no
		/// meaning to any of them.
		/// </summary>
		private string _BoSung1;

		private string _BoSung2;

		private string _BoSung3;

		private string _BoSung4;

		private string _BoSung5;

		private string _BoSung6;

		private string _BoSung7;

		private string _BoSung8;

		private string _BoSung9;

		private string _BoSung10;

		private string _HoKhauTinhThanh;

		private string _HoKhauQuanHuyen;

		private string _HoKhauThonXom;

		private string _DiaChiTinhThanh;

		private string _DiaChiQuanHuyen;

		private string _DiaChiThonXom;

		private string _DangKyKCBTinhThanh;

		/// <summary>
		/// These day, month and year parts are filled only by direct assignment. As strings they
		/// accept values such as "5" or "05" equally, and nothing limits a month to 1 through 12.
		/// </summary>
		private string _NgaySinhDD;

		private string _ThangSinh;

		private string _NamSinh;

		private string _NgayCapDD;

		private string _ThangCap;

		private string _NamCap;

		private string _ChaMeNguoiGiamHo;

		/// <summary>
		/// GioitinhNam and GioitinhNu are two independent strings. Both can be set, or both left
		/// null, at the same time, because no property enforces that only one is used.
		/// </summary>
		private string _GioitinhNam;

		private string _GioitinhNu;

		/// <summary>
		/// The backing field for NgayKeKhai sits directly above its property rather than with the
		/// other fields. Its position has no effect, because XmlSerializer reads the public
		/// property and not the field.
		/// </summary>
		private string _NgayKeKhai;
		/// <summary>
		/// NgayKeKhai is another date kept as unparsed text, and it starts null. When null,
		/// XmlSerializer writes no element for it, and it stays null after a round trip.
		/// </summary>
		public virtual string NgayKeKhai
		{
			// NoInlining keeps this getter and setter as real calls instead of letting the JIT
			// fold them into callers. Every backed property in this class carries the same
			// attribute, but the Ma and ID_Ref aliases do not.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NgayKeKhai;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NgayKeKhai = value;
			}
		}

		public virtual string GioitinhNu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _GioitinhNu;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_GioitinhNu = value;
			}
		}

		public virtual string GioitinhNam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _GioitinhNam;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_GioitinhNam = value;
			}
		}

		public virtual string ChaMeNguoiGiamHo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ChaMeNguoiGiamHo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ChaMeNguoiGiamHo = value;
			}
		}

		public virtual string ThangCap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ThangCap;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ThangCap = value;
			}
		}

		public virtual string NamCap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NamCap;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NamCap = value;
			}
		}

		public virtual string ThangSinh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ThangSinh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ThangSinh = value;
			}
		}

		public virtual string NgayCapDD
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NgayCapDD;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NgayCapDD = value;
			}
		}

		public virtual string NamSinh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NamSinh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NamSinh = value;
			}
		}

		public virtual string NgaySinhDD
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NgaySinhDD;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NgaySinhDD = value;
			}
		}

		/// <summary>
		/// ID is virtual like every property here, so a generated subclass can override it. A new
		/// object reports 0 until the value is assigned.
		/// </summary>
		public virtual int ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// IdRef is the single store behind ID_Ref. Assigning 7 through ID_Ref and then reading
		/// IdRef gives 7, and the reverse also holds, because neither property copies the value.
		/// </summary>
		public virtual int IdRef
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _IdRef;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_IdRef = value;
			}
		}

		/// <summary>
		/// QuyetDinhSo is stored as text, so leading zeros or letters in a decision number are kept
		/// as typed.
		/// </summary>
		public virtual string QuyetDinhSo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _QuyetDinhSo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_QuyetDinhSo = value;
			}
		}

		public virtual string QuyetDinhNgay
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _QuyetDinhNgay;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_QuyetDinhNgay = value;
			}
		}

		/// <summary>
		/// Ma's getter and setter go through this virtual property, not through _HoTen directly. A
		/// subclass that overrides HoTen therefore changes what Ma returns and stores as well.
		/// </summary>
		public virtual string HoTen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoTen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoTen = value;
			}
		}

		/// <summary>
		/// SoDinhDanh is a separate field from CMND. Filling one does not fill the other, so both
		/// can hold different numbers for the same record.
		/// </summary>
		public virtual string SoDinhDanh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _SoDinhDanh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_SoDinhDanh = value;
			}
		}

		public virtual string HoTenTD
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoTenTD;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoTenTD = value;
			}
		}

		public virtual string NgaySinh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NgaySinh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NgaySinh = value;
			}
		}

		public virtual string GioiTinh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _GioiTinh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_GioiTinh = value;
			}
		}

		public virtual string DanToc
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DanToc;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DanToc = value;
			}
		}

		public virtual string QuocTich
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _QuocTich;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_QuocTich = value;
			}
		}

		public virtual string TenCha
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _TenCha;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_TenCha = value;
			}
		}

		public virtual string TenMe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _TenMe;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_TenMe = value;
			}
		}

		public virtual string ThanNhanKhac
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ThanNhanKhac;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ThanNhanKhac = value;
			}
		}

		/// <summary>
		/// CMND is kept as a string, so leading zeros survive, which an int field would drop.
		/// </summary>
		public virtual string CMND
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CMND;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CMND = value;
			}
		}

		public virtual string NgayCap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NgayCap;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NgayCap = value;
			}
		}

		public virtual string NoiCap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NoiCap;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NoiCap = value;
			}
		}

		public virtual string HoKhau
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoKhau;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoKhau = value;
			}
		}

		public virtual string DiaChi
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DiaChi;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DiaChi = value;
			}
		}

		public virtual string DienThoai
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DienThoai;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DienThoai = value;
			}
		}

		/// <summary>
		/// Contact fields are not format-checked. An Email without "@" or a DienThoai with spaces
		/// is stored and serialized as given.
		/// </summary>
		public virtual string Email
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _Email;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_Email = value;
			}
		}

		public virtual string DangKyKCB
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DangKyKCB;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DangKyKCB = value;
			}
		}

		public virtual string MucDongBHXHTN
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _MucDongBHXHTN;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_MucDongBHXHTN = value;
			}
		}

		public virtual string PTDBHXHTN
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _PTDBHXHTN;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_PTDBHXHTN = value;
			}
		}

		public virtual string NoiDungKhac
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _NoiDungKhac;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_NoiDungKhac = value;
			}
		}

		public virtual string GuiKem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _GuiKem;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_GuiKem = value;
			}
		}

		public virtual string Loai
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _Loai;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_Loai = value;
			}
		}

		public virtual string MaNhanVien
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _MaNhanVien;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_MaNhanVien = value;
			}
		}

		public virtual string KinhGui
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _KinhGui;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_KinhGui = value;
			}
		}

		public virtual string BoSung1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung1 = value;
			}
		}

		public virtual string BoSung2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung2 = value;
			}
		}

		public virtual string BoSung3
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung3 = value;
			}
		}

		public virtual string BoSung4
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung4 = value;
			}
		}

		public virtual string BoSung5
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung5 = value;
			}
		}

		public virtual string BoSung6
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung6;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung6 = value;
			}
		}

		public virtual string BoSung7
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung7;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung7 = value;
			}
		}

		public virtual string BoSung8
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung8 = value;
			}
		}

		public virtual string BoSung9
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung9;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung9 = value;
			}
		}

		public virtual string BoSung10
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BoSung10;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BoSung10 = value;
			}
		}

		/// <summary>
		/// The province, district and hamlet parts of HoKhau start null. Nothing here splits HoKhau
		/// into them, so they stay null unless a caller sets them.
		/// </summary>
		public virtual string HoKhauTinhThanh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoKhauTinhThanh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoKhauTinhThanh = value;
			}
		}

		public virtual string HoKhauQuanHuyen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoKhauQuanHuyen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoKhauQuanHuyen = value;
			}
		}

		public virtual string HoKhauThonXom
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _HoKhauThonXom;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_HoKhauThonXom = value;
			}
		}

		/// <summary>
		/// The DiaChi parts follow the same pattern as the HoKhau parts. Each is set on its own,
		/// and none is derived from the full DiaChi text.
		/// </summary>
		public virtual string DiaChiTinhThanh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DiaChiTinhThanh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DiaChiTinhThanh = value;
			}
		}

		public virtual string DiaChiQuanHuyen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DiaChiQuanHuyen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DiaChiQuanHuyen = value;
			}
		}

		public virtual string DiaChiThonXom
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DiaChiThonXom;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DiaChiThonXom = value;
			}
		}

		public virtual string DangKyKCBTinhThanh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _DangKyKCBTinhThanh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_DangKyKCBTinhThanh = value;
			}
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create the object before
		/// setting properties. Removing it, or adding only a constructor with parameters, breaks
		/// deserialization. All fields keep their defaults here: null strings and 0 for the ints.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public hs_TK02TS_dt()
		{
		}
		/// <summary>The staff code, which the rows keep in HoTen.</summary>
		[XmlIgnore]
		public virtual string Ma { get { return HoTen; } set { HoTen = value; } }
		/// <summary>
		/// Like Ma just above, ID_Ref stores nothing of its own and forwards to IdRef. XmlIgnore on
		/// both aliases keeps XmlSerializer from writing the same value a second time under another
		/// element name. Deserializing still fills IdRef and HoTen, so the aliases read correctly
		/// afterwards.
		/// </summary>
		[XmlIgnore]
		public virtual int ID_Ref { get { return IdRef; } set { IdRef = value; } }
	}
}
