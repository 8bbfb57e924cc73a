using System;
using System.Collections.Generic;

namespace QuareTix.PVSOL.Services
{
    /// <summary>
    /// The display names of the generator fuels by their ID (the IDs of the Fuels table).
    /// </summary>
    public class FuelNames : Dictionary<Guid, string>
    {
        public FuelNames()
        {
            Add(new Guid("015dbbbb-054a-5e8e-afdf-791275b88798"), "Diesel");
            Add(new Guid("22769bc6-0ee9-5d0a-89db-336aae9c4f2a"), "Benzin");
            Add(new Guid("314e6777-3a6f-572f-b965-6b3d502b7c00"), "Flüssiggas");
        }
    }
}
