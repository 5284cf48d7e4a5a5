/*
 * Holds one user record as a flat set of public read-write properties, with no logic or
 * validation.
 */
using System;

namespace vBHXH.Utils
{
    /// <summary>
    /// All properties are virtual, so a subclass may override any accessor.
    /// </summary>
    public class Users
    {
        public virtual string id { get; set; }
        public virtual string user_id { get; set; }
        public virtual string amnd_state { get; set; }
        /// <summary>
        /// Unset, this reads as DateTime.MinValue, while unset strings read as null.
        /// </summary>
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        /// <summary>
        /// Unset, this and dept read as zero, indistinguishable from an assigned zero.
        /// </summary>
        public virtual int amnd_type { get; set; }
        public virtual string to_chuc_id { get; set; }
        public virtual string user_name { get; set; }
        public virtual string password { get; set; }
        public virtual string first_name { get; set; }
        public virtual string last_name { get; set; }
        public virtual string email { get; set; }
        public virtual string parent_user { get; set; }
        public virtual string delegation_list { get; set; }
        public virtual int dept { get; set; }
        public virtual string level_code { get; set; }
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
    }
}
