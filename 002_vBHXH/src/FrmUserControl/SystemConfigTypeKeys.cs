namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Keys the form-600 file list reads: the declaration kinds (kykekhai.Loai) of a new-unit filing and of the two
    /// asset-list attachments, the dossier state a staff-made receipt starts in, the document keys of the file list,
    /// and the extension of the attachment templates.
    /// </summary>
    public static class SystemConfigTypeKeys
    {
        public const int key_loaituyenmoi_taomoi = 6001;
        public const int key_loaituyenmoi_thaydoi = 6002;
        public const int key_loaituyenmoi_tamngung = 6003;
        public const int key_loaituyenmoi_tieptuc = 6004;
        public const int ID_Group_MauKetNoi_ListTSCam = 6011;
        public const int ID_Group_MauKetNoi_ListTSKhongKetNoi = 6012;
        public const int TrangThaiHoSo_NVTao = 0;
        public const string txths_tkhaicaptbh = "txths_tkhaicaptbh";
        public const string txths_giaycapbhsxh = "txths_giaycapbhsxh";
        public const string tenFix = ".xlsx";
    }
}
