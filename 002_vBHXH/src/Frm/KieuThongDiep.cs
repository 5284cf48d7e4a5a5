namespace vBHXH.Frm
{
    /// <summary>Kind of message (thông điệp) a record is sent as; imported staff rows are dossiers.</summary>
    public enum KieuThongDiep
    {
        HoSo = 1
    }
}
