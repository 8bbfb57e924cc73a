namespace QuareTix.Common
{
    /// <summary>The unit systems the user can choose. 0 is the imperial (US) system.</summary>
    public enum UnitEnum
    {
        Imperial = 0,
        US = Imperial,
        Metric = 1,
        /// <summary>Metric units with the US conventions (cable gauge in AWG).</summary>
        USMetric = 2
    }
}
