namespace vBHXH
{
    /// <summary>Fixed paths of the staff screens.</summary>
    public static class Util
    {
        /// <summary>Folder under the program's folder that holds the copied staff photos (ends with a separator).</summary>
        public const string CONG_DUONG_THU_MUC_ANH_CA_NHAN = @"\AnhCaNhan\";
    }
}
