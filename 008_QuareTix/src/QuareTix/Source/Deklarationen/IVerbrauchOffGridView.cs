namespace QuareTix.Source.Deklarationen
{
    /// <summary>
    /// The off-grid consumption page (ucVerbrauch) to its VerbrauchOffGridPresenter.
    /// </summary>
    public interface IVerbrauchOffGridView
    {
    }
}
