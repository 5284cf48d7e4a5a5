namespace vBHXH
{
    /// <summary>
    /// Row kinds of the D02-TS grid of D02TSFix, D05TSFix and DanhSachToKhai (its STT column): 1xx increases, 2xx decreases,
    /// x10/x20/x30/x40 section headings with the employee rows x11/x21/x31/x41 under them, 199 and 299 the totals.
    /// The DDLT (increase) and DDTBKH (decrease) bounds delimit the rows summed into those totals.
    /// </summary>
    public enum D02TSEnum
    {
        TangTieuDe = 100,
        con_cua_DDLT_Bat_dau = 101,
        TangTieuDeLaoDong = 110,
        TangLaoDong = 111,
        TangTieuDeMucDong = 120,
        TangLaoDongMucDong = 121,
        TangTieuDeBHYT = 130,
        TangLaoDongBHYT = 131,
        TangTieuDeBHTN = 140,
        TangLaoDongBHTN = 141,
        CongTang = 199,
        DDLT_Cong = 199,
        GiamTieuDe = 200,
        con_cua_DDTBKH_Bat_dau = 201,
        GiamTieuDeLaoDong = 210,
        GiamLaoDong = 211,
        GiamTieuDeMucDong = 220,
        GiamLaoDongMucDong = 221,
        GiamTieuDeBHYT = 230,
        GiamLaoDongBHYT = 231,
        GiamTieuDeBHTN = 240,
        GiamLaoDongBHTN = 241,
        CongGiam = 299,
        DDTBKH_Cong = 299,
        TongCongGiam = 299
    }
}
