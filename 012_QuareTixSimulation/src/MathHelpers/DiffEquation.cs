namespace QuareTix.Simulation.MathHelpers
{
    /// <summary>
    /// Right-hand side of dy/dt = f(y).
    /// </summary>
    public delegate double DiffFunction(double y);

    /// <summary>
    /// Solves dy/dt = f(y) with the classical Runge-Kutta method.
    /// </summary>
    public class DiffEquation
    {
        private readonly DiffFunction function;

        public DiffEquation(DiffFunction function)
        {
            this.function = function;
        }

        /// <summary>
        /// Goes from y0 over the step h (one step and, to check it, two half steps). Returns true
        /// when both agree within tolerance; y is the result of the half steps, stepSize the step
        /// that would keep within tolerance.
        /// </summary>
        public bool RungeKutta(double y0, double h, out double stepSize, double tolerance, out double y)
        {
            double full = Step(y0, h);
            y = Step(Step(y0, h / 2), h / 2);
            double error = System.Math.Abs(y - full);
            double factor = error > 0 ? 0.9 * System.Math.Pow(tolerance / error, 0.2) : 5;
            stepSize = h * System.Math.Min(5, System.Math.Max(0.1, factor));
            return error <= tolerance;
        }

        private double Step(double y, double h)
        {
            double k1 = function(y);
            double k2 = function(y + h * k1 / 2);
            double k3 = function(y + h * k2 / 2);
            double k4 = function(y + h * k3);
            return y + h * (k1 + 2 * k2 + 2 * k3 + k4) / 6;
        }
    }
}
