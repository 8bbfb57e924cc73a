/*
 * Copies a full non-leap year of hourly values, 365 × 24 = 8760, out of the hourly buffer of
 * MeteonormHours into four arrays. Row 0 goes to Gh rounded to whole numbers, rows 1 to 3 go
 * unchanged into Ta, FF and RH, and index i in every array is the same hour.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class MeteoTestHours
    {
        public MeteoTestHours(MeteonormHours meteo)
        {
            double tempG = 0;
            // The loop assumes the buffer has at least 8760 columns; the arrays are allocated at
            // exactly that length.
            for (int i = 0; i < 8760; i++)
            {

                // Midpoints round away from zero, so 12.5 becomes 13 and -0.5 becomes -1, matching
                // MeteonormHours.G.
                Gh[i] = Math.Round( meteo.hours.fd[0, i] * 1f, MidpointRounding.AwayFromZero);
                tempG += Gh[i];
                Ta[i] = meteo.hours.fd[1, i];
                FF[i] = meteo.hours.fd[2, i];
                RH[i] = meteo.hours.fd[3, i];

            }
        }

        double[] _FF = new double[8760];
        double[] _Gh = new double[8760];
        double[] _RH = new double[8760];
        double[] _Ta = new double[8760];


        public double[] FF
        {
            get { return _FF; }
            set { _FF = value; }
        }

        public double[] Gh
        {
            get { return _Gh; }
            set { _Gh = value; }
        }

        public double[] RH
        {
            get { return _RH; }
            set { _RH = value; }
        }

        public double[] Ta
        {
            get { return _Ta; }
            set { _Ta = value; }
        }
    }
}
