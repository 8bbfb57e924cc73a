/*
 * Wraps one entity set of the context behind add, attach, modify, remove and query methods. Each
 * use of Set asks the context for the set anew, so the only state the methods share is the context
 * given to the constructor. Queries are built with LINQ and ended with ToList, so results are
 * loaded before a method returns. The paged overloads all pass through Page, which sorts before it
 * skips. Add, Attach and Remove act on the set, while Modify goes through StoreContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.Interfaces;
using QuareTix.Interfaces.Repositories;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// Repository over the entity set of TEntity in the context; changes are stored when the
    /// context (StoreContext) commits.
    /// </summary>
    public class GenericRepository<TEntity> : IRepository<TEntity> where TEntity : class, new()
    {
        /// <summary>
        /// Every member reaches the store through this one context.
        /// </summary>
        protected readonly IQueryableContext Context;

        public GenericRepository(IQueryableContext context)
        {
            Context = context;
        }

        public IContext StoreContext
        {
            // The as cast yields null, not an exception, when the context does not also implement
            // IContext, and Modify needs it to.
            get { return Context as IContext; }
        }

        protected IObjectSet<TEntity> Set
        {
            // Not cached: each read of this property calls CreateObjectSet again.
            get { return Context.CreateObjectSet<TEntity>(); }
        }

        public void Add(TEntity item)
        {
            Set.AddObject(item);
        }

        public void Attach(TEntity item)
        {
            Set.Attach(item);
        }

        public void Modify(TEntity item)
        {
            StoreContext.SetChanges(item);
        }

        public void Remove(TEntity item)
        {
            Set.DeleteObject(item);
        }

        public IEnumerable<TEntity> GetAll()
        {
            return Set.ToList();
        }

        /// <summary>
        /// The entities with these navigation paths loaded.
        /// </summary>
        public IEnumerable<TEntity> GetAll(List<string> includedReferences)
        {
            // Include is a member of ObjectQuery, so the set is cast to it. Each Include returns a
            // new query, which is why the result is assigned back. Paths build up, so ["Company",
            // "Company.Country"] loads both levels, and an empty list gives the same entities as
            // GetAll().
            ObjectQuery<TEntity> query = (ObjectQuery<TEntity>)Set;
            foreach (var path in includedReferences)
                query = query.Include(path);
            return query.ToList();
        }

        public IEnumerable<TEntity> GetBySpec(ISpecification<TEntity> specification)
        {
            return Set.Where(specification.SatisfiedBy()).ToList();
        }

        public IEnumerable<TEntity> GetFilteredElements(Expression<Func<TEntity, bool>> filter)
        {
            return Set.Where(filter).ToList();
        }

        public IEnumerable<TEntity> GetFilteredElements<TS>(Expression<Func<TEntity, bool>> filter, int pageIndex, int pageCount,
            Expression<Func<TEntity, TS>> orderByExpression, bool ascending)
        {
            return Page(Set.Where(filter), pageIndex, pageCount, orderByExpression, ascending);
        }

        public IEnumerable<TEntity> GetPagedElements<TS>(int pageIndex, int pageCount, Expression<Func<TEntity, TS>> orderByExpression, bool ascending)
        {
            return Page(Set, pageIndex, pageCount, orderByExpression, ascending);
        }

        public IEnumerable<TEntity> GetPagedElements<TS>(int pageIndex, int pageCount, Expression<Func<TEntity, TS>> orderByExpression,
            ISpecification<TEntity> specification, bool ascending)
        {
            return Page(Set.Where(specification.SatisfiedBy()), pageIndex, pageCount, orderByExpression, ascending);
        }

        /// <summary>
        /// The page at pageIndex (from 0) with pageCount items of the sorted query.
        /// </summary>
        protected static IEnumerable<T> Page<T, TS>(IQueryable<T> query, int pageIndex, int pageCount, Expression<Func<T, TS>> orderByExpression, bool ascending)
        {
            // LINQ to Entities pages only an ordered query, so the sort comes before Skip and
            // Take.
            var sorted = ascending ? query.OrderBy(orderByExpression) : query.OrderByDescending(orderByExpression);
            // Pages count from 0: pageIndex 2 with pageCount 10 skips 20 and returns items 21 to
            // 30, or fewer on the last page.
            return sorted.Skip(pageIndex * pageCount).Take(pageCount).ToList();
        }
    }
}
