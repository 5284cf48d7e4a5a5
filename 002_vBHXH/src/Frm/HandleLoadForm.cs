namespace vBHXH.Frm
{
    /// <summary>Dossier types a declaration screen is loaded for, numbered as the main menu's function codes.</summary>
    public static class HandleLoadForm
    {
        public enum Load_TT_LoaiHoSo
        {
            /// <summary>Re-issue of the social-insurance book (_503_CapLaiSoBHXH, function "110").</summary>
            LoaiHoSo_K10TS = 110
        }
    }
}
