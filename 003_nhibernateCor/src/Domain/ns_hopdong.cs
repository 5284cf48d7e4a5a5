/*
 * Holds one record of text values plus the int members Index and CodeName, marked for
 * XmlSerializer and runtime serialization like the other domain records, and adds KyHieu as a
 * second name for Ma.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace nhibernateCor.Domain
{
	[XmlRoot("ns_hopdong"), XmlType("ns_hopdong")]
	[Serializable]
    public class ns_hopdong
	{
		#region	:: bien
		private int _ID;
		private String _Ma;
		private String _Ten;
		private String _ThoiGian;
		private String _TiLe;
		private String _TinhBaoHiem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Index;
		#endregion
		#region	:: thuoc tinh
		/// <summary>
		/// Sets Index to 0 through the property, which is the same value an int field would hold
		/// anyway.
		/// </summary>
		public ns_hopdong()
		{
			this.Index = 0;
		}
		public virtual int ID
		{
			get{ return this._ID;}
			set{ this._ID=value;}
		}
		public virtual String Ma
		{
			get{ return this._Ma;}
			set{ this._Ma=value;}
		}
		public virtual String Ten
		{
			get{ return this._Ten;}
			set{ this._Ten=value;}
		}
		public virtual String ThoiGian
		{
			get{ return this._ThoiGian;}
			set{ this._ThoiGian=value;}
		}
		public virtual String TiLe
		{
			get{ return this._TiLe;}
			set{ this._TiLe=value;}
		}
		public virtual String TinhBaoHiem
		{
			get{ return this._TinhBaoHiem;}
			set{ this._TinhBaoHiem=value;}
		}
        public virtual int Index
        {
            get { return this._Index; }
            set { this._Index = value; }
        }
		public virtual int CodeName { get; set; }
		#endregion
		/// <summary>
		/// KyHieu stores nothing itself: setting it to "A" makes Ma "A". XmlIgnore keeps
		/// XmlSerializer from writing that value twice.
		/// </summary>
		[XmlIgnore]
		public virtual string KyHieu { get { return Ma; } set { Ma = value; } }
	}
}
