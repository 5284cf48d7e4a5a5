using System;
using System.Xml.Serialization;
using tEmJcLITC8aeWAqhPA;
using nhibernateDa;
using nhibernateHlp;
using sdenum;
using NHibernate.Criterion;
using NHibernate.Type;
using NHibernate.Exceptions;
using System.Runtime.CompilerServices;

namespace nhibernateCor.Domain
{
#region  KY KEKHAI
	[Serializable()]
	
	[XmlRoot("kykekhai"), XmlType("kykekhai")]
	public class kykekhai
	{
		#region  Private Member Variable 
		/// <summary>
		/// Fields start at 0 or null, and nothing here checks them. Values for batch, month or year
		/// outside normal ranges are stored as given.
		/// </summary>
		private int _ID;
		private int _Dot;
		private int _Thang;
		private int _Nam;
		private string _Ten;
		private int _Loai;
		private int _TaiKhoanId;
		private string _CongTyId;
		private int _TrangThai;
		#endregion
		
		#region Public Properties
		/// <summary>
		/// All properties are virtual because NHibernate builds proxies by overriding members.
		/// Making one non-virtual stops NHibernate from proxying the class.
		/// </summary>
		public virtual string CongTyId
		{
			get { return _CongTyId; }
			set { _CongTyId = value; }
		}
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual int Dot
		{
			get { return _Dot; }
			set { _Dot = value; }
		}
		public virtual int Thang
		{
			get { return _Thang; }
			set { _Thang = value; }
		}
		public virtual int Nam
		{
			get { return _Nam; }
			set { _Nam = value; }
		}
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}
		public virtual int Loai
		{
			get { return _Loai; }
			set { _Loai = value; }
		}
		public virtual int TaiKhoanId
		{
			get { return _TaiKhoanId; }
			set { _TaiKhoanId = value; }
		}
		public virtual int TrangThai
		{
			get { return _TrangThai; }
			set { _TrangThai = value; }
		}
		/// <summary>
		/// Columns the declaration queries filter on: IsDelete 1 marks a deleted period, and a new
		/// period starts with 0 in both IsDelete and HinhThucNopKykeKhai.
		/// </summary>
		public virtual int IsDelete { get; set; }
		public virtual int HinhThucNopKykeKhai { get; set; }
		public virtual int? DanhsachLaoDongAmID { get; set; }
		public virtual int? DanhsachLaoViecDaKyHDID { get; set; }
		/// <summary>Identifier the delivery-slip lookup matches a period by.</summary>
		public virtual string Uid { get; set; }
		/// <summary>
		/// This property is read-only and is worked out from Loai on every get. XmlSerializer skips
		/// get-only properties, so this value does not appear in the serialized XML.
		/// </summary>
		public virtual String MaThuTuc
		{
			get{
				// Loai values with no case, including 0 on a new instance, fall to the default and
				// return an empty string rather than null.
				switch(this.Loai)
				{
						  
					// Matching is on the exact int value only. Every case returns, so the order of
					// the cases has no effect on the result.
					case 6001://"Tờ khai thuế giá trị gia tăng (GTGT) (Mẫu 01/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(103986);
					case 6002://"Phụ lục bảng phân bổ thuế GTGT của cơ sở kinh doanh nộp thay cho các đơn vị trực thuộc (Mẫu 01-1/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(103996);
					case 6003://"Phụ lục bảng phân bổ thuế GTGT cho địa phương nơi có cơ sở sản xuất trực thuộc (Mẫu 01-2/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104008);
					case 6011://"Tờ khai thuế tiêu thụ đặc biệt (Mẫu 01/TTĐB)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104020);
					case 6012://"Phụ lục số 01-1/TTĐB mua bán hàng hoá",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104030);
					case 6021://"Tờ khai thuế tài nguyên (Mẫu 01/TAIN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104042);
					case 6031://"Tờ khai thuế bảo vệ môi trường (Mẫu 01/BVMT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104052);
					case 6041://"Tờ khai thuế nhà thầu nước ngoài (Mẫu số 01/NTNN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104062);
					case 6051://"Tờ khai thuế thu nhập doanh nghiệp (Mẫu 03/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104072);
					case 6061://"Báo cáo quyết toán thuế thu nhập doanh nghiệp theo tháng, quí (Mẫu 02/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104082);
					case 6062://"Phụ lục - Gia hạn báo cáo quyết toán thuế TNDN tháng, quý kèm thêm báo cáo tài chính (mẫu 02/ GHBTC-TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104092);
					case 6071://"Báo cáo kết quả hoạt động kinh doanh của ngân hàng, tổ chức tín dụng (Mẫu 02/TNDN-NH)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104104);
					case 6081://"Xác nhận trích nộp BHXH, BHYT, BHTN (Mẫu số 07-QTT-TK)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104114);
					case 6091://"Báo cáo quyết toán thuế thu nhập doanh nghiệp năm (Mẫu 03-1A/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104124);
					case 6101://"Phụ lục doanh nghiệp trích lập quỹ khoa học và công nghệ kèm theo Tờ khai quyết toán thuế thu nhập doanh nghiệp (Mẫu 01-1/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104134);
					case 6111://"Phụ lục xác định mức trích lập Quỹ phát triển khoa học và công nghệ kèm theo Tờ khai quyết toán thuế thu nhập doanh nghiệp (Mẫu 01-2/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104144);
					case 6121://"Phụ lục xác định mức trích lập quỹ bảo lãnh tín dụng và bù đắp rủi ro tín dụng kèm theo Tờ khai quyết toán thuế thu nhập doanh nghiệp (Mẫu 01-3/TNDN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104154);
					case 6301://"Tờ khai thuế thu nhập cá nhân (Mẫu 02/TKN-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104164);
					case 6302://"Tờ khai thuế giá trị gia tăng (GTGT) cá nhân ủy nhiệm (Mẫu 01/TKN-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104174);
					case 6303://"Tờ khai ủy nhiệm (Mẫu 01/UNTN-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104186);
					case 6304://"Tờ khai nhận ủy nhiệm (Mẫu 02/NUTN-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104198);
					case 6004://"Phụ lục bảng phân bổ thuế TTĐB (GTGT) cho địa phương nơi có cơ sở sản xuất trực thuộc (Mẫu 01-3/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104210);
					case 6005://"Tờ khai điều chỉnh, bổ sung (Mẫu 01/KHBS)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104222);
					case 6006://"Giải trình những hoá đơn, chứng từ khi có điều chỉnh, bổ sung (Mẫu 02/KHBS)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104234);
					case 6007://"Bảng kê hoá đơn, chứng từ hàng hoá, dịch vụ bán ra (Mẫu số 02/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104246);
					case 6008://"Bảng Kê hoá đơn, chứng từ hàng hoá, dịch vụ mua vào (Mẫu số 01-2/GTGT)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104258);
					case 6009://"Bảng kê mã số, doanh thu bán chứng khoán của cá nhân (Mẫu số 06/KK-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104270);
					case 6010://"Bảng kê mã số, doanh thu bán chứng khoán của tổ chức (Mẫu số 01/KK-TNCN)",
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104282);
					
					case 6500://"TỜ KHAI ĐỀ NGHỊ HOÀN THUẾ KIÊM HOÀN PHÍ, LỆ PHÍ", 
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104294);
					case 6600://"TỜ KHAI QUYẾT TOÁN THUẾ (Mẫu số 1/TNCN)" ,
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104306);
					case 6411://"Tờ khai thuế tài nguyên" ,  
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104318);
					case 6421://"Tờ khai thuế bảo vệ môi trường" ,
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104330);
					case 6511://"Tờ khai phí, lệ phí mã 05" ,
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104342);
					case 6512://"Tờ khai phí, lệ phí mã 11" ,
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104354);
					
					/////// SO SÁNH THEO QĐ 1287 THÌ KHÔNG CÁCH NÀO SO 6000 NẾU SỐ MÃ THẬP PHÂN QUÁ 5 SỐ.STRING THAY ĐỔI CHÚ Ý   
					case 89601:
		                // The 896xx block reuses lookup arguments from the 60xx block, so these
		                // codes resolve alike. For example, 89601 uses 103986 like 6001, 89602
		                // uses 104210 like 6004, and 89611 uses 104072 like 6051. Editing an
		                // argument in one block leaves its partner unchanged.
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(103986);
					case 89602:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104210);
					case 89603:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104222);
					case 89604:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104366);
					case 89605:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104020);
					case 89606:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104042);
					case 89607:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104378);
					case 89608:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104052);
					case 89609:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104390);
					case 89610:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104062);
					case 89611:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104072);
					case 89612:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104092);
					case 89613:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104402);
					case 89614:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104104);
					case 89615:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104114);
					case 89616:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104134);
					case 89617:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104154);
					case 89618:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104414);
					case 89619:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104174);
					case 89620:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104186);
					case 89621:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104198);
					case 89622:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104318);
					case 89623:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104330);
					case 89624:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104424);
					case 89625:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104436);
					case 89626:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104448);
					case 89627:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104460);
					case 89628:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104472);
					case 89629:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104342);
					case 89630:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104354);
					case 89631:
		                return GOZuFrNRq1XKEntOOO.RKjsGMCY9(104484);
					default:
						break;		
				}
				return "";
			}
		} 
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// This constructor must stay public and parameterless. XmlSerializer creates instances
		/// through it when reading XML, and NHibernate needs a parameterless constructor to build
		/// objects from rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public kykekhai() => shukHIH51G8MGYO6l6.o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();

		#endregion
	}
#endregion

#region  LỊCH SỬ GIAO DỊCH
	[Serializable()]
	
	[XmlRoot("lichsugiaodich"), XmlType("lichsugiaodich")]
	public class lichsugiaodich
	{
		#region  Private Member Variable 
		private int _ID;
		private int _Thang;
		private int _Nam;
		/// <summary>
		/// The send date is kept as a string, so this class enforces no date format or range.
		/// </summary>
		private string _NgayGui;
		private int _IdRef;
		private string _SoHoSo;
		private string _FileName;
		#endregion
		
		#region Public Properties
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual int Thang
		{
			get { return _Thang; }
			set { _Thang = value; }
		}
		public virtual int Nam
		{
			get { return _Nam; }
			set { _Nam = value; }
		}
		public virtual string NgayGui
		{
			get { return _NgayGui; }
			set { _NgayGui = value; }
		}
		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}
		public virtual string SoHoSo
		{
			get { return _SoHoSo; }
			set { _SoHoSo = value; }
		}
		public virtual string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}
		#endregion
		
		#region Constructors

		/// <summary>
		/// The same constructor rule as kykekhai applies: it must stay public and parameterless for
		/// XmlSerializer and NHibernate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public lichsugiaodich() => shukHIH51G8MGYO6l6.o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();

		#endregion
	}
#endregion
}
