using QuareTix.PVexpress.Deklarationen;
using System;
using System.Linq;
using System.Data;
using QuareTix.Properties;
using Strings = QuareTix.Properties.Resources;

namespace QuareTix.PVSOL.Domain
{
    /// <summary>
    /// Tabelle zur Darstellung der erwarteten Leistung eines Signals im Verlaufe von Jahren
    /// </summary>
    public class Moduldegradation
    {
        /// <summary>
        /// Anzugegebende Werte für die Verlustrate
        /// </summary>
        private ModuleArea modulFeld;

        /// <summary>
        /// Schrittweite: monatlich, halbjährlich, jährlich
        /// </summary>
        private Schrittweite gewaehlteSchrittweite;

        /// <summary>
        /// Modulfeld mit den Werten für die Verlustrate
        /// </summary>
        public ModuleArea Modulfeld
        {
            get { return modulFeld; }
            set { modulFeld = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="anModulfeld">Anzugegebende Werte für die Verlustrate</param>
        /// <param name="anGewaehlteSchrittweite">Schrittweite: monatlich, halbjährlich, jährlich</param>
        public Moduldegradation(ModuleArea anModulfeld, Schrittweite anGewaehlteSchrittweite)
        {
            Modulfeld = anModulfeld;
            GewaehlteSchrittweite = anGewaehlteSchrittweite;
        }

        private Schrittweite GewaehlteSchrittweite
        {
            get { return gewaehlteSchrittweite; }
            set { gewaehlteSchrittweite = value; }
        }

        /// <summary>
        /// Schrittweite in Jahren
        /// </summary>
        private double SchrittweiteInJahren
        {
            get
            {
                if (GewaehlteSchrittweite == Schrittweite.Monatlich)
                    return 1.0 / 12.0;
                else if (GewaehlteSchrittweite == Schrittweite.HalbJaehrlich)
                    return 0.5;
                return 1;
            }
        }

          /// <summary>
         /// Die Verlust-Tabelle wird für das Chart generiert
         /// </summary>
         /// <param name="minMaxJahre">Anzahl der Jahre für die die Verlust-Tabelle generiert wird</param>
         /// <returns>
         /// DataTable mit entsprechend der Degradationsmethode</returns>
        public DataTable GenerateDataTable(int minMaxJahre)
        {
            // Jahr1, Verlust1, Jahr2 and Verlust2 are read with .Value before the degradation
            // method is checked, so all four must be set even when only the linear curve is drawn.
            int jahrEins = Modulfeld.Jahr1.Value;
            double wertEins = Modulfeld.Verlust1.Value;
            int jahrZwei = Modulfeld.Jahr2.Value;
            double wertZwei = Modulfeld.Verlust2.Value;
            

            if (Modulfeld.IdxModuldegradation == ModuleArea.Moduldegradation.Linear)
            {
                return ErzeugeVerlaufLinear(minMaxJahre, jahrEins, wertEins);
            }
            else if (Modulfeld.IdxModuldegradation == ModuleArea.Moduldegradation.Logarithmisch)
            {
                // The exponential curve is built only when CheckData passes; otherwise it falls
                // through to the single-row table below.
                if ((Modulfeld.CheckData()))
                    return ErzeugeVerlaufExponentiell(minMaxJahre, jahrEins, jahrZwei, wertEins, wertZwei);
             }

            //zurück auf 0 bzw. 100% falls die Werte nicht stimmen (2.Wert<1.Wert oder beide Werte gleich)
            //oder die Kurve weder linear noch exponentiell verläuft
            DataTable table = new DataTable();
            table.Columns.Add(Strings.RS_Jahre, typeof(double));
            table.Columns.Add(Strings.RS_Verlust, typeof(double));

            // One row at year 0 with 100 % keeps the chart valid when no curve can be built.
            table.Rows.Add(0, 100);
            return table;
        }

        /// <summary>
        /// Ermittelung des Verlaufs der Verlustrate wenn dieser linear beschrieben wird
        /// </summary>
        /// <param name="minMaxJahre">Minimum und Maximum der Jahre für die der Verlauf gefordert wird</param>
        /// <param name="jahrEins">Zeitpunkt zum Erreichen des ersten Wertes</param>
        /// <param name="wertEins">erster Wert</param>
        /// <returns>die ermittelten Werte DataTable.Columns[0]Jahre DataTable.Columns[1]Werte</returns>
        private DataTable ErzeugeVerlaufLinear(int minMaxJahre, int jahrEins, double wertEins)
        {
            DataTable table = new DataTable();
            table.Columns.Add(Strings.RS_Jahre, typeof(double));
            table.Columns.Add(Strings.RS_Verlust, typeof(double));

            double umrechVerlust = Umrechnungsverlust(jahrEins, wertEins);
            // The table runs to the larger of jahrEins and minMaxJahre, so the first target year
            // is always covered; the end year itself is excluded. With a monthly step,
            // floating-point summing of 1/12 can add or drop one row near the end.
            for (double jahr = 0; jahr < Math.Max(jahrEins, minMaxJahre); jahr += SchrittweiteInJahren)
            {
               // Example: jahrEins 10, wertEins 90 gives -1 per year, so year 2.5 yields 97.5.
               double wertLinear = umrechVerlust * jahr + 100;
               table.Rows.Add(jahr, wertLinear);
            }
            return table;
        }
        /// <summary>
        /// Umrechnung des Verlustes pro Jahr
        /// </summary>
        /// <param name="jahrEins">Zeitpunkt zum Erreichen des ersten Wertes</param>
        /// <param name="wertEins">erster Wert</param>
        /// <returns>Umgerechneter Verlust pro Jahr</returns>
        private double Umrechnungsverlust(int jahrEins, double wertEins)
        {
            // jahrEins 0 would divide by zero, so a slope of 1 is used instead, giving a rising
            // line.
            return jahrEins == 0 ? 1 : (wertEins - 100) / (jahrEins * 1.0);
        }

        /// <summary>
        /// Bestimme die exponentielle Flachheit aus den Parametern und dem zweiten Wert.
        /// </summary>
        /// <param name="x_1">Ein Wert der Verlustrate</param>
        /// <param name="x_2">Ein Wert der Verlustrate</param>
        /// <param name="idx_x_2Jahr">Zeitpunkt zum Erreichen des zweiten Wertes</param>
        /// <param name="wertZwei">zweiter Wert</param>
        /// <returns>Flachheit der exponentiellen Funktion</returns>
        private double BestimmeExponentiellFlachheit(double x_1, double x_2, double idx_x_2Jahr, double wertZwei)
        {
            // Solves x_1 * exp(-t/F) + x_2 = wertZwei for F at t = idx_x_2Jahr. The log argument
            // must be positive and not 1, or F becomes NaN or infinite.
            double idxVerlangsamungsFlachheit = -idx_x_2Jahr / Math.Log((-x_2 + wertZwei) / x_1, Math.E);
            return idxVerlangsamungsFlachheit;
        }

        /// <summary>
        /// Ermittelung des exponentiellen Verlaufs der Verlustrate
        /// 
        /// Verlauf der Form f(Jahr) = x_1 * exp(-Jahr / Flachheit) + x_2 mit f(0) = 100%.
        /// Die Parameter werden so angepasst, dass f(Jahr1) = Wert1 und f(Jahr2) = Wert2 auf eine Dezimalstelle erfüllt sind.
        /// </summary>
        /// <param name="minMaxJahre">Minimum und Maximum der Jahre für die der Verlauf gefordert wird</param>
        /// <param name="jahrEins">Zeitpunkt zum Erreichen des ersten Wertes</param>
        /// <param name="jahrZwei">Zeitpunkt zum Erreichen des zweiten Wertes</param>
        /// <param name="wertEins">erster Wert</param>
        /// <param name="wertZwei">zweiter Wert</param>
        /// <returns>die ermittelten Werte DataTable.Columns[0]Jahre DataTable.Columns[1]Werte</returns>
        private DataTable ErzeugeVerlaufExponentiell(int minMaxJahre, int jahrEins, int jahrZwei, double wertEins, double wertZwei)
        {
            DataTable table = new DataTable();
            table.Columns.Add(Strings.RS_Jahre, typeof(double));
            table.Columns.Add(Strings.RS_Verlust, typeof(double));

            double flachheitLinksverschiebung, flachheit;

            // Start values make f(0) = x_1 + x_2 = 100 and put the asymptote at wertEins; every
            // 0.1 shift below keeps that sum at 100.
            double x_1 = 100 - wertEins;
            double x_2 = wertEins;

            do
            {
                flachheit = BestimmeExponentiellFlachheit(x_1, x_2, jahrZwei, wertZwei);
                double tmpWertEins = x_1 * Math.Exp(-jahrEins / flachheit) + x_2;
                
                // Moves 0.1 from the asymptote into the amplitude until year 1 matches within 0.1.
                // This terminates only if the step can bring the value into that band; otherwise
                // it loops forever.
                while (Math.Abs(tmpWertEins - wertEins) > 0.1)
                {
                    x_2 = x_2 - 0.1;
                    x_1 = x_1 + 0.1;
                    tmpWertEins = x_1 * Math.Exp(-jahrEins / flachheit) + x_2;
                }
                //Test: mit neuen x_1, x_2, ergibt sich für den zweiten Wert die richtige Steigung
                flachheitLinksverschiebung = x_1 * Math.Exp(-jahrZwei / flachheit) + x_2;
            }
            while (Math.Abs(flachheitLinksverschiebung - wertZwei) > 0.1); //Abstand nur auf eine Dezimalstelle

            for (double jahr = 0; jahr < Math.Max(jahrEins, minMaxJahre); jahr += SchrittweiteInJahren)
            {
               double wert = x_1 * Math.Exp(-jahr / flachheit) + x_2;
               // Year 0 is forced to exactly 100 so floating-point drift in x_1 + x_2 does not
               // show at the start.
               if (jahr == 0)
                   wert = 100;

               table.Rows.Add(jahr, wert);
            }

            return table;
        }
    }
}
