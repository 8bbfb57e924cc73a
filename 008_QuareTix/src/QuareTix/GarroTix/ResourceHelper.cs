/*
 * Looks up a string in the Resources resource manager by the name of the property a lambda picks,
 * so the key comes from the expression tree instead of a literal string.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Properties;

namespace QuareTix.GarroTix
{
    public class ResourceHelper
    {
        public static string GetString(Expression<Func<Resources, object>> expression)
        {
            // If no member can be found in the expression, this is null and reading Member throws.
            var memberExpression = GetMemberExpression(expression);
            var result = Resources.ResourceManager.GetString(memberExpression.Member.Name);
            return result;
        }

        private static MemberExpression GetMemberExpression<T, TValue>(Expression<Func<T, TValue>> expression)
        {            
            if (expression == null)
                return null;

            if (expression.Body is MemberExpression)
                return (MemberExpression)expression.Body;

            if (expression.Body is MethodCallExpression)
                return ((MethodCallExpression)expression.Body).Object as MemberExpression;

            // A value-typed member is boxed to object by the lambda, which wraps it in a
            // conversion node; the member or method call is then read from the operand.
            if (expression.Body is UnaryExpression)
            {
                var operand = ((UnaryExpression)expression.Body).Operand;

                if (operand is MemberExpression)
                    return (MemberExpression)operand;

                if (operand is MethodCallExpression)
                    return ((MethodCallExpression)operand).Object as MemberExpression;
            }

            return null;
        }
    }
}
