namespace QuareTix.Simulation.MathHelpers
{
    /// <summary>
    /// A series of values over time: the times are given in units of timeUnit seconds; between
    /// them the value is interpolated linearly, before the first and after the last it is held.
    /// </summary>
    public class Vektor
    {
        private readonly double[] times;
        private readonly double[] values;
        private readonly double stepSize;

        public Vektor(double[] time, double[] values, double timeUnit, double stepSize)
        {
            times = new double[time.Length];
            for (int i = 0; i < time.Length; i++)
            {
                times[i] = time[i] * timeUnit;
            }
            this.values = values;
            this.stepSize = stepSize;
        }

        public double CalculateY(double t)
        {
            int n = times.Length;
            if (t <= times[0])
            {
                return values[0];
            }
            if (t >= times[n - 1])
            {
                return values[n - 1];
            }
            int i = 0;
            while (times[i + 1] < t)
            {
                i++;
            }
            return values[i] + (values[i + 1] - values[i]) * (t - times[i]) / (times[i + 1] - times[i]);
        }

        /// <summary>
        /// The first time of the series after t, searched from index start; after the last one,
        /// t plus the step size the series was made for.
        /// </summary>
        public double NextX(double t, int start)
        {
            for (int i = start; i < times.Length; i++)
            {
                if (times[i] > t)
                {
                    return times[i];
                }
            }
            return t + stepSize;
        }
    }
}
