namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Constants of the 403 (pupils' and students' health insurance) dossier list.
    /// </summary>
    public static class _403HN_HSSV_Constants
    {
        /// <summary>Dossier type whose catalogue the list shows (the list's txtloai4031).</summary>
        public const string LoaiHoSoNhanHienThi = "4031";
    }
}
