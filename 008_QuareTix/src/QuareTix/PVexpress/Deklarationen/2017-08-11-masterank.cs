/*
 * Configuration models for a PV and battery setup with an extra generator. Prio holds two clock
 * times, four SOC levels and generator load thresholds, each as a ValueClass default with a German
 * description. VerbrauchModel adds the Priolast lists of its three VerbrauchGruppe instances into
 * one consumption list, and derives peak power, peak duration and autonomy time from it.
 * ZusatzgeneratorModel copies the current derived from its GeneratorDb2Calc parameters into
 * Generatorstrom each time Parameter is assigned. EconomyGroup only wraps a DataTable.
 */
using System;
using QuareTix.ViewModels;
using System.Linq;
using QuareTix.Common;
using QuareTix.Serialization;
using System.Data;
using QuareTix.Common.Models;
using QuareTix.MV.Simulation.Source;
using QuareTix.Simulation;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;


namespace QuareTix.PVexpress.Deklarationen
{
    public class Prio
    {
        /// <summary>
        /// Parses the Time1 text with Convert.ToDateTime, which uses the current culture, and
        /// returns the seconds since midnight as a string. Only hours and minutes count, so seconds
        /// are dropped. The default "09:00" gives 9*3600 = "32400".
        /// </summary>
        public string Time1_secs
        {
            get
            { 
                var abw1_Uhrzeit1 = Convert.ToDateTime(this.Time1.Value);
                var Time1 = abw1_Uhrzeit1.Hour * 3600 + abw1_Uhrzeit1.Minute * 60;
                string result = Time1.ToString();
                return result;
            }
        }
        /// <summary>
        /// Same conversion for Time2, so the default "16:00" gives 16*3600 = "57600".
        /// </summary>
        public string Time2_secs
        {
            get
            { 
                var abw1_Uhrzeit2 = Convert.ToDateTime(this.Time2.Value);
                var Time2 = abw1_Uhrzeit2.Hour * 3600 + abw1_Uhrzeit2.Minute * 60;
                string result = Time2.ToString();
                return result;
            }
        }


        public ValueClass<string> Time1 { get; set; }
        public ValueClass<string> Time2 { get; set; } 

        public ValueClass<double> SOC1 { get; set; }
        public ValueClass<double> SOC2 { get; set; }

        public ValueClass<double> SOC3 { get; set; }
        public ValueClass<double> SOC4 { get; set; }

        public ValueClass<double> StartLastschwelle { get; set; }
        public ValueClass<double> StoppLastschwelle { get; set; }
        public ValueClass<bool> LastStart { get; set; }

        public Prio()
        {

            // Times are kept as "HH:mm" text and only turned into seconds by Time1_secs and
            // Time2_secs.
            Time1 = new ValueClass<string>("09:00", "Zeitpunkt an dem erstmalig der frei definierte SOC erreichbar sein muss");
            Time2 = new ValueClass<string>("16:00", "Zeitpunkt an dem erstmalig die Bereitschaft bestehen muss, vom SOC Level1 auf SOC Level2 zu springen");

            SOC1 = new ValueClass<double>(50, "Anfänglicher SOC - zu Beginn eines Entladezyklus");
            SOC2 = new ValueClass<double>(30, "Geringster SOC -  zu Beginn eines Entladezyklus");

            SOC3 = new ValueClass<double>(50, "Anfänglicher SOC für SOC Start Wizard - zu Beginn eines Entladezyklus");
            SOC4 = new ValueClass<double>(30, "Geringster SOC für SOC Start Wizard -  zu Beginn eines Entladezyklus");

            // The default start threshold of 3 is set above the default stop threshold of 2.
            StartLastschwelle = new ValueClass<double>(3, "Last-Start für Generator - wird Schwelle überschritten, schaltet sich der Generator ein (kW)");
            StoppLastschwelle = new ValueClass<double>(2, "Last-Stopp für Generator - wird Schwelle durch Abkopplung nicht überschritten, schaltet sich der Generator aus (kW)");
            LastStart = new ValueClass<bool>(true, "Generator wird direkt aktiviert, wenn der SOC zu gering ist (wenn FALSE wird der Generator nur geschaltet, wenn zuvor erfolgreich SOC1- auf SOC2- Level herunter entladen wurde)");



        }
    }

    public class VerbrauchModel
    {
        public enum LastabwurfTypen
        {
            KeinLastabwurf = 0,
            Lastabwurf1 = 1,
            Lastabwurf2 = 2,
        }

        public VerbrauchGruppe KeinPrio { get; private set; }
        public ValueClass<bool> Lastabwurf { get; set; }

        public ValueClass<double> LeistungEingabe { get; set; }
        public ValueClass<bool> LeistungEingebenStattBerechnen { get; set; }
        public VerbrauchGruppe Prio1 { get; private set; }
        public VerbrauchGruppe Prio2 { get; private set; }
        public int SolarAuslegungszeitraum { get; set; }

        public Verbrauchsliste Verbrauch
        {
            // Recomputed on every read by summing the three groups' Priolast lists, so each
            // property below that reads Verbrauch sums them again.
            get { return KeinPrio.Priolast.SumWithThreeLists(Prio1.Priolast, Prio2.Priolast); }
        }
        public double VerbrauchMaxLeistungZeitBerechnet
        {
            get
            {
                // The peak is rounded to one decimal before it is passed on, so a raw maximum of
                // 3.46 is looked up as 3.5.
                double Verbrauchsleistung_PVST_Max_berechnet = Math.Round(Verbrauch.Max(), 1);
                double VerbrauchMaxLeistungZeitBerechnet = Verbrauch.LaengstesIntervallInFolge(Verbrauchsleistung_PVST_Max_berechnet);
                return VerbrauchMaxLeistungZeitBerechnet;
            }
        }

        public double VerbrauchMaxLeistungZeitEingegeben
        {
            get
            {
                // Fixed at 0.5. VerbrauchsleistungMaxZeit uses the same literal instead of reading
                // this property.
                double Verbrauchsleistung_PVST_Max_Zeit_eingegeben = 0.5;
                return Verbrauchsleistung_PVST_Max_Zeit_eingegeben;
            }
        }
        public double VerbrauchsleistungBerechnetMax
        {
            get { return Verbrauch.Max(); }
        }

        public double VerbrauchsleistungMax
        {
            get
            {
                // When manual entry is off, the computed peak is used. Otherwise the entered value
                // is used, which defaults to 1.
                var result = LeistungEingebenStattBerechnen.Value == false ? Verbrauch.Max() : LeistungEingabe.Value;
                return result;
            }
        }

        public double VerbrauchsleistungMaxZeit
        {
            get
            {
                // In manual mode the duration is the fixed 0.5. Otherwise it is the duration
                // computed for the rounded peak.
                var result = LeistungEingebenStattBerechnen.Value == true ? 0.5 : VerbrauchMaxLeistungZeitBerechnet;
                return result;
            }
        }



        // result autonom time
        public double IstAutonomiezeit(double batterieEnergie)
        {
            var battmeanload = Verbrauch.Average();
            // Takes 80% of the battery energy, divides by the mean load and then by 24, and rounds
            // to one decimal. For example, 10 and a mean of 0.5 give 8/0.5/24 = 0.67, which
            // becomes 0.7. A mean of zero returns 0 instead of dividing.
            double result = battmeanload != 0 ? Math.Round((batterieEnergie * 0.8) / battmeanload / 24, 1) : 0;
            return result;

        }



        public VerbrauchModel()
        {
            SolarAuslegungszeitraum = 0;

            Lastabwurf = new ValueClass<bool>(false, "Lastabwurf ein/aus");
            LeistungEingebenStattBerechnen = new ValueClass<bool>(false, "Maximale Verbrauchsleistung selbst eingeben");
            LeistungEingabe = new ValueClass<double>(1, "Eingabe der maximalen Verbrauchsleistung");

            // All three groups must be created here because Verbrauch reads each one's Priolast
            // and would fail if any were null.
            KeinPrio = new VerbrauchGruppe(LastabwurfTypen.KeinLastabwurf);
            Prio1 = new VerbrauchGruppe(LastabwurfTypen.Lastabwurf1);
            Prio2 = new VerbrauchGruppe(LastabwurfTypen.Lastabwurf2);
        }

        public void LoadPrios()
        {
            // The loader receives this instance and fills its groups itself.
            var loader = new QuareTix.PV.SaveAndLoad.LoadDelphiVerbrauch();
            loader.LoadLastAbwurfGruppen(this);
        }


        public void RemovePrios()
        {
            // Only the two shedding groups are zeroed, and KeinPrio is left as it is. The loop
            // count comes from Prio1.Einzelverbraucher, so Prio2's lists and both Lastprofil lists
            // must be at least that long.
            for (int i = 0; i < Prio1.Einzelverbraucher.Count; i++)
            {
                Prio1.Einzelverbraucher[i] = 0;
                Prio2.Einzelverbraucher[i] = 0;


                Prio1.Lastprofil[i] = 0;
                Prio2.Lastprofil[i] = 0;
            }
        }

    }

    public class ZusatzgeneratorModel
    {
        private GeneratorDb2Calc _parameter;
        public double Dauerleistung_GesamtPhasen
        {
            get { return Parameter.AC_RatedPower; }
        }

        public double Dauerstrom
        {
            // Converts rated power times 1000, divided by rated voltage, into current rounded to
            // one decimal. For example, 5 and 230 give 21.7.
            get { return Math.Round(Parameter.AC_RatedPower * 1000 / Parameter.AC_RatedVoltage, 1); }
        }

        public ValueClass<double> Generatorstrom { get; set; }

        public GeneratorDb2Calc Parameter
        {
            get { return _parameter; }
            set
            {
                _parameter = value;
                // Every assignment overwrites Generatorstrom with the derived current, which
                // replaces any value set earlier.
                this.Generatorstrom.Value = this.Dauerstrom;
            }
        }

        public Prio SOCStart { get; set; }

        public ZusatzgeneratorModel()
        {
            SOCStart = new Prio();
            // Generatorstrom must exist before Parameter is assigned, because the Parameter setter
            // writes to it.
            Generatorstrom = new ValueClass<double>(1, "Generatorstrom");
            Parameter = new GeneratorDb2Calc();
        }
    }
}

namespace QuareTix.Source.Deklarationen
{
    /// <summary>
    /// Holds the DataTable passed to the constructor. The Grid setter can replace it later.
    /// </summary>
    public class EconomyGroup
    {
        private DataTable _grid;
        public DataTable Grid
        {
            get { return _grid; }
            set { _grid = value; }
        }

        public EconomyGroup(DataTable Grid)
        {
            this.Grid = Grid;
        }
    }
}
