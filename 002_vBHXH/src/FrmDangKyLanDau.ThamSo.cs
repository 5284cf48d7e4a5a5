using System.Configuration;

namespace vBHXH
{
    public partial class FrmDangKyLanDau
    {
        /// <summary>Parameters the registration screen is opened with: the unit code its history (SoHoSo) is kept under.</summary>
        public static class LaThamSo
        {
            public static string MaDonvi { get; set; } = string.Empty;
        }

        /// <summary>Province whose BHXH offices the office combo offers (appSettings "ma_tinh_tp_default").</summary>
        private static class _campaign_config
        {
            public static readonly string ma_tinh_tp_default = ConfigurationManager.AppSettings["ma_tinh_tp_default"] ?? string.Empty;
        }

        /// <summary>Column settings of the history grid: the text that follows each numbered caption.</summary>
        private class ClsColSetUp
        {
            public string Cot_170_ToKhai { get { return string.Empty; } }
        }
    }
}
