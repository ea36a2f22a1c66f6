// Replacement for the maker's TBS framework: the property that an expression such as x => x.Value selects.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace TBS.Reflection
{
    public static class Property
    {
        public static PropertyInfo Get<T, TResult>(Expression<Func<T, TResult>> selector)
        {
            Expression body = selector.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
                body = unary.Operand;
            if (body is MemberExpression member && member.Member is PropertyInfo property)
                return property;
            throw new ArgumentException("The expression does not select a property.", nameof(selector));
        }

        public static string Name<T, TResult>(Expression<Func<T, TResult>> selector)
        {
            return Get(selector).Name;
        }
    }
}
