/*
 * Holds one person's details as flat text fields: unit, insurance and card numbers, name, sex,
 * birth date, hospital code, and temporary and permanent address parts.
 */
namespace vBHXH.Models.HoSoHN
{
    public class TempHSSV
    {
        public string maHuyen { get; set; }
        public string Madvi { get; set; }
        public string Sobhxh { get; set; }
        public string Mathe { get; set; }
        public string Hoten { get; set; }
        public string Gioitinh { get; set; }
        /// <summary>
        /// The birth date is kept as text, so no date format is checked here.
        /// </summary>
        public string Ngaysinh { get; set; }
        public string Mabv { get; set; }
        public string MaxaTamtru { get; set; }
        public string MahuyenTamtru { get; set; }
        public string MatinhTamtru { get; set; }
        public string DiachiTamtru { get; set; }
        public string Diachithuongtru { get; set; }
        public string Mapb { get; set; }
    }
}
