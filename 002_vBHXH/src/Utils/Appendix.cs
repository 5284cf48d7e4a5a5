/*
 * Holds the five switches for one screen. Each switch is a private field behind a plain get/set
 * property, and the constructor writes all five through those properties, so an instance is
 * complete as soon as it is built. Instances are created in Utility.BuildConfig and handed out by
 * reference through GetAppendix, so setting a property after lookup changes that screen's settings
 * for every later caller.
 */
using System.Windows.Forms;

namespace vBHXH.Utils
{
    /// <summary>
    /// Per-screen switches, looked up by screen type through Utility.GetAppendix.
    /// </summary>
    public class Appendix
    {
        /// <summary>
        /// The attribute hides this field from debugger variable windows; the FileTemplate property
        /// shows the same value. It holds null only if null is passed explicitly, because the
        /// constructor default is an empty string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _fileTemplate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _containGrid;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _copyData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _loadData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _reloadData;
        /// <summary>
        /// An empty string means the screen has no report template.
        /// </summary>
        public string FileTemplate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _fileTemplate;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _fileTemplate = value;
        }
        /// <summary>
        /// True only for the three grid screens in BuildConfig (TK01_TS, D02TSFix and TK02_TS), and
        /// each of them also names a template.
        /// </summary>
        public bool ContainGrid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _containGrid;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _containGrid = value;
        }

        /// <summary>
        /// In BuildConfig this is true for exactly the same three screens as ContainGrid.
        /// </summary>
        public bool CopyData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _copyData;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _copyData = value;
        }
        /// <summary>
        /// In BuildConfig this too is set only alongside ContainGrid and CopyData.
        /// </summary>
        public bool LoadData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _loadData;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _loadData = value;
        }
        /// <summary>
        /// This is the only switch whose constructor default is true, so a caller must pass false
        /// explicitly to turn it off.
        /// </summary>
        public bool ReloadData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _reloadData;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _reloadData = value;
        }
        /// <summary>
        /// The defaults give a screen with no grid, no data copy and no initial load that still
        /// reloads and has no template. A bare new Appendix() therefore matches the list screens in
        /// BuildConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Appendix(bool containGrid = false, bool copyData = false, bool loadData = false, bool reloadData = true, string fileTemplate = "")
        {
            // Assigning through the properties rather than the fields sends every write through
            // the same setters used after construction.
            this.ContainGrid = containGrid;
            this.CopyData = copyData;
            this.LoadData = loadData;
            this.ReloadData = reloadData;
            this.FileTemplate = fileTemplate;
        }
    }
}
