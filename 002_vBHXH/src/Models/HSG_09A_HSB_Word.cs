/*
 * Wraps one HSG_09A_HSB as Content. The constructor fills it with a new instance, so Content and
 * its two lists start non-null and empty.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	public class HSG_09A_HSB_Word
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HSG_09A_HSB content;

		public HSG_09A_HSB Content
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
		public HSG_09A_HSB_Word()
		{
			Content = new HSG_09A_HSB();
		}
	}
}
