namespace vBHXH
{
    /// <summary>
    /// Row kinds of the D02-TS grid (its LoaiDong/STT column), numbered like the other
    /// declarations: 1xx increases, 2xx decreases; x10/x20/x30/x40 are section headings and
    /// x11/x21/x31/x41 the employee rows under them; 199 and 299 the part totals and 300 the
    /// grand total of decreases. The 4xx and 5xx blocks hold the members of the DDLT and DDTBKH
    /// lists: their rows are numbered from the block's start up to (not including) its total.
    /// </summary>
    public enum D02TSEnum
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
        TongCongGiam = 300,
        con_cua_DDLT_Bat_dau = 401,
        DDLT_Cong = 499,
        con_cua_DDTBKH_Bat_dau = 501,
        DDTBKH_Cong = 599
    }
}
