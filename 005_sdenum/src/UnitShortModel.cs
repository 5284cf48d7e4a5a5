namespace sdenum
{
    /// <summary>One combo item: the value stored and the text shown.</summary>
    public class UnitShortModel
    {
        public int ValueInt { get; set; }
        public string ValueString { get; set; }
    }
}
