namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH
    {
        /// <summary>Row error set on a row that repeats an earlier one (KiemTraTrungLapDuLieu).</summary>
        private static class ErrorDefine
        {
            public const string ErrorData = "Dữ liệu trùng lặp";
        }
    }
}
