namespace sdenum
{
    /// <summary>
    /// Codes the gateway call of FService sends: the data kind (service id), the message type
    /// (function code) that confirms a suspension, and the extension of the signed text file.
    /// </summary>
    public static class ncEnums
    {
        public const string fileExtensionTXT = ".txt";

        public const string msg_XN_SUSPEND = "XN_SUSPEND";

        public static class DataType
        {
            public const string F = "F";
        }
    }
}
