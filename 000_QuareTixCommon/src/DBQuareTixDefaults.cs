using System;
using System.Collections.Generic;

namespace QuareTix.Common
{
    /// <summary>
    /// The fixed rows of the product database that the program falls back on: the prototype of
    /// each product type (the row a new product is copied from), the program maker's own company,
    /// the default tariffs, and what the demo edition may use. The database ships these rows under
    /// these IDs.
    /// </summary>
    public static class DBQuareTixDefaults
    {
        /// <summary>The program maker's company; its products are the prototypes below.</summary>
        public static readonly Guid Company = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a01");

        public static readonly Guid PvModule = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a02");

        /// <summary>Grid-connected inverter.</summary>
        public static readonly Guid InvGridCon = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a03");

        /// <summary>Battery inverter.</summary>
        public static readonly Guid BatInv = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a04");

        public static readonly Guid Bat = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a05");

        public static readonly Guid Generator = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a06");

        /// <summary>The default feed-in tariff (the one ProductionTariffModel starts with).</summary>
        public static readonly Guid ProductionTariff = new Guid("1e03d6c9-e9aa-4022-b38b-59fec8a88ef7");

        public static readonly Guid DemandTariff = new Guid("5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a07");

        /// <summary>Companies whose PV modules the demo edition may use.</summary>
        public static readonly Guid[] DemoCompanies = { Company };

        /// <summary>Weather files (file name, place) the demo edition may use; a new dictionary on each call.</summary>
        public static Dictionary<string, string> DemoClimateDict()
        {
            return new Dictionary<string, string>
            {
                { "10178_Berlin_1981_2010.wbv", "Berlin" }
            };
        }
    }
}
