/*
 * Battery-product repository that reuses ProductRepository's data access and, when constructed,
 * registers six related collections of Products_PVBattery by name in IncludesDictionary.
 */
using System.Linq.Expressions;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV3
{
    public class BatterieRepository : ProductRepository
    {

        public BatterieRepository(IMainModuleContext  context): base(context)
        {
            // base(context) has already run before these calls, so IncludesDictionary is ready
            // here. RefName turns each property lambda into that property's name.
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatteryApplications));
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatteryNorms));
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatteryConstructions));
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatteryTypes));
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatteryFenceConstructions));
            IncludesDictionary.Add(RefName<Products_PVBattery>(True => True.BatterieCapacityCurrentPoints));
          
        }




    }
}
