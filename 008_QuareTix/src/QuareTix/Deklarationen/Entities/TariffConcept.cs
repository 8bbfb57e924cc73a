/*
 * Declares serializable tariff data: a concept with unit and zoning flag whose RangeValues
 * dictionary maps a double to a TariffValues list of double pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuareTix.Deklarationen.Entities
{
    [DataContract(IsReference = true)]
    public class TariffConcept
    {
        [DataMember]
        public Guid ComponentId { get; set; }
        [DataMember]
        public TariffType Name { get; set; }
        [DataMember]
        public string Unit { get; set; }
        [DataMember]
        public bool Zoning { get; set; }
        /// <summary>
        /// A public field with no initializer, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public Dictionary<double, TariffValues> RangeValues;
    }

    [DataContract(IsReference = true)]
    public class TariffValues
    {
        [DataMember]
        public List<KeyValuePair<double, double>> ValuePairs;
    }
}
