/*
 * Defines four data classes that only hold values. Each field sits behind a matching public
 * virtual property with no logic, so whatever is set is read back unchanged. Every class keeps ID
 * and IdRef as ints, and three of them add further int keys. All other values, counts and amounts
 * included, are kept as strings. No member reads or checks across fields and there is no required
 * call order. The attributes let the same objects go through binary serialization and
 * XmlSerializer under fixed element names.
 */
using System;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// The XmlType and XmlRoot names are the element names XmlSerializer writes and expects, so
	/// renaming the C# class leaves the XML unchanged, while editing these strings breaks reading
	/// XML written under the old name.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("hs_C70B_HD_PB_Muc2_959_dt")]
	[System.Xml.Serialization.XmlRoot("hs_C70B_HD_PB_Muc2_959_dt")]
	public class hs_C70B_HD_PB_Muc2_959_dt {
		/// <summary>
		/// Int fields start at 0 and string fields at null until set, so a new instance carries ID
		/// 0 and null text in every string column.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _BHXHType;
		private string _CT01;
		private string _HoTen;
		private string _SoSoBHXH;
		private string _LyDo;
		private string _GhiChu;
		private string _GROUPTEXT;
		private string _DOT;
		private string _LOAI;
		private int _HoSoId;
		private int _IdMas;
		private int _STT;

		/// <summary>
		/// Every property is virtual, so a subclass or a runtime-generated proxy can override the
		/// getter and setter, for example to intercept access. A sealed class or non-virtual member
		/// would rule that out.
		/// </summary>
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}

		public virtual string BHXHType
		{
			get { return _BHXHType; }
			set { _BHXHType = value; }
		}

		public virtual string CT01
		{
			get { return _CT01; }
			set { _CT01 = value; }
		}

		public virtual string LyDo
		{
			get { return _LyDo; }
			set { _LyDo = value; }
		}

		public virtual string GhiChu
		{
			get { return _GhiChu; }
			set { _GhiChu = value; }
		}

		public virtual string GROUPTEXT
		{
			get { return _GROUPTEXT; }
			set { _GROUPTEXT = value; }
		}

		public virtual string SoSoBHXH
		{
			get { return _SoSoBHXH; }
			set { _SoSoBHXH = value; }
		}

		public virtual string HoTen
		{
			get { return _HoTen; }
			set { _HoTen = value; }
		}

		public virtual string DOT
		{
			get { return _DOT; }
			set { _DOT = value; }
		}

		public virtual string LOAI
		{
			get { return _LOAI; }
			set { _LOAI = value; }
		}

		public virtual int HoSoId
		{
			get { return _HoSoId; }
			set { _HoSoId = value; }
		}

		public virtual int IdMas
		{
			get { return _IdMas; }
			set { _IdMas = value; }
		}

		public virtual int STT
		{
			get { return _STT; }
			set { _STT = value; }
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to build instances while reading,
		/// so this constructor must stay even though it is empty.
		/// </summary>
		public hs_C70B_HD_PB_Muc2_959_dt()
		{
		}
	}

	/// <summary>
	/// Has the same shape as the class above, with more string columns for amounts, content and
	/// sign-off. Property declaration order differs from field order, and XmlSerializer typically
	/// writes elements in property order.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("hs_C70B_HD_PC_959_dt")]
	[System.Xml.Serialization.XmlRoot("hs_C70B_HD_PC_959_dt")]
	public class hs_C70B_HD_PC_959_dt {
		private int _ID;
		private int _IdRef;
		private string _BHXHType;
		private string _CT01;
		private string _HoTen;
		private string _SoSoBHXH;
		private string _TrongKy;
		private string _LuyKe;
		/// <summary>
		/// SoTien, TrongKy and LuyKe are strings, so values keep whatever text they are given with
		/// no numeric parsing, rounding or range check. Any arithmetic must parse them and handle
		/// null or non-numeric text.
		/// </summary>
		private string _SoTien;
		private string _NoiDung;
		private string _DotXetDuyet;
		private string _KyNhan;
		private string _GROUPTEXT;
		private string _DOT;
		private string _LOAI;
		private int _HoSoId;
		private int _IdMas;
		private int _STT;

		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}

		public virtual string BHXHType
		{
			get { return _BHXHType; }
			set { _BHXHType = value; }
		}

		public virtual string CT01
		{
			get { return _CT01; }
			set { _CT01 = value; }
		}

		public virtual string HoTen
		{
			get { return _HoTen; }
			set { _HoTen = value; }
		}

		public virtual string SoSoBHXH
		{
			get { return _SoSoBHXH; }
			set { _SoSoBHXH = value; }
		}

		public virtual string TrongKy
		{
			get { return _TrongKy; }
			set { _TrongKy = value; }
		}

		public virtual string NoiDung
		{
			get { return _NoiDung; }
			set { _NoiDung = value; }
		}

		public virtual string DotXetDuyet
		{
			get { return _DotXetDuyet; }
			set { _DotXetDuyet = value; }
		}

		public virtual string LuyKe
		{
			get { return _LuyKe; }
			set { _LuyKe = value; }
		}

		public virtual string SoTien
		{
			get { return _SoTien; }
			set { _SoTien = value; }
		}

		public virtual string KyNhan
		{
			get { return _KyNhan; }
			set { _KyNhan = value; }
		}

		public virtual string GROUPTEXT
		{
			get { return _GROUPTEXT; }
			set { _GROUPTEXT = value; }
		}

		public virtual string DOT
		{
			get { return _DOT; }
			set { _DOT = value; }
		}

		public virtual string LOAI
		{
			get { return _LOAI; }
			set { _LOAI = value; }
		}

		public virtual int HoSoId
		{
			get { return _HoSoId; }
			set { _HoSoId = value; }
		}

		public virtual int IdMas
		{
			get { return _IdMas; }
			set { _IdMas = value; }
		}

		public virtual int STT
		{
			get { return _STT; }
			set { _STT = value; }
		}

		/// <summary>
		/// Kept for XmlSerializer, which creates the object through this constructor before setting
		/// each property.
		/// </summary>
		public hs_C70B_HD_PC_959_dt()
		{
		}
	}

	/// <summary>
	/// Unlike the _dt classes, this one has no HoSoId, IdMas or STT. Besides ID and IdRef it holds
	/// only text fields.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("hs_C70B_HD_PC_959_ms")]
	[System.Xml.Serialization.XmlRoot("hs_C70B_HD_PC_959_ms")]
	public class hs_C70B_HD_PC_959_ms {
		private int _ID;
		private int _IdRef;
		private string _Dot;
		/// <summary>
		/// Thang, Quy and Nam are plain strings, so nothing here checks their format or that they
		/// agree with each other. Comparing or sorting them compares text, not numbers.
		/// </summary>
		private string _Thang;
		private string _Quy;
		private string _Nam;
		private string _SoHieuTK;
		private string _MoTai;

		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}

		public virtual string Dot
		{
			get { return _Dot; }
			set { _Dot = value; }
		}

		public virtual string Thang
		{
			get { return _Thang; }
			set { _Thang = value; }
		}

		public virtual string Quy
		{
			get { return _Quy; }
			set { _Quy = value; }
		}

		public virtual string Nam
		{
			get { return _Nam; }
			set { _Nam = value; }
		}

		public virtual string SoHieuTK
		{
			get { return _SoHieuTK; }
			set { _SoHieuTK = value; }
		}

		public virtual string MoTai
		{
			get { return _MoTai; }
			set { _MoTai = value; }
		}

		public hs_C70B_HD_PC_959_ms()
		{
		}
	}

	/// <summary>
	/// Holds paired count and amount strings for three groups, plus a field named D73 that has no
	/// property. XmlSerializer only writes public members, so D73 never appears in the XML, though
	/// binary serialization copies all fields, D73 included.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("hs_C70B_HD_PE_959_dt")]
	[System.Xml.Serialization.XmlRoot("hs_C70B_HD_PE_959_dt")]
	public class hs_C70B_HD_PE_959_dt {
		private int _ID;
		private int _IdRef;
		private string _SoNguoiNhantrucTiep;
		private string _SoTienNhanTrucTiep;
		private string _SoNguoiThongQuaTK;
		private string _SoTienThongQuaTK;
		private string _SoNguoiThongQuaNguoiSD;
		private string _SoTienThongQuaNguoiSD;
		private string _D73;

		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual int IdRef
		{
			get { return _IdRef; }
			set { _IdRef = value; }
		}

		public virtual string SoNguoiNhantrucTiep
		{
			get { return _SoNguoiNhantrucTiep; }
			set { _SoNguoiNhantrucTiep = value; }
		}

		public virtual string SoTienNhanTrucTiep
		{
			get { return _SoTienNhanTrucTiep; }
			set { _SoTienNhanTrucTiep = value; }
		}

		public virtual string SoNguoiThongQuaTK
		{
			get { return _SoNguoiThongQuaTK; }
			set { _SoNguoiThongQuaTK = value; }
		}

		public virtual string SoTienThongQuaTK
		{
			get { return _SoTienThongQuaTK; }
			set { _SoTienThongQuaTK = value; }
		}

		public virtual string SoNguoiThongQuaNguoiSD
		{
			get { return _SoNguoiThongQuaNguoiSD; }
			set { _SoNguoiThongQuaNguoiSD = value; }
		}

		public virtual string SoTienThongQuaNguoiSD
		{
			get { return _SoTienThongQuaNguoiSD; }
			set { _SoTienThongQuaNguoiSD = value; }
		}

		/// <summary>
		/// Required by XmlSerializer when reading this type back from XML.
		/// </summary>
		public hs_C70B_HD_PE_959_dt()
		{
		}
	}
}
