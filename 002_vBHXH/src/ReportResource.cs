/*
 * Gives typed access to two report strings stored in the assembly's "vBHXH.ReportResource"
 * resources. Each string property looks up its own key through one lazily created ResourceManager,
 * using whatever culture was last assigned to Culture.
 */
namespace vBHXH
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class ReportResource
    {
        /// <summary>
        /// Stays null until Culture is set, and a null culture makes ResourceManager fall back to
        /// the current thread's UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReportResource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The manager is built on the first read and then reused by every later lookup.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("vBHXH.ReportResource", typeof(ReportResource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string txtDanhSachHoSo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each read performs a fresh lookup, so changing Culture affects the next read of
                // this property.
                return ResourceManager.GetString("txtDanhSachHoSo", resourceCulture);
            }
        }

        internal static string txtFileReportPhieuGiaoNhan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same culture rule as txtDanhSachHoSo.
                return ResourceManager.GetString("txtFileReportPhieuGiaoNhan", resourceCulture);
            }
        }
    }
}
