/*
 * Extends the generic repository with batch modification and reads typed to a subtype that must
 * derive from TEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuareTix.Interfaces.Repositories
{
	public interface IRepositoryEx<TEntity> : IRepository<TEntity> where TEntity: class, new()
	{
		void Modify(ICollection<TEntity> items);
		/// <summary>
		/// TKEntity must be a class deriving from TEntity with a parameterless constructor, while
		/// the TK overloads below require only derivation and new(), not class.
		/// </summary>
		IEnumerable<TKEntity> GetAll<TKEntity>() where TKEntity : class, TEntity, new();
		IEnumerable<TKEntity> GetBySpec<TKEntity>(ISpecification<TKEntity> specification) where TKEntity : class, TEntity, new();
		IEnumerable<TK> GetPagedElements<TK, TS>(int pageIndex, int pageCount, Expression<Func<TK, TS>> orderByExpression, bool ascending) where TK : TEntity, new();
		/// <summary>
		/// This overload filters and orders without paging, unlike the paged filtered version in
		/// the base interface.
		/// </summary>
		IEnumerable<TEntity> GetFilteredElements<TS>(Expression<Func<TEntity, bool>> filter, Expression<Func<TEntity, TS>> orderByExpression, bool ascending);
		IEnumerable<TK> GetFilteredElements<TK>(Expression<Func<TK, bool>> filter) where TK : TEntity, new();
		IEnumerable<TK> GetFilteredElements<TK, TS>(Expression<Func<TK, bool>> filter, Expression<Func<TK, TS>> orderbyExpression, bool ascending) where TK : TEntity, new();
	}
}
