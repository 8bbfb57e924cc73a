/*
 * Builds a filter matching the entity whose ID equals this specification's ID property.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.DB.PV.Specification
{
    /// <summary>
    /// IdSpecification
    /// </summary>
    public class IdSpecification<T> : Specification<T> where T : class, ITariff, new()
    {
        public Guid ID { get; set; }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            Specification<T> specification = new TrueSpecification<T>();

            var parameterExpression = Expression.Parameter(typeof(T), "e");
            // Calls Guid.Equals(Guid) on the entity's ID, with the argument read through a
            // constant holding this instance, so a later change to ID alters what the built
            // expression compares against.
            var condetnsCall = Expression.Call(Expression.Property(parameterExpression, typeof(ITariff).GetMethod("get_ID")), typeof(Guid).GetMethod("Equals", new[] { typeof(Guid) }), Expression.Property(Expression.Constant(this), typeof(IdSpecification<T>).GetMethod("get_ID")));

            // The always-true start adds nothing, so the result is equivalent to the ID comparison
            // alone.
            specification = specification & new DirectSpecification<T>(Expression.Lambda<Func<T, bool>>(condetnsCall, parameterExpression));
            return specification.SatisfiedBy();
        }
    }
}
