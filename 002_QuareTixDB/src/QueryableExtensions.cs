using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq.Expressions;

namespace QuareTix.DB
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// ObjectQuery.Include with the navigation path given as a lambda (p => p.Company,
        /// p => p.Company.Country), so a renamed navigation property is caught by the compiler.
        /// </summary>
        public static ObjectQuery<T> Include<T, TProperty>(this ObjectQuery<T> source, Expression<Func<T, TProperty>> path)
        {
            var names = new List<string>();
            for (var member = path.Body as MemberExpression; member != null; member = member.Expression as MemberExpression)
                names.Insert(0, member.Member.Name);
            return source.Include(string.Join(".", names));
        }
    }
}
