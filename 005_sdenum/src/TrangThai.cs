namespace sdenum
{
    /// <summary>State of a declaration period (kykekhai.TrangThai).</summary>
    public enum TrangThai
    {
        DANG_SUA_DU_LIEU = 1,
        DA_KE_KHAI = 2
    }
}
