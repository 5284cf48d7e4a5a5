/*
 * Pairs a string code and errorMessage with a typed TraCuuDangKyDVResult payload. Each is a plain
 * get/set over its own field, and no rule ties them together.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class TraCuuDangKyDVResponse
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TraCuuDangKyDVResult _result;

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

		/// <summary>
		/// Strongly typed, unlike resultTraCuu.result, so readers reach the nested fields without
		/// casting; it is null until assigned.
		/// </summary>
		public TraCuuDangKyDVResult result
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
		/// All three fields start as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraCuuDangKyDVResponse()
		{
		}
	}
}
