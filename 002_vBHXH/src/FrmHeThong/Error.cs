/*
 * Holds an error's code, detail text and process as three strings, each behind a read/write
 * property. The parameterless constructor starts all three as empty strings, while the
 * three-argument one stores whatever it is given, null included.
 */
using System.Diagnostics;

namespace vBHXH.FrmHeThong
{
	public class Error
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string detail;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string process;

		public string Code
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		public string Detail
		{
			get
			{
				return detail;
			}
			set
			{
				detail = value;
			}
		}

		public string Process
		{
			get
			{
				return process;
			}
			set
			{
				process = value;
			}
		}

		public Error()
		{
			Code = "";
			Detail = "";
			Process = "";
		}

		public Error(string Code, string Detail, string Process)
		{
			this.Code = Code;
			this.Detail = Detail;
			this.Process = Process;
		}
	}
}
