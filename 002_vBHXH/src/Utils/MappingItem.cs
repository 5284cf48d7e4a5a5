using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace vBHXH.Utils
{
    /// <summary>
    /// Plain holder of four string properties, each stored as given: setters accept any value, null
    /// or empty included, and getters return it unchanged.
    /// </summary>
    public class MappingItem
    {
        /// <summary>
        /// These backing fields are hidden from debugger variable views, so only the public
        /// properties appear when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sourceValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string destinationValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dataTypeValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string titleValue;

        public string source
        {
            // NoInlining keeps each accessor a separate call, so it shows up in stack traces and
            // profilers instead of being folded into the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return sourceValue;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				sourceValue = value;
			}
        }

        public string destination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return destinationValue;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				destinationValue = value;
			}
        }

        public string dataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return dataTypeValue;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				dataTypeValue = value;
			}
        }

        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return titleValue;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				titleValue = value;
			}
        }

        /// <summary>
        /// The constructor sets nothing, so all four properties read null until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MappingItem()
        {
        }
    }
}
