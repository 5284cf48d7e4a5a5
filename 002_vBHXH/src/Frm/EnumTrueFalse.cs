namespace vBHXH.Frm
{
    /// <summary>A yes/no value stored as its name ("True"/"False"), e.g. ns_hosonhansu_GiaDinh.PhuThuoc.</summary>
    public enum EnumTrueFalse
    {
        False,
        True
    }
}
