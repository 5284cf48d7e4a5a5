/*
 * Carries one registration record as flat string properties for unit, contact, identity and reason
 * details, plus a nested TT_CKYDTU_DVI object and the strings CKYDTU_DVI and CKYDTU_IVAN. The
 * constructor creates the nested object so its properties can be assigned right away, while every
 * string property starts as null.
 */
namespace vBHXH.Models.HoSoHN.NgungDkyHN
{
    public class Content
    {
        public string RegisterId { get; set; }

        public string UserName { get; set; }

        public string Status { get; set; }

        public string UnitCode { get; set; }

        public string UnitName { get; set; }

        public string OwnerCode { get; set; }

        public string Address { get; set; }

        public string Represendtative { get; set; }

        public string PositionName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string TaxNumber { get; set; }

        public string Contact { get; set; }

        public string Mobile { get; set; }

        public string IdentityNumber { get; set; }

        /// <summary>
        /// IdentityDate is a plain string, so no date format is checked here.
        /// </summary>
        public string IdentityDate { get; set; }

        public string IdentityPlace { get; set; }

        public string Reason { get; set; }

        public TT_CKYDTU_DVI TT_CKYDTU_DVI { get; set; }// Chu ky so

        public string CKYDTU_DVI { get; set; }

        public string CKYDTU_IVAN { get; set; }

        public Content()
        {
            this.TT_CKYDTU_DVI = new TT_CKYDTU_DVI();
        }
    }
}
