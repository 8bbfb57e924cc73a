using System;
using System.Linq.Expressions;

namespace QuareTix.DB
{
    /// <summary>
    /// Class to generate a query that will return always true
    /// </summary>
    public class TrueSpecification<TEntity> : Specification<TEntity> where TEntity: class, new()
    {
        /// <summary>
        /// Satisfieds the by.
        /// </summary>
        /// <returns></returns>
        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            // Used as the neutral start when combining filters with and; it matches every entity.
            Expression<Func<TEntity, bool>> retVal;
            var parameter = Expression.Parameter(typeof(TEntity), "e");
            // A constant true body lets query providers translate it without referring to the
            // parameter.
            retVal = Expression.Lambda<Func<TEntity, bool>>(Expression.Constant(true), parameter);
            return retVal;
        }
    }
}
