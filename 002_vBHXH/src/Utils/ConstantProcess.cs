namespace vBHXH.Utils
{
    /// <summary>Service and function codes of the transaction-history gateway calls (frmLichsugiaodich).</summary>
    public static class ConstantProcess
    {
        public const string callngay = "GIAODICH";
        /// <summary>Signed result of a dossier.</summary>
        public const string KyKetQuaVNPT = "KY_KET_QUA";
        /// <summary>Message returned by BHXH for a transaction.</summary>
        public const string GiaoDichBHXHGetValueMessage = "LAY_THONG_DIEP";
    }

    /// <summary>Settings of the cloud backup account.</summary>
    public static class AppConfig
    {
        /// <summary>Name under which the Dropbox account is kept in the cloud settings.</summary>
        public const string CloudAccount = "DropBox";
        /// <summary>Address Dropbox sends the browser back to after the user allowed access.</summary>
        public const string CloudDropBoxUri = "http://localhost/vbhxh/dropbox";
    }
}
