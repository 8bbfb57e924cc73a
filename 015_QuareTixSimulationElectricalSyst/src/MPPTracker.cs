/*
 * Takes an MPP voltage and turns it into a working point for a DC stage with internal resistance
 * and load- and voltage-dependent efficiency, across two calls of SimulateTimeStep tracked by the
 * inherited loop counter. Phase 0 first captures an STC power value, then clamps the incoming
 * voltage to the inverter window and sends it out with that power. Phase 1 limits the returned
 * generator current by maximum current and maximum power, and books DC energy and the Rs·I² loss.
 * It then turns the power left after two efficiency factors into an output current for a given
 * voltage, or into a voltage for a requested current. The fields carry the clamped voltage, the
 * limited current and the Rs-corrected voltage from one phase or branch to the next.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Represents a MPPTracker.
    /// <para>Name: MPPTracker </para>
    /// <para>Version: 2.0</para>
    /// <para> Separates the mpp calculation from the electrical system and calculates the best working point with the input "UMpp" from the weather component </para>
    /// </summary>

    public class MPPTracker : Simulation.Component
    {
        #region Ports

        /// <summary>
        /// After clamping, this voltage is sent out on OutUgen and used for every later current
        /// limit and energy term in the step.
        /// </summary>
        public Port<double> InUmpp;
        public Port<double> OutUgen;
        public Port<double> InIgen;
        /// <summary>
        /// Written with the computed output current in one branch of phase 1, and read as the
        /// requested current in the other branch.
        /// </summary>
        public Port<double> I;
        /// <summary>
        /// Read as the output-side voltage in one branch of phase 1, and written with the voltage
        /// computed for a requested current in the other branch.
        /// </summary>
        public Port<double> U;
        public Port<double> InSTCPower;
        public Port<double> OutSTCPower;
        /// <summary>
        /// Ea gets U·I·step on the DC side, Eb the output-side voltage times the output current
        /// times the step, and Ever Rs·I²·step.
        /// </summary>
        public SumPort Ea;
        public SumPort Eb;
        public SumPort Ever;


        #endregion

        #region Parameters

        /// <summary>
        /// When true, the incoming MPP voltage is clamped to [Uwr_min, Uwr_max]; when false it
        /// passes through unchanged.
        /// </summary>
        public Parameter<bool> WRcheck;
        public Parameter<double> Uwr_min;
        public Parameter<double> Uwr_max;
        public ParameterArray<double> WK_Kenn;
        public Parameter<double> AbweichungNennwirkungsgrad;
        public Parameter<double> ETA_Mpp_20;
        public Parameter<double> ETA_Mpp_100;
        /// <summary>
        /// Given in kW like P_DC_max, so the helpers multiply by 1000 before comparing with
        /// volt-ampere products in W.
        /// </summary>
        public Parameter<double> P_DC_Nenn;
        public Parameter<double> U_DC_Nenn;
        public Parameter<double> I_DC_max;
        public Parameter<double> P_DC_max;
        public Parameter<double> Rs;

        #endregion

        #region variables
        private double UMppLadereglereingangsWertAusBerechnetemSTCWert;

        //to direct the ouput according to the  real cionditions
        private double ReziprokleMittlereErwarteteUMpp = 100000.0d;
        /// <summary>
        /// This value and the one above cap the current from Isreziproklestrom and the voltage from
        /// Isreziprokeleistung, and they also stand in when a division by zero would occur.
        /// </summary>
        private double Id_reziprokleMittlereErwarteteUgenerator = 100000.0d;

        private double VerlustReglerKennlinieDarstellend;
        private double NeuesReferenzSpannung_fuer_UMpp;
        /// <summary>
        /// U − Rs·I, set only in the first branch of phase 1; the other branch reuses it, possibly
        /// from an earlier step, and it is 0 before that branch has run.
        /// </summary>
        private double DerzeitigeHoherSpannungwert;

        private double STCgenUminspannung;
        private double unterdrueckteLadereglerausgangsspannungdurchSTC;
        private double ausgangsstromdurchSTC;
        private double NeuesReferenzSpannung_fuer_Ugen;
        private double eingangsstrombeiLeistungsnachfrage;
        private double E_ging;
        /// <summary>
        /// Zero means no STC power has been captured yet, so phase 0 waits for InSTCPower; a
        /// received value of exactly 0 keeps it waiting on later calls.
        /// </summary>
        private double GespeicherteSTCLeistung = 0.0d;
        #endregion


        /// <summary>
        /// Registers each parameter and port with this component under the names and unit contexts
        /// given here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MPPTracker(string name, SimulationInfo info)
          : base(name, info)
        {
            WRcheck= new Parameter<bool>(this, "WR_Flag", YesNo.Instance);
            Uwr_min = new Parameter<double>(this, "UWrMin", VoltageContext.Instance);
            Uwr_max = new Parameter<double>(this, "UWrMax", VoltageContext.Instance);
            WK_Kenn = new ParameterArray<double>(this, "WK_Kenn_Param", Faktor0bis1.Instance);
            AbweichungNennwirkungsgrad = new Parameter<double>(this, "AbweichungNennwirkungsgrad", Faktor0bis1.Instance);
            ETA_Mpp_20 = new Parameter<double>(this, "NennwirkungsgradBei20Prozent", Faktor0bis1.Instance);
            ETA_Mpp_100 = new Parameter<double>(this, "NennwirkungsgradBei100Prozent", Faktor0bis1.Instance);
            P_DC_Nenn = new Parameter<double>(this, "P_DC_Nenn_Param", kW_PowerContext.Instance);
            U_DC_Nenn = new Parameter<double>(this, "NennGleichspannung", VoltageContext.Instance);
            I_DC_max = new Parameter<double>(this, "MaximalGleichstrom", CurrentContext.Instance);
            P_DC_max = new Parameter<double>(this, "MaximaleGleichstromeistung", kW_PowerContext.Instance);
            Rs = new Parameter<double>(this, "Innenwiderstand", Resistance.Instance);

            InUmpp = new Port<double>(this, "InUmpp", info, VoltageContext.Instance, PortClassification.INPUT);
            InIgen = new Port<double>(this, "InIgen", info, CurrentContext.Instance, PortClassification.INPUT);
            U = new Port<double>(this, "UmppEmpfangenVonLadregler", info, VoltageContext.Instance, PortClassification.INPUT);
            InSTCPower = new Port<double>(this, "InSTCPower", info, PowerContext.Instance, PortClassification.INPUT);
            OutUgen = new Port<double>(this, "OutUgen", info, VoltageContext.Instance, PortClassification.OUTPUT);
            Ea = new SumPort(this, "GebrauchteEnergieindieBatteri", info, EnergyContext.Instance, PortClassification.OUTPUT);//Gleichstromenergie
            Eb = new SumPort(this, "AbgeforderteEnergieindieWerk", info, EnergyContext.Instance, PortClassification.OUTPUT);//wechselstromenergie
            Ever = new SumPort(this, "Ever", info, EnergyContext.Instance, PortClassification.OUTPUT);
            I = new Port<double>(this, "I", info, CurrentContext.Instance, PortClassification.OUTPUT);
            OutSTCPower = new Port<double>(this, "OutSTCPower", info, PowerContext.Instance, PortClassification.OUTPUT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ErzeugterInverterausgangsspannungEinschraenkung(double STCgenSpannung, double U_MPP_min, double U_MPP_max, bool WRcheck)
        {
            // The default is pass-through, so with WRcheck false the input comes back unchanged.
            double LadereglerausgangsspannungdurchSTC = STCgenSpannung;

            if (WRcheck == true)
            {
                // With a window of 30 to 60 V, an input of 72 V returns 60 and 25 V returns 30.
                if (STCgenSpannung > U_MPP_max)
                {
                    LadereglerausgangsspannungdurchSTC = U_MPP_max;
                }

                if (STCgenSpannung < U_MPP_min)
                {
                    LadereglerausgangsspannungdurchSTC = U_MPP_min;
                }
            }

            return LadereglerausgangsspannungdurchSTC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ganstromeinschraenkung(double UmppRegler_STC, double I_DC_max, double P_DC_max, double strom2)
        {
            // P_DC_max·1000 in W divided by the voltage is the current that power allows, and the
            // smaller of that and I_DC_max becomes the limit; for 0.5 kW at 48 V this gives 10.42
            // A, so with 12 A max a 15 A input returns 10.42. At 0 V the quotient is +∞ and
            // I_DC_max stays.
            if ((P_DC_max * 1000.0 / UmppRegler_STC) < I_DC_max) //anhand der gemessenen leistung den strom berechnen;
            {
                I_DC_max = P_DC_max * 1000.0 / UmppRegler_STC;

            }
            if (strom2 > I_DC_max)
            {
                return I_DC_max;
            }
            return strom2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Isreziproklestrom(double spannung, double strom, double Faktor, double wrinvloeschalt, double ausgangsspannung, double grenzwert)
        {
            double leistung = strom * spannung;
            // The delivered power is the input power scaled by both efficiency factors.
            double abgegebeneLeistung = leistung * Faktor * wrinvloeschalt;

            // Zero input power returns 0 before any division.
            if (leistung == 0)
            {
                return 0;
            }

            double x = abgegebeneLeistung / grenzwert;

            // For positive delivered power this equals abgegebeneLeistung/ausgangsspannung ≥
            // grenzwert, so the current is capped at grenzwert; it also catches an output voltage
            // of 0 or below, which avoids dividing by zero.
            if (ausgangsspannung <= x)
            {
                return grenzwert;
            }
            return abgegebeneLeistung / ausgangsspannung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Isreziprokeleistung(double spannung, double strom, double Faktor, double wrinvloeschalt, double ausgangsstrom, double grenzwert)
        {
            double leistung = strom * spannung;
            double abgegebeneLeistung = leistung * Faktor * wrinvloeschalt;

            if (abgegebeneLeistung == 0)
            {
                // With zero delivered power the result is a linear value of the requested current
                // instead, so 2 A returns 40.
                return 80 - 20 * ausgangsstrom;
            }

            double x = abgegebeneLeistung / grenzwert;

            // Mirrors the current case: it caps the voltage at grenzwert and guards against a
            // requested current of 0.
            if (ausgangsstrom <= x)
            {
                return grenzwert;
            }

            return abgegebeneLeistung / ausgangsstrom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double WRnennwirkungsgradEinschraenkung(double spannung, double Strom, double P_DC_Nenn, double WRNennwirkungsgrad, double WRnennwirkungsgradbei20proz)
        {
            // The load fraction relative to nominal power, where kW·1000 gives W.
            double Lash = spannung * Strom / (P_DC_Nenn * 1000);

            if (Lash < 0.2)
            {
                // This is linear in Lash and equals WRNennwirkungsgrad at 0.2. With 0.96 and 0.94
                // the result is 0.92 at Lash 0, 0.94 at 0.1 and 0.96 at 0.2.
                return WRNennwirkungsgrad - 2 * (WRNennwirkungsgrad - WRnennwirkungsgradbei20proz) + (Lash / 0.2) * 2 * (WRNennwirkungsgrad - WRnennwirkungsgradbei20proz);
            }

            return WRNennwirkungsgrad;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double WRnennwirkungsgradEinschraenkung_spannung(double spannung, double nenngleichspannung, double WR_NWG_15_Offset)
        {
            // Abs is applied to the product before dividing by 100, so 43 V against 48 V with an
            // offset of 0.5 gives 1 − 2.5/100 = 0.975.
            return (1 - Math.Abs((spannung - nenngleichspannung) * WR_NWG_15_Offset) / 100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double subtraktion(double spannung, double am, double spannung_wr)
        {
            // Called with Rs as am and the current as spannung_wr, so this gives U − Rs·I.
            return spannung - am * spannung_wr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double multiplikation(double spannung, double strom, double spannung_wr)
        {
            // Called with the result of subtraktion as strom, so the U terms cancel.
            return (spannung - strom) * spannung_wr;
        }

        #region timestep

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // DONE is returned whenever the inputs needed by the current phase have not arrived.
            SimulationStatus returnValue = SimulationStatus.DONE;
            switch (loop)
            {

                case 0:
                    {
                        if (GespeicherteSTCLeistung.Equals(0.0d))
                        {
                            // Without new STC power the method returns at once and does not look
                            // at InUmpp.
                            if (InSTCPower.NewValueAvailable)
                            {
                                GespeicherteSTCLeistung = InSTCPower.NewValue;
                            }
                            else
                                return returnValue;
                        }

                        // Without a new InUmpp the phase stays 0 and DONE is returned.
                        if (InUmpp.NewValueAvailable)
                        {
                            UMppLadereglereingangsWertAusBerechnetemSTCWert = InUmpp.NewValue;

                            //limited WR spannung beim input to the LadereglerSTC
                            STCgenUminspannung = ErzeugterInverterausgangsspannungEinschraenkung(UMppLadereglereingangsWertAusBerechnetemSTCWert, Uwr_min.Value, Uwr_max.Value, WRcheck.Value);
                            OutUgen.NewValue = STCgenUminspannung;

                            OutSTCPower.NewValue = GespeicherteSTCLeistung;
                            // Moves to phase 1, which expects generator current together with
                            // either U or I.
                            loop++;
                            returnValue = SimulationStatus.WANTREC;
                        }
                        break;
                    }

                case 1:
                    {

                        if (InIgen.NewValueAvailable && U.NewValueAvailable)
                        {
                            ausgangsstromdurchSTC = InIgen.NewValue;

                            NeuesReferenzSpannung_fuer_Ugen = U.NewValue;


                            unterdrueckteLadereglerausgangsspannungdurchSTC = ganstromeinschraenkung(STCgenUminspannung, I_DC_max.Value, P_DC_max.Value, ausgangsstromdurchSTC);

                            // W·s over the step, like Ever. For example, 48 V and 10 A over 3600 s
                            // give 480 × 3600 = 1.728e6.
                            Ea.NewValue = STCgenUminspannung * unterdrueckteLadereglerausgangsspannungdurchSTC * info.StepSize;

                            // With Rs 0.5 Ω this gives 48 − 0.5×10 = 43, the value used in the
                            // loss example below.
                            DerzeitigeHoherSpannungwert = subtraktion(STCgenUminspannung, Rs.Value, unterdrueckteLadereglerausgangsspannungdurchSTC);

                            // The operands cancel to Rs·I², the loss in the internal resistance.
                            // With the numbers above it is (48 - 43) × 10 = 50.
                            E_ging = multiplikation(STCgenUminspannung, DerzeitigeHoherSpannungwert, unterdrueckteLadereglerausgangsspannungdurchSTC);

                            Ever.NewValue = E_ging * info.StepSize;

                            //ETA Berechnung

                            VerlustReglerKennlinieDarstellend = WRnennwirkungsgradEinschraenkung(DerzeitigeHoherSpannungwert, unterdrueckteLadereglerausgangsspannungdurchSTC, P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value);

                            NeuesReferenzSpannung_fuer_UMpp = WRnennwirkungsgradEinschraenkung_spannung(DerzeitigeHoherSpannungwert, U_DC_Nenn.Value, AbweichungNennwirkungsgrad.Value);

                            // Continuing the example, 430 W × 0.975 × 0.96 = 402.48 W; at 230 V on
                            // U this gives 1.75 A.
                            eingangsstrombeiLeistungsnachfrage = Isreziproklestrom(DerzeitigeHoherSpannungwert, unterdrueckteLadereglerausgangsspannungdurchSTC, NeuesReferenzSpannung_fuer_UMpp, VerlustReglerKennlinieDarstellend, NeuesReferenzSpannung_fuer_Ugen, ReziprokleMittlereErwarteteUMpp);

                            // Uncapped, this equals the delivered power times the step, 402.48
                            // W·step in the example.
                            Eb.NewValue = NeuesReferenzSpannung_fuer_Ugen * eingangsstrombeiLeistungsnachfrage * info.StepSize;//eingang energie berechnung
                            I.NewValue = eingangsstrombeiLeistungsnachfrage;




                            // Resets to phase 0 so that the next step again starts by reading
                            // InUmpp.
                            loop = 0;

                            returnValue = SimulationStatus.WANTSTEP; ;
                        }

                        else if (InIgen.NewValueAvailable && I.NewValueAvailable)
                        {
                            ausgangsstromdurchSTC = InIgen.NewValue;
                            eingangsstrombeiLeistungsnachfrage = I.NewValue;
                            // Uses the Rs-corrected voltage and the limited current from the last
                            // run of the first branch, because both are computed before the
                            // current limit below is refreshed.
                            VerlustReglerKennlinieDarstellend = WRnennwirkungsgradEinschraenkung(DerzeitigeHoherSpannungwert, unterdrueckteLadereglerausgangsspannungdurchSTC, P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value);

                            NeuesReferenzSpannung_fuer_UMpp = WRnennwirkungsgradEinschraenkung_spannung(DerzeitigeHoherSpannungwert, U_DC_Nenn.Value, AbweichungNennwirkungsgrad.Value);

                            unterdrueckteLadereglerausgangsspannungdurchSTC = ganstromeinschraenkung(STCgenUminspannung, I_DC_max.Value, P_DC_max.Value, ausgangsstromdurchSTC);

                            // The limited current refreshed above serves only as the input current
                            // for the power; the requested current is the divisor.
                            NeuesReferenzSpannung_fuer_Ugen = Isreziprokeleistung(DerzeitigeHoherSpannungwert, unterdrueckteLadereglerausgangsspannungdurchSTC, NeuesReferenzSpannung_fuer_UMpp, VerlustReglerKennlinieDarstellend, eingangsstrombeiLeistungsnachfrage, Id_reziprokleMittlereErwarteteUgenerator);

                            U.NewValue = NeuesReferenzSpannung_fuer_Ugen;

                            loop = 0;

                            returnValue = SimulationStatus.WANTSTEP;
                        }
                        // If neither pair of inputs is new, loop stays 1 and DONE is returned, so
                        // phase 1 is tried again on the next call.
                        break;
                    }
            }

            return returnValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            // No state of its own is reset here; the fields keep their initial values or the
            // values from earlier steps.
            base.Initialise();
        }
        #endregion
    }
}
