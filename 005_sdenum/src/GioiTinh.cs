using System.ComponentModel;

namespace sdenum
{
    /// <summary>Sex as stored in the staff records: 1 is male, 0 female.</summary>
    public enum GioiTinh
    {
        [Description("Nữ")]
        Nu = 0,

        [Description("Nam")]
        Nam = 1
    }
}
