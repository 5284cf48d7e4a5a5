namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Report templates the declaration list prints, relative to the program's folder (beside the other
    /// templates in Report\ReportVN).
    /// </summary>
    public static class ReportPath
    {
        public const string KH19CBH = "\\Report\\ReportVN\\19CBH.rpx";
        public const string C66HD = "\\Report\\ReportVN\\C66HD.rpx";
        public const string C65BHD = "\\Report\\ReportVN\\C65bHD.rpx";
        public const string KH07GDYT = "\\Report\\ReportVN\\07GDYT.rpx";
    }
}
