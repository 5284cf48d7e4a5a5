using System.ComponentModel;

namespace sdenum
{
    /// <summary>Where a staff member was trained: at home or abroad.</summary>
    public enum ENS_HSNV_DaoTao_NoiDaoTao
    {
        [Description("Trong nước")]
        TrongNuoc = 0,

        [Description("Nước ngoài")]
        NuocNgoai = 1
    }
}
