/*
 * Has the same shape as TraCuuDangKyDVResponse: a string code and errorMessage beside a result,
 * here typed TraCuuNghiViecHuongBHXHResult. The properties only store and return their fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class TraCuuNghiViecHuongBHXHResponse
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _errorMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TraCuuNghiViecHuongBHXHResult _result;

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
		/// Null until assigned, so check it before reading its nested fields, or a
		/// NullReferenceException follows.
		/// </summary>
		public TraCuuNghiViecHuongBHXHResult result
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
		public TraCuuNghiViecHuongBHXHResponse()
		{
		}
	}
}
