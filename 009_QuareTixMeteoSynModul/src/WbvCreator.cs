/*
 * Builds .wbv files for a location from hourly climate data supplied by IMeteoSynRepository. Each
 * CreateWbv fetches the hours, computes the mean temperature and the summed G, and maps the
 * location to a header. It then copies the hourly values into the injected WbvContent and writes
 * through IWBVFileWriter under the configured path, in _userfiles and a country folder, with a
 * name built from postal code, normalized name and years. The single WbvContent instance is
 * reused, and each call overwrites it before writing.
 */
using System;
using System.IO;
using Castle.Core;
using Castle.Windsor;
using QuareTix.Common;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class WbvCreator : IWbvCreator
    {
        readonly ConfigObj _configObj;
        readonly IMeteoSynRepository _meteoSynRepository;
        private readonly WbvContent _wbvContent;
        private readonly IWBVFileWriter _writer;

        public WbvCreator(ConfigObj configObj,IMeteoSynRepository meteoSynRepository,WbvContent wbvContent, IWBVFileWriter writer)
        {
            _writer = writer;
            _wbvContent = wbvContent;
            _meteoSynRepository = meteoSynRepository;
            _configObj = configObj;
        }

        public void CreateData(Location location)
        {
           _meteoSynRepository.GetHourlyClimateData(location);
        }

        public void CreateData(LocationWithMonthlyValues location)
        {
            _meteoSynRepository.GetHourlyClimateDataForMeasuredData(location);
        }

        public string CreateWbv(ILocation loc)
        {
            // A time zone below -12 counts as unknown and is recomputed by the repository; the
            // caller's location object is changed in place.
            if (loc.TZone < -12)
            {
                loc.TZone = _meteoSynRepository.CalcTZone(loc);
            }

            var data =  _meteoSynRepository.GetHourlyClimateData(loc);

            // Both start at zero because CalcMeanTandG adds onto them.
            double t= 0.0, g = 0.0;

            CalcMeanTandG(data, ref t, ref g);
            // A negative G sum returns an empty string before anything is copied or written.
            if(g < 0.0) {
                return "";
            }

            var header = WbvLocationMapper.LocationToWbvHeader(loc);
            header.Gm = g;
            header.Tm = t;

            MoveDataToWbvContent(data);

            // Creates missing folders one level at a time; a null Country makes Path.Combine throw
            // on the next level.
            var userPath = System.IO.Path.Combine(_configObj.GetWbvPath(),"_userfiles");
            if (!Directory.Exists(userPath))
            {
                Directory.CreateDirectory(userPath);
           }
            userPath = System.IO.Path.Combine(userPath, loc.Country);
            if (!Directory.Exists(userPath))
            {
                Directory.CreateDirectory(userPath);
            }

            var filename = NormalizeWbvFilename(loc);
            var filePath = Path.Combine(userPath, filename + ".wbv");
            _writer.Write(filePath, header, _wbvContent);
            
            return filePath;
        }

        /// <summary>
        /// With PCode "3000", GStart 1991 and GEnd 2010 the result is "3000_" + normalized name +
        /// "_1991_2010"; without a PCode the prefix is dropped.
        /// </summary>
        public static string NormalizeWbvFilename(ILocation loc)
        {
            var filename = FileHelper.GetNameNormalForm(loc.Name);
            filename = PrependPCodeToFilename(loc, filename);
            filename = AppendYearToFilename(loc, filename);
            return filename;
        }

        /// <summary>
        /// Same steps as the ILocation overload, but the data come from the measured monthly
        /// values, the header and file name come from loc.location, and no time zone is recomputed.
        /// </summary>
        public string CreateWbv(LocationWithMonthlyValues loc)
        {
            var data = _meteoSynRepository.GetHourlyClimateDataForMeasuredData(loc);

            double t = 0.0, g = 0.0;

            CalcMeanTandG(data, ref t, ref g);
            if (g < 0.0)
            {
                return "";
            }

            var header = WbvLocationMapper.LocationToWbvHeader(loc.location);
            header.Gm = g;
            header.Tm = t;

            MoveDataToWbvContent(data);

            var userPath = System.IO.Path.Combine(_configObj.GetWbvPath(), "_userfiles");
            if (!Directory.Exists(userPath))
            {
                Directory.CreateDirectory(userPath);
            }
   
            userPath = System.IO.Path.Combine(userPath, loc.location.Country);
            if (!Directory.Exists(userPath))
            {
                Directory.CreateDirectory(userPath);
            }

            var filename = NormalizeWbvFilename(loc.location);
            var filePath = Path.Combine(userPath, filename + ".wbv");
            _writer.Write(filePath, header, _wbvContent);

            return filePath;
        }

        public static string AppendYearToFilename(ILocation loc, string filename)
        {
            // GStart 1991 and GEnd 2010 append "_1991_2010". GStart 0 and GEnd 2010 append
            // "_2010", as does any case with GEnd at or below GStart. GEnd 0 leaves the name
            // unchanged.
            if (loc.GEnd > loc.GStart & loc.GStart > 0)
            {
                filename = string.Format("{0}_{1}_{2}", filename, loc.GStart, loc.GEnd);
            }
            else if (loc.GEnd > 0)
            {
                filename = string.Format("{0}_{1}", filename, loc.GEnd);
            }
            return filename;
        }

        public static string PrependPCodeToFilename(ILocation loc, string filename)
        {
            if (!String.IsNullOrEmpty(loc.PCode))
            {
                return string.Format("{0}_{1}", loc.PCode, filename);
            }
            return filename;
        }

        /// <summary>
        /// Adds T and G for hours 0 to 8759 onto the ref values and divides only t by 8760, so t
        /// becomes the yearly mean and g the yearly total; a constant 10 per hour gives t = 10 and
        /// g = 87600 when both start at zero.
        /// </summary>
        public void CalcMeanTandG(MeteonormHours data, ref double t, ref double g)
        {
            for (int i = 0; i < 8760; i++)
            {
                t = t + data.T(i);
                g = g + data.G(i);
            }
            t = t / 8760;
        }

        /// <summary>
        /// Copies rows 0 to 3 of fd into G, T, F and H for each of the 8760 steps, so TimeSteps has
        /// to hold at least 8760 entries.
        /// </summary>
        public void MoveDataToWbvContent(MeteonormHours data)
        {
            for (int i = 0; i < 8760; i++)
            {
                _wbvContent.TimeSteps[i].G = data.hours.fd[0, i];
                _wbvContent.TimeSteps[i].T = data.hours.fd[1, i];
                _wbvContent.TimeSteps[i].F = data.hours.fd[2, i];
                _wbvContent.TimeSteps[i].H = data.hours.fd[3, i];
            }
        }
    }
}
