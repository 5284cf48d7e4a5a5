/*
 * Holds three nested classes: HSG_207_16HSB_Word owns a Contents16hsb, which owns an HSG_207_16HSB
 * of string fields and a list of hsg_16HSB_dt rows. Constructing the Word object builds the whole
 * chain, so Content.hsg16hsb is not null right after construction. The innermost object starts
 * empty: its strings and its thannhan list are null until set, so code reading them must check for
 * null or assign them first.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	public class HSG_207_16HSB
	{
		/// <summary>
		/// Hours and minutes are kept as text with no parsing or range check here, so any string,
		/// including an empty one or null, is accepted.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _gio;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _phut;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ngaylap;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _diachi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hoten_nc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sosobhxh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ngaychet;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hotenuq;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _cmtuq;

		/// <summary>
		/// Unlike the lists in HSG_09A_HSB, this list is not created by the constructor, so calling
		/// thannhan.Add on a fresh object throws NullReferenceException.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<hsg_16HSB_dt> _thannhan;

		public string gio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _gio;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_gio = value;
			}
		}

		public string phut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _phut;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_phut = value;
			}
		}

		public string ngaylap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ngaylap;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ngaylap = value;
			}
		}

		public string diachi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _diachi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_diachi = value;
			}
		}

		public string hoten_nc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hoten_nc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hoten_nc = value;
			}
		}

		public string sosobhxh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sosobhxh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sosobhxh = value;
			}
		}

		public string ngaychet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ngaychet;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ngaychet = value;
			}
		}

		public string hotenuq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hotenuq;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hotenuq = value;
			}
		}

		public string cmtuq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cmtuq;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_cmtuq = value;
			}
		}

		public List<hsg_16HSB_dt> thannhan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _thannhan;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_thannhan = value;
			}
		}

		/// <summary>
		/// Sets nothing, so every field keeps its null default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HSG_207_16HSB()
		{
		}
	}
	/// <summary>
	/// Outer wrapper whose Content gives the path Content.hsg16hsb to the record.
	/// </summary>
	public class HSG_207_16HSB_Word
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Contents16hsb content;

		public Contents16hsb Content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return content;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				content = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HSG_207_16HSB_Word()
		{
			// Creating Contents16hsb here in turn creates the HSG_207_16HSB, so both levels exist
			// before any caller touches them.
			Content = new Contents16hsb();
		}
	}

    public class Contents16hsb
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HSG_207_16HSB _hsg16hsb;

        public HSG_207_16HSB hsg16hsb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hsg16hsb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hsg16hsb = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Contents16hsb()
        {
            // Assigning a new instance keeps hsg16hsb non-null after construction; only a later
            // null assignment through the setter would undo that.
            hsg16hsb = new HSG_207_16HSB();
        }
    }
}
