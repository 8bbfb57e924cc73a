using System;

namespace QuareTix.Common
{
    /// <summary>A unit system the user can choose (its ID is what the settings store).</summary>
    public class UnitSystem
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public UnitEnum System { get; set; }
    }
}
