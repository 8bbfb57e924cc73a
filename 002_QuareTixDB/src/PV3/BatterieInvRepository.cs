/*
 * Queries battery inverters through the product repository. It adds their efficiency points to the
 * navigation paths that ProductRepository's constructor registers.
 */
using System.Collections.Generic;
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// Battery inverters (bidirectional inverters) with their efficiency points.
    /// </summary>
    public class BatterieInvRepository : ProductRepository
    {
        public BatterieInvRepository(IMainModuleContext context)
            : base(context)
        {
            // Added after the base paths, so queries for this type also load each inverter's
            // efficiency points.
            IncludesDictionary.Add(RefName<Products_PVInvBidirectional>(inverter => inverter.InvBiDirectEfficiencyPoints));
        }

        /// <summary>
        /// new hides the base GetAll, so a call through a ProductRepository reference reaches the
        /// base method, not this one.
        /// </summary>
        public new IEnumerable<Products_PVInvBidirectional> GetAll()
        {
            return GetAll<Products_PVInvBidirectional>();
        }

        public IEnumerable<Products_PVInvBidirectional> FindBatterieInvBySpecification(BatterieInvSpecification specification)
        {
            return GetBySpec<Products_PVInvBidirectional>(specification);
        }
    }
}
