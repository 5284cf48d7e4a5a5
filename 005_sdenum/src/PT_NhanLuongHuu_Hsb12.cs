/*
 * Enum with one member of value 1, shown through its Description text.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PT_NhanLuongHuu_Hsb12 : int
    {
        [Description("Hưởng trợ cấp BHXH một lần")]
        MotLanHuongTcBHXH = 1
    }
}
