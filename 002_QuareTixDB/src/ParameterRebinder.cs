/*
 * Rewrites an expression tree, replacing each ParameterExpression that is a key in the map with
 * the mapped parameter; all other nodes are visited and kept as they are.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuareTix.DB
{
    public class ParameterRebinder : ExpressionVisitor
    {
        private readonly Dictionary<ParameterExpression, ParameterExpression> _map;

        public ParameterRebinder(Dictionary<ParameterExpression, ParameterExpression> map)
        {
            // A null map becomes empty, so Visit then returns the tree unchanged.
            _map = map ?? new Dictionary<ParameterExpression, ParameterExpression>();
        }

        public static Expression ReplaceParameters(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterRebinder(map).Visit(exp);
        }


        protected override Expression VisitParameter(ParameterExpression p)
        {
            ParameterExpression replacement;

            // Lookup uses reference identity, so a different parameter that merely shares the name
            // "e" is not replaced.
            if (_map.TryGetValue(p, out replacement))
            {
                p = replacement;
            }

            return base.VisitParameter(p);
        }
    }
}
