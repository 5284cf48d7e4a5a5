/*
 * Plain data holder with three settable string properties and no behavior.
 */
namespace vBHXH.Frm
{
    public class SaoChepC70A
    {
        public string Ma { get; set; }
        public string IdC70a_Cu { get; set; }
        public string IdC70A_moi { get; set; }
    }
}
