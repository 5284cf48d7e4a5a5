namespace vBHXH.FrmUserControl
{
    public partial class DM_Bac
    {
        /// <summary>Name of the order-number column of the list.</summary>
        private static class ucCauhinhThongbao
        {
            public const string COLUMN_STT = "STT";
        }
    }
}
