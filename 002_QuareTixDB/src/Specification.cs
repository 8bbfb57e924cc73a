using System;
using System.Linq.Expressions;
using QuareTix.Interfaces;

namespace QuareTix.DB
{
    /// <summary>
    /// A query criterion as an expression; specifications combine with &amp; (and &amp;&amp;), | (and ||)
    /// and ! into one expression.
    /// </summary>
    public abstract class Specification<TEntity> : ISpecification<TEntity> where TEntity : class, new()
    {
        public abstract Expression<Func<TEntity, bool>> SatisfiedBy();

        public static Specification<TEntity> operator &(Specification<TEntity> leftSideSpecification, Specification<TEntity> rightSideSpecification)
        {
            return new AndSpecification<TEntity>(leftSideSpecification, rightSideSpecification);
        }

        public static Specification<TEntity> operator |(Specification<TEntity> leftSideSpecification, Specification<TEntity> rightSideSpecification)
        {
            return new OrSpecification<TEntity>(leftSideSpecification, rightSideSpecification);
        }

        public static Specification<TEntity> operator !(Specification<TEntity> specification)
        {
            return new NotSpecification<TEntity>(specification);
        }

        /// <summary>
        /// Neither true nor false, so &amp;&amp; and || always combine both sides.
        /// </summary>
        public static bool operator false(Specification<TEntity> specification)
        {
            return false;
        }

        public static bool operator true(Specification<TEntity> specification)
        {
            return false;
        }
    }
}
