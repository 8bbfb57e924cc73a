using System;
using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Batteriecluster im Inselnetz: Batteriewechselrichter (Lade- und Entladebetrieb) mit
    /// Laderegelung und Batterieschonbetrieb an einer Batterie. Das Inselnetz gibt die AC-Spannung
    /// und den Sollstrom vor (positiv: laden, negativ: entladen); der Cluster gibt den Batteriestrom
    /// (positiv: entladen, wie ihn die Batterie zählt) und danach den Iststrom, den Ladezustand und
    /// die Ladephase zurück.
    /// </summary>
    public class Cluster : Component
    {
        #region Parameter
        /// <summary>Kapazität der Batterie in Ah.</summary>
        public Parameter<double> KpBatterie;
        /// <summary>Wirkungsgradkennlinie über der Auslastung.</summary>
        public ParameterArray<double> WK_y;
        public ParameterArray<double> Auslastung_x;
        /// <summary>Eigenverbrauch im Standby (Entladung gesperrt, keine Ladung) in W.</summary>
        public Parameter<double> P_StandBy;
        /// <summary>Eigenverbrauch im Betrieb ohne Last in W.</summary>
        public Parameter<double> P_OhneLast;
        /// <summary>Nennstrom (AC) je Wechselrichter.</summary>
        public Parameter<double> Imax;
        /// <summary>Strom (AC) je Wechselrichter, der 30 Minuten lang geliefert werden kann.</summary>
        public Parameter<double> Imax30;
        /// <summary>Zeit nach einer Überlast, bis wieder Überlast möglich ist, in s.</summary>
        public Parameter<double> Erholungszeit;
        public Parameter<double> AnzahlWR;
        /// <summary>Größter Ladestrom (DC).</summary>
        public Parameter<double> ILadeMax;
        /// <summary>Dauer der Ladephasen Boost, Full und Equalizing in h.</summary>
        public Parameter<double> TLade1, TLade2, TLade3;
        /// <summary>Ladespannungen der Phasen Boost, Full, Equalizing und Float (ganze Batterie).</summary>
        public Parameter<double> ULade1, ULade2, ULade3, ULadeFloat;
        /// <summary>Zyklen bis zur nächsten Voll- bzw. Ausgleichsladung.</summary>
        public Parameter<double> Zyklus2, Zyklus3;
        /// <summary>Schonbetrieb: Zeitfenster (s ab Mitternacht) und Ladezustände der Stufen.</summary>
        public Parameter<double> T1Stufe1, T2Stufe1, SOCStufe1, T1Stufe2, T2Stufe2, SOCStufe2, SOCStufe3;
        #endregion

        #region Ports
        public Port<double> InUcluster;
        public Port<double> InIcluster_soll;
        public Port<double> OutIcluster_ist;
        public Port<double> OutSOC;
        public Port<int> OutLoadStrategy;
        public Port<double> OutIbatt;
        public Port<double> InUbatt;
        public Port<double> InSOC;
        #endregion

        #region Zustandsvariablen
        public NoticeStateVariable Meldungen;
        /// <summary>Aktive Stufe des Batterieschonbetriebs (Batterieschonbetrieb).</summary>
        public StateVariable<double> Battschonbetrieb;
        /// <summary>Ladephase (Ladestrategie).</summary>
        public StateVariable<double> LadestrategieLogger;
        /// <summary>Zeit in der laufenden U0-Phase in s.</summary>
        public StateVariable<double> Phasenzeit;
        /// <summary>Entladene Zyklen seit der letzten Voll- und Ausgleichsladung.</summary>
        public StateVariable<double> ZyklenVoll, ZyklenAusgleich;
        /// <summary>Betrieb des Wechselrichters (Batteriewechselrichterbetrieb) und seine Dauer in s.</summary>
        public StateVariable<double> Betrieb, Betriebszeit;
        #endregion

        /// <summary>Hysterese der Schonbetrieb-Stufen (Ladezustand).</summary>
        private const double SchonHysterese = 0.05;
        /// <summary>Überlastdauer in s.</summary>
        private const double Ueberlastdauer = 1800;

        private Spline wirkungsgrad;
        private SOC_Steuerung stufe1, stufe2, stufe3;
        private double pAcIst;
        private double iBattDC;

        public Cluster(string name, SimulationInfo info)
            : base(name, info)
        {
            KpBatterie = new Parameter<double>(this, "KpBatterie", Capacitance.Instance);
            WK_y = new ParameterArray<double>(this, "WK_y", Faktor0bis1.Instance);
            Auslastung_x = new ParameterArray<double>(this, "Auslastung_x", Faktor0bis1.Instance);
            P_StandBy = new Parameter<double>(this, "P_DC_StandBy_Param", PowerContext.Instance);
            P_OhneLast = new Parameter<double>(this, "P_OhneLast", PowerContext.Instance);
            Imax = new Parameter<double>(this, "Imax", CurrentContext.Instance);
            Imax30 = new Parameter<double>(this, "Imax30", CurrentContext.Instance);
            Erholungszeit = new Parameter<double>(this, "Erholungszeit", TimeContext.Instance);
            AnzahlWR = new Parameter<double>(this, "AnzahlWR_Param", NumberOff.Instance);
            ILadeMax = new Parameter<double>(this, "ILadeMax", CurrentContext.Instance);
            TLade1 = new Parameter<double>(this, "TLade1", HourTime.Instance);
            TLade2 = new Parameter<double>(this, "TLade2", HourTime.Instance);
            TLade3 = new Parameter<double>(this, "TLade3", HourTime.Instance);
            ULade1 = new Parameter<double>(this, "ULade1", VoltageContext.Instance);
            ULade2 = new Parameter<double>(this, "ULade2", VoltageContext.Instance);
            ULade3 = new Parameter<double>(this, "ULade3", VoltageContext.Instance);
            ULadeFloat = new Parameter<double>(this, "ULadeFloat", VoltageContext.Instance);
            Zyklus2 = new Parameter<double>(this, "Zyklus2", NumberOff.Instance);
            Zyklus3 = new Parameter<double>(this, "Zyklus3", NumberOff.Instance);
            T1Stufe1 = new Parameter<double>(this, "T1Stufe1", TimeContext.Instance);
            T2Stufe1 = new Parameter<double>(this, "T2Stufe1", TimeContext.Instance);
            SOCStufe1 = new Parameter<double>(this, "SOCStufe1", Faktor0bis1.Instance);
            T1Stufe2 = new Parameter<double>(this, "T1Stufe2", TimeContext.Instance);
            T2Stufe2 = new Parameter<double>(this, "T2Stufe2", TimeContext.Instance);
            SOCStufe2 = new Parameter<double>(this, "SOCStufe2", Faktor0bis1.Instance);
            SOCStufe3 = new Parameter<double>(this, "SOCStufe3", Faktor0bis1.Instance);

            InUcluster = new Port<double>(this, "InUcluster", info, VoltageContext.Instance, PortClassification.Input);
            InIcluster_soll = new Port<double>(this, "InIcluster_soll", info, CurrentContext.Instance, PortClassification.Input);
            OutIcluster_ist = new Port<double>(this, "OutIcluster_ist", info, CurrentContext.Instance, PortClassification.Output);
            OutSOC = new Port<double>(this, "OutSOC", info, SOCContext.Instance, PortClassification.Output);
            OutLoadStrategy = new Port<int>(this, "OutLoadStrategy", info, YesNo.Instance, PortClassification.Output);
            OutIbatt = new Port<double>(this, "OutIbatt", info, CurrentContext.Instance, PortClassification.Output);
            InUbatt = new Port<double>(this, "InUbatt", info, VoltageContext.Instance, PortClassification.Input);
            InSOC = new Port<double>(this, "InSOC", info, SOCContext.Instance, PortClassification.Input);

            Meldungen = new NoticeStateVariable(this, "Meldungen", info, NoticeContext.Instance);
            Battschonbetrieb = new StateVariable<double>(this, "Battschonbetrieb", info, IndikatorNumber.Instance);
            LadestrategieLogger = new StateVariable<double>(this, "LadestrategieLogger", info, IndikatorNumber.Instance);
            Phasenzeit = new StateVariable<double>(this, "Phasenzeit", info, TimeContext.Instance);
            ZyklenVoll = new StateVariable<double>(this, "ZyklenVoll", info, NumberOff.Instance);
            ZyklenAusgleich = new StateVariable<double>(this, "ZyklenAusgleich", info, NumberOff.Instance);
            Betrieb = new StateVariable<double>(this, "Betrieb", info, IndikatorNumber.Instance);
            Betriebszeit = new StateVariable<double>(this, "Betriebszeit", info, TimeContext.Instance);
        }

        private Ladestrategie Phase
        {
            get { return (Ladestrategie)(int)LadestrategieLogger.Value; }
            set { LadestrategieLogger.Value = (double)value; }
        }

        /// <summary>
        /// Wirkungsgrad bei der Auslastung (Anteil an der Nennleistung).
        /// </summary>
        private double Wirkungsgrad(double auslastung)
        {
            if (wirkungsgrad == null)
            {
                return 1;
            }
            return Math.Max(0.05, Math.Min(1, wirkungsgrad.GetY(auslastung)));
        }

        /// <summary>
        /// Spannung der U0-Phase der laufenden Ladephase.
        /// </summary>
        private double Ladespannung(Ladestrategie phase)
        {
            switch (phase)
            {
                case Ladestrategie.Full: return ULade2.Value;
                case Ladestrategie.Equalizing: return ULade3.Value;
                case Ladestrategie.Float: return ULadeFloat.Value;
                default: return ULade1.Value;
            }
        }

        /// <summary>
        /// Größter Ladestrom: ILadeMax, zum vollen Ladezustand hin kleiner werdend (ab 80 %, und
        /// schon dann, wenn die Ladespannung der Phase erreicht ist), in der Erhaltungsladung
        /// höchstens C/100.
        /// </summary>
        private double Ladestromgrenze(double uBatt, double soc)
        {
            double grenze = ILadeMax.Value;
            if (Phase == Ladestrategie.Float)
            {
                grenze = Math.Min(grenze, KpBatterie.Value / 100);
            }
            double abnahme = Math.Max(0, Math.Min(1, (1 - soc) * 5));
            return uBatt >= Ladespannung(Phase) ? grenze * abnahme : grenze * Math.Min(1, abnahme * 2);
        }

        /// <summary>
        /// Aktive Stufe des Schonbetriebs beim Ladezustand soc: in ihr ist die Entladung gesperrt.
        /// </summary>
        private Batterieschonbetrieb Schonbetrieb(double soc)
        {
            if (stufe3.Check(soc)) return Batterieschonbetrieb.Stufe3;
            if (stufe2.Check(soc)) return Batterieschonbetrieb.Stufe2;
            if (stufe1.Check(soc)) return Batterieschonbetrieb.Stufe1;
            return Batterieschonbetrieb.KeinSchonbetreib;
        }

        /// <summary>
        /// Größter Entladestrom (AC) des Wechselrichters: Nennstrom, bei Bedarf 30 Minuten lang
        /// Imax30, danach die Erholungszeit lang wieder der Nennstrom.
        /// </summary>
        private double Entladestromgrenze(double iBedarf)
        {
            double n = Math.Max(1, AnzahlWR.Value);
            Batteriewechselrichterbetrieb betrieb = (Batteriewechselrichterbetrieb)(int)Betrieb.Value;
            if (betrieb == Batteriewechselrichterbetrieb.normal && iBedarf > Imax.Value * n && Imax30.Value > Imax.Value)
            {
                betrieb = Batteriewechselrichterbetrieb.ueberlast;
                Betriebszeit.Value = 0;
            }
            else if (betrieb == Batteriewechselrichterbetrieb.ueberlast && (iBedarf <= Imax.Value * n || Betriebszeit.Value >= Ueberlastdauer))
            {
                betrieb = Batteriewechselrichterbetrieb.nachUeberlast;
                Betriebszeit.Value = 0;
            }
            else if (betrieb == Batteriewechselrichterbetrieb.nachUeberlast && Betriebszeit.Value >= Erholungszeit.Value)
            {
                betrieb = Batteriewechselrichterbetrieb.normal;
            }
            Betrieb.Value = (double)betrieb;
            Betriebszeit.Value += info.StepSize;
            return (betrieb == Batteriewechselrichterbetrieb.ueberlast ? Imax30.Value : Imax.Value) * n;
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            switch (loop)
            {
                case 0:
                    if (!InUcluster.NewValueAvailable || !InIcluster_soll.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                    Meldungen.Value = "";
                    double uAc = InUcluster.NewValue;
                    double pSoll = uAc * InIcluster_soll.NewValue;
                    // Battery voltage and state of charge of the last step.
                    double uBatt = InUbatt.NewValue;
                    double soc = InSOC.NewValue;
                    double pNenn = Math.Max(1, AnzahlWR.Value) * Imax.Value * uAc;

                    Batterieschonbetrieb stufe = Schonbetrieb(soc);
                    if (stufe != (Batterieschonbetrieb)(int)Battschonbetrieb.Value && stufe != Batterieschonbetrieb.KeinSchonbetreib)
                    {
                        Meldungen.Value = "Batterieschonbetrieb " + stufe + ": Entladung gesperrt.";
                    }
                    Battschonbetrieb.Value = (double)stufe;

                    double pDc = 0;
                    pAcIst = 0;
                    if (pSoll > 0 && uBatt > 0)
                    {
                        double pAc = Math.Min(pSoll, pNenn);
                        double eta = Wirkungsgrad(pAc / pNenn);
                        pDc = Math.Min(pAc * eta, Ladestromgrenze(uBatt, soc) * uBatt);
                        pAcIst = pDc / eta;
                        pDc = -pDc;
                    }
                    else if (pSoll < 0 && uBatt > 0 && soc > 0 && stufe == Batterieschonbetrieb.KeinSchonbetreib)
                    {
                        double pAc = Math.Min(-pSoll, Entladestromgrenze(-pSoll / uAc) * uAc);
                        pDc = pAc / Wirkungsgrad(pAc / pNenn);
                        pAcIst = -pAc;
                    }
                    // Own consumption: running without load, or standby while nothing flows.
                    double eigenverbrauch = pAcIst == 0 && stufe != Batterieschonbetrieb.KeinSchonbetreib ? P_StandBy.Value : P_OhneLast.Value;
                    iBattDC = uBatt > 0 ? (pDc + eigenverbrauch) / uBatt : 0;
                    OutIbatt.NewValue = iBattDC;
                    loop++;
                    return SimulationStatus.Step;

                default:
                    if (!InSOC.NewValueAvailable || !InUbatt.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                    OutIcluster_ist.NewValue = pAcIst / InUcluster.NewValue;
                    OutSOC.NewValue = InSOC.NewValue;
                    NaechstePhase(InUbatt.NewValue, InSOC.NewValue);
                    OutLoadStrategy.NewValue = (int)Phase;
                    loop = 0;
                    return SimulationStatus.Success;
            }
        }

        /// <summary>
        /// Ladephasen: Bulk bis zur Ladespannung (oder bis die Batterie zu 99 % voll ist), dann die U0-Phase (Boost, oder Full bzw.
        /// Equalizing, wenn seit der letzten so viele Zyklen entladen wurden) für ihre Dauer, dann
        /// Float; fällt die Spannung unter die Float-Spannung, beginnt wieder Bulk.
        /// </summary>
        private void NaechstePhase(double uBatt, double soc)
        {
            if (iBattDC > 0 && KpBatterie.Value > 0)
            {
                double zyklen = iBattDC * info.StepSize / 3600 / KpBatterie.Value;
                ZyklenVoll.Value += zyklen;
                ZyklenAusgleich.Value += zyklen;
            }
            switch (Phase)
            {
                case Ladestrategie.BulkPhase:
                    if (uBatt >= ULade1.Value || soc >= 0.99)
                    {
                        if (ZyklenAusgleich.Value >= Zyklus3.Value && Zyklus3.Value > 0)
                        {
                            Phase = Ladestrategie.Equalizing;
                            ZyklenAusgleich.Value = 0;
                            ZyklenVoll.Value = 0;
                        }
                        else if (ZyklenVoll.Value >= Zyklus2.Value && Zyklus2.Value > 0)
                        {
                            Phase = Ladestrategie.Full;
                            ZyklenVoll.Value = 0;
                        }
                        else
                        {
                            Phase = Ladestrategie.Boost;
                        }
                        Phasenzeit.Value = 0;
                    }
                    break;
                case Ladestrategie.Float:
                    if (uBatt < ULadeFloat.Value && iBattDC > 0)
                    {
                        Phase = Ladestrategie.BulkPhase;
                    }
                    break;
                default:
                    Phasenzeit.Value += info.StepSize;
                    double dauer = Phase == Ladestrategie.Full ? TLade2.Value : Phase == Ladestrategie.Equalizing ? TLade3.Value : TLade1.Value;
                    if (Phasenzeit.Value >= dauer * 3600)
                    {
                        Phase = Ladestrategie.Float;
                    }
                    break;
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
            wirkungsgrad = WK_y.Value.Length > 0 ? new Spline(Auslastung_x.Value, WK_y.Value) : null;
            // Stage 1 and 2 block discharging inside their time window below their state of charge,
            // stage 3 always below its own.
            stufe1 = new SOC_Steuerung(T1Stufe1.Value, T2Stufe1.Value, SOCStufe1.Value + SchonHysterese, SOCStufe1.Value, 0, 0, info);
            stufe2 = new SOC_Steuerung(T1Stufe2.Value, T2Stufe2.Value, SOCStufe2.Value + SchonHysterese, SOCStufe2.Value, 0, 0, info);
            stufe3 = new SOC_Steuerung(0, 0, 0, 0, SOCStufe3.Value + SchonHysterese, SOCStufe3.Value, info);
        }
    }
}
