namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// State of a delivery slip: created, then approved.
    /// </summary>
    public enum TrangThaiPhieu
    {
        DaTao,
        DaDuyet
    }
}
