/*
 * Builds a filter that matches the PV module whose ID equals ProductId by AND-combining a direct
 * specification onto an always-true start.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces;

namespace QuareTix.DB.PV
{
    public class PvModuleSpecification : ISpecification<Products_PVModule>
    {
        private Guid productId;

        public Guid ProductId
        {
            get => productId;
            set => productId = value;
        }

        public Expression<Func<Products_PVModule, bool>> SatisfiedBy()
        {
            QuareTix.DB.Specification<Products_PVModule> specification = new TrueSpecification<Products_PVModule>();
            // ProductId is reached through this inside the expression, so its value is read when
            // the expression is evaluated, not when it is built.
            specification = specification & (QuareTix.DB.Specification<Products_PVModule>)new DirectSpecification<Products_PVModule>(module => module.ID.Equals(this.ProductId));
            return specification.SatisfiedBy();
        }
    }
}
