namespace vBHXH
{
    /// <summary>Numbered notices of the staff screens.</summary>
    public static class MessageThongBao
    {
        /// <summary>Asked before a screen is closed.</summary>
        public const string _00025 = "Bạn có muốn thoát không?";
        /// <summary>Shown when an operation could not be carried out.</summary>
        public const string _00279 = "Thao tác không thực hiện được.";
    }
}
