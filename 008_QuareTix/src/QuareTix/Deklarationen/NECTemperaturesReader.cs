using System;
using System.IO;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using System.Windows.Forms;
using QuareTix.Properties;
using System.Resources;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.Deklarationen
{
    /// <summary>
    /// This class reads the NEC temperatures for locations in the USA
    /// </summary>
    public class NECTemperaturesReader
    {
        /// <summary>
        /// Defaults are kept when no table row is found within the search tolerance.
        /// </summary>
        public class NECTemperatures
        {
            public double MinTemperatur;
            public double STCTemperatur;
            public double MaxTemperatur;
            public NECTemperatures()
            {
                MinTemperatur = -10.0;
                STCTemperatur = 15.0;
                MaxTemperatur = 70.0;
            }
        }

        #region members
        private double breitengrad;
        private double laengengrad;
        #endregion

        #region methods
        /// <summary>
        /// Returns the Minimum-, STC- and Maximum-Temperature depending on the geometric
        /// coordinates which will be taken from the used meteo-file.
        /// </summary>
        /// <param name="ort">coordinates of the meteo-file</param>
        /// <param name="einbausituation">assembly situation</param>
        /// <param name="meteoFile">used meteo-file</param>
        /// <returns>a record containing the min-, max-, STC-temperatures</returns>
        public NECTemperatures GetNecTemperatures(GeometricDataFromMeteo ort, int einbausituation, string meteoFile)
        {
            string ISOCountryString  = ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value;
            // NEC temperatures exist only for the USA; other countries get a message and null.
            if (ISOCountryString != Resources.RS_ISOCodeUSA)
            {
                MessageBox.Show(Resources.RS_NECNurFuerUSA);
                return null;
            }
            else
            {
                // Any failure, including out-of-range coordinates, a missing table file or a short
                // line, is reported by meteo-file name and yields null.
                try
                {
                    //the sign of the longitude is reversed
                    laengengrad = -ort.Laengengrad;
                    breitengrad = ort.Breitengrad;
                    return ProcessNecTemperatures(einbausituation);
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(Resources.RS_NoNECTemperaturesForZIPCodeX, meteoFile));
                    return null;
                }
            }
           
        }

        /// <summary>
        /// Returns the Minimum-, STC- and Maximum-Temperature depending on the geometric
        /// coordinates which will be taken from the used meteo-file.
        /// </summary>
        /// <param name="einbausituation">assembly situation</param>
        /// <returns>a record containing the min-, max-, STC-temperatures</returns>
        private NECTemperatures ProcessNecTemperatures(int einbausituation)
        {
            NECTemperatures cs = new NECTemperatures();
            int lineFound = 0;

            // Coordinates outside the accepted US regions throw, which the caller turns into the
            // no-data message.
            if (!ProofLongitudeAndLatitude(breitengrad, laengengrad))
                throw new Exception(Resources.RS_GroeseSchranke);

            // load NEC-Temperatures
            string[] lines = File.ReadAllLines(ConfigInfo.NecTable);
            string[] words = new string[12];
            // Columns are fixed at 12; a line with more than 12 fields throws an index error. Row
            // 0 stays empty because line 0 is skipped.
            string[,] necTable = new string[lines.Length, words.Length];

            //Loop through file line by line...but 1st Item is NULL
            for (int i = 1; i < lines.Length; i++)
            {
                words = lines[i].Split(';');
                //Loop through words to extract latitude and Longitude
                for (int j = 0; j < words.Length; j++)
                    {
                       //Get latitude and longitude  
                    necTable[i,j] = words[j];
                }
            }

            //shifttoleranz: 0: Vollzeichenvergleich, dann in Schritten von 0.01 bis 10 Grad
            for (int ipVTemperatureCalculator = 1; ipVTemperatureCalculator < necTable.GetLongLength(0); ++ipVTemperatureCalculator)
            {
                // Column 2 holds latitude and column 3 longitude; the exact match compares values
                // rounded to float.
                if (necTable[ipVTemperatureCalculator, 2].ToFloat() != breitengrad.ToFloat())
                    continue;
                else
                {
                    if (necTable[ipVTemperatureCalculator, 3].ToFloat() != laengengrad.ToFloat())
                        continue;
                    else
                    {
                        lineFound = ipVTemperatureCalculator;
                        break;
                    }
                }
            }

            // The tolerance also marks success: a nearest match found before 10 degrees leaves it
            // below 10.
            double shifttoleranz = 0.0;
            if (lineFound == 0)
            {
                do
                {
                    // Widens a square window by 0.01 degrees per pass, up to 10 degrees, about
                    // 1000 passes over the table; the first row inside the window wins, not the
                    // nearest.
                    shifttoleranz = shifttoleranz + 0.01;
                    double minBreitengrad = breitengrad.ToFloat() - shifttoleranz;
                    double minLaengengrad = laengengrad.ToFloat() - shifttoleranz;
                    double maxBreitengrad = breitengrad.ToFloat() + shifttoleranz;
                    double maxLaengengrad = laengengrad.ToFloat() + shifttoleranz;

                    for (int ipVTemperatureCalculator = 1; ipVTemperatureCalculator < necTable.GetLongLength(0); ++ipVTemperatureCalculator)
                    {
                        float breitengradFromNecTable = necTable[ipVTemperatureCalculator, 2].ToFloat();
                        float laengengradFromNecTable = necTable[ipVTemperatureCalculator, 3].ToFloat();

                        if (breitengradFromNecTable < minBreitengrad
                            || breitengradFromNecTable > maxBreitengrad
                            || laengengradFromNecTable < minLaengengrad
                            || laengengradFromNecTable > maxLaengengrad)
                            continue;

                        lineFound = ipVTemperatureCalculator;
                        break;
                    }
                } while (shifttoleranz < 10.0 && lineFound == 0);
            }

            // After an exact match the tolerance is still 0 and this branch runs; when nothing is
            // found within 10 degrees the defaults are returned.
            if (shifttoleranz < 10.0)
            {
                int intIntegrationArt;
                // Assembly situations 0, 1 and 2 map to max-temperature columns 6, 7 and 8; any
                // other value uses column 9.
                switch (einbausituation)
                {
                    case 0: intIntegrationArt = 6;
                        break;
                    case 1: intIntegrationArt = 7;
                        break;
                    case 2: intIntegrationArt = 8;
                        break;
                    default: intIntegrationArt = 9;
                        break;
                }
                    
                // STCTemperatur is never read from the table and keeps its default of 15.
                cs.MaxTemperatur = necTable[lineFound, intIntegrationArt].ToFloat();
                // The minimum temperature is in column 11 regardless of assembly situation.
                cs.MinTemperatur = necTable[lineFound, 11].ToFloat();
            }
            return cs;
        }

        /// <summary>
        /// Prüft Breiten- und Längengrad aufgrund der USA-Grenzmarkierungen
        /// </summary>
        /// <param name="cbreitengrad">Breitengrad</param>
        /// <param name="claengengrad">Längengrad</param>
        /// <returns>true=ok</returns>
        private bool ProofLongitudeAndLatitude(double cbreitengrad, double claengengrad)
        {
            // Three boxes in degrees, longitude west negative: the mainland, a southern box from
            // -150 to -180 longitude, and a northern box from 50 to 72 latitude. Bounds are
            // inclusive.
            if ((cbreitengrad >= 20 && cbreitengrad <= 50) && (claengengrad <= -65 && claengengrad >= -150) ||
                (cbreitengrad >= 15 && cbreitengrad <= 30) && (claengengrad <= -150 && claengengrad >= -180) ||
                (cbreitengrad >= 50 && cbreitengrad <= 72) && (claengengrad <= -130 && claengengrad >= -170))
                return true;

            return false;
        }
        #endregion
    }
}
