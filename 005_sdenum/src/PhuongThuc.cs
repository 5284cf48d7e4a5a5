/*
 * Enum with one member, LuyKe, of value 1, shown by its Description.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PhuongThuc : int
    {
        [Description("Lũy kế")]
        LuyKe = 1
    }
}
