using System.ComponentModel;

namespace sdenum
{
    /// <summary>Work status of an employee (ns_hosonhansu.DaNghiViec): 1 has left, which opens the leave date and leave form.</summary>
    public enum TinhTrangCongViec
    {
        [Description("Đang làm việc")]
        DangLamViec = 0,

        [Description("Đã nghỉ việc")]
        DaNghiViec = 1,

        [Description("Điều trị")]
        DieuTri = 2,

        [Description("Nghỉ dưỡng thai")]
        NghiDuongThai = 3,

        [Description("Từ trần")]
        TuTran = 6
    }

    /// <summary>How an employee left the job (ns_hosonhansu.HinhThucThoiViec).</summary>
    public enum HinhThucThoiViec
    {
        [Description("Chấm dứt hợp đồng lao động")]
        ChamDutHopDong = 1,

        [Description("Nghỉ hưu")]
        NghiHuu = 2,

        [Description("Chuyển công tác")]
        ChuyenCongTac = 3
    }

    /// <summary>State of an employee's BHXH book or BHYT card (ns_hosonhansu.TinhTrangSoBHXH, TinhTrangTheBHYT).</summary>
    public enum TinhTrangSoThe
    {
        [Description("Chưa cấp")]
        ChuaCap = 0,

        [Description("Đã cấp")]
        DaCap = 1
    }
}
