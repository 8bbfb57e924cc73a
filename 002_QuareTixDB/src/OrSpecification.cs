using System;
using System.Linq.Expressions;
using QuareTix.Interfaces;

namespace QuareTix.DB
{
    /// <summary>
    /// Specification that represents an or
    /// </summary>
    public class OrSpecification<T> : CompositeSpecification<T> where T : class, new()
    {
        #region members

        private ISpecification<T> _rightSideSpecification;
        private ISpecification<T> _leftSideSpecification;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrSpecification{T}"/> class.
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        public OrSpecification(ISpecification<T> leftSide, ISpecification<T> rightSide)
        {
            // Both sides are checked up front so SatisfiedBy never dereferences a null side.
            if (leftSide == null)
                throw new ArgumentNullException("leftSide");

            if (rightSide == null)
                throw new ArgumentNullException("rightSide");

            _rightSideSpecification = rightSide;
            _leftSideSpecification = leftSide;
        }

        /// <summary>
        /// Gets the left side specification.
        /// </summary>
        /// <value>The left side specification.</value>
        public override ISpecification<T> LeftSideSpecification
        {
            get { return _leftSideSpecification; }
        }

        /// <summary>
        /// Gets the right side specification.
        /// </summary>
        /// <value>The right side specification.</value>
        public override ISpecification<T> RightSideSpecification
        {
            get { return _rightSideSpecification; }
        }

        /// <summary>
        /// returns all enteties from database that fits the criteria
        /// </summary>
        /// <returns></returns>
        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            // Each side is evaluated on every call, so changes to either specification after
            // construction are picked up.
            var left = _leftSideSpecification.SatisfiedBy();
            var right = _rightSideSpecification.SatisfiedBy();
            // The two lambdas have separate parameters; the combined expression must bind them to
            // one parameter to be usable in a query.
            return ExpressionBuilder.Or(left, right);
        }

        #endregion
    }
}
