/*
 * A serializable enum. Each member carries EnumMember, so its name is used as its serialized
 * value, and the numbers zero to two are given explicitly.
 */
namespace QuareTix.ViewModels {
    /// <summary>
    /// Tarifmodell
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductionTariffConcept")]
    public enum ProductionTariffConcept {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeedIn = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Consumption = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Generation = 2,
    }
}
