using System.ComponentModel;

namespace vBHXH.Utils
{
    // Option lists that FormatProcess binds to grid columns through EnumHelper.GetDescriptionForBind
    // (value = number, text = description); each holds the options the program names.

    /// <summary>Payment method of a contribution.</summary>
    public enum PhuongThuc
    {
        [Description("Đóng lũy kế")]
        LuyKe = 1
    }

    /// <summary>Payment method on the TK1-TS (QĐ 959).</summary>
    public enum PT_TK1_959
    {
        [Description("Nghỉ hưởng chế độ")]
        NghiHuong = 1
    }

    /// <summary>How a pension is received (HSB 12).</summary>
    public enum PT_NhanLuongHuu_Hsb12
    {
        [Description("Hưởng trợ cấp BHXH một lần")]
        MotLanHuongTcBHXH = 1
    }

    /// <summary>Why a pension is received (HSB 14).</summary>
    public enum PT_NhanLuongHuu_Hsb14
    {
        [Description("Đủ tuổi hưởng lương hưu")]
        QuaTuoi = 1
    }

    /// <summary>Where the benefit is paid (HSB 14).</summary>
    public enum PT_NoiNhan_Hsb14
    {
        [Description("Cơ quan BHXH chi trả")]
        ChiTraBHXH = 1
    }

    /// <summary>Level of a hospital.</summary>
    public enum Cap_BenhVien
    {
        [Description("Tuyến huyện")]
        Huyen = 3
    }
}
