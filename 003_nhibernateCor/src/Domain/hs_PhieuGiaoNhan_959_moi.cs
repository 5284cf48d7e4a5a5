/*
 * Holds one record of two integers, five strings and two nullable flags, each behind a get/set
 * property that stores the value without checks. Every property is virtual so NHibernate can proxy
 * the type, and XmlRoot and XmlType fix the element name XmlSerializer uses.
 */
namespace nhibernateCor.Domain
{
    using System;
    using NHibernate;
    using NHibernate.Criterion;
    using System.Diagnostics;
    using System.Security.Principal;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType("hs_PhieuGiaoNhan_959_moi")]
    [XmlRoot("hs_PhieuGiaoNhan_959_moi")]
    public class hs_PhieuGiaoNhan_959_moi
    {
		
		
		private int _ID;
		private int _IdRef;
		private string _Loai1;
		private string _Loai2;
		private string _Loai3;
		private string _Loai4;
		/// <summary>
		/// Hides this field from the debugger's variable view; the DiaChi, MauSoBHXHCu and
		/// MauSoBHXHMoi properties still show their values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DiaChi;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _MauSoBHXHCu;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _MauSoBHXHMoi;
		

		public virtual int ID
		{
			get{return _ID;}
			set{ _ID = value;}
		}
		public virtual int IdRef
		{
			get{return _IdRef;}
			set{ _IdRef = value;}
		}
		public virtual string Loai1
		{
			get{return _Loai1;}
			set{ _Loai1 = value;}
		}
		public virtual string Loai2
		{
			get{return _Loai2;}
			set{ _Loai2 = value;}
		}
		public virtual string Loai3
		{
			get{return _Loai3;}
			set{ _Loai3 = value;}
		}
		public virtual string Loai4
		{
			get{return _Loai4;}
			set{ _Loai4 = value;}
		}
		public virtual string DiaChi
		{
			get{return _DiaChi;}
			set{_DiaChi = value;}
		}
		/// <summary>
		/// Nullable, so an unset flag (null) stays distinct from false.
		/// </summary>
		public virtual bool? MauSoBHXHCu
		{
			get{return _MauSoBHXHCu;}
			set{_MauSoBHXHCu = value;}
		}
		public virtual bool? MauSoBHXHMoi
		{
			get{return _MauSoBHXHMoi;}
			set{_MauSoBHXHMoi = value;}
		}


        public hs_PhieuGiaoNhan_959_moi() 
        { 
		
			
		 }
    }

}
