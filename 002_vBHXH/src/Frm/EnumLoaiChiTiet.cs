namespace vBHXH.Frm
{
    /// <summary>The detail lists of an employee's record (QLNS_ChiTietHoSoNV tabs).</summary>
    public enum EnumLoaiChiTiet
    {
        Luong,
        HopDong,
        GiaDinh,
        TrinhDo,
        DaoTao,
        KinhNghiem,
        KhenElbevoKiLuat,
        DanhGiaNhanXet,
        ThietBiCongCu
    }
}
