using System;

using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
	/// <summary>
	/// <para>
	/// Batterie: Für unterschiedlichste Batteriebauarten (verschlossen, geschlossen, gel). Ist in der Lage sein 
	/// physikalisches Verhalten darzustellen. Das physikalische/elektrisches Verhalten wird
	/// über die SOC dargestellt.
	/// </para>
	/// </summary>
	/// <parameter name="ReihenZellen">Gibt die Zellen an, die in Reihe geschaltet wurden (gegeben)</parameter>
	/// <parameter name="ReihenBatterien">Gibt die Batterieblöcke an, die in Reihe geschaltet wurden(gegeben)</parameter>
	/// <parameter name="ParallelBatterien">Gibt die Batterieblöcke an, die parallel geschaltet wurden(gegeben)</parameter>
	/// <parameter name="Selbstentladung">Die verwendete Selbstentladung der Batterie im Jahr (gegeben)</parameter>
    /// <parameter name="LadeWK">Wirkungsgrad/C-Rate(gegeben)</parameter>
    /// <parameter name="EntladeWK">Wirkungsgrad/C-Rate(gegeben)</parameter>
	/// <input name="InT">Umgebungstemperatur in Grad Kelvin</input>
	/// <input name="InI">Eingang der Batterie</input>
	/// <output name="OutSOC">Bestimmt die aktuellen Ladezustand der Batterie</output>
	/// <diagram name="Battery.dsd"></diagram>
	public class Batterie : Component
    {
        #region Parameter

        #region Parameter: Zusammensetzung
		/// <summary>
		/// Aufbau der Batterie, wie viele Batterien in Reihe.
		/// </summary>
		public Parameter<double> ReihenBatterien;
		/// <summary>
		/// Aufbau der Batterie, wie viele Batterien parallel.
		/// </summary>
		public Parameter<double> ParallelBatterien;
		/// <summary>
		/// Aufbau der Batterie, wie viele Zellen in Reihe.
		/// </summary>
		public Parameter<double> ReihenZellen;

        /// <summary>
        /// Ladewirkungsgrad (bei Nennstrom)
        /// </summary>
        public Parameter<double> LadeWK;

        /// <summary>
        /// Entladewirkungsgrad (bei Nennstrom)
        /// </summary>
        public Parameter<double> EntladeWK;

		/// <summary>
		/// Jährliche Selbstenladung.
		/// </summary>
        public Parameter<double> Selbstentladung;
		/// <summary>
		///GUID der Batteriebauart.
		///</summary>
		public GuidParameter BauartId;
        /// <summary>
        /// Bauart-Objekt
        /// </summary>
        public BatterieBauart batterieBauart;
        #region Datenblatt: Batteriemanufacturer
		public ParameterArray<double> C_y;
		public ParameterArray<double> I_x;
		public Parameter<double> U0_nenn;
		public Parameter<double> Ri_nenn;
		public Parameter<double> m;
		public Parameter<double> Hoehe;
		public Parameter<double> Laenge;
		public Parameter<double> Breite;
		public Parameter<double> Zyklen;
		#endregion
		#endregion
		#endregion
		#region Eingaenge /Ausgaenge
		/// <summary>
		/// Wird in Kelvin angegeben
		/// </summary>
		public Port<double> InT;
		/// <summary>
		/// Eingangsstromstärke
		/// </summary>
		public Port<double> InI;
		/// <summary>
		/// Ausgangsspannung
		/// </summary>
		public Port<double> OutU;
		/// <summary>
		/// Ladezustand der Batterie (State of Charge)
		/// </summary>
		public Port<double> OutSOC;
		public Port<double> OutSOH;
		public Port<double> Uverluste;
		public Port<double> Ieff;
		#endregion

		#region Interne Variablen

		/// <summary>
		/// Spline für den Spannungsfaktor über dem Ladezustand
		/// </summary>
		private Spline ZyklenSpline;


		/// <summary>
		/// Nennkapazität von 10 Stunden, siehe Datenblatt
		/// </summary>
		private double NennKapa_C10;
		/// <summary>
		/// Anzahl der Zyklen
		/// </summary>
		private double max_Zyklus;
		private double oberflaecheZelle;
		private double korrosionsStrom;
		private double tempBatterie;
		private double leitfaehigkeit;
		private double waermeKapazitaet;

		#endregion

		#region Zustandsvariable

		/// <summary>
		/// Zustandsvariable: Ladenzustand der Batterie (State of Charge).
		/// </summary>
		public StateVariable<double> SOC;

		/// <summary>
		/// Zustandsvariable: Verfuegbare Kapazitaet (State of Health).
		/// </summary>
		public StateVariable<double> SOH;

		/// <summary>
		/// Zustandsvariable: 1 Zyklus entspricht einer Entladung bis SOC=0
		/// </summary>
		public StateVariable<double> Zyklenbelastung;

		/// <summary>
		/// Zustandsvariable: Zelltemperatur. Da wir es mit rel. konstantem Strom zu tun haben, gehen wir davon aus, dass die Zelltemperatur
		/// der Leistungsabfuhr durch Waerme proportional ist.
		/// </summary>
		public StateVariable<double> T;

		/// <summary>
		/// Batteriewarnungen.
		/// </summary>
		public NoticeStateVariable Meldungen;
        #endregion




        #region Constructor, Initalisierung & Zustandsmethoden
        /// <summary>
		/// Konstruktor der Batterie
		/// </summary>
		/// <param name="name"></param>
		/// <param name="info"></param>
		public Batterie(string name, SimulationInfo info)
			: base(name, info)
		{
			// InT is created without a port classification.
			InT = new Port<double>(this, "InT", info, TemperatureContext.Instance);
			InI = new Port<double>(this, "InI", info, CurrentContext.Instance, PortClassification.Input);
			Ieff = new Port<double>(this, "Ieff", info, CurrentContext.Instance, PortClassification.Output);
			OutU = new Port<double>(this, "OutU", info, VoltageContext.Instance, PortClassification.Output);
			OutSOC = new Port<double>(this, "OutSOC", info, SOCContext.Instance, PortClassification.Output);
			OutSOH = new Port<double>(this, "OutSOH", info, Faktor0bis1.Instance, PortClassification.Output);
			Uverluste = new Port<double>(this, "Uverluste", info, VoltageContext.Instance, PortClassification.Output);

			ReihenZellen = new Parameter<double>(this, "ReihenZellen", NumberOff.Instance);
			ReihenBatterien = new Parameter<double>(this, "ReihenBatterien", NumberOff.Instance);
			ParallelBatterien = new Parameter<double>(this, "ParallelBatterien", NumberOff.Instance);
			Selbstentladung = new Parameter<double>(this, "Selbstentladung", Faktor0bis1.Instance);
			LadeWK = new Parameter<double>(this, "LadeWK", Faktor0bis1.Instance);
			EntladeWK = new Parameter<double>(this, "EntladeWK", Faktor0bis1.Instance);

			C_y = new ParameterArray<double>(this, "C_y", Capacitance.Instance);
			I_x = new ParameterArray<double>(this, "I_x", HourTime.Instance);
			U0_nenn = new Parameter<double>(this, "U0_nenn", VoltageContext.Instance);
			Ri_nenn = new Parameter<double>(this, "Ri_nenn", Resistance.Instance);
			m = new Parameter<double>(this, "m", Weight.Instance);
			Hoehe = new Parameter<double>(this, "Hoehe", Length.Instance);
			Laenge = new Parameter<double>(this, "Laenge", Length.Instance);
			Breite = new Parameter<double>(this, "Breite", Length.Instance);
			Zyklen = new Parameter<double>(this, "Zyklen", NumberOff.Instance);

			BauartId = new GuidParameter(this, "BaID", GuidContext.Instance);

			SOC = new StateVariable<double>(this, "SOC", info, Faktor0bis1.Instance);
			Zyklenbelastung = new StateVariable<double>(this, "Zyklenbelastung", info);
			SOH = new StateVariable<double>(this, "SOH", info, Faktor0bis1.Instance);
			T = new StateVariable<double>(this, "T", info, C_Temperature.Instance);
			Meldungen = new NoticeStateVariable(this, "Meldungen", info, NoticeContext.Instance);

		}


		/// <summary>
		/// Initalisierung der internen Variablen.
		/// </summary>
		protected override void Initialise()
		{
			base.Initialise();

			// Must run before the spline choice and max_Zyklus, which both use IsVerschlossen. A
			// GUID matching none of the three types leaves the default Bauart, and IsVerschlossen
			// is then false.
			batterieBauart = new BatterieBauart(BauartId.Value);

			// The x axis is the SOC in percent, because GetY is called with SOC * 100.
			double[] x = { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };
			double[] y;
			if (batterieBauart.IsVerschlossen)
			{
				// Voltage factor over SOC for sealed types. Example: SOC 0.5 gives x 50 and a
				// factor of 1.020.
				y = new double[]{ 0.965, 0.976, 0.987, 0.998, 1.009, 1.020, 1.031, 1.042, 1.053, 1.064, 1.075 };
				ZyklenSpline = new Spline(x, y);
			}
			else
			{
				y = new double[]{ 0.975, 0.9825, 0.99, 0.9975, 1.005, 1.0125, 1.020, 1.0275, 1.035, 1.0425, 1.050 };
				ZyklenSpline = new Spline(x, y);
			}

			// Must run before max_Zyklus, which multiplies by NennKapa_C10.
			NennKapazitaetAuslesen();
			
			// Full surface of a cuboid, 2(HB + HL + BL). Example: H 0.2, B 0.1, L 0.3 gives 2(0.02
			// + 0.06 + 0.03) = 0.22.
			oberflaecheZelle = Hoehe.Value * Breite.Value * 2 + Hoehe.Value * Laenge.Value * 2 + Breite.Value * Laenge.Value * 2;
			korrosionsStrom = 4;
			tempBatterie = 2;

			if (batterieBauart.IsVerschlossen)
			{
				// The factor 3600 turns Ah into As, to match the current times StepSize in seconds
				// used in PufferZyklenBerechnen. Example: 1000 cycles and C10 100 Ah give 1000 *
				// 0.4 * 100 * 3600 = 1.44e8 As.
				max_Zyklus = Zyklen.Value * 0.4 * NennKapa_C10 * 3600;
				waermeKapazitaet = 800;
            }
			else
			{
				max_Zyklus = Zyklen.Value * 0.6 * NennKapa_C10 * 3600;
				waermeKapazitaet = 1100;
            }
		}
        #endregion

        #region Maintenance

        #region Laden/Entladen
        /// <summary>
        /// Ermittlung des Lade- und Entladewirkungsgrades
        /// </summary>
        /// <param name="I_in">Ladestrom I_in in A</param>
        /// <returns>Lade-/Entladewirkungsgrad</returns>
        private double WirkungsgradLadenEntladen(double I_in)
        {
            // A negative current means charging. Charging efficiency runs from LadeWK at SOH 1
            // down to half of it at SOH 0. The discharge factor is 1/EntladeWK at SOH 1 and
            // 1.4/EntladeWK at SOH 0. An EntladeWK of 0 gives infinity.
            if (I_in < 0)
            { return LadeWK.Value * (0.5 + 0.5 * SOH.Value); }
            else
            { return (1.4 - 0.4 * this.SOH.Value) / this.EntladeWK.Value; }
        }
        #endregion

        #region Zustandsberechnung
        /// <summary>
        /// Berechnet den Zustand der Batterie.
        /// </summary>
        /// <param name="currentOut">Stromstärke an der Batterie</param>
        /// <param name="selbstentladung">Selbstentladung</param>
        /// <param name="ladeEntladeWK">Ladewirkungsgrad oder Entladewirkungsgrad</param>
        /// <param name="stepError">Schrittfehler</param>
        /// <returns>Zustand der Batterie SOC (0 bis 1)</returns>
        private double BerechneZustand(double currentOut, double selbstentladung, double ladeEntladeWK, ref bool stepError)
        {
            // Dividing by 3600 turns As into Ah for the comparison with the capacity. Example: 10
            // A discharge, factor 1, no self-discharge, a 60 s step and C10 100 Ah lower SOC by 10
            // * 60 / 3600 / 100, about 0.0017.
            double zustand = SOC.Value - ((currentOut * ladeEntladeWK + selbstentladung) * info.StepSize / 3600) / NennKapa_C10;
            Ieff.NewValue = currentOut * ladeEntladeWK + selbstentladung;

            // A change of more than 0.005 per step flags the step for a smaller step size. The
            // check uses the value before clamping.
            if (Math.Abs(zustand - SOC.Value) > 0.005) { stepError = true; }

            // SOC is clamped to the range 0 to 1.
            if (zustand < 0) { return 0; }
            else if (zustand > 1) { return 1; }
            else return zustand;
        }
		#endregion
		
		
		/// <summary>
		/// Ermittlung der Selbstenladung bzw. Leckstrom
		/// </summary>
		/// <returns>Selbstentladung in As</returns>
		private double KalculiereSelbstenladung()
        {
            double selbstende;
            // For sealed types the rate does not depend on SOH. For the others it rises from 1x at
            // SOH 1 to 3x at SOH 0.
            if (batterieBauart.Bauart == Bauart.VerschlossenGel || batterieBauart.Bauart == Bauart.VerschlossenAGM)
            { selbstende = this.Selbstentladung.Value; }
            else
            { selbstende = this.Selbstentladung.Value * (3 - 2 * this.SOH.Value); }

            // The rate doubles for every 10 degrees above 20. Example: T 30 gives 2x, T 10 gives
            // 0.5x. Because of the SOC factor, an empty battery has no self-discharge.
            double korrStrom10 = selbstende * Math.Pow(2, (this.T.Value - 20) / 10);
            return korrStrom10 * this.SOC.Value * NennKapa_C10 / 8760;
        }

        /// <summary>
        /// Berechnung der Zelltemperatur
        /// </summary>
        /// <param name="T_Amb">Umgebungstemperatur</param>
        /// <param name="U_a">Klemmspannung</param>
        /// <param name="I_a">Strom in Ampere</param>
        /// <param name="selbstentladung">Selbstentladung</param>
        /// <param name="Ub_Zeit">Zeitabhängige Kurve der Batteriespannung</param>
        private void BerechneTemperatur(double T_Amb, double U_a, double I_a, double selbstentladung, double Ub_Zeit)
        {
            // Heat comes from the voltage difference times the current, taken as a magnitude so
            // charging heats too, plus the self-discharge power.
            double H_gen = (Math.Abs(I_a * (U_a - Ub_Zeit)) + U_a * selbstentladung);
            double H_dot_krit = (oberflaecheZelle * tempBatterie * (T.Value - T_Amb));
            double H_dot = (oberflaecheZelle * korrosionsStrom * (T.Value - T_Amb));
            // This is an explicit Euler step over StepSize. An m of 0 makes the step divide by
            // zero.
            T.Value = T.Value + ((H_gen - H_dot_krit - H_dot) / (m.Value * waermeKapazitaet)) * info.StepSize;
        }


        /// <summary>
        /// Prüfung der Zyklenbelastung und die Berechnung, ob die Batterie noch lebensfähig ist
        /// </summary>
        /// <param name="gernomenerStrom">Strom der genommen wird</param>
        /// <param name="selbstentladung">Selbstentladung</param>
        private void PufferZyklenBerechnen(double gernomenerStrom, double selbstentladung)
        {
            double soh = SOH.Value;

            // Same temperature doubling per 10 degrees as the self-discharge.
            double korrStrom10 = Math.Pow(2, ((T.Value - 20) / 10));
            // Bestimmung der Zyklenbelastung
            if (gernomenerStrom + selbstentladung > 0)
            {
                // The weight 1/(sqrt(2 SOC) * SOC) grows sharply at low SOC. Example: SOC 0.5
                // gives 1/(1 * 0.5) = 2. The 0.01 limit keeps it finite.
                if (SOC.Value > 0.01)
                {
                    double zyklenBelastung = 1 / (Math.Sqrt(2 * SOC.Value) * SOC.Value) * (Math.Abs(gernomenerStrom + selbstentladung) * korrStrom10 * info.StepSize) / max_Zyklus;
                    soh -= zyklenBelastung;
                    Zyklenbelastung.Value = Zyklenbelastung.Value + zyklenBelastung;
                }
                else
                {
                    // A load at SOC 0.01 or below ends the battery life at once, and the cycle
                    // count is rounded up to a whole cycle.
                    soh = 0;
                    Zyklenbelastung.Value = Math.Ceiling(Zyklenbelastung.Value);
                }
            }

            if (soh <= 0)
            {
                // Replacement resets SOH to 1 and SOC to 0.8. BerechneZustand in the same step
                // then works on top of the 0.8.
                SOH.Value = 1; SOC.Value = 0.8;
                Meldungen.Value = "Batterie vollständig entladen und wurde ausgetauscht!";
            }
            else
            {
                SOH.Value = soh;
            }

        }

        /// <summary>
        /// Berechnung der aktuellen Batteriespannung
        /// </summary>
        /// <param name="zeitet">Strom in A</param>
        /// <param name="uNaOut">Klemmspannung am Ausgang</param>
        /// <param name="endschlussSpannung">wird gesetzt, wenn die Entladeschlussspannung erreicht ist</param>
        /// <returns>berechnet die Zellspannung</returns>
        private double BerechneZellspannung(double zeitet, out double uNaOut, ref bool endschlussSpannung)
        {

            double ki, kt, unl;
            if (zeitet < 0)
            {
               // Charging uses a larger temperature coefficient. Example: T 30 gives 0.75 for
               // charging and 0.97 for discharging.
               ki = 1- 0.025*(T.Value-20);
            }
            else
            {
               ki = 1 - 0.003*(T.Value-20); 
            }
            // kt is 1.00 at SOH 1 and 1.04 at SOH 0.
            kt = 1.04-0.04*SOH.Value;
            double riZelle;
            double splineValue = ZyklenSpline.GetY(SOC.Value * 100);
            riZelle = ki * kt * Ri_nenn.Value;
            uNaOut = splineValue * U0_nenn.Value * ReihenZellen.Value;
            // The drop is positive while discharging. A negative charging current raises the cell
            // voltage above uNaOut.
            unl = riZelle * zeitet;


            double zellspannung = uNaOut - unl;

            Uverluste.NewValue = unl;
            
            // The flag is only ever set here, never cleared. The caller starts it as false in each
            // step.
            if (zellspannung <= 0)
            {
                Meldungen.Value = "Batterie ist in die Tiefenentladung an der Entladeschlussspannung gestoßen!";
                endschlussSpannung = true;
            }
            return zellspannung;
        }

        #endregion

        /// <summary>
		/// Simulationszeitschritt
		/// </summary>
		/// <param name="requestedStepSize"></param>
		/// <param name="requestedNextStepSize"></param>
		/// <returns></returns>
		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            SimulationStatus nextState = SimulationStatus.Ok;
            // Messages are cleared in every step, so a warning lasts only for the step that raises
            // it.
            Meldungen.Value = "";
            bool stepError = false;
            bool EndschlussSpannung = false;
            if (InI.NewValueAvailable)
            {
                double stromIn = InI.NewValue;
                // This is the current per parallel string. ParallelBatterien 0 gives infinity.
                double strom = stromIn / ParallelBatterien.Value;
                double uNa;
                // Order matters. Voltage and self-discharge use the SOC and SOH from before this
                // step. PufferZyklenBerechnen updates SOH before the efficiency reads it, and
                // BerechneZustand then moves SOC.
                double knpspannung = BerechneZellspannung(strom, out uNa, ref EndschlussSpannung);
                double selbstentladung = KalculiereSelbstenladung();
                PufferZyklenBerechnen(strom, selbstentladung);
                double Lg_Lw_WK = WirkungsgradLadenEntladen(strom);
                this.SOC.Value = BerechneZustand(strom, selbstentladung, Lg_Lw_WK, ref stepError);
                // The ambient temperature is passed as the constant 20, not taken from InT.
                BerechneTemperatur(20, knpspannung, strom, selbstentladung, uNa);
                OutU.NewValue = knpspannung * ReihenBatterien.Value;
                OutSOC.NewValue = this.SOC.Value;
                OutSOH.NewValue = this.SOH.Value;
                
                // The step-size error takes priority over reaching the end-of-discharge voltage.
                if (stepError)
                {
                    nextState = SimulationStatus.ReduceStepSize;
                }
                else if (EndschlussSpannung)
                {
                    nextState = SimulationStatus.NewDiscontinuity;
                }
                else
                {
                    nextState = SimulationStatus.Continue;
                }
            }
            // Without a new current value, no state changes and Ok is returned.
            return nextState;
        }

        /// <summary>
        /// ermittelt die Batteriekapazität
        /// </summary>
        private void NennKapazitaetAuslesen()
        {
            // The capacity is interpolated from the datasheet curve at 10 on the I_x axis, which
            // is given in hours.
            Spline batterieStrom = new Spline(I_x.Value, C_y.Value);
            this.NennKapa_C10 = batterieStrom.GetY(10);
        }
		#region BatterieBauart
		
		/// <summary>
        /// Hilfsklasse, um Bauartinformationen zu ermitteln
        /// </summary>
        public class BatterieBauart
        {
            public BatterieBauart(Guid id)
            {
                this.ID = id;
                // The three checks are independent. An ID matching none of them leaves the default
                // Bauart.
                if (this.ID.Equals(new Guid("C03A64A5-1714-4b3f-98BF-84E5333FDF53")))
                    this.Bauart = Bauart.Geschlossen;
                if (this.ID.Equals(new Guid("15c549fc-6ba8-4448-abe3-faf9e1cbe2bc")))
                    this.Bauart = Bauart.VerschlossenGel;
                if (this.ID.Equals(new Guid("8471fdbf-e2db-4ddc-8e49-91c0fda08a8a")))
                    this.Bauart = Bauart.VerschlossenAGM;
            }
            private Guid id = new Guid();
            /// <summary>
            /// GUID der Batteriebauart.
            /// </summary>
            public Guid ID
            {
                get { return id; }
                private set { id = value; }
            }
			
			private Bauart bauart;
            /// <summary>
            /// Medium der Batteriebauart.
            /// </summary>
            public Bauart Bauart
            {
                get { return bauart; }
                private set { bauart = value; }
            }
			/// <summary>
			/// Gibt an, dass die Batterie verschlossen ist (Gel oder AGM).
			/// </summary>
            public bool IsVerschlossen
            {
                get
                {
                    return this.Bauart == Bauart.VerschlossenGel || this.Bauart == Bauart.VerschlossenAGM;
                }
            }
        }
        #endregion

    }
}
