/*
 * Converts a DWD input file into WBV weather files. DwdConverter parses the file; then, for each
 * converted location, hourly climate data is requested from a new MeteoSynRepository, and
 * createWbv writes a .wbv file under the user meteo path. The header is read back from that file
 * and mapped to a Location carrying the file name. One WbvContent instance is shared by all calls:
 * MoveDataToWbvContent overwrites its 8760 time steps just before each file is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuareTix.Common;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class DWDImporter
    {
        private static readonly ILog _log = log4net.LogManager.GetLogger(typeof (DWDImporter));
        private readonly WbvContent _wbvContent = new WbvContent();

        public DWDImporter()
        {
        }
        
        public string Convert(string file)
        {
            DwdConverter converter = new DwdConverter();
            if(converter.ConvertFile(file))
            {
                // Only the last written file name is returned. The result is "" when conversion
                // fails or yields no locations.
                var destFileName = string.Empty; 
                foreach (var locationWithMonthlyValue in converter.ConvertedLocations)
                {
                    IMeteoSynRepository meteoSynRepository = new MeteoSynRepository();
                    MeteonormHours data = meteoSynRepository.GetHourlyClimateDataForMeasuredData(locationWithMonthlyValue);
                    destFileName = createWbv(data, locationWithMonthlyValue.location);
                    var wbvHeaderReader = new WbvHeaderReader();
                    var wbvHeader = wbvHeaderReader.GetHeader(destFileName);
                    // The Location is built from the header as read back from the written file.
                    var location = WbvLocationMapper.WbvToLocation(wbvHeader);
                    location.FileName = destFileName;
                    SaveLocationsToDatabase(new List<Location> { location });
                }
                return destFileName;
            }
            return "";
        }

        public void SaveLocationsToDatabase(IList<Location> locations )
        {
        }

        /// <summary>
        /// Adds each hour's T and G to the incoming t and g, so callers must start both at zero;
        /// afterwards only t is divided by 8760, the number of hours in a 365-day year.
        /// </summary>
        public void CalcMeanTandG(MeteonormHours data, ref double t, ref double g)
        {
            for (var i = 0; i < 8760; i++)
            {
                t += data.T(i);
                g += data.G(i);
            }
            t = t / 8760;
        }

        public void MoveDataToWbvContent(MeteonormHours data)
        {
            // Rows 0 to 3 of fd hold G, T, F and H. TimeSteps must have at least 8760 entries.
            for (int i = 0; i < 8760; i++)
            {
                _wbvContent.TimeSteps[i].G = data.hours.fd[0, i];
                _wbvContent.TimeSteps[i].T = data.hours.fd[1, i];
                _wbvContent.TimeSteps[i].F = data.hours.fd[2, i];
                _wbvContent.TimeSteps[i].H = data.hours.fd[3, i];
            }
        }

        public string GetDestinationPath()
        {
            var configObj = new ConfigObj();
            var destPath = ConfigurationHelper.GetMeteoUserPath(configObj.IniKey);
            return destPath;
        }

        public string createWbv(MeteonormHours data, Location loc)
        {
            double Tm = 0;
            double Gm = 0;

            CalcMeanTandG(data, ref Tm, ref Gm);

            var wbvHeader = WbvLocationMapper.LocationToWbvHeader(loc);
            wbvHeader.Gm = Gm;
            wbvHeader.Tm = Tm;

            MoveDataToWbvContent(data);


            // Files go to <user meteo path>/_userfiles/<country>/, and missing folders are
            // created. Example: PCode "10115", name "Berlin", years 1991 to 2020 give
            // "10115_Berlin_1991_2020.wbv".
            var destPath = Path.Combine(GetDestinationPath(), "_userfiles");
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            destPath = Path.Combine(destPath, loc.Country);
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            string name = FileHelper.GetLegalizedFileName(wbvHeader.Name);
            name = string.Format("{0}_{1}_{2}_{3}",loc.PCode,name, loc.GStart, loc.GEnd);
            var destFileName = Path.Combine(destPath, name + ".wbv");


            var wbvFileWriter = new WBVFileWriter();
            wbvFileWriter.Write(destFileName, wbvHeader, _wbvContent);
            return destFileName;
        }    
    }

}
