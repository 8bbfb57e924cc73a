/*
 * Balances the AC power of an island grid in three calls per time step, chosen by `loop`. The
 * first call sends Unetz to the PV, consumer, generator and cluster ports and reports the
 * Pnenn-weighted SOC. The second reads the requested currents, leaves out shed loads, picks the
 * generator mode and asks each cluster for its share of the surplus or deficit. The third takes
 * the currents the clusters really gave, cuts generator and PV or the served load until the powers
 * balance, and writes powers and energies. Private fields carry values between the calls, and
 * Initialise must fill the cluster list before the first step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Inselnetz: bildet das AC-Netz einer Inselanlage mit der Netzspannung, an dem die PV-Anlage,
    /// drei Verbraucher (ohne Priorität, Priorität 1 und 2, die beiden letzten über die
    /// Lastabwurf-Signale abschaltbar), ein Zusatzgenerator und die Batteriecluster
    /// (AnschlussCluster) hängen. Überschuss geht in die Cluster, Fehlbetrag kommt aus ihnen; was
    /// sie nicht aufnehmen können, regelt erst den Generator und dann die PV-Anlage ab, was sie nicht
    /// liefern können, bleibt als Last ungedeckt.
    /// </summary>
    public class Inselnetz : Component
    {
        /// <summary>
        /// Length of both consumer port arrays. Index 0 is never shed, index 1 follows LastAbwurf1
        /// and index 2 follows LastAbwurf2, so the order of the consumers matters.
        /// </summary>
        private const int AnzahlVerbraucher = 3;

        #region Parameter
        /// <summary>
        /// Must not be zero, because the later phases divide cluster and generator powers by it to
        /// get currents.
        /// </summary>
        public Parameter<double> Unetz;
        /// <summary>Größter AC-Strom aller Cluster zusammen.</summary>
        public Parameter<double> Imax_AC;
        /// <summary>Anteil der PV-Leistung, der in den Leitungen verloren geht.</summary>
        public Parameter<double> Kabelverluste;
        /// <summary>
        /// When false, Generatorzustand returns Aus whatever the other inputs say, and each cluster
        /// is told in phase 0 that there is no generator.
        /// </summary>
        public Parameter<bool> GeneratorVorhanden;
        /// <summary>Generator startet auch wegen der Last.</summary>
        public Parameter<bool> Gen_Last;
        /// <summary>Last in W, ab der der Generator startet bzw. unter der er wieder stoppt.</summary>
        public Parameter<double> Gen_Last_obere, Gen_Last_untere;
        /// <summary>Strom des Generators.</summary>
        public Parameter<double> Igen;
        #endregion

        #region Ports
        /// <summary>
        /// PV and consumers get the grid voltage from here and send back a requested current; that
        /// current times Unetz is their power.
        /// </summary>
        public Port<double> OutUpv;
        public Port<double> InIpv_soll;
        public Port<double>[] OutUver;
        public Port<double>[] InIver_soll;
        public Port<bool> LastAbwurf1, LastAbwurf2;
        /// <summary>
        /// Read only when connected. True starts the generator ahead of the load and
        /// battery-charging reasons.
        /// </summary>
        public Port<bool> GeneratorAnWegenSOC;
        public Port<double> OutUgen;
        public Port<double> OutIgen_ist;
        /// <summary>
        /// Pnenn-weighted mean of the clusters' SOC as read at the start of the step.
        /// </summary>
        public Port<double> OldSocOut;

        /// <summary>
        /// Each pair is the value before and after regulation: PV before and after curtailment, and
        /// demand including shed loads against the load actually served. Each energy is its power
        /// times info.StepSize.
        /// </summary>
        public SumPort Epv_ungeregelt, Epv_geregelt, Ever_ungeregelt, Ever_geregelt, Eclusters, Egen, Everluste;
        public AveragePort Ppv_ungeregelt, Ppv_geregelt, Pver_ungeregelt, Pver_geregelt, Pclusters, Pgen, Pverluste;
        #endregion

        /// <summary>
        /// Cleared in phase 1 of every step, so the shortfall text appears only in steps where load
        /// stayed unserved.
        /// </summary>
        public NoticeStateVariable Meldungen;
        /// <summary>Betrieb des Generators (Generatorbetrieb).</summary>
        public StateVariable<double> Generator;

        /// <summary>
        /// Filled by Initialise and used by all three phases; empty when the component has no
        /// AnschlussCluster subcomponents.
        /// </summary>
        private List<AnschlussCluster> cluster;
        /// <summary>
        /// Set in phases 0 and 1 and read in the last phase of the same time step, so the phases
        /// must run in order.
        /// </summary>
        private double spannung, pPV, pBedarf, pVersorgt, pVerluste, pGen, pClusterSoll;

        public Inselnetz(string name, SimulationInfo info)
            : base(name, info)
        {
            Unetz = new Parameter<double>(this, "Unetz", VoltageContext.Instance);
            Imax_AC = new Parameter<double>(this, "Imax_AC", CurrentContext.Instance);
            Kabelverluste = new Parameter<double>(this, "Kabelverluste", Faktor0bis1.Instance);
            GeneratorVorhanden = new Parameter<bool>(this, "GeneratorVorhanden", YesNo.Instance);
            Gen_Last = new Parameter<bool>(this, "Gen_Last", YesNo.Instance);
            Gen_Last_obere = new Parameter<double>(this, "Gen_Last_obere", PowerContext.Instance);
            Gen_Last_untere = new Parameter<double>(this, "Gen_Last_untere", PowerContext.Instance);
            Igen = new Parameter<double>(this, "Igen", CurrentContext.Instance);

            OutUpv = new Port<double>(this, "OutUpv", info, VoltageContext.Instance, PortClassification.Output);
            InIpv_soll = new Port<double>(this, "InIpv_soll", info, CurrentContext.Instance, PortClassification.Input);
            OutUver = new Port<double>[AnzahlVerbraucher];
            InIver_soll = new Port<double>[AnzahlVerbraucher];
            for (int i = 0; i < AnzahlVerbraucher; i++)
            {
                OutUver[i] = new Port<double>(this, "OutUver" + i, info, VoltageContext.Instance, PortClassification.Output);
                InIver_soll[i] = new Port<double>(this, "InIver" + i + "_soll", info, CurrentContext.Instance, PortClassification.Input);
            }
            LastAbwurf1 = new Port<bool>(this, "LastAbwurf1", info, YesNo.Instance, PortClassification.Input);
            LastAbwurf2 = new Port<bool>(this, "LastAbwurf2", info, YesNo.Instance, PortClassification.Input);
            GeneratorAnWegenSOC = new Port<bool>(this, "GeneratorAnWegenSOC", info, YesNo.Instance, PortClassification.Input);
            OutUgen = new Port<double>(this, "OutUgen", info, VoltageContext.Instance, PortClassification.Output);
            OutIgen_ist = new Port<double>(this, "OutIgen_ist", info, CurrentContext.Instance, PortClassification.Output);
            OldSocOut = new Port<double>(this, "OldSocOut", info, SOCContext.Instance, PortClassification.Output);

            Epv_ungeregelt = new SumPort(this, "Epv_ungeregelt", info, EnergyContext.Instance, PortClassification.Output);
            Ppv_ungeregelt = new AveragePort(this, "Ppv_ungeregelt", info, PowerContext.Instance, PortClassification.Output);
            Epv_geregelt = new SumPort(this, "Epv_geregelt", info, EnergyContext.Instance, PortClassification.Output);
            Ppv_geregelt = new AveragePort(this, "Ppv_geregelt", info, PowerContext.Instance, PortClassification.Output);
            Ever_ungeregelt = new SumPort(this, "Ever_ungeregelt", info, EnergyContext.Instance, PortClassification.Output);
            Pver_ungeregelt = new AveragePort(this, "Pver_ungeregelt", info, PowerContext.Instance, PortClassification.Output);
            Ever_geregelt = new SumPort(this, "Ever_geregelt", info, EnergyContext.Instance, PortClassification.Output);
            Pver_geregelt = new AveragePort(this, "Pver_geregelt", info, PowerContext.Instance, PortClassification.Output);
            Eclusters = new SumPort(this, "Eclusters", info, EnergyContext.Instance, PortClassification.Output);
            Pclusters = new AveragePort(this, "Pclusters", info, PowerContext.Instance, PortClassification.Output);
            Egen = new SumPort(this, "Egen", info, EnergyContext.Instance, PortClassification.Output);
            Pgen = new AveragePort(this, "Pgen", info, PowerContext.Instance, PortClassification.Output);
            Everluste = new SumPort(this, "Everluste", info, EnergyContext.Instance, PortClassification.Output);
            Pverluste = new AveragePort(this, "Pverluste", info, PowerContext.Instance, PortClassification.Output);

            Meldungen = new NoticeStateVariable(this, "Meldungen", info, NoticeContext.Instance);
            Generator = new StateVariable<double>(this, "Generator", info, IndikatorNumber.Instance);
        }

        /// <summary>
        /// An input that is joined to nothing counts as there (and false / zero).
        /// </summary>
        private static bool Da(Port p)
        {
            return p.Connection == null || p.NewValueAvailable;
        }

        /// <summary>
        /// Generator: an wegen des Ladezustands, wegen der Last (mit Hysterese) oder für eine
        /// Voll- bzw. Ausgleichsladung der Batterien, sonst aus.
        /// </summary>
        private Generatorbetrieb Generatorzustand(double last)
        {
            if (!GeneratorVorhanden.Value)
                return Generatorbetrieb.Aus;
            if (GeneratorAnWegenSOC.Connection != null && GeneratorAnWegenSOC.NewValue)
                return Generatorbetrieb.EinWegenSOC;
            // Hysteresis works only on the stored previous mode. Take upper 3000 W, lower 1000 W
            // and a load of 2000 W: an idle generator stays off, one already running because of
            // the load stays on, and one that ran for the SOC reason turns off.
            if (Gen_Last.Value && (last > Gen_Last_obere.Value || ((Generatorbetrieb)(int)Generator.Value == Generatorbetrieb.EinWegenLast && last > Gen_Last_untere.Value)))
                return Generatorbetrieb.EinWegenLast;
            // Checked last: if any cluster's load strategy asks for a full or equalising charge,
            // the generator runs for it.
            if (cluster.Any(c => ((Ladestrategie)c.InLoadStrategy.NewValue).IsUoLadung()))
                return Generatorbetrieb.EinWegenBatterieLadung;
            return Generatorbetrieb.Aus;
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Case 0 distributes the voltage, case 1 sets the cluster targets, and the default
            // case settles the balance and resets `loop` for the next step.
            switch (loop)
            {
                case 0:
                    // The grid voltage goes to every participant; the controllers get the state of
                    // charge of the last step.
                    spannung = Unetz.Value;
                    OutUpv.NewValue = spannung;
                    OutUgen.NewValue = spannung;
                    for (int i = 0; i < AnzahlVerbraucher; i++)
                    {
                        OutUver[i].NewValue = spannung;
                    }
                    // Weight for the SOC mean. If it is zero, the plain mean is used instead, and
                    // 0 when there are no clusters at all.
                    double gewicht = cluster.Sum(c => c.Pnenn.Value);
                    foreach (AnschlussCluster c in cluster)
                    {
                        c.OutUcluster.NewValue = spannung;
                        c.GeneratorVorhanden.NewValue = GeneratorVorhanden.Value;
                        // Stored on the cluster so the weighted mean below can read it.
                        c.SOC = c.InSOC.NewValue;
                    }
                    // Example: Pnenn 2000 and 1000 with SOC 0.8 and 0.5 gives (1600 + 500) / 3000
                    // = 0.7.
                    OldSocOut.NewValue = gewicht > 0 ? cluster.Sum(c => c.SOC * c.Pnenn.Value) / gewicht : cluster.Select(c => c.SOC).DefaultIfEmpty(0).Average();
                    loop++;
                    return SimulationStatus.Step;

                case 1:
                    // Da lets unconnected inputs pass, so only connected ones hold this phase
                    // back.
                    if (!Da(InIpv_soll) || !InIver_soll.All(Da) || !Da(LastAbwurf1) || !Da(LastAbwurf2) || !Da(GeneratorAnWegenSOC))
                    {
                        return SimulationStatus.Waiting;
                    }
                    Meldungen.Value = "";
                    pPV = spannung * InIpv_soll.NewValue;
                    // Cable losses apply only to positive PV power. Example: 3000 W at 0.05 loses
                    // 150 W.
                    pVerluste = Kabelverluste.Value * Math.Max(pPV, 0);
                    pBedarf = 0;
                    pVersorgt = 0;
                    for (int i = 0; i < AnzahlVerbraucher; i++)
                    {
                        // An unconnected consumer adds no demand.
                        double p = InIver_soll[i].Connection != null ? spannung * InIver_soll[i].NewValue : 0;
                        pBedarf += p;
                        // A shed load still counts in pBedarf but not in pVersorgt, so the
                        // difference is the power that was shed.
                        bool abgeworfen = (i == 1 && LastAbwurf1.Connection != null && LastAbwurf1.NewValue)
                                       || (i == 2 && LastAbwurf2.Connection != null && LastAbwurf2.NewValue);
                        if (!abgeworfen)
                        {
                            pVersorgt += p;
                        }
                    }
                    // The mode is chosen from the served load, so shedding can keep the load
                    // reason from starting the generator.
                    Generatorbetrieb generator = Generatorzustand(pVersorgt);
                    Generator.Value = (double)generator;
                    pGen = generator == Generatorbetrieb.Aus ? 0 : spannung * Igen.Value;
                    // Positive: surplus into the clusters, negative: taken from them.
                    pClusterSoll = Math.Max(pPV - pVerluste + pGen - pVersorgt, -Imax_AC.Value * spannung);
                    // pClusterSoll is floored at -Imax_AC·U, which limits only discharge. It is
                    // split by Pnenn, or equally when every Pnenn is zero. Example at 230 V: a
                    // surplus of 850 W over Pnenn 2000 and 1000 gives 566.7 W and 283.3 W, that is
                    // 2.46 A and 1.23 A.
                    double pNennSumme = cluster.Sum(c => c.Pnenn.Value);
                    foreach (AnschlussCluster c in cluster)
                    {
                        double anteil = pNennSumme > 0 ? c.Pnenn.Value / pNennSumme : 1.0 / cluster.Count;
                        c.OutIcluster_soll.NewValue = pClusterSoll * anteil / spannung;
                    }
                    loop++;
                    return SimulationStatus.Step;

                default:
                    // The clusters' actual currents must all be in before the balance can be
                    // settled.
                    if (!cluster.All(c => c.InIcluster_ist.NewValueAvailable))
                    {
                        return SimulationStatus.Waiting;
                    }
                    double pClusterIst = spannung * cluster.Sum(c => c.InIcluster_ist.NewValue);
                    // Power the clusters did not take (surplus case) or did not give (deficit
                    // case), compared with the target.
                    double rest = pClusterSoll - pClusterIst;
                    double pPVgeregelt = pPV, pVerlusteGeregelt = pVerluste, pGenIst = pGen, pVersorgtIst = pVersorgt;
                    if (pClusterSoll >= 0)
                    {
                        // What the clusters could not take: less generator power first, then less PV.
                        pGenIst = Math.Max(0, pGen - rest);
                        // Only what is left after cutting the generator is taken from PV, and at
                        // most the net PV power.
                        double pvZuViel = Math.Min(Math.Max(0, rest - pGen), pPV - pVerluste);
                        if (pPV > 0)
                        {
                            // Net PV is pPV·(1 − k), so removing x of net power needs x/(1 − k) of
                            // gross PV. Example: pPV 3000, k 0.05, rest 400 gives 2578.9 W with
                            // 128.9 W of losses, which leaves 2450 W net.
                            pPVgeregelt = pPV - pvZuViel / (1 - Kabelverluste.Value);
                            pVerlusteGeregelt = Kabelverluste.Value * pPVgeregelt;
                        }
                    }
                    else
                    {
                        // What PV, generator and clusters could not give stays unserved.
                        pVersorgtIst = Math.Max(0, Math.Min(pVersorgt, pPV - pVerluste + pGen - pClusterIst));
                        // The tolerance keeps rounding from raising the message. Example: a 5000 W
                        // load, no PV and 4600 W from the clusters serves 4600 W and sets the
                        // message.
                        if (pVersorgtIst < pVersorgt - 1E-6)
                        {
                            Meldungen.Value = "Last im Inselnetz nicht gedeckt.";
                        }
                    }
                    // Actual generator current after any cut in the surplus case.
                    OutIgen_ist.NewValue = pGenIst / spannung;

                    Ppv_ungeregelt.NewValue = pPV;
                    Epv_ungeregelt.NewValue = pPV * info.StepSize;
                    Ppv_geregelt.NewValue = pPVgeregelt;
                    Epv_geregelt.NewValue = pPVgeregelt * info.StepSize;
                    Pver_ungeregelt.NewValue = pBedarf;
                    Ever_ungeregelt.NewValue = pBedarf * info.StepSize;
                    Pver_geregelt.NewValue = pVersorgtIst;
                    Ever_geregelt.NewValue = pVersorgtIst * info.StepSize;
                    Pclusters.NewValue = pClusterIst;
                    Eclusters.NewValue = pClusterIst * info.StepSize;
                    Pgen.NewValue = pGenIst;
                    Egen.NewValue = pGenIst * info.StepSize;
                    Pverluste.NewValue = pVerlusteGeregelt;
                    Everluste.NewValue = pVerlusteGeregelt * info.StepSize;
                    // Resets the phase so the next time step starts again with voltage
                    // distribution.
                    loop = 0;
                    return SimulationStatus.Success;
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Must run before SimulateTimeStep, because every phase reads this list.
            cluster = SubComponents.OfType<AnschlussCluster>().ToList();
            // Starts from Aus, so the load hysteresis in the first step behaves as if the
            // generator had been off.
            Generator.Value = (double)Generatorbetrieb.Aus;
        }
    }
}
