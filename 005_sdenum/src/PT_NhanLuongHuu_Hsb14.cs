/*
 * Enum with one member, QuaTuoi, of value 1, shown by its Description.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PT_NhanLuongHuu_Hsb14 : int
    {
        [Description("Quá tuổi")]
        QuaTuoi = 1
    }
}
