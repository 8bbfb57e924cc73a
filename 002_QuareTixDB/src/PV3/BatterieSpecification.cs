/*
 * Builds a filter expression that matches the battery product whose ID equals ProductID.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Contracts;

namespace QuareTix.DB.PV3
{
    public class BatterieSpecification : Specification<Products_PVBattery>
    {
        public Guid ProductID { get; set; }

        public override Expression<Func<Products_PVBattery, bool>> SatisfiedBy()
        {
            Specification<Products_PVBattery> spec = new TrueSpecification<Products_PVBattery>();
            {
                // The ID test is ANDed onto an always-true spec. If ProductID is left unset, it
                // compares against Guid.Empty.
                spec = spec && new DirectSpecification<Products_PVBattery>(True => True.ID.Equals(ProductID));
            }
            return spec.SatisfiedBy();
        }

    }
}
