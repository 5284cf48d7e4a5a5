namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The kind words that open a place name (commune, ward, district, city, province); the printed forms strip them.
    /// </summary>
    public static class TenDonVi
    {
        public const string Xa = "Xã ";
        public const string Phuong = "Phường ";
        public const string Huyen = "Huyện ";
        public const string ThanhPho = "Thành phố ";
        public const string Tinh = "Tỉnh ";
    }
}
