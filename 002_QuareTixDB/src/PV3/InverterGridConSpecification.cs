/*
 * Builds the filter for grid-connected inverters that matches exactly one inverter: the one whose
 * ID equals ProductID, AND-combined onto an always-true specification.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces;

namespace QuareTix.DB.PV3
{
    public class InverterGridConSpecification : ISpecification<Products_PVInvGridConn>
    {
        private Guid productId;

        public Guid ProductID
        {
            get => productId;
            set => productId = value;
        }

        public Expression<Func<Products_PVInvGridConn, bool>> SatisfiedBy()
        {
            Specification<Products_PVInvGridConn> specification = new TrueSpecification<Products_PVInvGridConn>();
            // Because the lambda reads this.ProductID, changing the property after this call still
            // changes which inverter the expression matches when it is evaluated.
            specification = specification & (Specification<Products_PVInvGridConn>)new DirectSpecification<Products_PVInvGridConn>(inverter => inverter.ID.Equals(this.ProductID));
            return specification.SatisfiedBy();
        }
    }
}
