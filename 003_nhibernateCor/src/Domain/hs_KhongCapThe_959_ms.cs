using System;

using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
	/// hs_KhongCapThe_959_ms
	/// </summary>	
    // declare class name as XML Root element
	[XmlRoot(ElementName = "hs_KhongCapThe_959_ms")]
	[XmlType("hs_KhongCapThe_959_ms")]
	[Serializable]
	public class hs_KhongCapThe_959_ms
	{
		/// <summary>
		/// Keep this parameterless constructor public for NHibernate and XmlSerializer.
		/// </summary>
		public hs_KhongCapThe_959_ms()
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
			// Detail lines reference this header by this value through their own IdRef.
			get;set;
		}
		
		/// <summary>
		/// So
		/// </summary>		
		public virtual string So
		{
			get;set;
		}
		
		/// <summary>
		/// Ngay
		/// </summary>		
		public virtual string Ngay
		{
			// Ngay, Thang and Nam are separate strings, so the code does not validate that they
			// form a real date.
			get;set;
		}
		
		/// <summary>
		/// Thang
		/// </summary>		
		public virtual string Thang
		{
			get;set;
		}
		
		/// <summary>
		/// Nam
		/// </summary>		
		public virtual string Nam
		{
			get;set;
		}
		
		#endregion
	}
}
