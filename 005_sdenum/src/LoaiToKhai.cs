namespace sdenum
{
    /// <summary>Kind of file of an electronic dossier sent to the insurance agency.</summary>
    public enum LoaiToKhai
    {
        TOKHAI,
        TOKHAI_NGHI_VIEC,
        BANGKE,
        To_Chuc,
        Ca_Nhan
    }
}
