namespace sdenum
{
    /// <summary>
    /// A document of a file list and whether the user ticked it; Key names the document's
    /// form where the list needs it.
    /// </summary>
    public class TrangThaiHoSo
    {
        public string TenHoSo { get; set; }
        public bool TrangThai { get; set; }
        public string Key { get; set; }
    }
}
