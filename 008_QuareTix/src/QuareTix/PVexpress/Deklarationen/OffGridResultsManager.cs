/*
 * Builds the result definitions for an off-grid simulation and turns the logged signals into
 * yearly and monthly figures and messages. The constructor fills resultGroups: each group pairs
 * result slots with calculator delegates and lists the loggings whose values those delegates
 * receive. There are three groups per cluster, then system-wide groups, with generator and fuel
 * groups only when a backup generator is configured. The calculators write into the result slots
 * and the battery-protection calculator also accumulates hour counters. CalculateDerivedResults
 * combines the yearly and monthly values into ratios, and SetMeldungen turns message ids and those
 * counters into entries in Results.Meldungen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Holds the result groups and two counters, which CalculateBatterieSchonbetriebsZeiten fills
    /// and SetMeldungen later reads.
    /// </summary>
    public class OffGridResultsManager : SimulationFrameworkResultsManager
    {
        /// <summary>
        /// Running count of logged values exactly equal to 1 in the Schonbetrieb signal, summed
        /// over every call and so over every cluster; SetMeldungen reports it as stage 1 when above
        /// zero.
        /// </summary>
        int batSchonbetriebYearHours = 0;
        /// <summary>
        /// Same as the field above but for values exactly equal to 2, reported as stage 2.
        /// </summary>
        int batSchonbetriebYearHoursReserve = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OffGridResultsManager() : base()
        {
            // Results is sized by the cluster count so that the per-cluster arrays (SOC,
            // Zyklenbelastung, LebensDauernBatterie, BatterieSchonbetrieb) can be indexed by the
            // loop variable i below.
            int clusterCount = ModelClass.Instance.Clusterkonfiguration.Clusters.Count();
            Results = new SimulationResults(clusterCount);
            resultGroups = new List<QuareTix.Deklarationen.Simulation.SimulationManagerResult>();

            // The per-cluster groups are added first, so when at least one cluster exists,
            // resultGroups.First().Loggings.First() is cluster 0's SOC logging, which SetMeldungen
            // uses for its value-count check; with zero clusters that role falls to the PV energy
            // group instead.
            for (int i = 0; i < ModelClass.Instance.Clusterkonfiguration.Clusters.Count(); i++)
            {
                var item = ModelClass.Instance.Clusterkonfiguration.Clusters[i];
                ////////////////////////////////Batterieeinstellungen////////////////////////////////////
                var group = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
                // Each DirectResultsList entry links a result slot to the delegate that fills it;
                // the logging addresses the battery component built from Batterie[0] and the
                // cluster index i, so every cluster reads its own signal.
                group.DirectResultsList.Add(Results.SOC[i], (this.CalculateAverage));
                group.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Batterie[0] + i, QuareTix.PVSOL.SimDict.port_OutSOC, item.ClusterName + StringTable.StringTable.GetString2(145892) +
                    QuareTix.Properties.Resources.RS_SOC + StringTable.StringTable.GetString2(145898), 2));//Abschnitt ausgeben, bei dem der Akkustatus beschrieben wird
                resultGroups.Add(group);

                //Batterieverschleiß
                var group2 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
                // Both results in this group are computed from the same cycle-load logging: one
                // keeps the last-value figure, the other turns it into a capped lifetime.
                group2.DirectResultsList.Add(Results.Zyklenbelastung[i], this.CalculateZyklenbelastung);
                group2.DirectResultsList.Add(Results.LebensDauernBatterie[i], this.CalculateBatterieLebensdauer);
                group2.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Batterie[0] + i, QuareTix.PVSOL.SimDict.var_Zyklenbelastung, item.ClusterName + StringTable.StringTable.GetString2(145910) +
                    QuareTix.Properties.Resources.RS_Zyklenbelastung + StringTable.StringTable.GetString2(145916), 4));
                //Abschnitt mit Zyklenbelastung ausgeben
                resultGroups.Add(group2);

                //Batteriesubgroup (Schonbetrieb)
                var group3 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
                // Besides filling the per-cluster result, this calculator adds to the two
                // class-level hour counters, so its calls feed the information messages in
                // SetMeldungen.
                group3.DirectResultsList.Add(Results.BatterieSchonbetrieb[i], (this.CalculateBatterieSchonbetriebsZeiten));
                group3.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Cluster[0] + i, QuareTix.PVSOL.SimDict.var_Battschonbetrieb, item.ClusterName + StringTable.StringTable.GetString2(145928) +
                    QuareTix.Properties.Resources.RS_BattSchonB_Stufe + StringTable.StringTable.GetString2(145934), 0));
                // An info logging is kept next to the value logging; it carries a name but no
                // numeric argument, unlike the loggings above.
                group3.InfoLoggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerInfoLogging(
                    QuareTix.PVSOL.SimDict.Cluster[0] + i, QuareTix.PVSOL.SimDict.var_LadestrategieLogger, item.ClusterName + StringTable.StringTable.GetString2(145946) + QuareTix.Properties.Resources.RS_LadestrategieMitLegende));

                resultGroups.Add(group3);
            }
            //Sankeymitgeneratorwithoutfees////////////////////////
            var group4 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // All three results in this group share the same two loggings; the positive-value sum
            // gives the AC energy and the negative-value sum gives the standby draw that the PR
            // formula later subtracts.
            group4.DirectResultsList.Add(Results.PVGeneratorenergieAC, (this.CalculateSumOfPositiveValues));
            group4.DirectResultsList.Add(Results.WRStandBy, (this.CalculateSumOfNegativeValues));
            group4.DirectResultsList.Add(Results.SpezJahresErtrag, (this.CalculateSpezJahresErtrag));
            group4.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Epv_ungeregelt, QuareTix.Properties.Resources.RS_MaximalePVEnergie +
                StringTable.StringTable.GetString2(145952), 0));
            group4.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Ppv_ungeregelt, QuareTix.Properties.Resources.RS_MaximalePVLeistung +
                StringTable.StringTable.GetString2(145966), 2));
            resultGroups.Add(group4);

            //Sankeymitgeneratorwithfees////////////////////////
            var group49 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // The regulated PV energy filled here is the numerator basis for PR and solar fraction
            // in CalculateDerivedResults.
            group49.DirectResultsList.Add(Results.PVGeneratorenergie_geregelt, (this.CalculateSum));
            group49.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Epv_geregelt, QuareTix.Properties.Resources.RS_NutzbarePVEnergie +
                StringTable.StringTable.GetString2(145978), 0));
            group49.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Ppv_geregelt, QuareTix.Properties.Resources.RS_NutzbarePVEnergie +
                StringTable.StringTable.GetString2(145992), 2));
            resultGroups.Add(group49);


            //Einstrahlung diagram
            var group5 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // Horizontal irradiation is related to area by the base calculator
            // CalculateFlaechenbezug.
            group5.DirectResultsList.Add(Results.EinstrahlungHor, (this.CalculateFlaechenbezug));
            group5.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.EHorizontal[0], QuareTix.PVSOL.SimDict.port_strahlungsEnergieOut, QuareTix.Properties.Resources.RS_EinstrahlungHor +
                StringTable.StringTable.GetString2(146004), 0));
            resultGroups.Add(group5);

            //Einstrahlung geneigt in the modulefields
            var group6 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // zwischenE is filled from the same inclined-irradiation loggings and becomes the PR
            // denominator in CalculateDerivedResults, both yearly and per month.
            group6.DirectResultsList.Add(Results.EinstrahlungGeneigt, this.CalculateFlaechenbezugEinzeln);
            group6.DirectResultsList.Add(this.zwischenE, this.CalculateWithWirkungsgradUndFlaechen);

            // One logging per module field; the constructor used here takes no name, so Id and
            // SignalName are assigned afterwards to tie each logging to its field.
            for (int i = 0; i < ModelClass.Instance.PVModule.Modulfelder.Count; i++)
            {
                var b = new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.EGeneigt[0] + i, QuareTix.PVSOL.SimDict.port_strahlungsEnergieBruttoOut, 0);
                //       Radiation Energy BruttoOut Einstrahlungsenergie
                b.Id = ModelClass.Instance.PVModule.Modulfelder[i].ModulfeldId;
                b.SignalName = QuareTix.Properties.Resources.RS_EinstrahlungGeneigt + StringTable.StringTable.GetString2(146024);
                group6.Loggings.Add(b);
            }
            resultGroups.Add(group6);

            //Umweltbedingungen
            var group7 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // Outside temperature is averaged, not summed, since it is a state value rather than
            // an energy.
            group7.DirectResultsList.Add(Results.Aussentemperatur, (this.CalculateAverage));
            group7.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.PVGenerator[0], QuareTix.PVSOL.SimDict.port_InTumgebung, QuareTix.Properties.Resources.RS_Außentemperatur +
                StringTable.StringTable.GetString2(146044), 2));
            resultGroups.Add(group7);

            //Verbrauch simulation
            var group8 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // Regulated consumption is the consumption that CalculateDerivedResults uses for
            // losses and system efficiency.
            group8.DirectResultsList.Add(Results.Verbrauch_geregelt, (this.CalculateSum));

            group8.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Ever_geregelt, QuareTix.Properties.Resources.RS_VerbrauchSimulation +
                StringTable.StringTable.GetString2(146066), 0));
            group8.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Pver_geregelt, QuareTix.Properties.Resources.RS_VerbrauchSimulation +
                StringTable.StringTable.GetString2(146080), 2));
            resultGroups.Add(group8);

            //Verbrauch without fees
            var group9 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // The unregulated consumption is summed separately, so it can be compared with the
            // regulated value above.
            group9.DirectResultsList.Add(Results.Verbrauch, (this.CalculateSum));
            group9.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Ever_ungeregelt, QuareTix.Properties.Resources.RS_VerbrauchTheoretisch +
                StringTable.StringTable.GetString2(146092), 0));
            group9.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Pver_ungeregelt, QuareTix.Properties.Resources.RS_VerbrauchTheoretisch +
                StringTable.StringTable.GetString2(146106), 2));
            resultGroups.Add(group9);

            //Clusterverteilung Values
            var group10 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // The same logging is split by sign: CalculateSumCluster sums the positive part and
            // CalculateSumClusterneg sums the magnitudes of the negative part, giving energy
            // delivered and energy taken as two non-negative totals.
            group10.DirectResultsList.Add(Results.ClusterEnergyGiven, (this.CalculateSumCluster));
            group10.DirectResultsList.Add(Results.ClusterEnergyTaken, (this.CalculateSumClusterneg));
            group10.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Eclusters, QuareTix.Properties.Resources.RS_InselwechselrichterEnergie +
                StringTable.StringTable.GetString2(146118), 0));
            group10.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Pclusters, QuareTix.Properties.Resources.RS_InselwechselrichterLeistung +
                StringTable.StringTable.GetString2(146132), 2));
            resultGroups.Add(group10);

            //if Generator exists
            if (ModelClass.Instance.SystemData.HasBackUpGenerator)
            {
                //Zusatzgenerator Values
                var group11 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
                // Registered only when a backup generator exists; without one,
                // Zusatzgeneratorenergie gets no calculator here, although CalculateDerivedResults
                // still reads it.
                group11.DirectResultsList.Add(Results.Zusatzgeneratorenergie, (this.CalculateSum));
                group11.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Egen, QuareTix.Properties.Resources.RS_ZusatzgeneratorEnergie +
                    StringTable.StringTable.GetString2(146144), 0));
                group11.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Pgen, QuareTix.Properties.Resources.RS_ZusatzgeneratorLeistung +
                    StringTable.StringTable.GetString2(146158), 2));
                resultGroups.Add(group11);

                //Brennstoffverbrauch values
                var group12 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
                // Fuel consumption reads the generator component itself rather than the
                // island-grid component used by the other loggings.
                group12.DirectResultsList.Add(Results.Brennstoffverbrauch, (this.CalculateSum));
                group12.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                    QuareTix.PVSOL.SimDict.Zusatzgenerator[0], QuareTix.PVSOL.SimDict.port_Brennstoffverbrauch, QuareTix.Properties.Resources.RS_Brennstoffverbrauch +
                    StringTable.StringTable.GetString2(146170), 10));
                resultGroups.Add(group12);
            }
            //Losses Values
            var group13 = new QuareTix.Deklarationen.Simulation.SimulationManagerResult();
            // Monthly loss values come from this logging, but CalculateDerivedResults assigns the
            // yearly value again from the energy balance, so the yearly figure shown depends on
            // whether that method has run.
            group13.DirectResultsList.Add(Results.Systemverluste, (this.CalculateSum));
            group13.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Everluste, QuareTix.Properties.Resources.RS_Kabelverluste +
                StringTable.StringTable.GetString2(146184), 0));
            group13.Loggings.Add(new QuareTix.Deklarationen.Simulation.SimulationManagerLogging(
                QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.port_Pverluste, QuareTix.Properties.Resources.RS_Kabelverluste +
                StringTable.StringTable.GetString2(146198), 2));
            resultGroups.Add(group13);

            // Starts empty; SetMeldungen treats each non-empty string in it as a catalog message
            // id.
            this.Meldungen = new List<string>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override List<SimulationResults.Meldung> SetMeldungen()
        {
            // The catalog supplies the full message objects for the ids collected in Meldungen.
            SimulationMessages.MessageCatalog catalog = new SimulationMessages.MessageCatalog();

            foreach (string meldungID in this.Meldungen)
            {
                if (!String.IsNullOrEmpty(meldungID))
                {
                    // An id already present in Results.Meldungen is skipped, which also drops
                    // repeats within Meldungen, because the first occurrence has been added by the
                    // time the next is checked.
                    IEnumerable<SimulationResults.Meldung> existing = Results.Meldungen.Where(m => m.Id == meldungID);
                    if (!(existing.Count() == 0))
                    {
                        continue;
                    }

                    IEnumerable<SimulationResults.Meldung> candidates = catalog.Messages.Where(m => m.Id == meldungID);
                    // Every id must exist in the catalog: First throws InvalidOperationException
                    // when no catalog message matches.
                    SimulationResults.Meldung meldung = candidates.First();
                    Results.Meldungen.Add(meldung);
                }
            }

            IEnumerable<SimulationResults.Meldung> errors = Results.Meldungen.Where(m => m.Type == QuareTix.TelriLor.ErrorType.Fehler);
            // The values message is added only when the first group's first logging does not hold
            // exactly 8760 values and no message of type Fehler is present; for example, 8784
            // values with no errors adds it, while 8760 values, or any Fehler message, adds
            // nothing.
            if (!(resultGroups.First().Loggings.First().Values.Count() == 8760 || errors.Count() != 0))
            {
                // The message id comes from the string table and is matched against the same
                // catalog, with the same duplicate check as above.
                string valuesErrorId = StringTable.StringTable.GetString2(146210);
                var valuesErrors = Results.Meldungen.Where(m => m.Id == valuesErrorId);
                if (valuesErrors.Count() == 0)
                {
                    IEnumerable<SimulationResults.Meldung> valuesCandidates = catalog.Messages.Where(m => m.Id == valuesErrorId);
                    SimulationResults.Meldung valuesMeldung = valuesCandidates.First();
                    Results.Meldungen.Add(valuesMeldung);
                }
            }
            // The counter is passed as the first format argument and the stage number 1 as the
            // second; no message is added when the counter is zero.
            if (batSchonbetriebYearHours > 0)
            {
                string stundenBSM1 = string.Format(QuareTix.Properties.Resources.RS_Stunden_des_Jahres_in_Batterieschonbetrieb, batSchonbetriebYearHours, 1);
                // A fresh Guid makes every call add a new entry, so these information messages are
                // not de-duplicated like the catalog ones.
                SimulationResults.Meldung m3 = new SimulationResults.Meldung(Guid.NewGuid().ToString(), stundenBSM1, QuareTix.TelriLor.ErrorType.Information);
                Results.Meldungen.Add(m3);
            }
            if (batSchonbetriebYearHoursReserve > 0)
            {
                string stundenBSM2 = string.Format(QuareTix.Properties.Resources.RS_Stunden_des_Jahres_in_Batterieschonbetrieb, batSchonbetriebYearHoursReserve, 2);
                SimulationResults.Meldung m4 = new SimulationResults.Meldung(Guid.NewGuid().ToString(), stundenBSM2, QuareTix.TelriLor.ErrorType.Information);
                Results.Meldungen.Add(m4);
            }
            return this.Results.Meldungen;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateDerivedResults()
        {
            // Reads the yearly values filled by the group calculators, so this method needs them
            // to have run first.
            double verbrauch_Int = Results.Verbrauch_geregelt.YearlyValueSI;
            double generatorProduced = Results.PVGeneratorenergieAC.YearlyValueSI;
            double controllerPV = Results.PVGeneratorenergie_geregelt.YearlyValueSI;
            double generatorBackup = Results.Zusatzgeneratorenergie.YearlyValueSI;

            // PR is regulated PV energy minus inverter standby, divided by zwischenE; for example
            // (1000 − 20) / 1200 ≈ 0.817, and a negative result is clamped to 0.
            this.Results.PR.YearlyValueSI = (Results.PVGeneratorenergie_geregelt.YearlyValueSI - Results.WRStandBy.YearlyValueSI) / zwischenE.YearlyValueSI; //PR value
            if (Results.PR.YearlyValueSI < 0) Results.PR.YearlyValueSI = 0;
            for (int i = 0; i < 12; i++)
            {
                // Same formula per month over all 12 months, each month clamped to 0 on its own.
                this.Results.PR.MonthlyValuesSI[i] = (Results.PVGeneratorenergie_geregelt.MonthlyValuesSI[i] - Results.WRStandBy.MonthlyValuesSI[i]) / zwischenE.MonthlyValuesSI[i];
                if (Results.PR.MonthlyValuesSI[i] < 0) Results.PR.MonthlyValuesSI[i] = 0;
            }

            // Losses are the energy put in (backup plus regulated PV) minus the regulated
            // consumption; for example 500 + 4000 − 4200 = 300.
            this.Results.Systemverluste.YearlyValueSI = generatorBackup + controllerPV - verbrauch_Int; //losses

            // System efficiency divides regulated consumption by unregulated AC PV energy plus
            // backup energy; for example 4200 / (5000 + 500) ≈ 0.764.
            this.Results.Systemswirkungsgrad.YearlyValueSI = verbrauch_Int / (generatorProduced + generatorBackup);//systememfficiency
            for (int i = 0; i < 12; i++)
            {
                double verbrauch_Int_Monat = this.Results.Verbrauch_geregelt.MonthlyValuesSI[i];
                double generatorProduced_Monat = this.Results.PVGeneratorenergieAC.MonthlyValuesSI[i];
                double generatorBackup_Monat = this.Results.Zusatzgeneratorenergie.MonthlyValuesSI[i];
                // Monthly efficiency uses the same three quantities per month, so each month
                // stands on its own rather than being scaled from the yearly value.
                this.Results.Systemswirkungsgrad.MonthlyValuesSI[i] = verbrauch_Int_Monat / (generatorProduced_Monat + generatorBackup_Monat);
            }

            // Solar fraction is regulated PV over regulated PV plus backup energy; for example
            // 4000 / (4000 + 500) ≈ 0.889, and with zero backup energy it is 1.
            this.Results.Solaredeckungsrate.YearlyValueSI = controllerPV / (controllerPV + this.Results.Zusatzgeneratorenergie.YearlyValueSI);
            for (int i = 0; i < 12; i++)
            {
                var b = this.Results.PVGeneratorenergie_geregelt.MonthlyValuesSI[i];
                // The monthly solar fraction applies the same ratio per month.
                this.Results.Solaredeckungsrate.MonthlyValuesSI[i] = b / (b + this.Results.Zusatzgeneratorenergie.MonthlyValuesSI[i]);
            }

            // Sets the flag that marks the battery lifetimes as recomputed.
            this.Results.LebensDauernBatterieSindNeuBerechnet = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateSumCluster(List<QuareTix.Deklarationen.Simulation.SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double sumOfWerte;
            double[] jahresWerteMonatlich;

            double[] Powerpositive_gefiltert = FilterBySign(values[0].Values, true);//Whatever is positive store it in a Powerpositive_gefiltert

            this.GetResultSum(Powerpositive_gefiltert, time, out sumOfWerte, out jahresWerteMonatlich);

            resultRef.YearlyValueSI = sumOfWerte;
            resultRef.MonthlyValuesSI = jahresWerteMonatlich;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateSumClusterneg(List<QuareTix.Deklarationen.Simulation.SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double sumOfWerte;
            double[] jahresWerteMonatlich;
            // Despite the variable name, the array holds the absolute values of the negative
            // entries, so the total taken comes out as a positive number.
            double[] Powerpositive_gefiltert = FilterBySign(values[0].Values, false);//Whatever is negative store it in a Powerpositive_gefiltert
            this.GetResultSum(Powerpositive_gefiltert, time, out sumOfWerte, out jahresWerteMonatlich);

            resultRef.YearlyValueSI = sumOfWerte;
            resultRef.MonthlyValuesSI = jahresWerteMonatlich;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        double[] FilterBySign(double[] values, bool positive)
        {
            double[] filtered = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (positive && values[i] >= 0)
                    filtered[i] = values[i];
                else if (!positive && values[i] <= 0)
                    filtered[i] = Math.Abs(values[i]);
                else filtered[i] = 0;
            }
            return filtered;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateZyklenbelastung(List<QuareTix.Deklarationen.Simulation.SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            // Monthly values are reset to zeros and stay that way; only the yearly value is set.
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;
            double tageszyklen;
            double[] jahreswerteBeg;
            double[] Jahr = values[0].Values;
            //Funktion aus Basisklasse - erlaubt die Weiterverarbeitung der Informationen.
            GetResultLast(Jahr, time, out tageszyklen, out jahreswerteBeg);

            // Keeps the last-value result only when it exceeds 0, so the yearly value is max(0,
            // tageszyklen).
            if (tageszyklen > resultRef.YearlyValueSI)
            {
                resultRef.YearlyValueSI = tageszyklen;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateBatterieLebensdauer(List<QuareTix.Deklarationen.Simulation.SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;
            double tageszyklen;
            double[] jahreswerteBeg;
            // Lifetime is 1 / tageszyklen rounded to two decimals and capped at 12; for example
            // 0.125 gives 8 and 0.05 gives 20, capped to 12. A zero gives +Infinity in double
            // arithmetic, which the cap also turns into 12.
            double cycleslimit = 12.0;
            double[] Jahr = values[0].Values;

            GetResultLast(Jahr, time, out tageszyklen, out jahreswerteBeg);
            double cyclesperyear = Math.Round(1 / tageszyklen, 2);
            if (cyclesperyear > cycleslimit)
                resultRef.YearlyValueSI = cycleslimit;
            else resultRef.YearlyValueSI = cyclesperyear;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CalculateBatterieSchonbetriebsZeiten(List<QuareTix.Deklarationen.Simulation.SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double yearresult;
            double[] montheach;
            // The yearly and monthly values come straight from GetResultLast on the stage signal.
            GetResultLast(values[0].Values, time, out yearresult, out montheach);

            resultRef.YearlyValueSI = yearresult;
            resultRef.MonthlyValuesSI = montheach;

            // Counts values by exact double equality with 1 and 2, so only entries that equal
            // those values exactly are counted; the counts add to the fields across calls.
            batSchonbetriebYearHours += values[0].Values.Count(x => x == 1d);
            batSchonbetriebYearHoursReserve += values[0].Values.Count(x => x == 2d);
        }
    }
}
