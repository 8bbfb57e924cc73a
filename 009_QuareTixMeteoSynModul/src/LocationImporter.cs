/*
 * Does the per-location import work used by the import managers. This covers the duplicate lookup
 * in the database, hourly data generation from monthly values, and writing a wbv file into the
 * temp folder. It also fills country and state from a geo web service and copies a file into the
 * configured meteo folder with a database record. State carries over between calls: CallMeteonorm
 * stores the generated data that Hours reads, and CreateWBV stores the written path in Wbv, which
 * callers then pass to ImportLocation. Callers therefore run CallMeteonorm before reading Hours,
 * and CreateWBV before using Wbv.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuareTix.Common;
using NHibernate.Criterion;
using NHibernate.Util;
using Rhino.Commons;

namespace QuareTix.MeteoSynModul
{
    public class LocationImporter : ILocationImporter
    {
        private readonly IRepository<Location> _rep;
        private MeteonormData _meteonormData;

        public string Wbv { get; private set; }

        private readonly WbvLocationModel _wbvLocationModel = new WbvLocationModel();

        public LocationImporter(IRepository<Location> rep)
        {
            _rep = rep;
        }


        /// <summary>
        /// Requires exact equality on name, both coordinates, both years and data source. Doubles
        /// are compared exactly, so a coordinate differing in the last digit counts as a new
        /// location.
        /// </summary>
        public bool LocationIsInDatabase(Location loc)
        {
            var criteria = DetachedCriteria.For(typeof(Location));
            criteria.Add(Restrictions.Eq("Lat", loc.Lat));
            criteria.Add(Restrictions.Eq("Lon", loc.Lon));
            criteria.Add(Restrictions.Eq("GStart", loc.GStart));
            criteria.Add(Restrictions.Eq("GEnd", loc.GEnd));
            criteria.Add(Restrictions.Eq("Name", loc.Name));
            criteria.Add(Restrictions.Eq("DSource", loc.DSource));

            using (UnitOfWork.Start())
            {
                var locations = _rep.FindAll(criteria);

                return locations.Count > 0;
            }
        }

        public static string AppendYearToFilename(ILocation loc, string filename)
        {
            // The non-short-circuit & evaluates both comparisons. GStart 1981 and GEnd 2010 give
            // "name_1981_2010", 1995 and 1995 give "name_1995", and an end year of 0 or less
            // leaves the name unchanged.
            if (loc.GEnd > loc.GStart & loc.GStart > 0)
            {
                filename = string.Format("{0}_{1}_{2}", filename, loc.GStart, loc.GEnd);
            }
            else if(loc.GEnd > 0)
            {
                filename = string.Format("{0}_{1}", filename, loc.GEnd);
            }
            return filename;
        }

        public static string PrependPCodeToFilename(ILocation loc, string filename)
        {
            if (!string.IsNullOrEmpty(loc.PCode))
            {
                return string.Format("{0}_{1}", loc.PCode, filename);
            }
            return filename;
        }

        /// <summary>
        /// PCode 123 with years 1981 to 2010 gives "123_&lt;normal name&gt;_1981_2010"; CreateWBV
        /// adds the extension.
        /// </summary>
        public static string NormalizeWbvFilename(ILocation loc)
        {
            string filename = FileHelper.GetNameNormalForm(loc.Name);

            filename = PrependPCodeToFilename(loc, filename);
            filename = AppendYearToFilename(loc, filename);

            return filename;
        }

        /// <summary>
        /// Adds onto the incoming t and g, so callers pass zeros. Only t is divided by 8760: with
        /// every step at T 10 and G 0.5, t ends as 10 and g as 4380.
        /// </summary>
        public void CalcMeanTandG(WbvContent data, ref double t, ref double g)
        {
            for (int i = 0; i < 8760; i++)
            {
                t = t + data.TimeSteps[i].T;
                g = g + data.TimeSteps[i].G;
            }
            t = t / 8760;

         
        }


        /// <summary>
        /// An ErrorCode of zero or below counts as success. The result is kept for Hours even when
        /// the call fails.
        /// </summary>
        public bool CallMeteonorm(LocationWithMonthlyValues loc)
        {
            var msi = new MeteoSynRepository();
            _meteonormData = msi.GetHourlyClimateDataForMeasuredData(loc);

            return _meteonormData.ErrorCode <= 0;
        }


        /// <summary>
        /// hours needs at least 8760 rows. Through ref, the computed Gm and Tm reach the caller's
        /// location as well as the wbv header. Wbv is set to the temp-folder path named by
        /// NormalizeWbvFilename plus ".wbv".
        /// </summary>
        public bool CreateWBV(ref Location loc, List<ClimateDataRow> hours)
        {
            var writer = new WBVFileWriter();
            var timeData = new WbvContent();

            for (int i = 0; i < 8760; i++)
            {
                timeData.TimeSteps[i].G = hours[i].G;
                timeData.TimeSteps[i].T = hours[i].T;
                timeData.TimeSteps[i].F = hours[i].F;
                timeData.TimeSteps[i].H = hours[i].H;
            }

            var wbvHeader = WbvLocationMapper.LocationToWbvHeader(loc);

            double t = 0;
            double g = 0;
            CalcMeanTandG(timeData, ref t, ref g);
            wbvHeader.Gm = g;
            wbvHeader.Tm = t;
            loc.Gm = g;
            loc.Tm = t;

            string filename = NormalizeWbvFilename(loc);
            filename = filename + ".wbv";

            Wbv = Path.Combine(Path.GetTempPath(), filename);

            writer.Write(Wbv, wbvHeader, timeData);

            // Success is judged only by whether the file exists after writing.
            return File.Exists(Wbv);
        }

        /// <summary>
        /// Builds a new list on every read, taking rows 0 to 3 of fd as G, T, F and H. It throws if
        /// CallMeteonorm has not run, because _meteonormData is still null.
        /// </summary>
        public List<ClimateDataRow> Hours
        {
            get
            {
                var hours = new List<ClimateDataRow>();

                for (int i = 0; i < 8760; i++)
                {
                    var hour = new ClimateDataRow {G = _meteonormData.hours.fd[0, i], 
                        T = _meteonormData.hours.fd[1, i], 
                        F = _meteonormData.hours.fd[2, i], 
                        H = _meteonormData.hours.fd[3, i]};

                    hours.Add(hour);
                }

                return hours;
            }
        }

        /// <summary>
        /// Looks up the subdivision by coordinates; when it has no country, the nearby-place lookup
        /// supplies one. The ISO-2 code is then converted to ISO-3. Any exception, such as one from
        /// the web service, returns false, possibly after Country was already set.
        /// </summary>
        public bool CompleteLocation(ref Location loc)
        {
            try
            {
                var geoWs = new GeoWebServices();
                var subDivision = geoWs.GetCountrySubDivision(loc.Lat, loc.Lon);

                string country = subDivision.Country;
                if (country == null)
                {
                    var near = geoWs.FindNearBy(loc.Lat, loc.Lon);
                    if(!String.IsNullOrEmpty(near.Country))
                        country = near.Country;
                }
                loc.Country = GeoHelper.Iso2ToIso3(country);
                loc.State = subDivision.State;
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }

        public void SaveLocationToDatabase(Location location)
        {
            // Resolves its own repository from the container rather than using _rep. It flushes
            // the session inside the unit of work so the insert is written.
            IRepository<Location> rep = MeteoIoC.Resolve<IRepository<Location>>();
            using (UnitOfWork.Start())
            {
                rep.Save(location);
                UnitOfWork.CurrentSession.Flush();
            }
        }

        public bool FileIsInMeteoFolder(string file)
        {
            string destination = GetDestinationFilename(file);

            return File.Exists(destination);
        }

        /// <summary>
        /// The destination folder is the meteo user path for the ini section of a default
        /// ConfigObj. WbvLocationModel decides the file name.
        /// </summary>
        public string GetDestinationFilename(string file)
        {
            var config = new ConfigObj();
            string destFolder = ConfigurationHelper.GetMeteoUserPath(config.IniKey);
            string destination = _wbvLocationModel.GetDestinationFileName(file, destFolder);

            return destination;
        }

        public string CopyFile(string file)
        {
            string destination = GetDestinationFilename(file);

            // File.Copy without overwrite throws if the destination exists; ImportLocation turns
            // that into false.
            File.Copy(file, destination);

            return destination;
        }

        public bool ImportLocation(string file, Location location)
        {
            try
            {
                string destination = CopyFile(file);

                // FileName is set to the copied file, not the source, before the location is
                // saved.
                location.FileName = destination;
                SaveLocationToDatabase(location);
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }
    }
}
