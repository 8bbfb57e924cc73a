/*
 * Page identifiers numbered implicitly from zero, so ucNoPage is 0 and the default and ucResults
 * is 15; inserting a member shifts every later value.
 */
namespace QuareTix.PVexpress
{
    public enum MainPagesEnum
    {
        ucNoPage,
        ucWelcomePicture,
        ucWelcome,
        ucSystem,
        ucProject,
        ucVerbrauch,
        ucPvField,
        ucInverters,
        ucCable,
        ucZusatzgenerator,
        ucClusters,
        ucSimulation,
        ucEconomy,
        ucEconomyNA,
        ucEconomyOffGrid,
        ucResults
    }
}
