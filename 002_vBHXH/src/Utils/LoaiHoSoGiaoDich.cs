namespace vBHXH.Utils
{
    public class LoaiHoSoGiaoDich
    {
        /// <summary>
        /// Mã loại hồ sơ giao dịch 
        /// </summary>
        public string DocumentCode { get; set; }
        /// <summary>
        /// Tên loại hồ sơ giao dịch
        /// </summary>
        public string DocumentName { get; set; }
        /// <summary>
        /// Tên file cấu hình
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Đường dẫn file cấu hình
        /// </summary>
        public string FileAddress { get; set; }
    }
}
