/*
 * Abstract base holding the raw buffers exchanged with the mnd_pvsol library, for hourly, minute
 * and import data. It also holds a table of German error messages keyed by the float codes that
 * library reports. Subclasses expose error, year and mean values by reading those buffers. The
 * constructor builds the table and primes the import buffer before any subclass code runs.
 */
using System.Collections.Generic;
using mnd_pvsol;


namespace QuareTix.MeteoSynModul
{
    public abstract class MeteonormData : IMeteonormData
    {
        /// <summary>
        /// Keys are floats so a code read straight from a float buffer can be looked up without
        /// conversion.
        /// </summary>
        protected readonly Dictionary<float, string> errorMsg;
        public mnd_class1.f8762_4s hours;
        public mnd_class1.impdata import;
        public mnd_class1.f525602_4s minutes;

        public MeteonormData()
        {
            // Codes 0 to 12 are contiguous and -999 is the only negative one;
            // MeteonormHours.ErrorMessage relies on this when comparing a code with Count.
            errorMsg = new Dictionary<float, string>();
            errorMsg.Add(0f, "Kein Fehler");
            errorMsg.Add(1f, "Interpolation nicht möglich");
            errorMsg.Add(2f, "Generierung der Tageswerte der Globalstrahlung nicht möglich");
            errorMsg.Add(3f, "Generierung der Stundenwerte der Globalstrahlung nicht möglich");
            errorMsg.Add(4f, "Generierung der Minutenwerte der Globalstrahlung nicht möglich");
            errorMsg.Add(5f, "Generierung der Diffusstrahlung nicht möglich");
            errorMsg.Add(6f, "Generierung der Temperatur nicht möglich");
            errorMsg.Add(7f, "Generierung der Windgeschwindigkeit nicht möglich");
            errorMsg.Add(8f, "Generierung der Niederschlagsdaten nicht möglich");
            errorMsg.Add(9f, "Generierung der relativen Feuchte nicht möglich");
            errorMsg.Add(10f, "Generierung der langwelligen Strahlung nicht möglich");
            errorMsg.Add(11f, "Generierung der Sonnenscheindauer nicht möglich");
            errorMsg.Add(12f, "Meteodaten nicht gefunden");
            errorMsg.Add(-999f, "Fehler MeteoDll");
            import.Initialize();
            // Rows 0 to 3, columns 0 to 11 of import.fd are set to -999, the code the table pairs
            // with the DLL error message.
            for (int i = 0; i <= 3; i++)
            {
                for (int j = 0; j <= 11; j++)
                {
                    import.fd[i, j] = -999f;
                }
            }
        }

        public abstract double ErrorCode { get; }
        public abstract string ErrorMessage { get; }
        public abstract int GEndYear { get; }
        public abstract double GMean { get; }
        public abstract int GStartYear { get; }
        public abstract double TMean { get; }
    }
}
