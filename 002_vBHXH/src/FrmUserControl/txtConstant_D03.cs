namespace vBHXH.FrmUserControl
{
    /// <summary>Texts of the D03-TS (QĐ 595) screen's messages.</summary>
    public static class txtConstant_D03
    {
        /// <summary>Title of the guidance messages on what each participant group must declare.</summary>
        public const string BatBuoc = "Bắt buộc";

        /// <summary>Asks whether to change to the chosen group; {0} is that group's guidance.</summary>
        public const string ThongBaoDoiSangNhom = "Đổi sang nhóm đối tượng này sẽ xóa đối tượng đã chọn. Bạn có muốn tiếp tục?\n{0}";
    }
}
