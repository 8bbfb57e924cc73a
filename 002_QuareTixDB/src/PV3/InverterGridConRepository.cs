/*
 * Repository that fetches grid-connected inverters by specification, with the MPP and
 * efficiency-point related data registered as includes.
 */
using System.Collections.Generic;
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV3
{
    public class InverterGridConRepository : ProductRepository
    {
        public InverterGridConRepository(IMainModuleContext context) : base(context)
        {
            // Each call adds the related-entity name from the lambda to the include list that the
            // base repository keeps.
            IncludesDictionary.Add(this.RefName<Products_PVInvGridConn>(inverter => inverter.InvMPP));
            IncludesDictionary.Add(this.RefName<Products_PVInvGridConn>(inverter => inverter.InvEfficiencyPoints));
        }

        public IEnumerable<Products_PVInvGridConn> FindInverterGridConBySpecification(InverterGridConSpecification specification)
        {
            return this.GetBySpec<Products_PVInvGridConn>(specification);
        }
    }
}
