namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Names of the grid columns every saved-row table carries: the row's integer id and the flag that marks an edited row for saving.
    /// </summary>
    public abstract class has_IdentityInt
    {
        public int ID { get; set; }
        public bool IsSave { get; set; }
    }
}
