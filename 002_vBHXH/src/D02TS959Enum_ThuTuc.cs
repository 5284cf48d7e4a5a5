/*
 * Gives fixed integer codes to five named cases; every code ends in 959.
 */
namespace vBHXH
{
    public enum D02TS959Enum_ThuTuc
    {
        ThuTucBaoTang = 102959,
        ThuTucBaoGiam = 103959,
        ThayDoiDKDong = 104959,
        BraverixDungDongHuuTri = 106959,
        BaoTangBHXH_LDNN = 121959
    }
}
