using System;

using System.Xml.Serialization;


namespace nhibernateCor.Domain
{
    /// <summary>
	/// hs_KhongCapThe_959_dt
	/// </summary>	
    // declare class name as XML Root element
	[XmlRoot(ElementName = "hs_KhongCapThe_959_dt")]
	[XmlType("hs_KhongCapThe_959_dt")]
	[Serializable]
	public class hs_KhongCapThe_959_dt
	{
		/// <summary>
		/// Required parameterless constructor for NHibernate materialisation and XML
		/// deserialisation.
		/// </summary>
		public hs_KhongCapThe_959_dt()
		{
		}
		
		#region Model Properties
		
		/// <summary>
		/// Id
		/// </summary>		
		public virtual int Id
		{
			get;set;
		}
		
		/// <summary>
		/// IdRef
		/// </summary>		
		public virtual int IdRef
		{
			// Links this line to an hs_KhongCapThe_959_ms header; the int defaults to 0 when
			// unset.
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
		/// MaSoBHXH
		/// </summary>		
		public virtual string MaSoBHXH
		{
			get;set;
		}
		
		/// <summary>
		/// NoiDungDeNghi
		/// </summary>		
		public virtual string NoiDungDeNghi
		{
			get;set;
		}
		
		/// <summary>
		/// Cu
		/// </summary>		
		public virtual string Cu
		{
			// Cu and Moi hold the old and new value of the detail named in NoiDungDeNghi, both as
			// free text.
			get;set;
		}
		
		/// <summary>
		/// Moi
		/// </summary>		
		public virtual string Moi
		{
			get;set;
		}
		
		/// <summary>
		/// CanCuDieuChinh
		/// </summary>		
		public virtual string CanCuDieuChinh
		{
			get;set;
		}
		
		/// <summary>
		/// GhiChu
		/// </summary>		
		public virtual string GhiChu
		{
			get;set;
		}
		
		#endregion
	}
}
