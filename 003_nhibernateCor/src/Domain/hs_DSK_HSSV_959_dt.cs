using System;

using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
	/// hs_DSK_HSSV_959_dt
	/// </summary>	
    // declare class name as XML Root element
	[XmlRoot(ElementName = "hs_DSK_HSSV_959_dt")]
	[XmlType("hs_DSK_HSSV_959_dt")]
	[Serializable]
	public class hs_DSK_HSSV_959_dt
	{
		/// <summary>
		/// NHibernate and XmlSerializer both need this public parameterless constructor, so keep it
		/// when adding other constructors.
		/// </summary>
		public hs_DSK_HSSV_959_dt()
		{
		}
		
		#region Model Properties
		
		/// <summary>
		/// ID
		/// </summary>		
		public virtual int ID
		{
			// Properties stay virtual so NHibernate can build lazy-loading proxies; a non-virtual
			// member breaks proxy creation.
			get;set;
		}
		
		/// <summary>
		/// IdRef
		/// </summary>		
		public virtual int IdRef
		{
			// Holds the ID of the matching hs_DSK_HSSV_959_ms header; rows with no header value
			// default to 0.
			get;set;
		}
		
		/// <summary>
		/// CT01
		/// </summary>		
		public virtual string CT01
		{
			get;set;
		}
		
		/// <summary>
		/// STT
		/// </summary>		
		public virtual int STT
		{
			get;set;
		}
		
		/// <summary>
		/// HoTen
		/// </summary>		
		public virtual string HoTen
		{
			get;set;
		}
		
		/// <summary>
		/// SoDinhDanh
		/// </summary>		
		public virtual string SoDinhDanh
		{
			get;set;
		}
		
		/// <summary>
		/// NgaySinh
		/// </summary>		
		public virtual string NgaySinh
		{
			// Dates are kept as strings, so no format or range is checked here and ordering
			// compares text, not dates.
			get;set;
		}
		
		/// <summary>
		/// Lop
		/// </summary>		
		public virtual string Lop
		{
			get;set;
		}
		
		/// <summary>
		/// SoTheBHYT
		/// </summary>		
		public virtual string SoTheBHYT
		{
			get;set;
		}
		
		/// <summary>
		/// NgayCapTheBHYT
		/// </summary>		
		public virtual string NgayCapTheBHYT
		{
			get;set;
		}
		
		/// <summary>
		/// NgayHetHanBHYT
		/// </summary>		
		public virtual string NgayHetHanBHYT
		{
			get;set;
		}
		
		/// <summary>
		/// MaTinhKCB
		/// </summary>		
		public virtual string MaTinhKCB
		{
			get;set;
		}
		
		/// <summary>
		/// MaBenhVienKCB
		/// </summary>		
		public virtual string MaBenhVienKCB
		{
			get;set;
		}
		
		/// <summary>
		/// MANV
		/// </summary>		
		public virtual string MANV
		{
			get;set;
		}
		
		#endregion
	}
}
