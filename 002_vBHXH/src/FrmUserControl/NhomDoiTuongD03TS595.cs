namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Participant groups of the D03-TS (QĐ 595) declaration, as the group picker's values: the amount each group pays is
    /// worked out differently.
    /// </summary>
    public enum NhomDoiTuongD03TS595
    {
        M1 = 1,
        M2 = 2,
        M3 = 3,
        M4 = 4
    }
}
