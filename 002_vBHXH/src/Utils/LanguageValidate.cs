namespace vBHXH.Utils
{
    // Messages that validation marks on grid cells.
    public static class LanguageValidate
    {
        public const string DuplicateValue = "Giá trị bị trùng";
    }
}
