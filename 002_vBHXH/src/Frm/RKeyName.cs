using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace vBHXH.Frm
{
    /// <summary>
    /// Names grid and combo columns after entity members (FrmLinkDataHSNS_ToKhai): RKeyTableGetName gives the
    /// member's own name; RKeyEntityGetName gives the caption held here for "Entity.Member", else the member's name.
    /// </summary>
    public class RKeyName : Dictionary<string, string>
    {
        public string RKeyTableGetName<T>(Expression<Func<object>> member)
        {
            return MemberName(member);
        }

        public string RKeyEntityGetName<T>(Expression<Func<object>> member)
        {
            string caption;
            return TryGetValue(typeof(T).Name + "." + MemberName(member), out caption) ? caption : MemberName(member);
        }

        private static string MemberName(Expression<Func<object>> member)
        {
            var body = member.Body is UnaryExpression ? ((UnaryExpression)member.Body).Operand : member.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
