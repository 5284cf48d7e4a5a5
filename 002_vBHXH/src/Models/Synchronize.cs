/*
 * Carries a company id, a synchronized flag and a decimal app size as plain get/set properties.
 * The last two match IsSynchronized and AppSize on OrganizationInformation in name and type,
 * though nothing here maps one to the other.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class Synchronize
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _idCompany;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isSynchronized;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _appSize;

		public string idCompany
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._idCompany;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._idCompany = value;
			}
		}

		public bool isSynchronized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._isSynchronized;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._isSynchronized = value;
			}
		}

		public decimal appSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._appSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._appSize = value;
			}
		}

		/// <summary>
		/// Leaves idCompany null, isSynchronized false and appSize 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Synchronize()
		{
		}
	}
}
