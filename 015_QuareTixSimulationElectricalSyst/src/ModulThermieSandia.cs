using System;
using System.Runtime.CompilerServices;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// Thermisches Modell des Solamodelles nach Sandia
    internal class ModulThermieSandia : ModulThermie
    {
        #region externe Zugriffsvariablen
        /// Modelltyp für die Konstanten
        internal Int32 modellTyp;
        /// Art der Einbaubedingungen
        internal Int32 einbau;
        #endregion //externe Zugriffsvariablen

        #region Zugriffsvariablen
        /// Konstante a-Wert abhängig von Einbau
        private Double aWert;
        /// Konstante b-Wert abhängig von Einbau
        private Double bWert;
        /// Modultemperaturerhöhung
        private Double deltaT;
        /// Rückseitentemperatur
        private Double tRueckseite;
        /// Güte des Moduls abhängig von Einbaubedingung
        private Int32 guete;
        #endregion //Zugriffsvariablen

        /// Initialisierung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModulThermieSandia(SimulationInfo a)
        {
            info = a;
            // Model type is always set to 1 here; it picks the constant set together with the
            // mounting type.
            modellTyp = 1;
        }
        /// Umrechnung des aktiven Gütenwertes
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Int32 GueteAusEinbau(Int32 a)
        {
            // Mounting indices below 3 give 0, all others give 1.
            if (a < 3)
                return 0;
            else
                return 1;
        }
        /// Initialisierung der Modulsimulation
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void InitialiseParameters()
        {
            // The constants are taken from the mounting type, so einbau must be set before this
            // call.
            guete = GueteAusEinbau(einbau);
            aWert = SandiaModel.GetA(modellTyp, einbau); //a-Wert abhängig von Einbau
            bWert = SandiaModel.GetB(modellTyp, einbau); //b-Wert abhängig von Einbau
            deltaT = SandiaModel.GetDeltaT(modellTyp, einbau); //delta_T abhängig von Einbau
        }
        /// Berechnung der Modultemperatur
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Double CalculateModuleTemperature(out Boolean berechnet, Double g, Double tExt, Double tIni, Double vWind)
        {
            // The result flag is always false here, even though a temperature is returned.
            berechnet = false;
            //Berechnung der Rückseiten- und Modultemperatur
            this.tRueckseite = SandiaModel.GetBackTemperature(g, aWert, bWert, vWind, tExt);
            // Module temperature is taken from the back temperature plus the mounting-dependent
            // deltaT term.
            Double tModul = SandiaModel.GetModuleTemperature(this.tRueckseite, g, deltaT);
            // Returned in kelvin; for example 45 °C gives 318.15.
            return (tModul + 273.15);
        }
    }
}
