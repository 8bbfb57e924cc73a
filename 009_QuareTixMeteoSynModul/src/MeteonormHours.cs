/*
 * Reads results from the hourly buffer hours.fd. Rows 0 to 3 hold one value per hour, read through
 * G, T, F and H. Column 8760 carries the start and end years, and column 8761 carries the error
 * code, the hourly mean of G and the mean temperature.
 */
using System;
using mnd_pvsol;

namespace QuareTix.MeteoSynModul
{
    public class MeteonormHours : MeteonormData, IMeteonormHours
    {
        private const int Steps = 365 * 24;


        public override double ErrorCode
        {
            get { return Convert.ToDouble(hours.fd[0, 8761]); }
        }

        public override string ErrorMessage
        {
            get
            {
                // The code must be below Count (14) and be a key. So -999 maps to its message,
                // while 13 is below 14 but absent and gives "Unknown Error".
                if (ErrorCode < errorMsg.Count && errorMsg.ContainsKey(hours.fd[0, 8761]))
                    return errorMsg[hours.fd[0, 8761]];
                return "Unknown Error";
            }
        }

        public override int GEndYear
        {
            get { return Convert.ToInt16(hours.fd[3, Steps]); }
        }

        public override double GMean
        {
            // The stored hourly mean is scaled to a yearly sum: 0.125 × 8760 gives 1095.
            get { return Convert.ToDouble(hours.fd[1, 8761]*24f*365f); }
        }

        public override int GStartYear
        {
            get { return Convert.ToInt16(hours.fd[2, Steps]); }
        }

        public override double TMean
        {
            get { return Convert.ToDouble(hours.fd[2, 8761]); }
        }

        public double G(int i)
        {
            return Math.Round(hours.fd[0, i]*1f, MidpointRounding.AwayFromZero);

        }

        public double T(int i)
        {
            return hours.fd[1, i];
        }

        public double F(int i)
        {
            return hours.fd[2, i];
        }

        public double H(int i)
        {
            return hours.fd[3, i];
        }
    }
}
