namespace vBHXH.Base
{
    /// <summary>Gateway function codes of the deletion requests.</summary>
    public static class MauMaXoaHoSo
    {
        /// <summary>Check / delete the unit's e-service registration.</summary>
        public const string XOA_DANGKY_DICHVU = "XOA_DANGKY_DICHVU";
    }
}
