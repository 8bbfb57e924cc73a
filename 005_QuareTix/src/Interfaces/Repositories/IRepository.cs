/*
 * Declares generic repository operations for entity classes that have a parameterless constructor.
 * It covers adding, attaching, modifying and removing items. Reads can be filtered by expression
 * or specification, and can be paged and ordered by a key selector of type TS.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuareTix.Interfaces.Repositories
{
	public interface IRepository<TEntity> where TEntity : class, new()
	{
		/// <summary>
		/// StoreContext exposes the IContext, so Commit and RollbackChanges are reached through it
		/// via IUnitOfWork.
		/// </summary>
		QuareTix.DB.IContext StoreContext { get; }
		void Add(TEntity item);
		void Attach(TEntity item);
		IEnumerable<TEntity> GetAll();
		IEnumerable<TEntity> GetBySpec(ISpecification<TEntity> specification);
		IEnumerable<TEntity> GetFilteredElements(Expression<Func<TEntity, bool>> filter);

		/// <summary>
		/// The ascending flag picks the direction in which orderByExpression sorts the filtered
		/// page.
		/// </summary>
		IEnumerable<TEntity> GetFilteredElements<TS>(Expression<Func<TEntity, bool>> filter,
			int pageIndex, int pageCount, Expression<Func<TEntity, TS>> orderByExpression,
			bool ascending);

		IEnumerable<TEntity> GetPagedElements<TS>(int pageIndex, int pageCount,
			Expression<Func<TEntity, TS>> orderByExpression,
			bool ascending);

		IEnumerable<TEntity> GetPagedElements<TS>(int pageIndex, int pageCount, Expression<Func<TEntity, TS>> orderByExpression,
			ISpecification<TEntity> specification, bool ascending);

		void Modify(TEntity item);
		void Remove(TEntity item);
		/// <summary>
		/// The included references are passed as a list of strings.
		/// </summary>
		IEnumerable<TEntity> GetAll(List<string> includedReferences);
	}
}
