/*
 * Holds one customer service record as public auto-properties with no logic or validation, so each
 * value is whatever a caller assigns.
 */
using System;
using System.ServiceModel;

namespace vBHXH.Utils
{
    public class ServiceCustomer
    {
        public DateTime AMND_DATE { get; set; }
        public String AMND_USER { get; set; }
        public String AMND_PREV { get; set; }
        public String AMND_STATE { get; set; }
        public String Id { get; set; }
        public String PackageServiceId { get; set; }
        public String IsUsed { get; set; }
        public String Code { get; set; }
        public String Description { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// The start and expiry dates are plain strings, unlike AMND_DATE, so nothing here parses
        /// or orders them.
        /// </summary>
        public String StartDate { get; set; }
        public String ExpiryDate { get; set; }
        public String ObjectType { get; set; }
        public String Status { get; set; }
    }
}
