namespace vBHXH.FrmUserControl
{
    public partial class DK04_959
    {
        /// <summary>Texts of the length check on "Đối tượng tham gia".</summary>
        private static class MessageDialog
        {
            public const string CAPTION_MESSAGE = "Thông báo";
            public const string MESSAGE_FIX_LENGTH_250 = "Nội dung không được vượt quá 250 ký tự, phần thừa sẽ bị cắt bỏ.";
        }

        /// <summary>The employee code column, whose edit fills the row from the personnel records.</summary>
        private static class SysObjects
        {
            public static class BillData_Column
            {
                public const string ID = "MaNV";
            }
        }

        /// <summary>
        /// Grid columns AfterCellUpdate works on: the months paid, the amount paid (recomputed for Huế and Quảng Trị)
        /// and the row's changed flag, the last column GetTable adds.
        /// </summary>
        private static class hs_DK04_959_dtTableMap
        {
            public const string SoThang = "SoThangDong";
            public const string GiaTriTienMuaBHYT = "SoTienDong";
            public static readonly string FlagUpValue = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954260);
        }

        /// <summary>Number formats of the editors.</summary>
        private static class str_HeThong
        {
            /// <summary>A whole-number format with as many digit places as the sample value has ("30" gives "#0").</summary>
            public static string fn_FormatSoNguyen(string value)
            {
                return new string('#', System.Math.Max(value.Length - 1, 0)) + "0";
            }
        }
    }
}
