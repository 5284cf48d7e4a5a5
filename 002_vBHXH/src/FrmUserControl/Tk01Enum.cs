namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Whether a TK1-TS row (the parent) and its appendix rows (the children) are already saved
    /// in the database; it tells the appendix dialog what it has to insert or update.
    /// </summary>
    public enum Tk01Enum
    {
        CoChaChuaGhiVaConChuaGhi,
        CoChaDaGhiConChuaGhi,
        CoChaDaGhiVaConDaGhi
    }
}
