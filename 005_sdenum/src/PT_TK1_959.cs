/*
 * Enum with one member, NghiHuong, of value 1, shown by its Description.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PT_TK1_959 : int
    {
        [Description("Nghỉ hưởng")]
        NghiHuong = 1
    }
}
