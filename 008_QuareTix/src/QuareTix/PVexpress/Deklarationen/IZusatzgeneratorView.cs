namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// The page of the backup generator (ucZusatzgenerator).
    /// </summary>
    public interface IZusatzgeneratorView
    {
    }
}
