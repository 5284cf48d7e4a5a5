namespace sdenum
{
    /// <summary>
    /// Which rows of a D02-TS declaration a form or a query works on. The services filter on
    /// BaoHiem / KinhPhiCongDoan (hs_D02TS_959_dt) and PhatSinh / TiepTheo (hs_D02TS_dt) by STT;
    /// every other value selects all rows. Dang_THam_Gian_Bao_Hiem is the default of
    /// Ihs_D02TS_dtService.GetAll_hs_d02tsdt_ByIDRef.
    /// </summary>
    public enum D02TSLoai
    {
        TatCa,
        BaoHiem,
        KinhPhiCongDoan,
        PhatSinh,
        Dang_THam_Gian_Bao_Hiem,
        TiepTheo,
        KE_KHAI,
        ThungSan,
        TangGiam,
        ThaiSan_TuDong,
        NGHIEP_VU,
        CapMoiGiamMoi,
        D02TS,
        CAPBHYT,
        OG,
        Us03,
        DieuChinhBH,
        HOSONVHCCT,
        D02TSKCB_959_SUA,
        D02TSDungCuGia,
        D02TSDungCuGia_Moi,
        D02ts_595,
        TS,
        TSBaoHiem,
        Moi,
        TN_HangThang,
        D02TS_959_QD,
        HSBHXHSauThaiHN,
        BHXH,
        BHXHQua7Thong,
        BN,
        Version4,
        Phat_sinh,
        bhxh,
        BaoTang,
        D02TS109
    }
}
