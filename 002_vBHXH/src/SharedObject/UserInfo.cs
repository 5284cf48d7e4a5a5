namespace vBHXH.SharedObject
{
    /// <summary>Fixed values shared by the declaration messages and grids.</summary>
    public static class UserInfo
    {
        /// <summary>
        /// Stands in the messages for data the program does not send (the package field of the
        /// organisation and its slot in the registration message): it is left empty.
        /// </summary>
        public const string PROTECTED_DATA = "";

        /// <summary>Appendix a D03-TS employee row belongs to: the summary list (danh sách tổng hợp).</summary>
        public const string PhuLucDSTH = "DSTH";
    }
}
