/*
 * Tariff kinds marked for data contract serialization; since no EnumMember sets a Value, each
 * member serializes under its own name.
 */
using System.Runtime.Serialization;

namespace QuareTix.Deklarationen.Entities
{
    [DataContract(Name = "TariffType")]
    public enum TariffType
    {
        [EnumMember]
        FeedIn,
        [EnumMember]
        Consumption,
        [EnumMember]
        Generation,
        [EnumMember]
        Base,
        [EnumMember]
        Demand,
        [EnumMember]
        Energy
    }
}
