/*
 * Builds a filter expression that matches the bidirectional inverter product whose ID equals
 * ProductID.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Contracts;

namespace QuareTix.DB.PV3
{
    public class BatterieInvSpecification : Specification<Products_PVInvBidirectional>
    {
        public Guid ProductID { get; set; }

        /// <summary>
        /// Starts from an always-true spec and ANDs in the ID test. If ProductID is never set it
        /// stays Guid.Empty, so only a product with that ID matches.
        /// </summary>
        public override Expression<Func<Products_PVInvBidirectional, bool>> SatisfiedBy()
        {
            Specification<Products_PVInvBidirectional> spec = new TrueSpecification<Products_PVInvBidirectional>();
            {
                spec = spec && new DirectSpecification<Products_PVInvBidirectional>(True => True.ID.Equals(ProductID));
            }
            return spec.SatisfiedBy();
        }

    }
}
