using System.ComponentModel;

namespace sdenum
{
    /// <summary>How a survivor takes the death allowance (hs_HSG_09a_HSB ms.LoaiNhanTroCap).</summary>
    public enum PhuongAnTroCapTuat : int
    {
        [Description("Trợ cấp tuất hằng tháng")]
        HangThang = 1,

        [Description("Trợ cấp tuất một lần")]
        MotLan = 2
    }
}
