/*
 * Drives the import of one WBV file: the converter reads the file into a location, then the
 * importer checks it against the target folder and the database before importing it. Convert works
 * on FileToConvert and reports every outcome through Message, while ConvertFile takes the path
 * directly and reports refusals as SplashMessage domain events.
 */
using System;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Infrastructure;

namespace QuareTix.MeteoSynModul
{
    public class WbvImportManager : IImportManager
    {
        private readonly IClimaConverter _converter;
        private readonly ILocationImporter _importer;

        public string FileToConvert { get; set; }

        public string Message { get; set; }
        public WbvImportManager(IClimaConverter converter, ILocationImporter importer)
        {
            _importer = importer;
            _converter = converter;
        }
        public bool Convert()
        {
            if(!_converter.ConvertFile(FileToConvert))
            {
                Message = _converter.ConvertMessage;
                return false;
            }

            // Reading element 0 relies on a successful ConvertFile having produced at least one
            // location.
            var location = _converter.ConvertedLocations[0].location;
            // Checks run in the order folder, database, import; the first failure sets its message
            // and stops the import.
            var fileIsAlreadyImported = _importer.FileIsInMeteoFolder(FileToConvert);
            if (fileIsAlreadyImported)
            {
                Message = Messages.FileExistiertSchon;
                return false;
            }
            var locationIsInDatabase = _importer.LocationIsInDatabase(location);
            if (locationIsInDatabase)
            {
                Message = Messages.FileIstSchonInDerDatenbank;
                return false;
            }
            
            var success = _importer.ImportLocation(FileToConvert, location);
            if (!success)
            {
                Message = Messages.FehlerBeimImport;
                return false;
            }
            
            Message = Messages.FileIstImportiert;
            return true;

        }


        public string ExtensionFilter
        {
            get { return "WBV (*.wbv)|*.wbv"; }
        }



        public string DisplayText
        {
            get { return "WBV - Dateien";}
        }
        
        public IClimaConverter ClimaConverter
        {
            get { return _converter; }
        }


        /// <summary>
        /// Checks the database before the folder, the reverse of Convert, and leaves Message
        /// unchanged; a failed import returns false without any message.
        /// </summary>
        public bool ConvertFile(string file)
        {
            if (!_converter.ConvertFile(file))
                return false;

            var location = _converter.ConvertedLocations[0].location;
            if (_importer.LocationIsInDatabase(location))
                return FalseAndReport(String.Format("{0} ist schon in der Datenbank", location.Name));

            if (_importer.FileIsInMeteoFolder(file))
                return FalseAndReport(String.Format("File {0} existiert schon im Zielordner", file));

            return _importer.ImportLocation(file, location);
        }

        private bool FalseAndReport(string msg)
        {
            SendMessage(msg);
            return false;
        }

        /// <summary>
        /// Raises the message to the registered handlers, then sleeps 200 ms on the calling thread,
        /// so each refusal delays the return.
        /// </summary>
        private void SendMessage(string msg)
        {
            var mess = new SplashMessage {Message = msg};
            DomainEvents.Raise(mess);
            System.Threading.Thread.Sleep(200);
        }
    }
}
