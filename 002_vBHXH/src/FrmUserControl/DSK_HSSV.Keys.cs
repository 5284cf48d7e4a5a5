namespace vBHXH.FrmUserControl
{
    public partial class DSK_HSSV
    {
        /// <summary>Template key of the student list that FrmReadExcel loads.</summary>
        private static class tTenCotGrid
        {
            public const string TenCotGrid = "DSK_HSSV";
        }
    }
}
