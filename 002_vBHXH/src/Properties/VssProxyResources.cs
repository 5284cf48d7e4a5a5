namespace VssProxy.Properties
{
    /// <summary>Texts of the BHXH look-up proxy (the password-reset look-up).</summary>
    internal static class Resources
    {
        internal static string VssProxy_Not_Connect_VSS
        {
            get { return "Không kết nối được tới hệ thống của cơ quan BHXH. Vui lòng thử lại sau."; }
        }
    }
}
