namespace vBHXH
{
    /// <summary>
    /// Row kinds of the D02-TS (QĐ 595) grid (its STT column), numbered like the other declarations:
    /// 1xx increases, 2xx decreases, 3xx other changes (KhacTieuDe, Khac); x10/x20/x30/x40 are section headings and x11/x21/x31/x41
    /// the employee rows under them; 199 and 299 are the totals.
    /// </summary>
    public enum D02TS595Enum
    {
        TangTieuDe = 100,
        TangTieuDeLaoDong = 110,
        TangLaoDong = 111,
        TangTieuDeMucDong = 120,
        TangLaoDongMucDong = 121,
        TangTieuDeBHYT = 130,
        TangLaoDongBHYT = 131,
        TangTieuDeBHTN = 140,
        TangLaoDongBHTN = 141,
        CongTang = 199,
        GiamTieuDe = 200,
        GiamTieuDeLaoDong = 210,
        GiamLaoDong = 211,
        GiamTieuDeMucDong = 220,
        GiamLaoDongMucDong = 221,
        GiamTieuDeBHYT = 230,
        GiamLaoDongBHYT = 231,
        GiamTieuDeBHTN = 240,
        GiamLaoDongBHTN = 241,
        CongGiam = 299,
        KhacTieuDe = 300,
        Khac = 301,

        // column names of the imported D02-TS sheet
        D02TS595 = 1,
        STT = 2
    }
}
