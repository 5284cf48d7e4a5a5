namespace vBHXH.Frm
{
    /// <summary>Type of the value read from a column of an imported Excel sheet (InputParamExcel.ThuocTinh).</summary>
    public enum InputTypeExcel
    {
        String,
        Integer,
        DateTime,
        Boolean
    }
}
