using System.ComponentModel;

namespace vBHXH.FrmUserControl
{
    /// <summary>Sign-and-send state of a declaration file, shown in the list by its description.</summary>
    public enum KyGui
    {
        [Description("Đã ký")]
        Daky,
        [Description("Đã nộp")]
        Danop
    }

    /// <summary>
    /// Form codes of the declaration list beyond the four increase/decrease forms (1 to 4) that the result view handles.
    /// </summary>
    public enum ToKhaiMauMoi
    {
        BaoHiemTuNguyen = 5,
        BoSung = 6
    }
}
