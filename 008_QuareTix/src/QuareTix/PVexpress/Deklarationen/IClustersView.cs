namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// The page that shows the off-grid clusters (ucClusters) to its ClustersPresenter.
    /// </summary>
    public interface IClustersView
    {
    }
}
