/*
 * Enum with one member of value 1, shown through its Description text.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PT_NoiNhan_Hsb14 : int
    {
        [Description("Cơ quan BHXH chi trả")]
        ChiTraBHXH = 1
    }
}
