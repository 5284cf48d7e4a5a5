/*
 * Serializable classes that hold the values of a transaction-history record and of several named
 * lookup lists, with no logic beyond storing and returning values. Each class has a public
 * parameterless constructor, which XmlSerializer needs, and public read/write properties that it
 * reads and writes. XmlRoot and XmlType fix the XML element and type name to the class name. Every
 * public member is virtual, so a derived type can override any getter or setter. The types do not
 * reference one another and share no state.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
#pragma warning disable 1591

	/// <summary xml:lang="vi-VN">
	/// Chi tiết lịch sử giao dịch
	/// </summary>
	[Serializable]
	[XmlRoot("lichsugiaodich_dt")]
	[XmlType("lichsugiaodich_dt")]
	public class lichsugiaodich_dt
	{
		#region Private members

		/// <summary>
		/// Until set, the Int32 fields hold 0, the Boolean fields hold false and the string fields
		/// hold null, so a fresh or partly deserialized record carries those values.
		/// </summary>
		private Int32   _ID;
		private Int32   _IdRef;
		private string  _CT1;
		private string  _CT2;
		private string  _CT3;
		private string  _CT4;
		private string  _CT5;
		private string  _CT6;
		private string  _CT7;
		private string  _CT8;
		private string  _CT9;
		private string  _CT10;
		private string  _CT11;
		private string  _CT12;
		private string  _CT13;
		private string  _CT14;
		private string  _CT15;
		private Int32   _Thang;
		private Int32   _Nam;
		private Int32   _Loai;
		private Boolean _TrangThaiKy;
		private string  _DuongDan;
		private Boolean _TrangThaiGui;
		private string  _CongTyId;
		private string  _TrangThaiTraVe;

		#endregion

		#region Construction, Init

		/// <summary>
		/// Leaves every field at its default. XmlSerializer calls this constructor first and then
		/// sets only the properties whose elements appear in the input.
		/// </summary>
		public lichsugiaodich_dt()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Properties backed by explicit fields and auto-properties behave the same to callers and
		/// to XmlSerializer; either form can be used for a new member.
		/// </summary>
		public virtual Int32 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual Int32 IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}

		public virtual string CT1
		{
			get { return _CT1; }
			set { _CT1 = value; }
		}

		public virtual string CT2
		{
			get { return _CT2; }
			set { _CT2 = value; }
		}

		public virtual string CT3
		{
			get { return _CT3; }
			set { _CT3 = value; }
		}

		public virtual string CT4
		{
			get { return _CT4; }
			set { _CT4 = value; }
		}

		public virtual string CT5
		{
			get { return _CT5; }
			set { _CT5 = value; }
		}

		public virtual string CT6
		{
			get { return _CT6; }
			set { _CT6 = value; }
		}

		public virtual string CT7
		{
			get { return _CT7; }
			set { _CT7 = value; }
		}

		public virtual string CT8
		{
			get { return _CT8; }
			set { _CT8 = value; }
		}

		public virtual string CT9
		{
			get { return _CT9; }
			set { _CT9 = value; }
		}

		public virtual string CT10
		{
			get { return _CT10; }
			set { _CT10 = value; }
		}

		public virtual string CT11
		{
			get { return _CT11; }
			set { _CT11 = value; }
		}

		public virtual string CT12
		{
			get { return _CT12; }
			set { _CT12 = value; }
		}

		public virtual string CT13
		{
			get { return _CT13; }
			set { _CT13 = value; }
		}

		public virtual string CT14
		{
			get { return _CT14; }
			set { _CT14 = value; }
		}

		public virtual string CT15
		{
			get { return _CT15; }
			set { _CT15 = value; }
		}

		/// <summary>
		/// Kỳ khai báo tháng
		/// </summary>
		public virtual Int32 Thang
		{
			get { return _Thang; }
			set { _Thang = value; }
		}

		/// <summary>
		/// Kỳ khai báo năm
		/// </summary>
		public virtual Int32 Nam
		{
			get { return _Nam; }
			set { _Nam = value; }
		}

		/// <summary>
		/// Loại khai báo
		/// </summary>
		public virtual Int32 Loai
		{
			get { return _Loai; }
			set { _Loai = value; }
		}

		public virtual Boolean TrangThaiKy
		{
			get { return _TrangThaiKy; }
			set { _TrangThaiKy = value; }
		}

		public virtual string DuongDan
		{
			get { return _DuongDan; }
			set { _DuongDan = value; }
		}

		public virtual Boolean TrangThaiGui
		{
			get { return _TrangThaiGui; }
			set { _TrangThaiGui = value; }
		}

		public virtual string CongTyId
		{
			get { return _CongTyId; }
			set { _CongTyId = value; }
		}

		public virtual string TrangThaiTraVe
		{
			get { return _TrangThaiTraVe; }
			set { _TrangThaiTraVe = value; }
		}

		/// <summary>
		/// The step 2 to 4 code and text pairs are plain strings with no link between them, so
		/// setting a code leaves its text unchanged.
		/// </summary>
		public virtual string MaLoiBuoc2
		{
			get;
			set;
		}
		public virtual string MoTaBuoc2
		{
			get;
			set;
		}
		public virtual string MaLoiBuoc3
		{
			get;
			set;
		}
		public virtual string MoTaBuoc3
		{
			get;
			set;
		}
		public virtual string MaLoiBuoc4
		{
			get;
			set;
		}
		public virtual string MoTaBuoc4
		{
			get;
			set;
		}
		public virtual string HoanThanhHS
		{
			get;set;
		}

		/// <summary>
		/// The backing field sits next to its property, outside the Private members region; its
		/// default is still null.
		/// </summary>
		private string _LyDo;
		public virtual string LyDo
		{
			get { return _LyDo; }
			set { _LyDo = value; }
		}
		private string _MaTraVe;
		public virtual string MaTraVe
		{
			get { return _MaTraVe; }
			set { _MaTraVe = value; }
		}

		/// <summary>
		/// Columns the transaction queries filter and update on: Record 0 marks a listed row,
		/// TiepNhan is the receipt date, the others track the steps of the reply.
		/// </summary>
		public virtual int Record { get; set; }
		public virtual string TiepNhan { get; set; }
		public virtual string HoanThanhHT { get; set; }
		public virtual string HoanThanhGS { get; set; }
		public virtual string GuiGiayBaoPhi { get; set; }
		/// <summary>
		/// These int properties default to 0 like the other Int32 members, so 0 cannot be told
		/// apart from a value never assigned.
		/// </summary>
		public virtual int TTXuLy { get; set; }
		public virtual int TrangThaiGiayPhepId { get; set; }
		public virtual int TrangThaiGiayChungNhanId { get; set; }
		public virtual string MaLoiBuoc1 { get; set; }
		public virtual string MoTaBuoc1 { get; set; }
		public virtual string MayChu { get; set; }
		/// <summary>
		/// Stored and returned as given, like every other string here; no member checks or fills
		/// it.
		/// </summary>
		public virtual string CheckNull { get; set; }

		private string _SoHoSo;
		public virtual string SoHoSo
		{
			get { return _SoHoSo; }
			set { _SoHoSo = value; }
		}

		#endregion
	}




	/// <summary>
	/// Named-list entry with an int ID and Ten, plus an auto-property Index and Ma. Its member set
	/// differs from the similar classes below, so they cannot be swapped for each other when
	/// deserializing.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_doituong")]
	[XmlType("ns_doituong")]
	public class ns_doituong
	{
		#region Private members

		private int _ID;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_doituong( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        /// <summary>
        /// Set only by callers; nothing in the class derives it from ID or from a position in a
        /// list.
        /// </summary>
        public virtual int Index
        {
            get;set;
        }
        public virtual string Ma
        {
            get; set;
        }
		#endregion

    }

	/// <summary>
	/// Same layout as ns_bophan and ns_chucdanh (int ID, Ten, Index). Each class still writes its
	/// own root element name, so XML written by one class will not load as another.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_bac")]
	[XmlType("ns_bac")]
	public class ns_bac
	{
		#region Private members

		private int _ID;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_bac( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        public virtual int Index
        {
            get; set;
        }
        #endregion

    }

	[Serializable]
	[XmlRoot("ns_benhnghenghiep")]
	[XmlType("ns_benhnghenghiep")]
	public class ns_benhnghenghiep
	{
		#region Private members

		/// <summary>
		/// Unlike the other lookup classes, ID here is a string, and the class has no Index.
		/// </summary>
		private string _ID;
		private string _Ma;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_benhnghenghiep( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ma
		{
			get { return _Ma; }
			set { _Ma = value; }
		}

        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        #endregion

    }

	/// <summary>
	/// Plain holder for int ID, Ten and Index, set only by callers.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_bophan")]
	[XmlType("ns_bophan")]
	public class ns_bophan
	{
		#region Private members

		private int _ID;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_bophan( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        public virtual int Index
        {
            get; set;
        }
        #endregion

    }

	/// <summary>
	/// Plain holder for int ID, Ten and Index, with the same shape as ns_bac.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_chucdanh")]
	[XmlType("ns_chucdanh")]
	public class ns_chucdanh
	{
		#region Private members

		private int _ID;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_chucdanh( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        public virtual int Index
        {
            get; set;
        }
        #endregion

    }

	/// <summary>
	/// Holds ID, Ma, Ten, Index and NhomChucVu, plus aliases that expose ID and Ten under other
	/// names.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_chucvu")]
	[XmlType("ns_chucvu")]
	public class ns_chucvu
	{
		#region Private members

		private int _ID;
		private string _Ma;
		private string _Ten;

		#endregion

		#region Construction, Init

		public ns_chucvu( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ma
		{
			get { return _Ma; }
			set { _Ma = value; }
		}

        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        public virtual int Index
        {
            get; set;
        }
        public virtual string NhomChucVu
        {
            get; set;
        }

        #endregion

		/// <summary>
		/// Each alias reads and writes Ten itself and holds no value of its own. For example,
		/// setting ValueString to "A" makes Ten, TenChucVu, ten_chucvu and PortalShortName all
		/// return "A". XmlIgnore keeps the aliases out of the XML, so Ten is written once and
		/// restores all of them on reading.
		/// </summary>
		[XmlIgnore]
		public virtual string TenChucVu { get { return Ten; } set { Ten = value; } }
		[XmlIgnore]
		public virtual string ten_chucvu { get { return Ten; } set { Ten = value; } }
		[XmlIgnore]
		public virtual string PortalShortName { get { return Ten; } set { Ten = value; } }
		/// <summary>
		/// Maps onto ID in the same way, so setting ValueInt to 5 makes ID return 5.
		/// </summary>
		[XmlIgnore]
		public virtual int ValueInt { get { return ID; } set { ID = value; } }
		[XmlIgnore]
		public virtual string ValueString { get { return Ten; } set { Ten = value; } }
    }

	/// <summary>
	/// Holds int ID, Ten, Ma, Index, a Ma alias and a separate MaXa.
	/// </summary>
	[Serializable]
	[XmlRoot("ns_dantoc")]
	[XmlType("ns_dantoc")]
	public class ns_dantoc
	{
		#region Private members

		private int _ID;
		private string _Ten;
		private string _Ma;

		#endregion

		#region Construction, Init

		public ns_dantoc( )
		{
			
		}

		#endregion

		#region Public Properties
		
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        
        
		public virtual string Ten
		{
			get { return _Ten; }
			set { _Ten = value; }
		}

        
		public virtual string Ma
		{
			get { return _Ma; }
			set { _Ma = value; }
		}

        public virtual int Index
        {
            get; set;
        }
        /// <summary>
        /// Reads and writes Ma, but without XmlIgnore. The same value is therefore written twice,
        /// once as Ma and once as madantoc. When reading, Ma ends up with whichever of the two
        /// elements is set last.
        /// </summary>
        public virtual string madantoc { get { return Ma; } set { Ma = value; } }
        /// <summary>
        /// Independent auto-property, not an alias, so it keeps its own value apart from Ma.
        /// </summary>
        public virtual string MaXa { get; set; }
        #endregion

    }
}
