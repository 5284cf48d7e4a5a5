using System;
using System.Linq.Expressions;

namespace vBHXH.Utils
{
    public static class PropertyDefaultExtensions
    {
        // NameProperty<Entity>(x => x.Prop), the entity given as type argument: the name of Prop,
        // whatever its type.
        public static string NameProperty<T>(this PropertyDefault<T> map, Expression<Func<T, object>> property)
        {
            var body = property.Body is UnaryExpression ? ((UnaryExpression)property.Body).Operand : property.Body;
            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("'expression' should be a member expression");
            return member.Member.Name;
        }

        // NameProperty(() => new Entity().Prop): the name of Prop, read from a selector that takes no argument.
        public static string NameProperty<T, TR>(this PropertyDefault<T> map, Expression<Func<TR>> property)
        {
            var body = property.Body is UnaryExpression ? ((UnaryExpression)property.Body).Operand : property.Body;
            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("'expression' should be a member expression");
            return member.Member.Name;
        }
    }
}
