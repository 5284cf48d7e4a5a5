using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// POCO for table hs_GCN2_636.
	/// </summary>
	[XmlRoot("hs_GCN2_636")]
	[XmlType("hs_GCN2_636")]
	[Serializable]
	public class hs_GCN2_636
	{
		/// <summary>
		/// XmlRoot and XmlType fix the element name to the class name, so renaming the class does
		/// not change the XML shape. XmlSerializer also needs the public parameterless constructor
		/// and public read/write properties kept below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maTinhBv;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ma;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maBv;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soKcb;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soLuuTru;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTen;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngaySinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soTheBhyt;
		/// <summary>
		/// Nullable, so an unknown value stays null instead of being read as 0; the meaning of each
		/// number is not defined in this class.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? gioiTinh;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string donViLamViec;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string chanDoan;
		/// <summary>
		/// The day count is stored separately from TuNgay and DenNgay and is not derived from them,
		/// so nothing keeps the three consistent; any update to the period must update them
		/// together.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? soNgayNghi;
		/// <summary>
		/// The start and end dates are text, so ordering or range checks on them would compare
		/// strings, not dates.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tuNgay;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string denNgay;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTenCha;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTenMe;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string idC70A;
		/// <summary>
		/// A plain int, so a new instance starts at 0 rather than null; that differs from the
		/// nullable IdRef in hs_DNHDKCB.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int idRef;
		/// <summary>
		/// IdSort and STT are also plain ints defaulting to 0; any ordering that relies on them
		/// needs them set explicitly, or every unset row ties at 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int idSort;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int stt;

		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.ID.<br />
		/// </summary>
		public virtual int ID
		{           
			// The key defaults to 0 on a new instance until a value is assigned or loaded.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.id = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.MaTinh_BV.<br />
		/// </summary>
		public virtual string MaTinh_BV
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.maTinhBv; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.maTinhBv = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.Ma.<br />
		/// </summary>
		public virtual string Ma
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ma; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.ma = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.Ma_BV.<br />
		/// </summary>
		public virtual string Ma_BV
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.maBv; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.maBv = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.SoKCB.<br />
		/// </summary>
		public virtual string SoKCB
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.soKcb; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.soKcb = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.SoLuuTru.<br />
		/// </summary>
		public virtual string SoLuuTru
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.soLuuTru; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.soLuuTru = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.HoTen.<br />
		/// </summary>
		public virtual string HoTen
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.hoTen; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.hoTen = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.NgaySinh.<br />
		/// </summary>
		public virtual string NgaySinh
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ngaySinh; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.ngaySinh = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.SoTheBHYT.<br />
		/// </summary>
		public virtual string SoTheBHYT
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.soTheBhyt; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.soTheBhyt = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.GioiTinh.<br />
		/// Allowed to be null.<br />
		/// </summary>
		public virtual int? GioiTinh
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.gioiTinh; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.gioiTinh = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.DonViLamViec.<br />
		/// </summary>
		public virtual string DonViLamViec
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.donViLamViec; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.donViLamViec = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.ChanDoan.<br />
		/// </summary>
		public virtual string ChanDoan
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.chanDoan; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.chanDoan = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.SoNgayNghi.<br />
		/// Allowed to be null.<br />
		/// </summary>
		public virtual int? SoNgayNghi
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.soNgayNghi; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.soNgayNghi = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.TuNgay.<br />
		/// </summary>
		public virtual string TuNgay
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.tuNgay; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.tuNgay = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.DenNgay.<br />
		/// </summary>
		public virtual string DenNgay
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.denNgay; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.denNgay = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.HoTenCha.<br />
		/// </summary>
		public virtual string HoTenCha
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.hoTenCha; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.hoTenCha = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.HoTenMe.<br />
		/// </summary>
		public virtual string HoTenMe
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.hoTenMe; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.hoTenMe = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.ID_C70A.<br />
		/// </summary>
		public virtual string IdC70A
		{           
			// Although named as an id, this value is a string, not an int like the other id
			// fields, so it can hold non-numeric text.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idC70A; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.idC70A = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.IDREF.<br />
		/// </summary>
		public virtual int IdRef
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idRef; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.idRef = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.IDSORT.<br />
		/// </summary>
		public virtual int IdSort
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idSort; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.idSort = value; }        
		}
		/// <summary>
		/// This property corresponds to db field hs_GCN2_636.STT.<br />
		/// </summary>
		public virtual int STT
		{           
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.stt; }           
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    set { this.stt = value; }        
		}

		/// <summary>
		/// Create an instance of hs_GCN2_636
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public hs_GCN2_636()
		{
		}
		/// <summary>
		/// True for a live row; cleared when the rows of a declaration are replaced.
		/// </summary>
		public virtual bool _Active { get; set; } = true;
	}
}
