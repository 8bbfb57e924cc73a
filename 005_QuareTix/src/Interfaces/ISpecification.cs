/*
 * Declares a specification that yields its filter as an expression tree, which LINQ providers can
 * translate rather than run in memory.
 */
using System;
using System.Linq.Expressions;

namespace QuareTix.Interfaces
{
	public interface ISpecification<TEntity> where TEntity : class, new()
	{
		Expression<Func<TEntity, bool>> SatisfiedBy();
	}
}
