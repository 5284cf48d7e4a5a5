namespace vBHXH.Frm
{
    // Column keys of the attachment grid (Dinh_Kem: TEN_CT is the file name, MaLienKet the link id a row is
    // removed by) under the names the declaration screens use when they add an attachment row.

    /// <summary>Attachment keys of _959_HSG.</summary>
    public static class SsDinkem
    {
        public const string _3091 = "TEN_CT";
        public const string _1256 = "MaLienKet";
    }

    /// <summary>Attachment keys of _311_BHXHDaChot; DINHKEM2 names a row added by hand.</summary>
    public static class DinhKem
    {
        public const string TENFILE = "TEN_CT";
        public const string ID_LIENKET = "MaLienKet";
        public const string DINHKEM2 = "Tài liệu đính kèm";
    }

    /// <summary>Link id of a row added by hand: Dinh_Kem lets the user type its name.</summary>
    public static class MaLoai
    {
        public const string INSERT = "0";
    }

    /// <summary>Attachment keys of _402_CapLaiHoacDoiTheBHYT.</summary>
    public static class HosokhacCls
    {
        public const string TENFILE = "TEN_CT";
        public const string IDLIENKET = "MaLienKet";
    }
}
