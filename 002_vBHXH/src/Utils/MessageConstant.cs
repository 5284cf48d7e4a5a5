namespace vBHXH.Utils
{
    /// <summary>Texts of the grid cell errors.</summary>
    public static class MessageConstant
    {
        public const string MessagePhanQuyenNgaySua = "Dữ liệu chưa hợp lệ, vui lòng kiểm tra và nhập lại.";
    }
}
