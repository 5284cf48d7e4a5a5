using System.ComponentModel;

namespace sdenum
{
    /// <summary>Medical assessment choice of the 636 forms, shown by its description.</summary>
    public enum KhamGiamDinh
    {
        [Description("Khám giám định")]
        KhGiamDinh = 1
    }
}
