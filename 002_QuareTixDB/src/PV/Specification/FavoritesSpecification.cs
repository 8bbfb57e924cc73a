/*
 * Builds a filter that keeps entries whose ID appears in FavoritesItemsList; with no list set,
 * every entry passes.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.DB.PV.Specification
{
    /// <summary>
    /// FavoritesSpecification
    /// </summary>
    public class FavoritesSpecification<T> : Specification<T>, IFavoritesSpecification<T> where T : class, IAlsavexDbEntry, new()
    {
        public List<Guid> FavoritesItemsList { get; set; }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            Specification<T> specification = new TrueSpecification<T>();
            // A null list leaves only the always-true specification, so all entries match; an
            // empty but non-null list matches none, since Contains is false for every ID.
            if (FavoritesItemsList != null)
            {
                var parameterExpression = Expression.Parameter(typeof(T), "e");
                // The list is reached through a property on a constant holding this instance, so
                // the expression reads FavoritesItemsList when it is evaluated or translated, not
                // when it is built.
                var condetnsCall = Expression.Call(Expression.Property(Expression.Constant(this), typeof(FavoritesSpecification<T>).GetMethod("get_FavoritesItemsList")), typeof(List<Guid>).GetMethod("Contains", new[] { typeof(Guid) }), Expression.Property(parameterExpression, typeof(IAlsavexDbEntry).GetMethod("get_ID")));

                // ANDing with the always-true start leaves a result equivalent to the Contains
                // test alone.
                specification = specification & new DirectSpecification<T>(Expression.Lambda<Func<T, bool>>(condetnsCall, parameterExpression));
            }
            return specification.SatisfiedBy();
        }
    }
}
