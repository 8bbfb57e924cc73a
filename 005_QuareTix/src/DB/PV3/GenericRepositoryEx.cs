/*
 * Adds queries that narrow the entity set to a derived type TK with OfType and load, for that
 * type, the navigation paths held in IncludesDictionary. Every typed query starts in Query<TK>,
 * then takes its filter or sort, and ends with ToList. RefName turns a member lambda into the
 * dotted path string that the include list holds. The collection overload of Modify hands each
 * item to the base Modify in turn.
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
    /// Repository over an entity set whose queries for a derived type (TK) load the navigation
    /// paths in IncludesDictionary that TK has.
    /// </summary>
    public class GenericRepositoryEx<TEntity> : GenericRepository<TEntity>, IRepositoryEx<TEntity> where TEntity : class, new()
    {
        /// <summary>
        /// Holds dotted paths such as "Company.Country". While it is empty, Query loads no related
        /// entities.
        /// </summary>
        protected List<string> IncludesDictionary = new List<string>();

        public GenericRepositoryEx(IQueryableContext context)
            : base(context)
        {
        }

        /// <summary>
        /// The navigation path a lambda names, e.g. p => p.Company.Country gives "Company.Country".
        /// </summary>
        protected string RefName<T>(Expression<Func<T, object>> path)
        {
            var names = new List<string>();
            // A value-type member cast to object arrives wrapped in a Convert node, so that node
            // is unwrapped first. The loop walks from the last member back to the parameter,
            // inserting each name at the front. For p => p.Company.Country it meets Country, then
            // Company, and stops at p. A body that is not a member access yields an empty string.
            for (var member = (path.Body is UnaryExpression unary ? unary.Operand : path.Body) as MemberExpression; member != null; member = member.Expression as MemberExpression)
                names.Insert(0, member.Member.Name);
            return string.Join(".", names);
        }

        /// <summary>
        /// The entities of type TK, with the include paths that TK has.
        /// </summary>
        protected IQueryable<TK> Query<TK>() where TK : TEntity
        {
            // OfType on an ObjectQuery returns an ObjectQuery<TK>, so Include stays available
            // below.
            ObjectQuery<TK> query = ((ObjectQuery<TEntity>)Set).OfType<TK>();
            // Only the first segment is checked against TK's properties. "Company.Country" is kept
            // when TK has a Company property, so one list can serve several derived types without
            // Include naming a property a type lacks.
            foreach (var path in IncludesDictionary.Where(p => typeof(TK).GetProperty(p.Split('.')[0]) != null))
                query = query.Include(path);
            // Returned unrun, so the callers' Where and OrderBy become part of the same store
            // query.
            return query;
        }

        public void Modify(ICollection<TEntity> items)
        {
            foreach (var item in items)
                Modify(item);
        }

        public IEnumerable<TKEntity> GetAll<TKEntity>() where TKEntity : class, TEntity, new()
        {
            return Query<TKEntity>().ToList();
        }

        public IEnumerable<TKEntity> GetBySpec<TKEntity>(ISpecification<TKEntity> specification) where TKEntity : class, TEntity, new()
        {
            return Query<TKEntity>().Where(specification.SatisfiedBy()).ToList();
        }

        public IEnumerable<TK> GetPagedElements<TK, TS>(int pageIndex, int pageCount, Expression<Func<TK, TS>> orderByExpression, bool ascending) where TK : TEntity, new()
        {
            return Page(Query<TK>(), pageIndex, pageCount, orderByExpression, ascending);
        }

        public IEnumerable<TEntity> GetFilteredElements<TS>(Expression<Func<TEntity, bool>> filter, Expression<Func<TEntity, TS>> orderByExpression, bool ascending)
        {
            // With TEntity itself, OfType keeps every entity. Unlike the base filter overload,
            // this one loads the include paths and sorts, but does not page.
            var query = Query<TEntity>().Where(filter);
            return (ascending ? query.OrderBy(orderByExpression) : query.OrderByDescending(orderByExpression)).ToList();
        }

        public IEnumerable<TK> GetFilteredElements<TK>(Expression<Func<TK, bool>> filter) where TK : TEntity, new()
        {
            return Query<TK>().Where(filter).ToList();
        }

        public IEnumerable<TK> GetFilteredElements<TK, TS>(Expression<Func<TK, bool>> filter, Expression<Func<TK, TS>> orderbyExpression, bool ascending) where TK : TEntity, new()
        {
            var query = Query<TK>().Where(filter);
            return (ascending ? query.OrderBy(orderbyExpression) : query.OrderByDescending(orderbyExpression)).ToList();
        }
    }
}
