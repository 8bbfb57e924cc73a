namespace QuareTix.Common
{
    /// <summary>The hourly values of a weather file; a new one holds a year (8760 empty steps).</summary>
    public class WbvContent
    {
        public const int HoursOfYear = 8760;

        public WbvContent() : this(HoursOfYear)
        {
        }

        public WbvContent(int steps)
        {
            TimeSteps = new TimeStep[steps];
            for (int i = 0; i < steps; i++)
                TimeSteps[i] = new TimeStep();
        }

        public TimeStep[] TimeSteps { get; private set; }
    }
}
