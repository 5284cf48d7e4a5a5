/*
 * Carries account registration, unit, contact, identity and certificate details as plain string
 * properties, with no logic or validation.
 */
namespace vBHXH.Utils.Messenger
{
    public class Content
    {
        public string RegisterId { get; set; }

        public string ActivationCode { get; set; }

        public string UserName { get; set; }

        public string AccountStatus { get; set; }

        public string UnitType { get; set; }

        public string UnitName { get; set; }

        public string UnitCode { get; set; }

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
        /// Held as text, so this class enforces no date format; the same goes for the other
        /// date-like fields.
        /// </summary>
        public string IdentityDate { get; set; }

        public string IdentityPlace { get; set; }

        public string CaProvider { get; set; }

        public string CaName { get; set; }

        public string CaSeria { get; set; }

        /// <summary>
        /// The validity bounds are separate strings, and nothing here checks that CaValidFrom comes
        /// before CaValidTo.
        /// </summary>
        public string CaValidFrom { get; set; }

        public string CaValidTo { get; set; }

        public string Ivan { get; set; }

        public string RegisterDate { get; set; }

        public string ValidDate { get; set; }

        public string Reason { get; set; }

        public string Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// This is a string rather than a bool, so whoever fills it decides which values it takes.
        /// </summary>
        public string UseCA { get; set; }
    }
}
