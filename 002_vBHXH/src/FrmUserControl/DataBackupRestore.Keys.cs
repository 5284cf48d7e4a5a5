namespace vBHXH.FrmUserControl
{
    public partial class DataBackupRestore
    {
        /// <summary>
        /// Groups and keys of ConfigInfo.txt that the backup screen reads and writes; the cloud ones are those CloudConfig writes.
        /// </summary>
        private static class KeyConfig
        {
            public const string GroupCloud = "CloudAccount";
            public const string KeyTypeCloud = "TypeCloud";
            public const string KeyPathDrop = "PathCloud";
            public const string KeyAutoUpload = "IsPathDefault";
            public const string GroupPath = "BackupLocal";
            public const string KeyNameBackup = "NameBackup";
        }
    }
}
