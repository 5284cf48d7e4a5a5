using System;

using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
	/// hs_DSK_HSSV_959_ms
	/// </summary>	
    // declare class name as XML Root element
	[XmlRoot(ElementName = "hs_DSK_HSSV_959_ms")]
	[XmlType("hs_DSK_HSSV_959_ms")]
	[Serializable]
	public class hs_DSK_HSSV_959_ms
	{
		/// <summary>
		/// Required by NHibernate and XmlSerializer; must stay public and parameterless.
		/// </summary>
		public hs_DSK_HSSV_959_ms()
		{
		}
		
		#region Model Properties
		
		/// <summary>
		/// ID
		/// </summary>		
		public virtual int ID
		{
			get;set;
		}
		
		/// <summary>
		/// IdRef
		/// </summary>		
		public virtual int IdRef
		{
			// Detail rows point here through their own IdRef, so changing this value orphans them.
			get;set;
		}
		
		/// <summary>
		/// NamHoc
		/// </summary>		
		public virtual string NamHoc
		{
			get;set;
		}
		
		/// <summary>
		/// HocKy
		/// </summary>		
		public virtual string HocKy
		{
			get;set;
		}
		
		#endregion
	}
}
