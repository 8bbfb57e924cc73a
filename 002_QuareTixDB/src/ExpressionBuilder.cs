/*
 * Merges two lambdas into one over the first lambda's parameters, so a LINQ provider sees a single
 * expression. Compose maps the second lambda's parameters to the first's by position and rewrites
 * the second body with ParameterRebinder. It then merges the two bodies with the given function;
 * And and Or pass AndAlso and OrElse.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace QuareTix.DB
{
    /// <summary>
    /// Joins two lambdas of one parameter into one, the second's parameter bound to the first's.
    /// </summary>
    public static class ExpressionBuilder
    {
        public static Expression<T> Compose<T>(Expression<T> first, Expression<T> second, Func<Expression, Expression, Expression> merge)
        {
            // Keyed by the second lambda's parameter at each index; for x => x.A > 0 and y => y.B
            // < 5 the map is y to x.
            var map = first.Parameters.Select((f, i) => new { f, s = second.Parameters[i] }).ToDictionary(p => p.s, p => p.f);
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            // With the lambdas above, this gives x => x.A > 0 && x.B < 5.
            return Compose(first, second, Expression.AndAlso);
        }

        public static Expression<Func<T, bool>> Or<T>(Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            return Compose(first, second, Expression.OrElse);
        }
    }
}
