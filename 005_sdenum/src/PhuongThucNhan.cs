/*
 * Lists ways of receiving a result, each with display text in its Description attribute.
 */
using System.ComponentModel;

namespace sdenum
{
    public enum PhuongThucNhan : int
    {
        [Description("Chọn phương thức nhận")]
        Null = -1,

        [Description("Nhận kết quả điện tử")]
        DienTu = 0,

        [Description("Nhận kết quả bản giấy")]
        Giay = 1
    }
}
