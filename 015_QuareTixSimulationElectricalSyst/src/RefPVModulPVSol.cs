/*
 * Models a PV module's electrical behaviour with PVSolModel. Initialise first builds a
 * ModulThermieKlassisch from the thermal parameters. It then settles the TL values, computing them
 * when U0TL is not positive and otherwise taking them from the parameters, scales currents by
 * Modul.Herstellerabweichung, and derives irradiance and fill-factor coefficients. Simulate reads
 * Modul.einstrahlung and Modul.mTmodul and writes the open-circuit, short-circuit and MPP values
 * into Modul, followed by curve and diode coefficients. GetI, GetU and their linear and iterative
 * variants use only what the last Simulate left, so they must be called after it.
 */
using System;
using System.Runtime.CompilerServices;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class RefPVModulPVSol : SubComponent, IRefModul
    {
        #region Parameter

        /// <summary>
        /// Irradiance paired with the TL values; every irradiance-dependent coefficient in
        /// CalculateIrradianceFactors and CalculateFillFactorValues uses it.
        /// </summary>
        public Parameter<double> GTL;

        public Parameter<double> I0TL;

        public Parameter<double> U0TL;

        public Parameter<double> UmppTL;

        public Parameter<double> ImppTL;

        public Parameter<double> Tini;

        public Parameter<Int32> Einbau;

        public Parameter<string> ThermMod;

        public Parameter<double> Alpha;

        public Parameter<double> Epsilon;

        public Parameter<double> ModKap;

        public Parameter<double> ModMasse;

        public Parameter<double> ModFl;

        #endregion //Parameter

        #region Ergebnisgrößen

        public RefPVModul refPVModul;

        #endregion //Ergebnisgrößen

        #region Zugriffsvariablen

        /// <summary>
        /// TL currents after scaling by Modul.Herstellerabweichung, set in InitialiseElectric and
        /// read by the coefficient and operating-point steps.
        /// </summary>
        internal double iscTLKorr;
        internal double imppTLKorr;
        internal double bI0;
        internal double mI0;
        internal double mI0TL;
        internal double bvImppI0;
        internal double mvImppI0;
        internal double g0;
        /// <summary>
        /// Fill-factor data built from the STC and TL fill factors; GetFF combines it with the
        /// current irradiance in CalculateOperatingPoints.
        /// </summary>
        internal double[] ffWerte;
        internal double reserve1;
        internal double reserve2;
        internal double reserve3;
        /// <summary>
        /// Curve coefficients written by CalculateCurveCoefficients and consumed only by GetI;
        /// before the first Simulate they are all zero.
        /// </summary>
        internal double bv;
        internal double mv;
        internal double kv;
        internal double bn;
        internal double mn;
        internal double kn;
        /// <summary>
        /// rSerie through photoStrom are set by CalculateDiodeParameters and feed GetU.
        /// </summary>
        internal double rho;
        internal double rSerie;
        internal double diodenFaktor;
        internal double sperrStrom;
        internal double photoStrom;
        internal double rSerieLeerlauf;
        #endregion //Zugriffsvariablen

        /// <summary>
        /// Backing field for Modul, assigned once in the constructor.
        /// </summary>
        private RefPVModul refM;
        /// Zugriff auf Modul
        public RefPVModul Modul
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return refM; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { refM = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RefPVModulPVSol(Component parent, string name)
            : base(parent, name)
        {
            // Registers PVGenerator as a component type that uses this class.
            this.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            GTL = new Parameter<double>(this, "GTL", RadiationContext.Instance);
            I0TL = new Parameter<double>(this, "I0TL", CurrentContext.Instance);
            U0TL = new Parameter<double>(this, "U0TL", VoltageContext.Instance);
            UmppTL = new Parameter<double>(this, "UmppTL", VoltageContext.Instance);
            ImppTL = new Parameter<double>(this, "ImppTL", CurrentContext.Instance);
            Einbau = new Parameter<int>(this, "Einbau", IndikatorNumber.Instance);
            ThermMod = new Parameter<String>(this, "ThermMod", IndikatorString.Instance);
            Alpha = new Parameter<double>(this, "Alpha");
            Epsilon = new Parameter<double>(this, "Epsilon");
            ModKap = new Parameter<double>(this, "ModKap");
            ModMasse = new Parameter<double>(this, "ModMasse");
            ModFl = new Parameter<double>(this, "ModFl");

            Tini = new Parameter<double>(this, "Tini");
            // The module object gets both the owning component and this sub-component.
            Modul = new RefPVModul(parent, this, name);
        }
        /// Berechnung der Parameter
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateParameters()
        {
            int einU0;
            // Fixed flag value handed to CalcutateStandardParameters.
            einU0 = 0;

            // The results are not assigned here; InitialiseElectric afterwards reads the TL values
            // from PVSolModel.ModelParameter.
            PVSolModel.CalcutateStandardParameters(this.Modul.U0STC.Value, this.Modul.I0STC.Value, this.Modul.UmppSTC.Value, this.Modul.ImppSTC.Value, einU0);
        }
        /// Initialisierung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialise(SimulationInfo info)
        {
            // Thermics are set up first, then the electrical coefficients.
            InitialiseThermics(info);
            InitialiseElectric();
        }
        /// Initialisierung Elektrik
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitialiseElectric()
        {
            // A zero or negative U0TL selects computed TL values; any positive U0TL makes all four
            // TL parameters be copied as given.
            Modul.ParameterBerechnen = U0TL.Value <= 0;
            if (Modul.ParameterBerechnen)
            {
                CalculateParameters();
            }
            else
            {
                PVSolModel.ModelParameter.UocTL = U0TL.Value;
                PVSolModel.ModelParameter.IscTL = I0TL.Value;
                PVSolModel.ModelParameter.UmppTL = UmppTL.Value;
                PVSolModel.ModelParameter.ImppTL = ImppTL.Value;
            }
            // Prints the TL values in effect, whichever branch produced them.
            Console.WriteLine("U0TL: " + PVSolModel.ModelParameter.UocTL);
            Console.WriteLine("I0TL: " + PVSolModel.ModelParameter.IscTL);
            Console.WriteLine("UmppTL: " + PVSolModel.ModelParameter.UmppTL);
            Console.WriteLine("ImppTL: " + PVSolModel.ModelParameter.ImppTL);
            Console.WriteLine("GTL: " + GTL.Value);

            //umgerechnete Parameter
            Modul.I0Aktuell = Modul.KorrigiereUmFaktor(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppAktuell = Modul.KorrigiereUmFaktor(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
            // Both TL currents get the same Modul.Herstellerabweichung factor as the STC currents,
            // so the STC and TL points stay consistent.
            this.iscTLKorr = Modul.KorrigiereUmFaktor(PVSolModel.ModelParameter.IscTL, Modul.Herstellerabweichung.Value);
            this.imppTLKorr = Modul.KorrigiereUmFaktor(PVSolModel.ModelParameter.ImppTL, Modul.Herstellerabweichung.Value);
            // These must follow the corrections above because both read iscTLKorr, imppTLKorr,
            // I0Aktuell and ImppAktuell.
            CalculateIrradianceFactors();
            CalculateFillFactorValues();
        }
        /// Initialisierung Thermik
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitialiseThermics(SimulationInfo info)
        {
            // ModulThermieKlassisch is built whatever ThermMod holds; the string is only passed on
            // as calculationMode, and Tini is passed on as reserveValue.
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
            // Derived thermal constants are prepared before any temperature calculation.
            Modul.modulThermie.InitialiseParameters();
        }
        /// Berechnung des Elektrikmodells
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Simulate()
        {
            // The order matters: the curve coefficients need the new operating points, and the
            // diode parameters need the same four values.
            CalculateOperatingPoints();
            CalculateCurveCoefficients();
            CalculateDiodeParameters();
        }
        /// Berechnung Strom zu Spannung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetI(double u)
        {
            // Evaluates the curve from the coefficients and the current Uoc and MPP voltage;
            // results are stale until Simulate has run for the present conditions.
            return PVSolModel.GetIvonU(this.bv, this.mv, this.kv, this.bn, this.mn, this.kn, this.rho, Modul.UocAktuell, Modul.spannung, u);
        }
        /// Berechnung Spannung zu Strom
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetU(double i)
        {
            // Because sperrStrom = Isc·exp(-Uoc/diodenFaktor), GetU(0) ≈ Uoc and GetU(Isc) =
            // -Isc·rSerie. The log argument must stay positive, so i must stay below photoStrom +
            // sperrStrom; otherwise Math.Log returns NaN or negative infinity.
            return diodenFaktor * Math.Log((photoStrom - i + sperrStrom) / sperrStrom) - i * rSerie;
        }
        /// Einstrahlungsabhängige Koeffizienten
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateIrradianceFactors()
        {
            // Derives m and b values from the STC and TL points at GTL for the short-circuit
            // current, the Impp/Isc ratio and g0; CalculateOperatingPoints reads them at the
            // current irradiance.
            this.mI0 = PVSolModel.GetMI0(Modul.I0Aktuell, iscTLKorr, GTL.Value);
            this.bI0 = PVSolModel.GetBI0(Modul.I0Aktuell, mI0);
            this.mI0TL = PVSolModel.GetMI0TL(iscTLKorr, GTL.Value);
            Double vImppI0STC = PVSolModel.GetVImppI0STC(Modul.ImppAktuell, Modul.I0Aktuell);
            this.mvImppI0 = PVSolModel.GetMvImppI0(vImppI0STC, PVSolModel.GetVImppI0TL(imppTLKorr, iscTLKorr), GTL.Value);
            this.bvImppI0 = PVSolModel.GetBvImppI0(vImppI0STC, this.mvImppI0);
            this.g0 = PVSolModel.GetG0(Modul.U0STC.Value, PVSolModel.ModelParameter.UocTL, GTL.Value);
        }
        /// Füllfaktorwerte
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateFillFactorValues()
        {
            // Computes the STC and TL fill factors from their four characteristic values, then
            // combines them with GTL into ffWerte.
            ffWerte = PVSolModel.GetFFValues(PVSolModel.GetFFSTC(Modul.U0STC.Value, Modul.UmppSTC.Value, Modul.I0Aktuell, Modul.ImppAktuell), PVSolModel.GetFFTL(PVSolModel.ModelParameter.UocTL, PVSolModel.ModelParameter.UmppTL, iscTLKorr, imppTLKorr), GTL.Value);
        }
        /// Berechnung von Leerlauf, Kurzschluss und MPP
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Double CalculateOperatingPoints()
        {
            // Temperature shifts of voltage and current come from the dU_dT and dI_dT coefficients
            // and the module temperature mTmodul.
            Double dU0 = PVSolModel.GetDU0(Modul.dU_dT.Value, Modul.mTmodul.Value);
            Double dI0 = PVSolModel.GetDI0(Modul.dI_dT.Value, Modul.mTmodul.Value);
            Double sqrtFEta = PVSolModel.GetSqrtFEta(PVSolModel.GetFEta(Modul.U0STC.Value, Modul.I0Aktuell, dU0, dI0, Modul.dEta_dT.Value, Modul.mTmodul.Value));
            Modul.FuellFaktor = PVSolModel.GetFF(Modul.einstrahlung, ffWerte);
            // CheckAmAnfang receives Uoc, Umpp, Isc and Impp by reference and may rewrite them.
            // The values are recomputed only when it returns true; otherwise whatever it left
            // stands.
            if (PVSolModel.CheckAmAnfang(ref Modul.UocAktuell, ref Modul.spannung, ref Modul.IscAktuell, ref Modul.strom, Modul.U0STC.Value, Modul.einstrahlung, g0, Modul.FuellFaktor, dU0))
            {
                Modul.UocAktuell = PVSolModel.GetU0(Modul.U0STC.Value, g0, dU0, Modul.einstrahlung);
                Modul.IscAktuell = PVSolModel.GetI0(mI0, bI0, GTL.Value, dI0, Modul.einstrahlung);
                Double vImppI0 = PVSolModel.GetVImppI0(bvImppI0, mvImppI0, GTL.Value, Modul.einstrahlung, iscTLKorr, imppTLKorr, sqrtFEta);
                Double vUmppU0 = PVSolModel.GetVUmppU0(Modul.FuellFaktor, vImppI0, sqrtFEta);
                // Both ratios may be changed here before Impp and Umpp are derived from them.
                PVSolModel.AdjustVImppI0VUmppU0(ref vImppI0, ref vUmppU0);
                Modul.strom = PVSolModel.GetImpp(Modul.IscAktuell, vImppI0, sqrtFEta);
                Modul.spannung = PVSolModel.GetUmpp(Modul.UocAktuell, vUmppU0, sqrtFEta);
                // A final check may still correct any of the four operating-point values by
                // reference.
                PVSolModel.CheckKennlinieZumSchluss(ref Modul.UocAktuell, ref Modul.spannung, ref Modul.IscAktuell, ref Modul.strom);
            }
            // Simulate ignores this returned MPP voltage; the result lives in Modul.spannung.
            return Modul.spannung;
        }
        /// bv bis kn
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateCurveCoefficients()
        {
            // Fallback when the MPP is not above half of Isc and Uoc: with Isc = 8 A and Impp =
            // 3.9 A, 3.9 ≤ 4, so the coefficients become bv = mv = bn = mn = rho = 0 and kv = kn =
            // 1.
            if (Modul.UocAktuell <= 0 || Modul.IscAktuell <= 0 || Modul.strom <= Modul.IscAktuell / 2 || Modul.spannung <= Modul.UocAktuell / 2)
            {
                this.bv = 0;
                this.mv = 0;
                this.kv = 1;
                this.bn = 0;
                this.mn = 0;
                this.kn = 1;
                this.rho = 0;
            }
            else
            {
                this.rho = PVSolModel.GetRho(Modul.IscAktuell, Modul.strom, Modul.spannung);
                Double rhoUmpp = rho * Modul.spannung;
                Double rhoDeltaU = rho * (Modul.UocAktuell - Modul.spannung);
                this.kv = PVSolModel.GetKv(Modul.IscAktuell, Modul.strom, Modul.spannung, rhoUmpp);
                Double expKvUmpp = PVSolModel.GetExpKvUmpp(this.kv, Modul.spannung);
                this.mv = PVSolModel.GetMv(Modul.IscAktuell, Modul.strom, expKvUmpp, rhoUmpp);
                this.bv = PVSolModel.GetBv(Modul.IscAktuell, Modul.strom, expKvUmpp, rhoUmpp);
                this.kn = PVSolModel.GetKn(Modul.UocAktuell, Modul.spannung);
                this.mn = PVSolModel.GetMn(Modul.UocAktuell, Modul.spannung, Modul.strom, rhoDeltaU, kn);
                this.bn = PVSolModel.GetBn(Modul.UocAktuell, Modul.spannung, Modul.strom, rhoDeltaU, kn);
            }
        }
        /// Datenelement von lI und lU
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateDiodeParameters()
        {
            // Empirical open-circuit series term. For Uoc = 37, Isc = 9, Umpp = 30, Impp = 8.5 the
            // bracket is about -0.109, giving rSerieLeerlauf ≈ -0.447.
            this.rSerieLeerlauf = Modul.UocAktuell / Modul.IscAktuell * (-5.411 * (Modul.strom * Modul.spannung) / (Modul.IscAktuell * Modul.UocAktuell) + 6.45 * (Modul.spannung / Modul.UocAktuell) + 3.417 * (Modul.strom / Modul.IscAktuell) - 4.422);
            // With the same numbers, rSerie ≈ 3.529·(-0.0588) + 0.447·1.0588 ≈ 0.266, diodenFaktor
            // ≈ 0.181·9 ≈ 1.63, and sperrStrom ≈ 9·exp(-22.7) ≈ 1.3e-9.
            this.rSerie = ((Modul.spannung / Modul.strom) * (1 - (Modul.IscAktuell / Modul.strom))) - (rSerieLeerlauf * (Modul.IscAktuell / Modul.strom));
            this.diodenFaktor = -(rSerieLeerlauf + rSerie) * Modul.IscAktuell;
            this.sperrStrom = Modul.IscAktuell * Math.Exp(-(Modul.UocAktuell / diodenFaktor));
            this.photoStrom = Modul.IscAktuell;
        }
        /// I(u) zu erwartenden Strom im IV-Verlauf abhängig von U, Lineare Beschreibung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Double IULinear(Double u)
        {
            // Two straight segments through (0, Isc), (Umpp, Impp) and (Uoc, 0); voltages above
            // the MPP use the right-hand segment.
            if (u > Modul.spannung)
            {
                return (Modul.strom + ((0 - Modul.strom) / (Modul.UocAktuell - Modul.spannung)) * (u - Modul.spannung));
            }
            else
                return (Modul.IscAktuell + ((Modul.strom - Modul.IscAktuell) / (Modul.spannung - 0)) * (u - 0));
        }
        /// U(i) zu erwartenden Spannung im IV-Verlauf abhängig von I, Lineare Beschreibung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Double UILinear(Double i)
        {
            // Inverse of the same polyline: currents below Impp lie between the MPP and open
            // circuit, the rest between short circuit and the MPP.
            if (i < Modul.strom)
            {
                return (Modul.spannung + (Modul.UocAktuell - Modul.spannung) / (0 - Modul.strom) * (i - Modul.strom));
            }
            else
                return (0 + ((Modul.spannung - 0) / (Modul.strom - Modul.IscAktuell) * (i - Modul.IscAktuell)));
        }
        /// Iterative Berechnung des Stromes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Double GetIIter(Double u)
        {
            // Negative voltages return zero current.
            if (u < 0)
            {
                return 0;
            }
            else
            {
                // Near-zero targets are lifted to 1e-5 because u divides the relative error below.
                if (Math.Abs(u - 0) < 0.000001)
                {
                    u = 0.00001;
                }
                // The polyline gives the start value, and GetU checks it against the target
                // voltage.
                Double strom = IULinear(u);
                Double spannung = GetU(strom);
                Double delta = Math.Abs((u - spannung) / u);
                while (delta > 0.0001)
                {
                    // If GetU returns more than the target, the current rises by that relative
                    // excess times the gap to Isc, which lowers the voltage; the loop stops at a
                    // relative deviation of 1e-4.
                    Double stromSchritt = (spannung - u) / u * (Modul.IscAktuell - strom);
                    strom = strom + stromSchritt;
                    spannung = GetU(strom);
                    delta = Math.Abs((u - spannung) / u);
                }
                return strom;
            }
        }
        /// Iterative Berechnung der Spannung
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Double GetUIter(Double i)
        {
            // Currents outside (0, Isc] return zero voltage.
            if (i <= 0 || i > Modul.IscAktuell)
            {
                return 0;
            }
            else
            {
                Double u = UILinear(i);
                Double i2 = GetI(u);
                Double delta = Math.Abs((i - i2) / i);
                while (delta > 0.001)
                {
                    // If GetI gives too much current at u, the voltage moves toward Uoc by the
                    // relative excess times the remaining gap; the tolerance is 1e-3.
                    Double u2 = (i2 - i) / i2 * (Modul.UocAktuell - u);
                    u = u + u2;
                    i2 = GetI(u);
                    delta = Math.Abs((i - i2) / i);
                }
                return u;
            }
        }
    }
}
