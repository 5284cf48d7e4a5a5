namespace vBHXH.Web.Share
{
    /// <summary>Names of the form fields posted to the web service (the staff-data synchronisation).</summary>
    public static class APIKey
    {
        /// <summary>The company's code.</summary>
        public const string App_MaCongTy = "App_MaCongTy";
        /// <summary>The zipped data, base64-encoded.</summary>
        public const string File_Data = "File_Data";
    }
}
