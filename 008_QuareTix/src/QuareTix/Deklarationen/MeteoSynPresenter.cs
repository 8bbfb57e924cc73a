/*
 * Shows a meteo location dialog and returns the chosen file path. ShowClimateDlg shows the
 * wrapper's error text and returns an empty string when an error is reported. ShowMeteoSyn counts
 * as success only a non-empty path to an existing file. GetMeteoName reads a location name from a
 * meteo file.
 */
using QuareTix.PVexpress.Deklarationen;
using System.IO;
using System.Windows.Forms;

namespace QuareTix.Deklarationen
{
    public class MeteoSynPresenter
    {
        #region Public Methods

        public bool ShowMeteoSyn(string meteoFile, out string newMeteoFile)
        {
            newMeteoFile = ShowClimateDlg(meteoFile, QuareTix.PVexpress.FeatureSettings.FullMeteoSyn);

            // This is false when the dialog returned empty, for example after an error, or when
            // the path does not exist on disk.
            return !string.IsNullOrEmpty(newMeteoFile) && File.Exists(newMeteoFile);
        }

        public string ShowClimateDlg(string inputMeteoFile, bool fullMeteoSyn)
        {
            MeteoSynWrapper meteoSynWrapper = new MeteoSynWrapper(inputMeteoFile, fullMeteoSyn);
            string selectedMeteoFile = meteoSynWrapper.GetSelectedLocation();
            if (!string.IsNullOrEmpty(meteoSynWrapper.LastErrorMessage))
            {
                MessageBox.Show(meteoSynWrapper.LastErrorMessage);
                return string.Empty;
            }
            return selectedMeteoFile;
        }

        public string GetMeteoName(string meteoFile)
        {
            var meteoName = new PvsolWrapper().GetLocationName(meteoFile);
            return meteoName;
        }

        #endregion Public Methods
    }
}
