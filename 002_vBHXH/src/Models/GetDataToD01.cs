namespace vBHXH.Models
{
    /// <summary>An employee offered to the D01-TS list when its rows are taken from another declaration.</summary>
    public class GetDataToD01
    {
        /// <summary>The employee's identity code (MaDinhDanh), the key of the picker's selection.</summary>
        public string Key { get; set; }
        public string HovaTen { get; set; }
        public string MaSoBHXH { get; set; }
        public string GioiTinh { get; set; }
        public string NgaySinh { get; set; }
        public string PhongBan { get; set; }
        public string ChucVu { get; set; }
    }
}
