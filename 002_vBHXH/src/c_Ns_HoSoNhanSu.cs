namespace vBHXH
{
    /// <summary>Keys of the columns of the staff list grid (QLNS_HoSoNV.GetTable).</summary>
    public static class c_Ns_HoSoNhanSu
    {
        /// <summary>The employee's code.</summary>
        public const string STR_MANHANVIEN = "Ma";
    }
}
