namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Holds the weather folder setting; with and without WithInterPolation it is kept in the same
    /// ini section, where the importers and the database path are read too.
    /// </summary>
    public class ConfigObj
    {
        public const string IniKeyMeteo1 = "MeteoSyn";
        public const string IniKeyMeteo2 = "MeteoSyn";

        public string MeteoPath { get; set; }
        public bool WithInterPolation { get; set; }


        public string IniKey
        {
            get
            {
                return WithInterPolation ? IniKeyMeteo2 : IniKeyMeteo1;
            }
        }

        /// <summary>
        /// Falls back to the system temp folder when the stored WBV path is missing or no longer
        /// exists, so callers always get an existing directory.
        /// </summary>
        public string GetWbvPath()
        {
            string iniPath = ConfigurationHelper.GetAlsavexConfigPath();

            var config = new IniFileHelper(iniPath);
            string value = config.ReadValue(IniKey, "WBV");
            if (!System.IO.Directory.Exists(value))
            {
                value = System.IO.Path.GetTempPath();
            }
            return value;
        }

        public void SetWbvPath(string selectedPath)
        {
            string iniPath = ConfigurationHelper.GetAlsavexConfigPath();

            var config = new IniFileHelper(iniPath);
            config.IniWriteValue(IniKey, "WBV", selectedPath);
        }
    }
}
