/*
 * Two customer kinds: Residential is zero and Commercial is one.
 */
namespace QuareTix.ViewModels
{
    public enum TypeOfCostumer
    {
        Residential,
        Commercial
    }
}
