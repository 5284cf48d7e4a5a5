/*
 * Holds a string code and errorMessage with an untyped result, each a plain get/set over its own
 * field.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class resultTraCuu
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessage;

		/// <summary>
		/// Typed object, so any payload fits; a reader must test its runtime type, for example with
		/// is or as, before using it, because a direct cast to the wrong type throws.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object _result;

		public string code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._code;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._code = value;
			}
		}

		public string errorMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._errorMessage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._errorMessage = value;
			}
		}

		public object result
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._result = value;
			}
		}

		/// <summary>
		/// Leaves all three fields null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public resultTraCuu()
		{
		}
	}
}
