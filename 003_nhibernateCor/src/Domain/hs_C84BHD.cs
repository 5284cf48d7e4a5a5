/*
 * Holds one record as a plain mutable object: each value has a private backing field and a public
 * virtual property whose getter and setter pass the value through unchanged. No member validates,
 * converts or cross-checks anything, so whatever a caller assigns is exactly what any later reader
 * gets back. Because every property is virtual, a subclass generated at run time can override
 * them. The empty public constructor lets such code create an instance first and fill it through
 * the setters afterwards. Unlike hs_chitiet in the same namespace, this class carries no
 * serialization attributes.
 */
using System.Xml.Serialization;

namespace nhibernateCor.Domain{
	public class hs_C84BHD { 
		/// <summary>
		/// _ID and _IdRef are ints, so a fresh instance reports 0 for both. That 0 cannot be told
		/// apart from one a caller set on purpose.
		/// </summary>
		private int _ID;
		private string _Nam;
		private string _SoHD;
		private string _SoQDTruong;
		/// <summary>
		/// Every string field, including those whose names start with Ngay, begins as null. No
		/// format check happens here, so any text, including an empty string, is stored and
		/// returned as is.
		/// </summary>
		private string _NgayQDTruong;
		private string _DonVIQDTruong;
		private string _TruongQD;
		private string _SoQDBHXH;
		private string _NgayQDBHXH;
		private string _DonViQDBHXH;
		private string _SoHDChuyen;
		private string _NgayHDChuyen;
		private string _SoPhuLuc;
		private string _NgayPhuLuc;
		/// <summary>
		/// The fields ending in A and those ending in B form two groups with the same shape.
		/// Nothing couples them, so setting a value on one side never changes the other.
		/// </summary>
		private string _BenA;
		private string _BenB;
		private string _NgayKy;
		private string _DiaDiem;
		private string _DonViA;
		private string _DiaChiA;
		private string _DienThoaiA;
		private string _FaxA;
		private string _TaiKhoanSoA;
		private string _NganHangA;
		private string _DaiDienA;
		private string _ChucVuA;
		private string _GiayUyQuyenA;
		private string _NgayUyQuyenA;
		private string _DonViB;
		private string _DiaChiB;
		private string _DienThoaiB;
		private string _FaxB;
		private string _TaiKhoanSoB;
		private string _NganHangB;
		private string _DaiDienB;
		private string _ChucVuB;
		private string _GiayUyQuyenB;
		private string _NgayUyQuyenB;
		/// <summary>
		/// The CT fields are independent strings. Names like CT1, CT11 and CT12 imply no nesting or
		/// order in the code, and each is read and written on its own.
		/// </summary>
		private string _CT1;
		private string _CT11;
		private string _CT12;
		private string _CT13;
		private string _CT2;
		private string _CT21;
		private string _CT22;
		private string _CT3;
		private string _CT31;
		private string _CT32;
		private string _CT4;
		private string _CT5;
		private string _CT6;
		private string _CT7;
		private string _CT8;
		private string _CT9;
		private string _CT10;
        private int _IdRef;
		/// <summary>
		/// BHXHQD is stored separately from SoQDBHXH, NgayQDBHXH and DonViQDBHXH, and nothing keeps
		/// them consistent with each other.
		/// </summary>
		private string _BHXHQD;

		/// <summary>
		/// The setter stores any int, including 0, negatives, or a value another instance already
		/// holds. Uniqueness, if needed, has to be enforced by whatever code stores these objects.
		/// </summary>
		public virtual int ID{
			get{return _ID;}set{_ID=value;}
		}
		public virtual string Nam{
			get{return _Nam;}set{_Nam=value;}
		}
		public virtual string SoHD{
			get{return _SoHD;}set{_SoHD=value;}
		}
		public virtual string SoQDTruong{
			get{return _SoQDTruong;}set{_SoQDTruong=value;}
		}
		public virtual string NgayQDTruong{
			get{return _NgayQDTruong;}set{_NgayQDTruong=value;}
		}
		public virtual string DonVIQDTruong{
			get{return _DonVIQDTruong;}set{_DonVIQDTruong=value;}
		}
		public virtual string TruongQD{
			get{return _TruongQD;}set{_TruongQD=value;}
		}
		public virtual string SoQDBHXH{
			get{return _SoQDBHXH;}set{_SoQDBHXH=value;}
		}
		public virtual string NgayQDBHXH{
			get{return _NgayQDBHXH;}set{_NgayQDBHXH=value;}
		}
		public virtual string DonViQDBHXH{
			get{return _DonViQDBHXH;}set{_DonViQDBHXH=value;}
		}
		public virtual string SoHDChuyen{
			get{return _SoHDChuyen;}set{_SoHDChuyen=value;}
		}
		public virtual string NgayHDChuyen{
			get{return _NgayHDChuyen;}set{_NgayHDChuyen=value;}
		}
		public virtual string SoPhuLuc{
			get{return _SoPhuLuc;}set{_SoPhuLuc=value;}
		}
		public virtual string NgayPhuLuc{
			get{return _NgayPhuLuc;}set{_NgayPhuLuc=value;}
		}
		/// <summary>
		/// BenA and BenB are plain strings with no link to the DonViA or DonViB groups below;
		/// changing one leaves the others as they were.
		/// </summary>
		public virtual string BenA{
			get{return _BenA;}set{_BenA=value;}
		}
		public virtual string BenB{
			get{return _BenB;}set{_BenB=value;}
		}
		public virtual string NgayKy{
			get{return _NgayKy;}set{_NgayKy=value;}
		}
		public virtual string DiaDiem{
			get{return _DiaDiem;}set{_DiaDiem=value;}
		}
		public virtual string DonViA{
			get{return _DonViA;}set{_DonViA=value;}
		}
		public virtual string DiaChiA{
			get{return _DiaChiA;}set{_DiaChiA=value;}
		}
		public virtual string DienThoaiA{
			get{return _DienThoaiA;}set{_DienThoaiA=value;}
		}
		public virtual string FaxA{
			get{return _FaxA;}set{_FaxA=value;}
		}
		public virtual string TaiKhoanSoA{
			get{return _TaiKhoanSoA;}set{_TaiKhoanSoA=value;}
		}
		public virtual string NganHangA{
			get{return _NganHangA;}set{_NganHangA=value;}
		}
		public virtual string DaiDienA{
			get{return _DaiDienA;}set{_DaiDienA=value;}
		}
		public virtual string ChucVuA{
			get{return _ChucVuA;}set{_ChucVuA=value;}
		}
		public virtual string GiayUyQuyenA{
			get{return _GiayUyQuyenA;}set{_GiayUyQuyenA=value;}
		}
		public virtual string NgayUyQuyenA{
			get{return _NgayUyQuyenA;}set{_NgayUyQuyenA=value;}
		}
		public virtual string DonViB{
			get{return _DonViB;}set{_DonViB=value;}
		}
		public virtual string DiaChiB{
			get{return _DiaChiB;}set{_DiaChiB=value;}
		}
		public virtual string DienThoaiB{
			get{return _DienThoaiB;}set{_DienThoaiB=value;}
		}
		public virtual string FaxB{
			get{return _FaxB;}set{_FaxB=value;}
		}
		public virtual string TaiKhoanSoB{
			get{return _TaiKhoanSoB;}set{_TaiKhoanSoB=value;}
		}
		public virtual string NganHangB{
			get{return _NganHangB;}set{_NganHangB=value;}
		}
		public virtual string DaiDienB{
			get{return _DaiDienB;}set{_DaiDienB=value;}
		}
		public virtual string ChucVuB{
			get{return _ChucVuB;}set{_ChucVuB=value;}
		}
		public virtual string GiayUyQuyenB{
			get{return _GiayUyQuyenB;}set{_GiayUyQuyenB=value;}
		}
		public virtual string NgayUyQuyenB{
			get{return _NgayUyQuyenB;}set{_NgayUyQuyenB=value;}
		}
		/// <summary>
		/// Assigning CT1 does not touch CT11, CT12 or CT13, and they do not touch it.
		/// </summary>
		public virtual string CT1{
			get{return _CT1;}set{_CT1=value;}
		}
		public virtual string CT11{
			get{return _CT11;}set{_CT11=value;}
		}
		public virtual string CT12{
			get{return _CT12;}set{_CT12=value;}
		}
		public virtual string CT13{
			get{return _CT13;}set{_CT13=value;}
		}
		public virtual string CT2{
			get{return _CT2;}set{_CT2=value;}
		}
		public virtual string CT21{
			get{return _CT21;}set{_CT21=value;}
		}
		public virtual string CT22{
			get{return _CT22;}set{_CT22=value;}
		}
		public virtual string CT3{
			get{return _CT3;}set{_CT3=value;}
		}
		public virtual string CT31{
			get{return _CT31;}set{_CT31=value;}
		}
		public virtual string CT32{
			get{return _CT32;}set{_CT32=value;}
		}
		public virtual string CT4{
			get{return _CT4;}set{_CT4=value;}
		}
		public virtual string CT5{
			get{return _CT5;}set{_CT5=value;}
		}
		public virtual string CT6{
			get{return _CT6;}set{_CT6=value;}
		}
		public virtual string CT7{
			get{return _CT7;}set{_CT7=value;}
		}
		public virtual string CT8{
			get{return _CT8;}set{_CT8=value;}
		}
		public virtual string CT9{
			get{return _CT9;}set{_CT9=value;}
		}
		public virtual string CT10{
			get{return _CT10;}set{_CT10=value;}
		}
        /// <summary>
        /// Like ID, IdRef accepts any int without checks, and nothing in this class relates it to
        /// ID.
        /// </summary>
        public virtual int IdRef{
            get{return _IdRef;}set{_IdRef=value;}
        }
		public virtual string BHXHQD{
			get{return _BHXHQD;}set{_BHXHQD=value;}
		}

        /// <summary>
        /// Leaves every string null and every int 0. Code that builds instances by reflection needs
        /// this public parameterless form to create the object before it sets any property.
        /// </summary>
        public hs_C84BHD(){
        }
    }
}
