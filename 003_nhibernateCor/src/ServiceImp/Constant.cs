namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Values of ns_hosonhansu_HDLD.Disable: a row is deleted by setting Disable to Delete, and
    /// reads keep only the rows whose Disable is UnDelete (the value a new row starts with).
    /// </summary>
    internal static class Constant
    {
        public const string UnDelete = "0";
        public const string Delete = "1";
    }
}
