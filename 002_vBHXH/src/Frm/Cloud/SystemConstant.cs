namespace vBHXH.Frm.Cloud
{
    /// <summary>
    /// Keys and defaults of the cloud options screen (Option): its settings file, the group and keys in it,
    /// the editor button keys, and the app key pair handed to CloudProcess.
    /// </summary>
    public static class SystemConstant
    {
        /// <summary>Default folder on the cloud account (the root), also where config.cloud is kept.</summary>
        public const string PathCloud = "/";
        public const string KeyCloud = "CloudAccount";
        public const string Cloud = "TypeCloud";
        public const string EnabledPath = "EnabledPath";
        public const string Path = "PathCloud";
        public const string ApiKeyCloud = "YOUR_CLOUD_APP_KEY";
        public const string ApiSecrecyCloud = "YOUR_CLOUD_APP_SECRET";
        public const string ChangePath = "Edit";
        public const string SavePath = "Save";
        public const string CancelPath = "Cancel";
    }
}
