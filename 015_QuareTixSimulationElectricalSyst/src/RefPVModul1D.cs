/*
 * Models a photovoltaic module sub-component with a one-diode characteristic. The constructor
 * creates the parameters and the RefPVModul. InitialiseThermics builds the module's thermal model.
 * InitialiseElectric either computes the diode model parameters or copies them from the parameter
 * fields, then derives two current ratios. Simulate samples ten points of the current-voltage
 * curve at the temperature and irradiance held by Modul, finds the maximum power point, scales it
 * by cell and string counts and writes the results back to Modul. GetI and GetU interpolate on the
 * unscaled curve from the latest Simulate call, so they need Simulate to have run first.
 */
using QuareTix;
using QuareTix.Simulation;
using System;
// Verwendet das "Main" Namespace von "QuareTix.Simulation"
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
    // ZIEL: Eine Subkomponente, die für die Berechnung von PV-Modulen eingesetzt werden kann.

    /// <summary>
    /// Eine Subcomponente zur Simulation einer PV-Anlage
    /// </summary>
    public class RefPVModul1D : SubComponent, IRefModul
    {



        /// <summary>
        /// Parametrierfenster: Angabe der Anzahl der SZellen eines Moduls
        /// </summary>
        public Parameter<double> NrOfCells;
        /// <summary>
        /// Parametrierfenster: Angabe der Anzahl der Module, die in Reihe geschaltet sind.
        /// </summary>
        public Parameter<double> NrOfStrings;
        /// <summary>
        /// Parametrierfenster: Angabe der spektischen Energielücke des Materials der das Modul besteht.
        /// </summary>
        public Parameter<double> EGap;
        /// <summary>
        /// Angabe des Parameters C1
        /// </summary>
        public Parameter<double> C1;
        /// <summary>
        /// Angabe des Parameters C2
        /// </summary>
        public Parameter<double> C2;
        /// <summary>
        /// M feeds both the parameter calculation and, on each Simulate, GetGamma and Iterate. Cs,
        /// RsSTC, RpSTC and IphSTC are copied into ModelParameter only when
        /// Modul.ParameterBerechnen is false.
        /// </summary>
        public Parameter<double> M;
        public Parameter<double> Cs;
        public Parameter<double> RsSTC;
        public Parameter<double> RpSTC;
        public Parameter<double> IphSTC;
        /// <summary>
        /// Tini, Einbau and ThermMod become the thermal model's reserveValue, mountingType and
        /// calculationMode in InitialiseThermics.
        /// </summary>
        public Parameter<double> Tini;
        public Parameter<int> Einbau;
        public Parameter<string> ThermMod;
        /// <summary>
        /// Parametrierfenster: Angabe de rZahl des Absorptionsfaktor;
        /// </summary>
        public Parameter<double> Alpha;
        /// <summary>
        /// Parametrierfenster: Angabe der Zahl des Emmissionsfaktor
        /// </summary>
        public Parameter<double> Epsilon;
        /// <summary>
        /// Heat capacity, mass and area for the thermal model; the efficiency in Simulate divides
        /// by Modul.Area instead of ModFl.
        /// </summary>
        public Parameter<double> ModKap;
        public Parameter<double> ModMasse;
        public Parameter<double> ModFl;

        /// <summary>
        /// Assigned once in the constructor through Modul; every other method reaches the module
        /// state through that property.
        /// </summary>
        RefPVModul m_Module = null;
        /// <summary>
        /// m_k3 and m_factor are fixed by InitialiseElectric, while m_rp is recomputed from the
        /// irradiance on each Simulate.
        /// </summary>
        double m_k3, m_factor, m_rp;
        /// <summary>
        /// Recreated on each Simulate, one column per curve point, before any cell or string
        /// scaling: row ISC holds currents, row UOC the matching voltages and row IUP their
        /// products.
        /// </summary>
        double[,] m_uocisc;
        /// <summary>
        /// Result vector indexed by U, I, PMAXU, PMAXI, PMAX, P and UREL; Simulate does not write
        /// slot RESERVED.
        /// </summary>
        double[] m_out;

        /// <summary>
        /// Number of curve points; Simulate splits the sampling at NrOfUOCItems / 2, which is 5.
        /// </summary>
        private const int NrOfUOCItems = 10;

        /// <summary>
        /// Slot indices into m_out.
        /// </summary>
        private const int PMAXI = 3;
        private const int PMAXU = 2;
        private const int PMAX = 4;
        private const int U = 0;
        private const int I = 1;
        private const int UREL = 6;
        private const int P = 5;
        private const int RESERVED = 7;
        /// <summary>
        /// Row indices into m_uocisc.
        /// </summary>
        private const int ISC = 0;
        private const int UOC = 1;
        private const int IUP = 2;
        /// <summary>
        /// Passed to CalcutateStandardParameters; Simulate passes the literal 3 to GetTheta.
        /// </summary>
        private const double Theta = 3;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        /// <param name="parent">Referenz auf das "Vater"-Objekt</param>
        /// <param name="name">Name der Komponente laut Modell</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public RefPVModul1D(Component parent, string name)
            : base(parent, name)
        {
            // "Anforderungsschuttz"
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            NrOfCells = new Parameter<double>(this, "Number of cells per stack", NumberOff.Instance);
            NrOfStrings = new Parameter<double>(this, "Number of stacks/strings", NumberOff.Instance);
            EGap = new Parameter<double>(this, "Bandgap energy", EnergyContext.Instance);
            C1 = new Parameter<double>(this, "C1", CurrentContext.Instance);
            C2 = new Parameter<double>(this, "C2", CurrentContext.Instance);
            M = new Parameter<double>(this, "M", CurrentContext.Instance);
            Cs = new Parameter<double>(this, "Cs", CurrentContext.Instance);
            RsSTC = new Parameter<double>(this, "RsSTC", Resistance.Instance);
            RpSTC = new Parameter<double>(this, "RpSTC", Resistance.Instance);
            IphSTC = new Parameter<double>(this, "IphSTC", CurrentContext.Instance);
            Einbau = new Parameter<int>(this, "Einbau", IndikatorNumber.Instance);
            ThermMod = new Parameter<string>(this, "Thermisches Model", IndikatorString.Instance);
            Alpha = new Parameter<double>(this, "Alpha");
            Epsilon = new Parameter<double>(this, "Epsilon");
            ModKap = new Parameter<double>(this, "Wärmekapazität");
            ModMasse = new Parameter<double>(this, "Masse");
            ModFl = new Parameter<double>(this, "Fläche");
            Tini = new Parameter<double>(this, "Initialtemperatur");

            // Created last, with both the parent and this sub-component, so Modul exists before
            // any Initialise call.
            Modul = new RefPVModul(parent, this, name);
        }

        public RefPVModul Modul
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]get { return m_Module; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]set { m_Module = value; }
        }

        /// <summary>
        /// Methode zur Berechnung der Parameter des exponentiellen Modells des passenden Moduls.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public void CalculateParameters()
        {
            // Temperature coefficient as percent of the reference current, e.g. dI_dT 0.004 and
            // I0STC 8 give 0.05.
            double W = Modul.dI_dT.Value / Modul.I0STC.Value * 100;
            IU1DiodeModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, W, NrOfCells.Value, NrOfStrings.Value, M.Value, EGap.Value, Theta);
        }

        /// <summary>
        /// Initialisierungsfunktion
        /// </summary>
        /// <param name="info">Referenz auf das SimulationInfo-Objekt</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public void Initialise(SimulationInfo info)
        {
            // Thermal model first, then the electrical parameters.
            InitialiseThermics(info);
            InitialiseElectric();
        }



        /// <summary>
        /// Initialisierungsfunktion
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public void InitialiseElectric()
        {

            // Both reference currents are corrected by the manufacturer deviation before they feed
            // m_k3 and m_factor below.
            Modul.I0Aktuell = Modul.KorrigiereUmFaktor(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppAktuell = Modul.KorrigiereUmFaktor(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);

            // Either the model parameters come from CalculateParameters and are printed to the
            // console, or they are copied from the parameter fields.
            if (Modul.ParameterBerechnen)
            {
                CalculateParameters();
                Console.WriteLine("Parameter C1 = " + IU1DiodeModel.ModelParameter.C1);
                Console.WriteLine("Parameter C2 = " + IU1DiodeModel.ModelParameter.C2);
                Console.WriteLine("Parameter Cs = " + IU1DiodeModel.ModelParameter.Cs);
                Console.WriteLine("Parameter RsSTC = " + IU1DiodeModel.ModelParameter.RsSTC);
                Console.WriteLine("Parameter RpSTC = " + IU1DiodeModel.ModelParameter.RpSTC);
            }
            else
            {
                IU1DiodeModel.ModelParameter.C1 = C1.Value;
                IU1DiodeModel.ModelParameter.C2 = C2.Value;
                IU1DiodeModel.ModelParameter.Cs = Cs.Value;
                IU1DiodeModel.ModelParameter.RsSTC = RsSTC.Value;
                IU1DiodeModel.ModelParameter.RpSTC = RpSTC.Value;
                IU1DiodeModel.ModelParameter.IphSTC = IphSTC.Value;
            }
            // Runs after the branch because m_factor divides by the IphSTC now held in
            // ModelParameter. m_k3 is the ratio of the two corrected currents, e.g. 7.5 / 8 =
            // 0.9375.
            m_k3 = (Modul.ImppAktuell / Modul.I0Aktuell);
            m_factor = Modul.I0Aktuell / NrOfStrings.Value / IU1DiodeModel.ModelParameter.IphSTC;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]public void InitialiseThermics(SimulationInfo info)
        {
            // Replaces any earlier thermal model with one built from the current parameter values.
            Modul.modulThermie = new ModulThermieKlassisch(info)
            {
                mountingType = Einbau.Value,
                calculationMode = ThermMod.Value,
                absorptance = Alpha.Value,
                emissivity = Epsilon.Value,
                specificHeatCapacity = ModKap.Value,
                moduleMass = ModMasse.Value,
                moduleArea = ModFl.Value,
                reserveValue = Tini.Value
            };
            // Must follow construction so the model can use the values set in the initializer.
            Modul.modulThermie.InitialiseParameters();
        }

        /// <summary>
        /// Simulate-Funktion: Anteil, der die elektrische Leistung berechnet
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public void Simulate()
        {
            // Fresh arrays on every call; PMAX starts at 0 so the maximum search below begins from
            // zero power.
            m_uocisc = new double[3, NrOfUOCItems];
            m_out = new double[8];
            m_out[PMAX] = 0;
            double tModul = Modul.mTmodul.Value;
            double ee = Modul.einstrahlung;

            // Converts the band gap from electronvolts to joules using the elementary charge.
            double Eg = EGap.Value * 1.602176565e-19;


            double Ut = IUDiodeModel.GetThermalVoltage(tModul);
            double I_ph = IUDiodeModel.GetPhotoCurrent(ee, tModul, IU1DiodeModel.ModelParameter.C1, IU1DiodeModel.ModelParameter.C2);
            double theta = IUDiodeModel.GetTheta(tModul, 3);
            double gamma = IUDiodeModel.GetGamma(tModul, Eg, M.Value);
            double I0 = IUDiodeModel.GetSaturationCurrent(IU1DiodeModel.ModelParameter.Cs, theta, gamma);
            double Uoc = IUDiodeModel.GetUoc(I_ph, I0, Ut);

            // Parallel resistance scales inversely with irradiance: at 1000 it equals RpSTC, at
            // 500 it doubles, and at 0 the double division gives infinity.
            m_rp = IU1DiodeModel.ModelParameter.RpSTC * 1000 / ee;

            //[1] Berechnung für U==0
            m_uocisc[ISC, 0] = 0;
            // Point 0 is the zero-current point, solved with the open-circuit estimate Uoc as
            // starting value.
            m_uocisc[UOC, 0] = IU1DiodeModel.Iterate(m_uocisc[ISC, 0], Uoc, Ut, I_ph, I0,
                                               M.Value, IU1DiodeModel.ModelParameter.RsSTC, m_rp);
            // Iterative Berechnung für u > 0 bis Knick im Verlauf (ansteigende Sinus-Werte)
            for (int i = 2; i <= NrOfUOCItems / 2; i++)
            {
                // Currents rise along a sine quarter, e.g. i = 2 gives sin(0.2π) ≈ 0.588 and i = 5
                // gives 1, reaching I_ph * m_factor * m_k3 at column 4.
                m_uocisc[ISC, i - 1] = System.Math.Sin((double)i / (NrOfUOCItems) * System.Math.PI) * I_ph * m_factor * m_k3;
                // Each point starts the iteration from the previous column's voltage.
                m_uocisc[UOC, i - 1] = IU1DiodeModel.Iterate(m_uocisc[ISC, i - 1], m_uocisc[UOC, i - 2], Ut, I_ph, I0,
                                                      M.Value, IU1DiodeModel.ModelParameter.RsSTC, m_rp);
            }
            // Iterative Berechnung für u > 0 bis Knick im Verlauf (abfallende Sinus-Werte)
            for (int i = NrOfUOCItems / 2 + 1; i <= NrOfUOCItems; i++)
            {
                // Second half climbs from the m_k3 level to the full level, e.g. i = 10 gives m_k3
                // + (1 - m_k3) = 1, so column 9 holds I_ph * m_factor.
                m_uocisc[ISC, i - 1] = (I_ph * m_factor * m_k3) + ((System.Math.Sin((double)(i - (NrOfUOCItems / 2)) / (NrOfUOCItems) * System.Math.PI)) * I_ph * m_factor * (1 - m_k3));
                m_uocisc[UOC, i - 1] = IU1DiodeModel.Iterate(m_uocisc[ISC, i - 1], m_uocisc[UOC, i - 2], Ut, I_ph, I0,
                                                      M.Value, IU1DiodeModel.ModelParameter.RsSTC, m_rp);
            }

            for (int i = 1; i <= NrOfUOCItems; i++)
            {
                m_uocisc[IUP, i - 1] = m_uocisc[ISC, i - 1] * m_uocisc[UOC, i - 1];
                // Strict comparison keeps the first of equal maxima; if no product is positive,
                // PMAXI, PMAXU and PMAX stay 0.
                if (m_uocisc[IUP, i - 1] > m_out[PMAX])
                {
                    m_out[PMAXI] = m_uocisc[ISC, i - 1];
                    m_out[PMAXU] = m_uocisc[UOC, i - 1];
                    m_out[PMAX] = m_uocisc[IUP, i - 1];
                }
            }
            m_out[I] = I_ph * NrOfStrings.Value * m_factor;
            m_out[U] = m_uocisc[UOC, 0];

            // With 60 cells and 2 strings, voltages scale by 30, current by 2 and power by 60, so
            // PMAXU * PMAXI still equals PMAX.
            m_out[U] = m_out[U] * NrOfCells.Value / NrOfStrings.Value;
            m_out[PMAXU] = m_out[PMAXU] * NrOfCells.Value / NrOfStrings.Value;
            m_out[PMAXI] = m_out[PMAXI] * NrOfStrings.Value;
            m_out[PMAX] = m_out[PMAX] * NrOfCells.Value;
            //Wirkungsgrad
            m_out[UREL] = m_out[PMAX] / (Modul.Area.Value * ee);

            //Faktor zwischen MPP/STC
            m_out[P] = m_out[PMAX] / (m_out[U] * m_out[I]);

            // Publishes the scaled open-circuit and short-circuit values and the maximum power
            // point to Modul.
            Modul.UocAktuell = m_out[U];
            Modul.IscAktuell = m_out[I];
            Modul.spannung = m_out[PMAXU];
            Modul.strom = m_out[PMAXI];

        }

        /// <summary>
        /// Berechnet den Stromwert bei gegebener Spannung aufgrund des Iterationsergebnis
        /// </summary>
        /// <param name="u">Gegebene Spannung, für die der Stromwert ermittelt werden soll</param>
        /// <returns>Zugehöriger Stromwert</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public double GetI(double u)
        {
            // Returns 0 if u is not above any stored voltage.
            double i = 0;
            for (int idx = 0; idx < NrOfUOCItems; idx++)
            {
                // Stops at the first column whose voltage is below u. Column 0 borrows the slope
                // of the segment from column 0 to column 1, so u above the zero-current voltage is
                // extrapolated.
                if (u > m_uocisc[UOC, idx])
                {
                    //berechnung durch Funktion der Gerade Uoc größer als Uoc im Array
                    int k = idx > 0 ? idx : 1;
                    i = m_uocisc[ISC, idx] + ((m_uocisc[ISC, k] - m_uocisc[ISC, k - 1]) / (m_uocisc[UOC, k] - m_uocisc[UOC, k - 1])) * (u - m_uocisc[UOC, idx]);
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// Berechnet den Spannungswert bei gegebenem Strom aufgrund des Iterationsergebnis
        /// </summary>
        /// <param name="i">Gegebener Strom, für den der Spannungswert ermittelt werden soll</param>
        /// <returns>Zugehöriger Spannungswert</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public double GetU(double i)
        {
            // Returns 0 if i is not above any current in columns 0 to 8, which includes every i up
            // to 0.
            double u = 0;

            //von oben durch Array suchen
            for (int idx = NrOfUOCItems - 2; idx >= 0; idx--)
            {
                // Scans down from column 8 so idx + 1 stays in range; a current above column 8 is
                // extrapolated along the last segment.
                if (i > m_uocisc[ISC, idx])
                {
                    //berechnung durch Funktion der Gerade i größer als isc im Array
                    u = (m_uocisc[UOC, idx]) + ((m_uocisc[UOC, idx + 1] - m_uocisc[UOC, idx]) / (m_uocisc[ISC, idx + 1] - m_uocisc[ISC, idx])) * (i - m_uocisc[ISC, idx]);
                    break;
                }
            }

            return u;
        }
    }
}
