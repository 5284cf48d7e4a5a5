using System.ComponentModel;

namespace sdenum
{
    /// <summary>Kind of a staff record's reward or disciplinary decision.</summary>
    public enum LoaiKhenElbevoKiLuat
    {
        [Description("Khen thưởng")]
        Khenthuong = 0,

        [Description("Kỉ luật")]
        Kiluat = 1
    }
}
