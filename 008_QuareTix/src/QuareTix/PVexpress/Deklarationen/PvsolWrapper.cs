/*
 * Thin layer between the application and the native functions exposed by PVSOL_DllWrapper. Each
 * method turns its string arguments and the paths configured in ConfigInfo into StringBuilder
 * buffers and calls the native function. Most methods return the native result unchanged or return
 * nothing. Besides opening dialogs for load profiles, consumers, roof layout and economy, the
 * class reads coordinates, sun elevation and location names from meteo files. It also sets the
 * help file, language, unit system and module limit in the DLL.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL;



namespace QuareTix.PVexpress.Deklarationen
{
    public class PvsolWrapper
    {
       

        /// <summary>
        /// ProjektEnergiedaten
        /// </summary>
        public void LastgangDialogStarten()
        {
            // Passes both consumption directories from ConfigInfo; nothing is returned to the
            // caller.
            PVSOL_DllWrapper.LastgangDialogAufrufen(toStringBuilder(ConfigInfo.DbConsumptionDir), toStringBuilder(ConfigInfo.ConsumptionUserDir));
        }
        /// <summary>
        /// ProjektModul
        /// </summary>
        public void RoofPicture(string imageFilename)
        {
            // Reads from the same temporary roof path that ShowRoofDialog uses and writes to the
            // given image file name.
            PVSOL_DllWrapper.Export2dRoofAsBmp(toStringBuilder(ConfigInfo.RoofTempPath), toStringBuilder(imageFilename));

        }
        /// <summary>
        /// ProjektModul
        /// </summary>
        public bool ShowRoofDialog()
        {
            return PVSOL_DllWrapper.ShowRoofDialog(toStringBuilder(ConfigInfo.RoofTempPath));

        }
        /// <summary>
        /// SendToRoot, GPS Button  Für exe, MainFormK und PVSimulation
        /// </summary>
        public GeometricDataFromMeteo GeometricData(string fileName)
        {
            // The result is returned even when a native call throws: the error is shown in a
            // message box, and fields not yet set keep their initial values.
            GeometricDataFromMeteo result = new GeometricDataFromMeteo();
            try
            {
                //Breitengrad, Laengengrad
                
                StringBuilder meteoFilename = toStringBuilder(fileName);
                // Filled by reference: the native function writes longitude and latitude into
                // these locals, which are then copied to the result.
                double laengenGrad = 0;
                double breitenGrad = 0;
                PVSOL_DllWrapper.GetOrtsKoordinaten(meteoFilename, ref laengenGrad, ref breitenGrad);
                result.Laengengrad = laengenGrad;
                result.Breitengrad = breitenGrad;
                // The elevation is requested for the result's own DatumHoehenwinkel, converted to
                // an OLE Automation date (days as a double) for the native call.
                result.Hoehenwinkel = PVSOL_DllWrapper.GetHoehenWinkel(meteoFilename,result.DatumHoehenwinkel.ToOADate());   
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return result;
        }

        /// <summary>
        /// MeteoData
        /// </summary>
        public string GetLocationName(string meteoFile)
        {
            // Both buffers have capacity 258; the returned name is whatever text the native call
            // leaves in the second buffer, which is empty if nothing is written.
            var meteoFileName = new StringBuilder(meteoFile, 258);
            var meteoLoactionName = new StringBuilder(258);
            int length = PVSOL_DllWrapper.GetMeteoLocation(meteoFileName, meteoLoactionName);
            var result = meteoLoactionName.ToString();
            return result;
        }

        /// <summary>
        /// ProjectModule
        /// </summary>
        public void InitializeDll()
        {
            // The help file is set first, then the language taken from the three-letter ISO code
            // of the current UI culture.
            PVSOL_DllWrapper.SetHelpFile(toStringBuilder(ConfigInfo.HelpPath));
            string language = Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName;
            if (language.Equals("deu", StringComparison.OrdinalIgnoreCase))
            {
                language = "eng";
            }

            PVSOL_DllWrapper.SetLanguage_NET(new StringBuilder(language));
        }

        /// <summary>
        /// ProjectModule
        /// </summary>
        public void ImportPVexpressFile(string fileName)
        {
            // Passes the source file plus three target paths from ConfigInfo, for the main, roof
            // and economy parts of the import.
            PVSOL_DllWrapper.PVExpress30alsXML(toStringBuilder(fileName), toStringBuilder(ConfigInfo.ImportExpressPath), toStringBuilder(ConfigInfo.ImportExpressRoofPath), toStringBuilder(ConfigInfo.ImportExpressEconomyPath));
        }

        private StringBuilder toStringBuilder(string s)
        {
            // Copies the string into a StringBuilder with initial capacity 1000, the buffer type
            // the native calls take; a longer string still fits because the builder grows to hold
            // it.
            StringBuilder result = new StringBuilder(s, 1000);
            return result;
        }

        /// <summary>
        /// MeteoData calculate economy
        /// </summary>
        public int CalculateEconomy()
        {
            // Runs the economy calculation without UI on the economy archive path and returns the
            // native integer result; ShowEconomyDialog uses the same archive but also passes the
            // project path.
            int result = PVSOL_DllWrapper.StartEconomyCalculation_NET_OhneGui(toStringBuilder(ConfigInfo.EconomyZipPath));
            return result;
        }

        /// <summary>
        /// ProjektModul
        /// </summary>
        /// <param name="maxAnzahl"></param>
        public void SetMaxAnzahlModule(int maxAnzahl)
        {
            PVSOL_DllWrapper.SetMaxCountPVModules(maxAnzahl);

        }
        /// <summary>
        /// ProjektModul
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="isEinzelverbraucher"></param>
        public void VerbraucherDialogStarten(string inputData, bool isEinzelverbraucher)
        {
            // Also reads the meteo file from the shared ModelClass instance; Instance creates that
            // model on demand if none exists yet.
            PVSOL_DllWrapper.VerbraucherDialogAufrufen(toStringBuilder(inputData), toStringBuilder(ConfigInfo.DbConsumptionDir),toStringBuilder(ConfigInfo.ConsumptionUserDir), toStringBuilder(ModelClass.Instance.ProjectData.GetMeteoFile), isEinzelverbraucher );

        }

     
        /// <summary>
        /// ProjektModul
        /// </summary>
        public int ShowEconomyDialog()
        {
            int result = PVSOL_DllWrapper.StartEconomyCalculation_NET(toStringBuilder(ConfigInfo.EconomyZipPath), toStringBuilder(ConfigInfo.ProjectPath));
            return result;
        }

        /// <summary>
        /// ProjektModul
        /// </summary>
        public void SetUnitSystem(int system)
        {
            // The unit-system code is passed to the DLL as it is, with no range check here.
            QuareTix.PVSOL.PVSOL_DllWrapper.SetPhysUnitsSet(system);
        }
    }
}
