/*
 * Base for specifications built from two others; it exposes both operands so a caller can walk the
 * combined tree.
 */
using QuareTix.Interfaces;

namespace QuareTix.DB
{
    /// <summary>
    /// Specification made of two others.
    /// </summary>
    public abstract class CompositeSpecification<TEntity> : Specification<TEntity> where TEntity : class, new()
    {
        public abstract ISpecification<TEntity> LeftSideSpecification { get; }

        public abstract ISpecification<TEntity> RightSideSpecification { get; }
    }
}
