namespace QuareTix.ViewModels
{
    /// <summary>
    /// A pair of values, e.g. one point of a curve (x in Value1, y in Value2) or a field name with
    /// its unit. A class, so grids can bind and edit its properties.
    /// </summary>
    public class TupelViewModel<T1, T2>
    {
        public T1 Value1 { get; set; }

        public T2 Value2 { get; set; }
    }
}
