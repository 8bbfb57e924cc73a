// Stands in for mnd_pvsol.mnd_class1, the Meteonorm wrapper MeteoSyn calls: from the monthly means
// of a site (impdata) it generates a year of hourly values (f8762_4s), each month's hourly mean
// equal to the monthly mean given. Meteonorm's own station database is not here: a month given as
// -999 is filled from a plain site climate (extraterrestrial irradiation times a clearness index of
// 0.5, a temperature from latitude, altitude and season, 3 m/s wind, 75 % humidity).
using System;

namespace mnd_pvsol
{
    public class mnd_class1
    {
        /// <summary>Missing value, as MeteoSyn fills impdata before a call.</summary>
        public const float Missing = -999f;

        /// <summary>
        /// A year of hours: rows 0..3 are G (W/m²), T (°C), F (m/s), H (%) for hours 0..8759; column
        /// 8760 holds the years of the irradiation period in rows 2 and 3, column 8761 the error code
        /// (row 0), the mean G (row 1) and the mean T (row 2).
        /// </summary>
        public struct f8762_4s
        {
            public float[,] fd;

            public void Initialize()
            {
                fd = new float[4, 8762];
            }
        }

        /// <summary>Monthly means: rows 0..3 are G (W/m²), T (°C), F (m/s), H (%), columns the months.</summary>
        public struct impdata
        {
            public float[,] fd;

            public void Initialize()
            {
                fd = new float[4, 12];
            }
        }

        /// <summary>A year of minutes, laid out like f8762_4s.</summary>
        public struct f525602_4s
        {
            public float[,] fd;

            public void Initialize()
            {
                fd = new float[4, 525602];
            }
        }

        private static readonly int[] DaysInMonth = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        private const int Hours = 8760;

        /// <summary>
        /// Generates the hours of a year at the site (latitude and longitude in degrees, east
        /// positive; altitude in m; time zone in hours ahead of UTC). Error code 1 (interpolation not
        /// possible) for coordinates outside the earth, with every hour set to -999.
        /// </summary>
        public void GenerateHours(float lat, float lon, float alt, float tzone, ref impdata import, ref f8762_4s hours)
        {
            if (hours.fd == null)
                hours.Initialize();
            if (import.fd == null)
                import.Initialize();
            if (Math.Abs(lat) > 90 || Math.Abs(lon) > 180)
            {
                for (int r = 0; r < 4; r++)
                    for (int i = 0; i < Hours; i++)
                        hours.fd[r, i] = Missing;
                hours.fd[0, 8761] = 1;
                return;
            }

            var monthly = new double[4, 12];
            for (int m = 0; m < 12; m++)
            {
                monthly[0, m] = import.fd[0, m] == Missing ? SiteIrradiation(lat, m) : import.fd[0, m];
                monthly[1, m] = import.fd[1, m] == Missing ? SiteTemperature(lat, alt, m) : import.fd[1, m];
                monthly[2, m] = import.fd[2, m] == Missing ? 3.0 : import.fd[2, m];
                monthly[3, m] = import.fd[3, m] == Missing ? 75.0 : import.fd[3, m];
            }

            var random = new Random((int) (lat * 1000) ^ (int) (lon * 1000));
            int first = 0;
            for (int m = 0; m < 12; m++)
            {
                int count = DaysInMonth[m] * 24;
                FillMonth(hours.fd, first, count, monthly, m, lat, lon, tzone, random);
                first += count;
            }

            double g = 0, t = 0;
            for (int i = 0; i < Hours; i++)
            {
                g += hours.fd[0, i];
                t += hours.fd[1, i];
            }
            hours.fd[2, 8760] = 0;
            hours.fd[3, 8760] = 0;
            hours.fd[0, 8761] = 0;
            hours.fd[1, 8761] = (float) (g / Hours);
            hours.fd[2, 8761] = (float) (t / Hours);
        }

        private static void FillMonth(float[,] fd, int first, int count, double[,] monthly, int month, float lat, float lon, float tzone, Random random)
        {
            // Irradiation: the sun's height shapes each day, a daily factor varies the days; then
            // the month is scaled to its mean.
            var g = new double[count];
            var shape = new double[count];
            double sum = 0;
            for (int i = 0; i < count; i++)
            {
                if (i % 24 == 0)
                    shape[i] = 0.4 + 1.2 * random.NextDouble();
                else
                    shape[i] = shape[i - 1];
            }
            for (int i = 0; i < count; i++)
            {
                g[i] = shape[i] * SinElevation(first + i, lat, lon, tzone);
                sum += g[i];
            }
            double gMean = Math.Max(0, monthly[0, month]);
            for (int i = 0; i < count; i++)
                g[i] = sum > 0 ? g[i] * gMean * count / sum : 0;

            // Temperature, wind and humidity: a daily cycle around the monthly mean, coldest at
            // 5 h and warmest at 15 h; humidity runs against the temperature.
            double tAmplitude = 3 + 4 * gMean / 300;
            double hAmplitude = monthly[3, month] > 0 ? Math.Min(0.15, (100 - monthly[3, month]) / monthly[3, month]) : 0;
            for (int i = 0; i < count; i++)
            {
                double cycle = Math.Cos(2 * Math.PI * ((i % 24) + 0.5 - 15) / 24);
                fd[0, first + i] = (float) g[i];
                fd[1, first + i] = (float) (monthly[1, month] + tAmplitude * cycle);
                fd[2, first + i] = (float) (monthly[2, month] * (1 + 0.3 * cycle));
                fd[3, first + i] = (float) (monthly[3, month] * (1 - hAmplitude * cycle));
            }
        }

        /// <summary>Sine of the sun's height at the middle of the hour, 0 while the sun is down.</summary>
        private static double SinElevation(int hourOfYear, double lat, double lon, double tzone)
        {
            int day = hourOfYear / 24 + 1;
            double localTime = hourOfYear % 24 + 0.5;
            double b = 2 * Math.PI * (day - 81) / 364.0;
            double equationOfTime = (9.87 * Math.Sin(2 * b) - 7.53 * Math.Cos(b) - 1.5 * Math.Sin(b)) / 60.0;
            double solarTime = localTime + (lon - 15 * tzone) / 15.0 + equationOfTime;
            double declination = 23.45 * Math.PI / 180 * Math.Sin(2 * Math.PI * (284 + day) / 365.0);
            double hourAngle = (solarTime - 12) * 15 * Math.PI / 180;
            double phi = lat * Math.PI / 180;
            double sin = Math.Sin(phi) * Math.Sin(declination) + Math.Cos(phi) * Math.Cos(declination) * Math.Cos(hourAngle);
            return Math.Max(0, sin);
        }

        /// <summary>Mean global irradiance (W/m²) of the month: a day's extraterrestrial irradiation at mid-month times 0.5.</summary>
        private static double SiteIrradiation(double lat, int month)
        {
            int day = 15;
            for (int m = 0; m < month; m++)
                day += DaysInMonth[m];
            double declination = 23.45 * Math.PI / 180 * Math.Sin(2 * Math.PI * (284 + day) / 365.0);
            double phi = lat * Math.PI / 180;
            double cosSunset = Math.Max(-1, Math.Min(1, -Math.Tan(phi) * Math.Tan(declination)));
            double ws = Math.Acos(cosSunset);
            double h0 = 24 / Math.PI * 1367 * (1 + 0.033 * Math.Cos(2 * Math.PI * day / 365.0))
                        * (Math.Cos(phi) * Math.Cos(declination) * Math.Sin(ws) + ws * Math.Sin(phi) * Math.Sin(declination));
            return 0.5 * h0 / 24;
        }

        /// <summary>Mean temperature (°C) of the month from latitude, altitude and season.</summary>
        private static double SiteTemperature(double lat, double alt, int month)
        {
            double absLat = Math.Abs(lat);
            double yearly = 27 - 0.45 * Math.Max(0, absLat - 15) - 0.0065 * Math.Max(0, alt);
            double amplitude = Math.Min(20, 0.3 * absLat);
            double phase = 2 * Math.PI * month / 12;
            double season = lat >= 0 ? -Math.Cos(phase) : Math.Cos(phase);
            return yearly + amplitude * season;
        }
    }
}
