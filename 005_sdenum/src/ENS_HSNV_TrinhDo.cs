using System.ComponentModel;

namespace sdenum
{
    /// <summary>Form of a staff member's training, picked in the training and qualification grids.</summary>
    public enum ENS_HSNV_TrinhDo
    {
        [Description("Chính quy")]
        ChinhQuy = 0,

        [Description("Tại chức")]
        TaiChuc = 1,

        [Description("Từ xa")]
        TuXa = 2
    }
}
