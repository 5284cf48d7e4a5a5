namespace vBHXH
{
    /// <summary>Type of DanhSachToKhai's report-data field; the screen declares the field and uses no member of it.</summary>
    public class ReportData
    {
    }
}

namespace vBHXH.FrmUserControl
{
    /// <summary>Type of DanhSachToKhai's cc property; the screen declares it and uses no member of it.</summary>
    public class CreateCommonForm
    {
    }
}
