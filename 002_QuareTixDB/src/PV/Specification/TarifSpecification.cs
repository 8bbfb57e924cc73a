/*
 * Builds a filter that keeps tariffs whose ID equals this specification's ID property, starting
 * from an always-true specification and ANDing on a single equality test.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.DB.PV.Specification
{
    /// <summary>
    /// TariffSpecification
    /// </summary>
    public class TarifSpecification<T> : Specification<T> where T : class, ITariff, new()
    {
        public Guid ID { get; set; }
        public int CountryID { get; set; }
        public bool OnlyUserDefined { get; set; }
        public bool WithNotAvailableDatasets { get; set; }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            Specification<T> specification = new TrueSpecification<T>();

            var parameterExpression = Expression.Parameter(typeof(T), "e");
            // The right-hand side is a property read on a constant referring to this instance, so
            // the value compared is the ID current when the expression is evaluated or translated,
            // not when it is built.
            var condetnsCall = Expression.Call(Expression.Property(parameterExpression, typeof(ITariff).GetMethod("get_ID")), typeof(Guid).GetMethod("Equals", new[] { typeof(Guid) }), Expression.Property(Expression.Constant(this), typeof(TarifSpecification<T>).GetMethod("get_ID")));

            // Combined through the & operator of Specification; since the left side is always
            // true, the outcome equals the ID test.
            specification = specification & new DirectSpecification<T>(Expression.Lambda<Func<T, bool>>(condetnsCall, parameterExpression));
            return specification.SatisfiedBy();
        }
    }
}
