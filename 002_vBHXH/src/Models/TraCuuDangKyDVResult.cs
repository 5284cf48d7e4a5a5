/*
 * Holds a result made of messId and tenLoi as strings, maLoi and soHoSo as object-typed values,
 * and a nested KetQuaXuLyHosoThongTinDonViResult in quaTrinh. Each sits behind a plain get/set
 * over its own field.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class TraCuuDangKyDVResult
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _messId;

		/// <summary>
		/// Typed object, so it accepts a value of any type, or null; readers must check the runtime
		/// type before casting, since a cast to the wrong type throws InvalidCastException.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object _maLoi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _tenLoi;

		/// <summary>
		/// Also typed object, so it needs the same runtime type check before use.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object _soHoSo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private KetQuaXuLyHosoThongTinDonViResult _quaTrinh;

		public string messId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._messId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._messId = value;
			}
		}

		public object maLoi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._maLoi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._maLoi = value;
			}
		}

		public string tenLoi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._tenLoi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._tenLoi = value;
			}
		}

		public object soHoSo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._soHoSo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._soHoSo = value;
			}
		}

		public KetQuaXuLyHosoThongTinDonViResult quaTrinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._quaTrinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._quaTrinh = value;
			}
		}

		/// <summary>
		/// Leaves all five fields null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraCuuDangKyDVResult()
		{
		}
	}
}
