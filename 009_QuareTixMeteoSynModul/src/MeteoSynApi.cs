/*
 * Persists the module's location choice in an INI file whose path comes from ConfigurationHelper,
 * with every key under one section named by the Meteosynmodul constant. Writes store the chosen
 * location's file name and country, plus a "1" or "0" flag for whether the last selection
 * succeeded. Reads return the stored file name, or the country with "DEU" passed as fallback.
 */
using QuareTix.Common;
using Rhino.Commons;
using log4net;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    public class MeteoSynApi : IMeteoSynApi
    {
        public void WriteSelectedLocation(ILocation location)
        {
            // A null location writes nothing, so the previously stored file name and country stay
            // in the file.
            if (location != null)
            {
                _iniFile.IniWriteValue(Meteosynmodul,Selectedlocation, location.FileName);
                _iniFile.IniWriteValue(Meteosynmodul, Country, location.Country);
            }
        }

        public string GetSelectedLocation()
        {
            return _iniFile.ReadValue(Meteosynmodul, Selectedlocation);

        }

        public string GetSelectedCountry()
        {
            return _iniFile.ReadValue(Meteosynmodul, Country, "DEU");
        }

        public void SetSelectedCountry(ILocation location)
        {
            // Writes only the country key, leaving the stored file name untouched.
            _iniFile.IniWriteValue(Meteosynmodul, Country, location.Country);
        }

        public void SetLastSelectionOk()
        {
            _iniFile.IniWriteValue(Meteosynmodul, LastSelectionOk, "1");
        }

        public void SetLastSelectionFalse()
        {
            _iniFile.IniWriteValue(Meteosynmodul, LastSelectionOk, "0");

        }

        public MeteoSynApi()
        {
            var vedoxfilename = ConfigurationHelper.GetAlsavexConfigPath();
            _iniFile = new IniFileHelper(vedoxfilename); 
        }

        const string Country = "Country";
        // The calling program reads the choice from its section (the exe's name) of MeteoSyn2.ini.
        const string Selectedlocation = "WBVDatei";
        const string LastSelectionOk = "WBVDateiOption";
        const string Meteosynmodul = "MeteoSyn.exe";

        private readonly IniFileHelper _iniFile;
    }
}
