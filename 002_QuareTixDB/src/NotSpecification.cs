using System;
using System.Linq;
using System.Linq.Expressions;
using QuareTix.Interfaces;

namespace QuareTix.DB
{
    /// <summary>
    /// Specification that will negate a specification
    /// </summary>
    public class NotSpecification<TEntity> : Specification<TEntity> where TEntity : class, new()
    {
        #region members

        private readonly Expression<Func<TEntity, bool>> _originalCriteria;

        #endregion

        #region methods

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSpecification{TEntity}"/> class.
        /// </summary>
        /// <param name="originalSpecification">The original criteria.</param>
        /// <exception cref="System.ArgumentNullException">originalSpecification</exception>
        public NotSpecification(ISpecification<TEntity> originalSpecification)
        {
            if (originalSpecification == null)
                throw new ArgumentNullException("originalSpecification");

            // The original specification is evaluated once here, so later changes to it are not
            // reflected in this negation.
            _originalCriteria = originalSpecification.SatisfiedBy();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSpecification{TEntity}"/> class.
        /// </summary>
        /// <param name="originalSpecification">The original criteria.</param>
        /// <exception cref="System.ArgumentNullException">originalSpecification</exception>
        public NotSpecification(Expression<Func<TEntity, bool>> originalSpecification)
        {
            if (originalSpecification == null)
                throw new ArgumentNullException("originalSpecification");

            _originalCriteria = originalSpecification;
        }

        /// <summary>
        /// Satisfieds the by.
        /// </summary>
        /// <returns></returns>
        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            // The negated body keeps the original lambda's single parameter; Single throws if that
            // lambda has more than one.
            return Expression.Lambda<Func<TEntity, bool>>(
                Expression.Not(_originalCriteria.Body), _originalCriteria.Parameters.Single());
        }

        #endregion
    }
}
