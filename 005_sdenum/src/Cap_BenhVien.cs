/*
 * Enum with one member, Huyen, of value 1, whose Description text EnumHelper shows.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum Cap_BenhVien : int
    {
        [Description("Huyện")]
        Huyen = 1
    }
}
