using System.ComponentModel;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Kind of a worker row on the A01a-TS list (its Loai), printed by its description.
    /// </summary>
    public enum BHXH_Loai_DSLD
    {
        [Description("Tăng")]
        Tang = 1,
        [Description("Giảm")]
        Giam = 2,
        [Description("Điều chỉnh")]
        DieuChinh = 3
    }
}
