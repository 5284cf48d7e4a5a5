/*
 * Plain data holders for login: one pairs a user with an organization, the other holds
 * credentials.
 */
using System.Security;
using vBHXH.Utils;

namespace vBHXH.Models
{
    public class Login_BHXH
    {
        public Users user;
        public Organization organization;
    }
    public class Users_BHXH
    {
        public string userName { get; set; }
        public string passWord { get; set; }
    }

}
