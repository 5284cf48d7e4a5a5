namespace vBHXH.Models
{
    /// <summary>
    /// One row of the units list of the printed M05A-HSB: its row number (with the row's markup),
    /// the unit's name and code.
    /// </summary>
    public class DSDonVi
    {
        public string STTDonVi { get; set; }
        public string Ten { get; set; }
        public string Ma { get; set; }
    }
}
