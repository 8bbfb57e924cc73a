/*
 * Lists three tariff concepts, implicitly numbered zero to two in declaration order.
 */
namespace QuareTix.ViewModels
{
    public enum DemandTariffConcept
    {
        BaseTariff,
        DemandTariff,
        EnergyTariff
    }
}
