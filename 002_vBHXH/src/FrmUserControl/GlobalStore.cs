namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Values of the signed-in unit that the dossier lists store on their delivery slips.
    /// </summary>
    public static class GlobalStore
    {
        /// <summary>ID of the unit (company) signed in.</summary>
        public static string DonViId
        {
            get { return Frm.DangNhap.IDCongTy; }
        }
    }
}
