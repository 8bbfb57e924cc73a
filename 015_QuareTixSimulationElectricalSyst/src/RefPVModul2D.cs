/*
 * Models a photovoltaic module with two diodes as a sub-component used by PVGenerator, and owns a
 * RefPVModul that holds the module's rated data and its current state. Initialise first sets up
 * the thermal model on that module, then fills IU2DiodesModel.ModelParameter, either computed from
 * rated data or copied from this class's parameters. Simulate then uses the radiation and module
 * temperature to build a ten-point current–voltage curve, finds the point of maximum power, scales
 * it to the module and writes Uoc, Isc, voltage and current back to Modul. GetI and GetU
 * interpolate on that curve, so they need a preceding Simulate call with radiation above 1.
 */
using System;
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    public class RefPVModul2D : SubComponent, IRefModul
    {
        // Parameter
        public Parameter<double> NrOfCells; // Anzahl Zellenreihen am Modul
        public Parameter<double> NrOfStrings; // Anzahl paralleler Strings am Modul
        public Parameter<double> EGap; // Gap Energy [eV]
        public Parameter<double> C1, C2, M1, M2, Cs1, Cs2, RsSTC, RpSTC, IphSTC;
        public Parameter<double> Tini; // Initialwert of initial module temperature [TK]
        public Parameter<double> Alpha; // Aufnahmekoeffizient der Sonnenstrahlung
        public Parameter<double> Epsilon; // Emmissionskoeffizient der infraroten Strahlung
        public Parameter<double> ModKap; // Wärmekapazität des Modules mit Belag pro Fläche J/(m²K)
        public Parameter<double> ModMasse; // Masse des Modules
        public Parameter<double> ModFl; // Fläche des Modules
        public Parameter<int> Einbau; // Einbauartnummer nach VDI 4640
        public Parameter<string> ThermMod; // Thermisches Model.  0: Thermisch nicht aktiv, 1: Ambientemp + (NOCT-20)*GT/800 W/m2, 2: Klassisch mit Verlusten, 3: Einbautabelle nach VDI 4640

        // Verschaltung
        RefPVModul refModul;
        /// <summary>
        /// ImppSTC / I0STC; for example 8 A / 8.5 A ≈ 0.94. It places the curve points below the
        /// maximum-power current.
        /// </summary>
        double mppCurrentRatio;
        /// <summary>
        /// I0STC / NrOfStrings / IphSTC, used to scale the model photocurrent to one string's
        /// current.
        /// </summary>
        double currentScaling;
        /// <summary>
        /// Named indices for the curve rows and result slots that Simulate addresses with literal
        /// numbers: result 0 Uoc, 1 Isc, 2 Umpp, 3 Impp, 4 Pmpp, 5 fill factor, 6 efficiency; row 0
        /// current, 1 voltage, 2 power.
        /// </summary>
        private const int CurvePointCount = 10;
        private const int ResultUoc = 0;
        private const int ResultIsc = 1;
        private const int ResultUmpp = 2;
        private const int ResultImpp = 3;
        private const int ResultPmpp = 4;
        private const int ResultFillFactor = 5;
        private const int ResultEfficiency = 6;
        private const int ResultSpare = 7;
        private const int RowCurrent = 0;
        private const int RowVoltage = 1;
        private const int RowPower = 2;
        /// <summary>
        /// Kappa2 is always set to 2.5. Kappa1 is set to 3.0 only when the parameters are copied
        /// rather than computed.
        /// </summary>
        private const double Kappa1Default = 3.0;
        private const double Kappa2Default = 2.5;
        /// <summary>
        /// Recomputed on every Simulate call from RpSTC and the current radiation.
        /// </summary>
        double parallelResistance;
        /// <summary>
        /// Rows hold current, voltage and power, with 10 points each. The array is null until the
        /// first Simulate call with radiation above 1.
        /// </summary>
        double[,] iuCurve;
        double[] results;
        RefPVModul modul;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RefPVModul2D(Component parent, string name) : base(parent, name)
        {
            // Registers PVGenerator as a component type that uses this class.
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            NrOfCells = new Parameter<double>(this, ("Qm34jsZqJg"), NumberOff.Instance);
            NrOfStrings = new Parameter<double>(this, ("r8B40cpSc9"), NumberOff.Instance);
            EGap = new Parameter<double>(this, ("b4b4cLDkAP"), EnergyContext.Instance);
            C1 = new Parameter<double>(this, ("owz4UyRXaG"), CurrentContext.Instance);
            C2 = new Parameter<double>(this, ("aUq4iIJeZ4"), CurrentContext.Instance);
            M1 = new Parameter<double>(this, ("TZX4WhfpOX"), CurrentContext.Instance);
            M2 = new Parameter<double>(this, ("HkCEdZ0iJQ"), CurrentContext.Instance);
            Cs1 = new Parameter<double>(this, ("D2hoD4I8dE"), CurrentContext.Instance);
            Cs2 = new Parameter<double>(this, ("uKGVe0htgo"), CurrentContext.Instance);
            RsSTC = new Parameter<double>(this, ("zaIgLkEsgj"), Resistance.Instance);
            RpSTC = new Parameter<double>(this, ("r2B4Ngi3iw"), Resistance.Instance);
            IphSTC = new Parameter<double>(this, ("Ey04TKa8RC"), CurrentContext.Instance);
            Einbau = new Parameter<int>(this, "ZasTSeUIzx", IndikatorNumber.Instance);
            ThermMod = new Parameter<string>(this, "XV14DHxemF", IndikatorString.Instance);

            Alpha = new Parameter<double>(this, ("lzm4GI3Mtr"));
            Epsilon = new Parameter<double>(this, ("EYh4CGvKmS"));
            ModKap = new Parameter<double>(this, ("jmk4tSRUsd"));
            ModMasse = new Parameter<double>(this, ("k4x4P85lNq"));
            ModFl = new Parameter<double>(this, ("jMe4w6PtQ4"));
            Tini = new Parameter<double>(this, ("MoQ4eeU9E7"));
            // The owned RefPVModul receives the parent, this sub-component and the same name.
            Modul = new RefPVModul(parent, this, name);

        }
        public RefPVModul Modul
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return modul;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                modul = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateParameters()
        {
            // The current coefficient is made relative to I0STC and multiplied by 100. The voltage
            // coefficient is made relative to U0STC without that factor.
            double dI_dT = (Modul.dI_dT.Value) / Modul.I0STC.Value * 100;
            double dU_dT = Modul.dU_dT.Value / Modul.U0STC.Value;
            IU2DiodesModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, dU_dT, dI_dT, NrOfCells.Value, NrOfStrings.Value, M1.Value, M2.Value, EGap.Value, Kappa1Default, Kappa2Default);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Initialise(SimulationInfo info)
        {
            // Thermodynamisches Modell initialisieren
            InitialiseThermics(info);
            // Elektrisches Modell initialisieren
            InitialiseElectric();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitialiseElectric()
        {
            // The currents used during the run are the rated values corrected by the manufacturer
            // deviation factor.
            Modul.I0Aktuell = Modul.KorrigiereUmFaktor(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppAktuell = Modul.KorrigiereUmFaktor(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);

            // IUDiodeModelParameters abhängig von Modultyp einstellen
            if (Modul.ParameterBerechnen)
            {
                // Computed parameters are printed to the console so they can be checked.
                CalculateParameters();
                Console.WriteLine(("C1: ") + (IU2DiodesModel.ModelParameter.C1));
                Console.WriteLine(("C2: ") + (IU2DiodesModel.ModelParameter.C2));
                Console.WriteLine(("Cs1:") + (IU2DiodesModel.ModelParameter.Cs1));
                Console.WriteLine(("Cs2:") + (IU2DiodesModel.ModelParameter.Cs2));

                Console.WriteLine(("RsSTC: ") + (IU2DiodesModel.ModelParameter.RsSTC));
                Console.WriteLine(("RpSTC: ") + (IU2DiodesModel.ModelParameter.RpSTC));
                Console.WriteLine(("Kappa1: ") + (IU2DiodesModel.ModelParameter.Kappa1));

            }
            else
            {
                // Copies the configured diode-model parameters one to one into the shared model
                // parameters.
                IU2DiodesModel.ModelParameter.Kappa1 = Kappa1Default;
                IU2DiodesModel.ModelParameter.C1 = C1.Value;
                IU2DiodesModel.ModelParameter.C2 = C2.Value;
                IU2DiodesModel.ModelParameter.Cs1 = Cs1.Value;
                IU2DiodesModel.ModelParameter.Cs2 = Cs2.Value;

                IU2DiodesModel.ModelParameter.RsSTC = RsSTC.Value;
                IU2DiodesModel.ModelParameter.RpSTC = RpSTC.Value;
                IU2DiodesModel.ModelParameter.IphSTC = IphSTC.Value;
            }
            // Set after both branches, so Kappa2 always ends as the default.
            IU2DiodesModel.ModelParameter.Kappa2 = Kappa2Default;

            mppCurrentRatio = Modul.ImppSTC.Value / Modul.I0STC.Value;
            // Reads IphSTC after the branch above, so it uses whichever value that branch left. A
            // zero NrOfStrings or IphSTC makes this infinite or NaN under double arithmetic.
            currentScaling = Modul.I0STC.Value / NrOfStrings.Value / IU2DiodesModel.ModelParameter.IphSTC;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitialiseThermics(SimulationInfo info)
        {
            //Ein Thermisches Modell in diesem Modul wird mit der Instanziierung ausgewählt
            Modul.modulThermie = new ModulThermieKlassisch(info)
            {mountingType = Einbau.Value, calculationMode = ThermMod.Value, absorptance = Alpha.Value,
            emissivity = Epsilon.Value, specificHeatCapacity = ModKap.Value, moduleMass = ModMasse.Value,
             moduleArea = ModFl.Value, reserveValue = Tini.Value};
            Modul.modulThermie.InitialiseParameters();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Simulate()
        {
            // Wenn das Modul nicht mit Strahlung beaufschlagt ist, werden keine Berechnungen durchgeführt
            if (Modul.einstrahlung > 1)
            {
                // Fresh arrays on each call, so no points or maximum carry over from an earlier
                // step.
                iuCurve = new double[3, 10];
                results = new double[8];
                results[4] = 0;
                // Parameterberechnung.
                double bandgap_si_J = IUDiodeModel.GetBandgapSiliciumInJoule(298.15);
                // Converts the bandgap at 298.15 K from joules to electronvolts by dividing by the
                // elementary charge.
                double bandgap_si_eV = bandgap_si_J / 1.602176565e-19;
                double thermal_voltage_conres = IUDiodeModel.GetThermalVoltage(Modul.mTmodul.Value);    // thermalVoltage_semicon

                double photoCurrent = IUDiodeModel.GetPhotoCurrent(Modul.einstrahlung, Modul.mTmodul.Value, IU2DiodesModel.ModelParameter.C1, IU2DiodesModel.ModelParameter.C2);

                double alpha1 = IUDiodeModel.GetTheta(Modul.mTmodul.Value, IU2DiodesModel.ModelParameter.Kappa1);
                double alpha2 = IUDiodeModel.GetTheta(Modul.mTmodul.Value, IU2DiodesModel.ModelParameter.Kappa2);
                double gamma1 = IUDiodeModel.GetGamma(Modul.mTmodul.Value, bandgap_si_J, M1.Value);
                double gamma2 = IUDiodeModel.GetGamma(Modul.mTmodul.Value, bandgap_si_J, M2.Value);
                double thermalVoltage298 = IUDiodeModel.GetThermalVoltage(298.15);
                // Saturation current reference, derived from the rated open-circuit voltage and
                // the corrected current at 298.15 K.
                double Is0 = IUDiodeModel.GetIs0(Modul.U0STC.Value, (Modul.I0Aktuell), NrOfCells.Value, NrOfStrings.Value, thermalVoltage298);
                double Is = IUDiodeModel.GetIs(Is0, Modul.mTmodul.Value, bandgap_si_eV, thermal_voltage_conres);
                // Leerlaufspannung abhängig von der Einstrahlung
                double uoc = IUDiodeModel.GetUoc(photoCurrent, Is, thermal_voltage_conres);
                double saturation1 = IUDiodeModel.GetSaturationCurrent(IU2DiodesModel.ModelParameter.Cs1, alpha1, gamma1);
                double saturation2 = IUDiodeModel.GetSaturationCurrent(IU2DiodesModel.ModelParameter.Cs2, alpha2, gamma2);

                // Rp grows inversely with radiation. At 500, the factor 1000/500 = 2 doubles
                // RpSTC; in the computed-parameter branch the exponent 0.25 gives 2^0.25 ≈ 1.19
                // instead.
                parallelResistance = IU2DiodesModel.ModelParameter.RpSTC * System.Math.Pow((1000 / Modul.einstrahlung), 1d);
                double i9 = 1;
                if (Modul.ParameterBerechnen)
                {
                    // Linear between 0.98 at zero radiation and 1.0 at 1000; for example, 500
                    // gives 0.99.
                    i9 = .98 + (1 - .98) / (1000 - 0) * Modul.einstrahlung;
                    parallelResistance = IU2DiodesModel.ModelParameter.RpSTC * System.Math.Pow((1000 / Modul.einstrahlung), 0.25);
                }
                // Leerlaufspannung
                iuCurve[0, 0] = 0;
                // The first point has zero current, and its voltage is iterated starting from uoc,
                // giving the open-circuit voltage.
                iuCurve[1, 0] = IU2DiodesModel.Iterate(iuCurve[0, 0], uoc, thermal_voltage_conres, photoCurrent, saturation1, saturation2, IU2DiodesModel.ModelParameter.RsSTC, parallelResistance, M1.Value, M2.Value);

                for (int i = 2; i <= 5; i++)
                {
                    // Points 2–5 rise along a quarter sine up to the maximum-power current. For i
                    // = 2, sin(0.2π) ≈ 0.588 of it; for i = 5, sin(0.5π) = 1 reaches it. Each
                    // voltage iteration starts from the previous point's voltage.
                    iuCurve[0, i - 1] = System.Math.Round(System.Math.Sin(i / 10d * System.Math.PI) * photoCurrent * currentScaling * mppCurrentRatio, 3);
                    iuCurve[1, i - 1] = IU2DiodesModel.Iterate(iuCurve[0, i - 1], iuCurve[1, i - 2], thermal_voltage_conres, photoCurrent, saturation1, saturation2, IU2DiodesModel.ModelParameter.RsSTC, parallelResistance, M1.Value, M2.Value);
                }

                for (int i = 6; i <= 10; i++)
                {
                    // Points 6–10 add the remaining current on top of the maximum-power current.
                    // At i = 10, sin(0.5π) = 1 gives the full scaled photocurrent.
                    iuCurve[0, i - 1] = System.Math.Round(photoCurrent * currentScaling * mppCurrentRatio + System.Math.Sin((i - 5) / 10d * System.Math.PI) * photoCurrent * currentScaling * (1 - mppCurrentRatio), 3);
                    iuCurve[1, i - 1] = IU2DiodesModel.Iterate(iuCurve[0, i - 1], iuCurve[1, i - 2], thermal_voltage_conres, photoCurrent, saturation1, saturation2, IU2DiodesModel.ModelParameter.RsSTC, parallelResistance, M1.Value, M2.Value);
                }

                for (int i = 1; i <= 10; i++)
                {
                    iuCurve[2, i - 1] = iuCurve[0, i - 1] * iuCurve[1, i - 1];
                    // The maximum starts at 0, so only a point with positive power is taken. On
                    // equal power the earlier point is kept.
                    if (iuCurve[2, i - 1] > results[4])
                    {
                        results[3] = iuCurve[0, i - 1];
                        results[2] = iuCurve[1, i - 1];
                        results[4] = iuCurve[2, i - 1];
                    }
                }

                // Short-circuit current for all strings, taken from the photocurrent rather than
                // from the curve and scaled by i9.
                results[1] = photoCurrent * NrOfStrings.Value * currentScaling * i9; // Das Abgreifen der früheren Stromausbeute ist nicht genau korrekt, aber für kristalline Module passt es auch nicht schlecht.
                results[0] = iuCurve[1, 0];
                // Voltages scale by cells per string, current by strings times i9, and power by
                // the cell count.
                results[0] = results[0] * NrOfCells.Value / NrOfStrings.Value;
                results[2] = results[2] * NrOfCells.Value / NrOfStrings.Value;
                results[3] = results[3] * NrOfStrings.Value * i9;
                results[4] = results[4] * NrOfCells.Value;

                // Efficiency is Pmpp over area times radiation; fill factor is Pmpp over Uoc times
                // Isc.
                results[6] = results[4] / (Modul.Area.Value * Modul.einstrahlung);
                results[5] = results[4] / (results[0] * results[1]);

                Modul.UocAktuell = results[0];
                Modul.IscAktuell = results[1];
                Modul.spannung = results[2];
                Modul.strom = results[3];

                // Skalierung für 1 Zelle
                for (int i = 0; i < (10); i++)
                {
                    // Rescales the stored curve with the same factors as the results, so GetI and
                    // GetU return values on that scale.
                    iuCurve[0, i] *= NrOfStrings.Value;
                    iuCurve[1, i] *= NrOfCells.Value / NrOfStrings.Value;
                    iuCurve[2, i] = iuCurve[0, i] * iuCurve[1, i];
                }
                Console.WriteLine(Modul.UocAktuell + (" / ") + Modul.IscAktuell + (" / ") + Modul.spannung + (" / ") + Modul.strom);
            }
            else
            {
                // Without radiation, all module outputs are reset to zero instead of keeping the
                // previous step's values.
                Modul.UocAktuell = 0;
                Modul.IscAktuell = 0;
                Modul.spannung = 0;
                Modul.strom = 0;
            }

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetI(double u)
        {
            double i = 0;
            if (Modul.einstrahlung > 1)
            {
                // Takes the first point after the first whose voltage lies below u and
                // interpolates along the segment to its predecessor. If u exceeds none, the result
                // stays 0.
                for (int j = 1; j < 10; j++)
                {
                    if (u > iuCurve[1, j])
                    {
                        // Example: with points (I = 2, U = 30) and (I = 3, U = 28), u = 29 gives 3
                        // + (1 / −2) · (29 − 28) = 2.5.
                        i = iuCurve[0, j] + (iuCurve[0, j] - iuCurve[0, j - 1]) / (iuCurve[1, j] - iuCurve[1, j - 1]) * (u - iuCurve[1, j]);
                        break;
                    }
                }
            }
            else
            {
                i = 0;
            }
            return i;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetU(double i)
        {
            double u = 0;
            if (Modul.einstrahlung > 1)
            {
                // The search scans from the highest current downwards and interpolates between the
                // first point below i and the point after it.
                for (int j = 8; j >= 0; j--)
                {
                    if (i > iuCurve[0, j])
                    {
                        // Example: with points (I = 2, U = 30) and (I = 3, U = 28), i = 2.5 gives
                        // 30 + (−2 / 1) · 0.5 = 29. If i exceeds no point's current, u stays 0.
                        u = iuCurve[1, j] + (iuCurve[1, j + 1] - iuCurve[1, j]) / (iuCurve[0, j + 1] - iuCurve[0, j]) * (i - iuCurve[0, j]);
                        break;
                    }
                }
            }
            else
            {
                u = 0;
            }
            return u;
        }
    }
}
