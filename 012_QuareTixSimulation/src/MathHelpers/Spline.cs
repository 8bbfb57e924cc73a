using System;

namespace QuareTix.Simulation.MathHelpers
{
    /// <summary>
    /// Natural cubic spline through points (x[i], y[i]); x must rise or fall strictly (falling
    /// points are taken in reverse order). Outside the points the curve goes on as a straight line
    /// with the slope at the end point.
    /// </summary>
    public class Spline
    {
        private readonly double[] x;
        private readonly double[] y;

        /// <summary>
        /// Second derivatives at the points.
        /// </summary>
        private readonly double[] m;

        public Spline(double[] x, double[] y)
        {
            if (x.Length != y.Length || x.Length == 0)
            {
                throw new ArgumentException("Spline needs as many x as y values, at least one.");
            }
            if (x.Length > 1 && x[1] < x[0])
            {
                x = (double[])x.Clone();
                y = (double[])y.Clone();
                Array.Reverse(x);
                Array.Reverse(y);
            }
            for (int i = 1; i < x.Length; i++)
            {
                if (x[i] <= x[i - 1])
                {
                    throw new ArgumentException("Spline needs strictly rising or strictly falling x values.");
                }
            }
            this.x = (double[])x.Clone();
            this.y = (double[])y.Clone();
            m = new double[x.Length];

            // Tridiagonal system for the inner second derivatives (natural ends: m = 0 there).
            int n = x.Length;
            double[] c = new double[n];
            double[] d = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = x[i] - x[i - 1];
                double h1 = x[i + 1] - x[i];
                double diag = 2 * (h0 + h1) - h0 * c[i - 1];
                c[i] = h1 / diag;
                d[i] = (6 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0) - h0 * d[i - 1]) / diag;
            }
            for (int i = n - 2; i > 0; i--)
            {
                m[i] = d[i] - c[i] * m[i + 1];
            }
        }

        public double GetY(double xValue)
        {
            int n = x.Length;
            if (n == 1)
            {
                return y[0];
            }
            if (xValue < x[0])
            {
                return y[0] + Slope(0, true) * (xValue - x[0]);
            }
            if (xValue > x[n - 1])
            {
                return y[n - 1] + Slope(n - 2, false) * (xValue - x[n - 1]);
            }
            int k = Array.BinarySearch(x, xValue);
            if (k >= 0)
            {
                return y[k];
            }
            int i = ~k - 1;
            double h = x[i + 1] - x[i];
            double a = (x[i + 1] - xValue) / h;
            double b = (xValue - x[i]) / h;
            return a * y[i] + b * y[i + 1] + ((a * a * a - a) * m[i] + (b * b * b - b) * m[i + 1]) * h * h / 6;
        }

        /// <summary>
        /// Slope of segment i at its left or right end.
        /// </summary>
        private double Slope(int i, bool left)
        {
            double h = x[i + 1] - x[i];
            double s = (y[i + 1] - y[i]) / h;
            return left ? s - h * (2 * m[i] + m[i + 1]) / 6 : s + h * (m[i] + 2 * m[i + 1]) / 6;
        }
    }
}
