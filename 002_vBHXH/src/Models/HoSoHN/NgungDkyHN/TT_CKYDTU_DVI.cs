/*
 * Groups serialnumber, validfrom and validto as plain strings, with no format or range checks.
 */
namespace vBHXH.Models.HoSoHN.NgungDkyHN
{
    public class TT_CKYDTU_DVI
	{
        public string serialnumber { get; set; }

        public string validfrom { get; set; }

        public string validto { get; set; }
    }
}
