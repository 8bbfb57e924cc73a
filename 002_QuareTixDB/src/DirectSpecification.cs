/*
 * Wraps a caller-supplied lambda as a specification, the leaf that the &, | and ! operators of
 * Specification combine.
 */
using System;
using System.Linq.Expressions;

namespace QuareTix.DB
{
    /// <summary>
    /// Specification given directly by its expression.
    /// </summary>
    public class DirectSpecification<TEntity> : Specification<TEntity> where TEntity : class, new()
    {
        private readonly Expression<Func<TEntity, bool>> _matchingCriteria;

        public DirectSpecification(Expression<Func<TEntity, bool>> matchingCriteria)
        {
            // Refusing null here keeps SatisfiedBy from ever handing a null expression to
            // ExpressionBuilder.
            if (matchingCriteria == null)
                throw new ArgumentNullException("matchingCriteria");

            _matchingCriteria = matchingCriteria;
        }

        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            // Returns the same expression instance on every call.
            return _matchingCriteria;
        }
    }
}
