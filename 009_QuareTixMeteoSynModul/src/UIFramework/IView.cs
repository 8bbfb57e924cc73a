namespace QuareTix.MeteoSynModul
{
    /// <summary>A presenter; MeteoIoC registers every one of this assembly.</summary>
    public interface IPresenter
    {
    }

    /// <summary>A view; MeteoIoC registers every one of this assembly.</summary>
    public interface IView
    {
    }
}
