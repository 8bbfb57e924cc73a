/*
 * Combines two specifications into one whose expression holds only when both do, by joining their
 * expressions with AndAlso through ExpressionBuilder.And. Specification's & and && operators
 * create it, and both sides stay readable through the overridden properties so callers can walk
 * the tree.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Interfaces;

namespace QuareTix.DB
{
    /// <summary>
    /// Specification that represents an and
    /// </summary>
    public class AndSpecification<T> : CompositeSpecification<T> where T : class, new()
    {
        private readonly ISpecification<T> _rightSideSpecification;
        private readonly ISpecification<T> _leftSideSpecification;

        public AndSpecification(ISpecification<T> leftSide, ISpecification<T> rightSide)
        {
            // Both sides are checked here, so a null fails at construction rather than later
            // inside SatisfiedBy.
            if (leftSide == null)
                throw new ArgumentNullException("leftSide");

            if (rightSide == null)
                throw new ArgumentNullException("rightSide");

            _rightSideSpecification = rightSide;
            _leftSideSpecification = leftSide;
        }

        public override ISpecification<T> LeftSideSpecification
        {
            get { return _leftSideSpecification; }
        }

        public override ISpecification<T> RightSideSpecification
        {
            get { return _rightSideSpecification; }
        }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            // Both expressions are rebuilt on each call, and the result uses the left expression's
            // parameter.
            return ExpressionBuilder.And(_leftSideSpecification.SatisfiedBy(), _rightSideSpecification.SatisfiedBy());
        }
    }
}
