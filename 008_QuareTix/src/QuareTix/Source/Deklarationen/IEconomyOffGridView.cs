namespace QuareTix.Source.Deklarationen
{
    /// <summary>
    /// The off-grid economy page (ucEconomyOffGrid) to its EconomyOffGridPresenter.
    /// </summary>
    public interface IEconomyOffGridView
    {
    }
}
