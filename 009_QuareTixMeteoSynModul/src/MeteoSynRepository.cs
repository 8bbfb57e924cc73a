using System;
using mnd_pvsol;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Gets a year of hourly weather for a location from the Meteonorm wrapper: for a point from the
    /// wrapper's own climate, for measured monthly values from those values.
    /// </summary>
    public class MeteoSynRepository : IMeteoSynRepository
    {
        private const double Missing = -999;

        public MeteonormHours GetHourlyClimateData(ILocation location)
        {
            var data = new MeteonormHours();
            Generate(location, data);
            return data;
        }

        /// <summary>
        /// Months given as -999 stay missing; the wrapper takes irradiation as the mean of the month
        /// in W/m² (IrradiationUnit.Wh_m2).
        /// </summary>
        public MeteonormHours GetHourlyClimateDataForMeasuredData(LocationWithMonthlyValues location)
        {
            var data = new MeteonormHours();
            var converter = new IrradiationConverter();
            for (int m = 0; m < 12; m++)
            {
                if (location.G[m] != Missing)
                    data.import.fd[0, m] = (float) converter.Convert(location.G[m], location.IrradiationUnit, IrradiationUnit.Wh_m2);
                if (location.T[m] != Missing)
                    data.import.fd[1, m] = (float) location.T[m];
                if (location.F[m] != Missing)
                    data.import.fd[2, m] = (float) location.F[m];
                if (location.H[m] != Missing)
                    data.import.fd[3, m] = (float) location.H[m];
            }
            Generate(location.location, data);
            return data;
        }

        /// <summary>The time zone of the meridian nearest to the location, e.g. 13.4° east gives 1.</summary>
        public double CalcTZone(ILocation location)
        {
            return Math.Round(location.Lon / 15);
        }

        private static void Generate(ILocation location, MeteonormHours data)
        {
            data.hours.Initialize();
            new mnd_class1().GenerateHours((float) location.Lat, (float) location.Lon, (float) location.Alt, (float) location.TZone,
                                           ref data.import, ref data.hours);
        }
    }
}
