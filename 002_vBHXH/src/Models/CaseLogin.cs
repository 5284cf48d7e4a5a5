/*
 * Holds one login case: username, password, a company id, creation time, and the linked
 * organization and user objects.
 */
namespace vBHXH.Models
{
    using System;
    using vBHXH.Utils;

    public class CaseLogin
    {
        public string UserName { get; set; }

        public string PassWord { get; set; }

        public string IdCongTy { get; set; }

        public DateTime CreateTime { get; set; }

        public Organization Organization { get; set; }

        public Users Users { get; set; }
    }
}
