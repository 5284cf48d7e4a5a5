/*
 * Holds one user account as public auto-properties with no logic or validation; its AMND_ fields
 * have the same names and types as those on ServiceCustomer.
 */
using System;
using System.ServiceModel;

namespace vBHXH.Utils
{
    public class User
    {
        public DateTime AMND_DATE { get; set; }
        public String AMND_USER { get; set; }
        public String AMND_PREV { get; set; }
        public String AMND_STATE { get; set; }

        public String Id { get; set; }
        public String UserId { get; set; }
        public String UserName { get; set; }
        /// <summary>
        /// Password and PasswordHash are separate strings, and nothing here derives one from the
        /// other or keeps them in step.
        /// </summary>
        public String Password { get; set; }
        public String PasswordHash { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String Email { get; set; }
        public String ParentUser { get; set; }
        public String OrgId { get; set; }
        public String DelegateOrgList { get; set; }
        /// <summary>
        /// Dept and PackageInfo are the only int fields, so they read as zero until a caller sets
        /// them.
        /// </summary>
        public int Dept { get; set; }
        public String LevelCode { get; set; }
        public String ObjectType { get; set; }
        public String Status { get; set; }
        public int PackageInfo { get; set; }
    }
}
