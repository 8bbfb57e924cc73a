/*
 * Imports one file: the injected converter parses it, and the importer fills in country and state
 * and writes a wbv file from the parsed hourly rows. The import is rejected if that file already
 * exists in the meteo folder or the location is already in the database; otherwise the file is
 * copied and the location saved. Each failure raises a SplashMessage and returns false.
 * ConvertFile is a shorter path that imports the source file itself, without messages.
 */
using System.Threading;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Infrastructure;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    public class MeteonormImportManager : IImportManager
    {
        private readonly IClimaConverter _fileConverter;
        private readonly ILocationImporter _importer;

        public string FileToConvert { get; set; }
        public string Message { get; set; }

        public MeteonormImportManager(IClimaConverter converter, ILocationImporter importer)
        {
            _importer = importer;
            _fileConverter = converter;
        }
        public bool Convert()
        {
            // Needs FileToConvert set beforehand, and only the first converted location is used.
            if (!_fileConverter.ConvertFile(FileToConvert)) return FalseAndReport(Resources.Konvertieren_fehlgeschlagen_Formatfehler_);

            LocationWithMonthlyValues sourceloc = _fileConverter.ConvertedLocations[0];

            if (!_importer.CompleteLocation(ref sourceloc.location)) return FalseAndReport(Resources.Fehlende_Informationen_konnten_nicht_ermittelt_werden);

            // Set before the database check, which compares DSource.
            sourceloc.location.DSource = "Meteonorm";

            if (!_importer.CreateWBV(ref sourceloc.location, _fileConverter.Hours)) return FalseAndReport(Resources.Wbv_File_konnte_nicht_erzeugt_werden);


            // The destination is derived from the temp wbv name; an existing file there would make
            // the copy in ImportLocation fail.
            if (_importer.FileIsInMeteoFolder(_importer.Wbv)) return FalseAndReport(string.Format(Resources.File__0__ist_schon_im_Zielordner, _importer.Wbv));

            if (_importer.LocationIsInDatabase(sourceloc.location)) return FalseAndReport(string.Format(Resources._0__ist_schon_in_der_Datenbank, sourceloc.location.Name));

            if (!_importer.ImportLocation(_importer.Wbv, sourceloc.location)) return FalseAndReport(Resources.WbvLocationModel_ImportWbv_import_failed);

            SendMessage(string.Format(Resources._0_importiert, sourceloc.location.Name));
            return true;
        }

        public string ExtensionFilter
        {
            get { return "Meteonorm (*.dat)|*.dat"; }
        }

        public string DisplayText
        {
            get { return "Meteonorm - Dateien"; }
        }

        public IClimaConverter ClimaConverter
        {
            get { return new MeteonormFileConverter(); }
        }

        /// <summary>
        /// Imports the source file unchanged, skipping location completion, wbv creation and the
        /// folder check.
        /// </summary>
        public bool ConvertFile(string file)
        {
            if (!_fileConverter.ConvertFile(file)) return false;

            var loc = _fileConverter.ConvertedLocations[0].location;
            if (_importer.LocationIsInDatabase(loc)) return false;

            if (!_importer.ImportLocation(file, loc)) return false;

            return true;
        }

        private bool FalseAndReport(string msg)
        {
            SendMessage(msg);

            return false;
        }

        private void SendMessage(string msg)
        {
            var message = new SplashMessage {Message = msg};
            DomainEvents.Raise(message);
            Thread.Sleep(200);
        }
    }
}
