/*
 * Imports files through the injected converter, which turns a file into locations with monthly
 * values. For each location the importer generates hourly data, writes a temporary wbv file,
 * rejects duplicates, and copies the file into the meteo folder with a database entry. Progress
 * and failures are raised as SplashMessage domain events, each followed by a 200 ms pause.
 * Processing stops at the first failing location, and locations imported before it stay imported.
 */
using System;
using System.IO;
using System.Threading;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    public class DwdImportManager : IImportManager
    {
        private readonly IClimaConverter _fileConverter;
        private readonly ILocationImporter _importer;

        public string Message { get; set; }

        public DwdImportManager(IClimaConverter converter, ILocationImporter importer)
        {
            _importer = importer;
            _fileConverter = converter;
        }


        /// <summary>
        /// Reads FileToConvert, which must be set beforehand.
        /// </summary>
        public bool Convert()
        {
            return ConvertFile(FileToConvert);
        }

        public string ExtensionFilter
        {
            get { return "DWD (*.xlm)|*.xlm"; }
        }

        /// <summary>
        /// Only State is filled in, from the web service lookup by latitude and longitude.
        /// </summary>
        public void CompleteLocation(ref Location loc)
        {
            var geoWs = new GeoWebServices();
            var subDivision = geoWs.GetCountrySubDivision(loc.Lat, loc.Lon);

            loc.State = subDivision.State;
        }

        public string DisplayText
        {
            get { return Resources.DWD_Dateien; }
        }

        /// <summary>
        /// Returns a new DwdConverter on each access, independent of the converter passed to the
        /// constructor.
        /// </summary>
        public IClimaConverter ClimaConverter
        {
            get { return new DwdConverter(); }
        }

        public string FileToConvert { get; set; }

        public bool ConvertFile(string file)
        {
            if (!_fileConverter.ConvertFile(file)) return FalseAndReport(_fileConverter.ConvertMessage);

            SendMessage(string.Format(Resources.File_eingelesen, Path.GetFileName(file)));

            foreach (LocationWithMonthlyValues sourceloc in _fileConverter.ConvertedLocations)
            {
                // CallMeteonorm must run before CreateWBV, because _importer.Hours is built from
                // the data this call stores.
                if(!_importer.CallMeteonorm(sourceloc))
                {
                    return FalseAndReport(Resources.Meteonormaufruf_gescheitert);
                }
                if (!_importer.CreateWBV(ref sourceloc.location, _importer.Hours))
                    return FalseAndReport(Resources.Wbv_File_konnte_nicht_erzeugt_werden);

                if (_importer.LocationIsInDatabase(sourceloc.location))
                    return FalseAndReport(string.Format(Resources.Standort_0_ist_schon_in_der_Datenbank,
                                                        sourceloc.location.Name));

                if (!_importer.ImportLocation(_importer.Wbv, sourceloc.location))
                    return FalseAndReport(Resources.Datenimport_ist_gescheitert);

                string msg = GetImportMessage(sourceloc.location);
                SendMessage(msg);

                // The temporary wbv is deleted only after ImportLocation has copied it into the
                // meteo folder.
                if (File.Exists(_importer.Wbv))
                    File.Delete(_importer.Wbv);
            }
            return true;
        }

        /// <summary>
        /// Chooses the message by the year range. GStart 1981 with GEnd 2010 gives the range text,
        /// and 1995 with 1995 gives the single-year text. An end year of 1899 or below, such as 0,
        /// gives only the name.
        /// </summary>
        private static string GetImportMessage(Location location)
        {
            string msg = "";
            if (location.GStart < location.GEnd)
            {
                msg = string.Format(Resources._0_1_2_importiert, location.Name,
                                              location.GStart, location.GEnd);
            }
            else
            {
                if (location.GEnd > 1899)
                {
                    msg = string.Format(Resources._0_1_importiert, location.Name, location.GEnd);
                }
                else
                {
                    msg = string.Format(Resources._0_importiert, location.Name);
                }
            }
            return msg;
        }

        private bool FalseAndReport(string msg)
        {
            SendMessage(msg);

            return false;
        }

        private void SendMessage(string msg)
        {
            // The sleep blocks the calling thread after every message.
            var message = new SplashMessage();
            message.Message = msg;
            DomainEvents.Raise(message);
            Thread.Sleep(200);
        }
    }
}
