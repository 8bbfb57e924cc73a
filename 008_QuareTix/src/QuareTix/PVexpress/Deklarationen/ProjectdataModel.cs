/*
 * Holds a project's descriptive fields, each wrapped in a named ValueClass, together with customer
 * and address data, and keeps the meteo file in step with what is read from it. The constructor
 * sets defaults and then calls SetMeteoFile. SetMeteoFile copies the chosen file into the temp
 * directory, stores the copy's path and asks PvsolWrapper for that copy's geometric data and
 * location name.
 */
using System.Drawing;
using System;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using System.IO;

namespace QuareTix.PVexpress.Deklarationen
{
    [Serializable]
    public class ProjectdataModel
    {
        /// <summary>
        /// Once SetMeteoFile has run, this holds the path of the temp copy, not the path the caller
        /// passed.
        /// </summary>
        private readonly ValueClass<string> _filename;

        public Adresse AnlagenStandort { get; set; }

        public ValueClass<string> Bearbeiterin { get; set; }

        public CustomerData CustomerDetails { get; set; }

        public GeometricDataFromMeteo GeometricData { get; private set; }

        public string GetMeteoFile
        {
            get { return _filename.Value; }
        }

        public ValueClass<string>  GetMeteoValueClass
        {
            get { return _filename; }
        }

        public ValueClass<DateTime> InbetriebnahmeDatum { get; set; }

        public Adresse KundenAdresse { get; set; }

        public string MeteoName { get; private set; }

        public ValueClass<Image> Projektabbildung { get; set; }

        public ValueClass<string> Projektbeschreibung { get; set; }

        public ValueClass<string> Projektnummer { get; set; }

        public ValueClass<string> Projekttitel { get; set; }

        public ProjectdataModel()
        {
            Projekttitel = new ValueClass<string>(string.Empty, "Projekttitel");
            Projektnummer = new ValueClass<string>(string.Empty, "Projektnummer");
            Bearbeiterin = new ValueClass<string>(string.Empty, "Bearbeiterin");
            InbetriebnahmeDatum = new ValueClass<DateTime>(DateTime.Today, "InbetriebnahmeDatum");
            Projektbeschreibung = new ValueClass<string>(string.Empty, "Projektbeschreibung");
            _filename = new ValueClass<string>(ConfigInfo.MeteoDefaultPath, "Filename");
            // MeteoName is still null here, so the default file is copied and read even though the
            // path already equals _filename.Value.
            SetMeteoFile(_filename.Value);
            Projektabbildung = new ValueClass<Image>(null, "Projektabbildung");
            CustomerDetails = new CustomerData();
            KundenAdresse = new Adresse();
            AnlagenStandort = new Adresse();
        }

        public void SetMeteoFile(string filename)
        {
            // The comparison is against the stored temp path, so passing the original source path
            // again, e.g. a folder path other than TempDir, recopies and rereads it.
            if (_filename.Value != filename || MeteoName == null)
            {
                var temppath = CreateTempPvoptFile(filename);
                // The path is stored before the wrapper reads it, so GeometricData and MeteoName
                // always describe the copy.
                _filename.Value = temppath;

                var wrapper = new PvsolWrapper();
                GeometricData = wrapper.GeometricData(temppath);
                MeteoName = wrapper.GetLocationName(temppath);
            }
        }

        string CreateTempPvoptFile(string b)
        {
            var tempPath = Path.Combine(ConfigInfo.TempDir, Path.GetFileName(b));
            // A file already in TempDir gives equal paths and is not copied onto itself; otherwise
            // an existing file of that name is overwritten.
            if (tempPath != b) File.Copy(b, tempPath, true);
            return tempPath;
        }
    }
}
