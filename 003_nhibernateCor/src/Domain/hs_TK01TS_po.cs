/*
 * Holds one record as plain data: an int ID, two int references (IdRef and IdChiTiet), a bool
 * TrangThai, a BHXHType string and ten string slots CT01 to CT10. It has no logic of its own. Each
 * property only reads or writes its private field, so callers or a mapping layer fill the object
 * and read it back in any order. The attributes and public properties let the same object pass
 * through XmlSerializer and the runtime's field-based serialization without extra code.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// With [Serializable], formatters that copy fields take the private underscore fields.
	/// XmlSerializer instead walks the public read/write properties and uses "hs_TK01TS_po" as both
	/// the type name and the root element name, so renaming a property changes the XML element
	/// name.
	/// </summary>
	[Serializable]
	[XmlType("hs_TK01TS_po")]
	[XmlRoot("hs_TK01TS_po")]
	public class hs_TK01TS_po
	{
		/// <summary>
		/// DebuggerBrowsable(Never) only hides this field from debugger variable windows; its value
		/// is still visible through TrangThai. As a bool it starts false, so a new object reports
		/// false until something sets it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _TrangThai;

		/// <summary>
		/// The int fields start at 0, so an unset ID, IdRef or IdChiTiet cannot be told apart from
		/// a real 0. XmlSerializer still writes them, for example as an ID element with the text 0.
		/// </summary>
		private int _ID;

		private int _IdRef;

		private int _IdChiTiet;

		/// <summary>
		/// String fields start null. XmlSerializer writes no element for a null string, so null
		/// comes back as null after a round trip, while an empty string is written as an empty
		/// element and comes back empty.
		/// </summary>
		private string _BHXHType;

		/// <summary>
		/// CT01 to CT10 are ten identical string slots. Nothing in this class gives one a meaning
		/// different from another, or checks what they hold.
		/// </summary>
		private string _CT01;

		private string _CT02;

		private string _CT03;

		private string _CT04;

		private string _CT05;

		private string _CT06;

		private string _CT07;

		private string _CT08;

		private string _CT09;

		private string _CT10;

		public virtual bool TrangThai
		{
			// NoInlining stops the JIT from folding these accessors into their callers. Each get
			// and set stays a real call and shows up in stack traces and profilers, at the cost of
			// one call per access. Every property here is virtual, so a generated subclass can
			// override it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _TrangThai;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_TrangThai = value;
			}
		}

		public virtual int ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _ID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_ID = value;
			}
		}

		public virtual int IdRef
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _IdRef;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_IdRef = value;
			}
		}

		public virtual int IdChiTiet
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _IdChiTiet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_IdChiTiet = value;
			}
		}

		public virtual string BHXHType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _BHXHType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_BHXHType = value;
			}
		}

		public virtual string CT01
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT01;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT01 = value;
			}
		}

		public virtual string CT02
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT02;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT02 = value;
			}
		}

		public virtual string CT03
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT03;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT03 = value;
			}
		}

		public virtual string CT04
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT04;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT04 = value;
			}
		}

		public virtual string CT05
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT05;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT05 = value;
			}
		}

		public virtual string CT06
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT06;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT06 = value;
			}
		}

		public virtual string CT07
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT07;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT07 = value;
			}
		}

		public virtual string CT08
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT08;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT08 = value;
			}
		}

		public virtual string CT09
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT09;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT09 = value;
			}
		}

		public virtual string CT10
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _CT10;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_CT10 = value;
			}
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the object before it
		/// assigns properties. Removing this one, or adding a parameterised constructor without
		/// keeping it, breaks deserialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public hs_TK01TS_po()
		{
		}
	}
}
