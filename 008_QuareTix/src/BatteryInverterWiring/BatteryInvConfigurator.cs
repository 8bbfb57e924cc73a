/*
 * Proposes battery-inverter wirings for the stored consumption and grid data, then sizes batteries
 * for a chosen wiring. The constructor reads maximum load, peak duration, phase count and grid
 * voltage from ModelClass.Instance once, so later changes to that model are not seen by an
 * existing instance. GetnumberInv loads all inverters, and GetVerschaltung filters them by phase
 * and voltage and builds, per inverter type, the clusters that cover the load. The public
 * GetVerschaltung overload then takes such a cluster list and, per battery type, computes strings
 * and battery counts. mergeBatterieLists folds repeated adjacent clusters into one.
 */
namespace BatteryInverterWiring {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.PVSOL.Services;
    using QuareTix.ViewModels;
    using QuareTix.Source.Deklarationen.Entities;
    using QuareTix.Common;
    using QuareTix.Properties;
    using QuareTix.Deklarationen;

    internal class BatteryInvConfigurator : IBatteryInvConfigurationController {
        #region Member
        /// <summary>
        /// Only the values 1, 2 and 3 select a sizing branch; any other value filters nothing and
        /// builds no cluster, so GetnumberInv reports that no wiring exists.
        /// </summary>
        private int NumberOfPhase;
        /// <summary>
        /// Despite its name, this holds the grid voltage from KabelData.NetzSpannung; it is what
        /// the Spannung property displays.
        /// </summary>
        private float AlsavexAusgangsleistungPvInRushour;
        private double PeakLoadHours;
        private double AlsavexVerbrauchsleitungInWatt;
        #endregion

        #region CTOR

        public BatteryInvConfigurator() {
            // Scaled by 1000 and rounded to a whole number, e.g. 4.2567 becomes 4257; every
            // coverage check compares inverter power against this value.
            this.AlsavexVerbrauchsleitungInWatt = Math.Round(ModelClass.Instance.VerbrauchData.VerbrauchsleistungMax * 1000, 0);
            // This value is what powerForPeakDuration compares against 0.5 and 1.0 to
            // choose which inverter power rating applies.
            this.PeakLoadHours = ModelClass.Instance.VerbrauchData.VerbrauchsleistungMaxZeit;
            this.NumberOfPhase = ModelClass.Instance.KabelData.AnzahlPhasen.Value;
            this.AlsavexAusgangsleistungPvInRushour = AlsavexExtensionMethods.ToFloat(ModelClass.Instance.KabelData.NetzSpannung.Value);
        }
        #endregion

        #region Properties

        public string Phasen {
            get {
                // A phase count of 2 is shown as split-phase; every other count is formatted into
                // the RS_Phasig text.
                if (NumberOfPhase == 2) {
                    return Resources.RS_SplitPhase;
                }
                else {

                    return String.Format(Resources.RS_Phasig, NumberOfPhase);
                }
            }
        }

        public string Leistung {
            get {
                // Joins the formatted load, the peak duration and two string-table entries into
                // one display text.
                return UnitExtension.Instance.ValueAndUnit(AlsavexVerbrauchsleitungInWatt, 1, ALSAVEX_UnitGroups.Leistung) + StringTable.StringTable.GetString2(0) + PeakLoadHours + StringTable.StringTable.GetString2(8);
            }
        }
        public string Spannung {
            get { return UnitExtension.Instance.ValueAndUnit(AlsavexAusgangsleistungPvInRushour, 0, ALSAVEX_UnitGroups.Spannung); }
        }

        #endregion
        #region Methodes

        public List<List<Cluster>> GetnumberInv(out  string keineverschaltung) {
            keineverschaltung = "";
            // No sizing without both a non-zero annual consumption and a positive maximum load;
            // the caller gets an empty list and the message instead.
            if (!(ModelClass.Instance.VerbrauchData.Verbrauch.Jahreswert != 0 && ModelClass.Instance.VerbrauchData.VerbrauchsleistungMax > 0)) {
                keineverschaltung = Resources.RS_MeldungKeinVerbrauch;
                return new List<List<Cluster>>() { };
            }
            var serv = new BatterieInvService();
            // Sorted by rated power, largest first; the final sort in GetVerschaltung is stable,
            // so this order breaks ties there.
            var tmpListinv = serv.GetAllBatterieInvForCalculation().OrderByDescending(i => i.AC_RatedPower_25C).ToList();

            var Verschaltung = GetVerschaltung(tmpListinv);
            if (Verschaltung.Count == 0) {
                keineverschaltung = Resources.RS_KeineBatterieWRVerschaltung;
                return new List<List<Cluster>>() { };
            }
            return Verschaltung;
        }

        /// <summary>
        /// Chooses the power rating that matches how long the peak lasts, e.g. 0.5 h uses the
        /// 30-minute power, 0.75 h the 60-minute power and 1.5 h the rated power at 25 °C.
        /// </summary>
        private double powerForPeakDuration(BatterieInvDb2Calc Inv, double peakHours) {
            if (peakHours <= 0.5) {
                return Inv.AC_30MinPower;
            }
            else if (peakHours > 1.0) {
                return Inv.AC_RatedPower_25C;
            }
            else {
                return Inv.AC_60MinPower;
            }
        }

        private Cluster getNewCluster(BatterieInvDb2Calc Inv, double inverterPowerInWatt, double AlsavexVerbrauchsleitungInWatt, int anzahlinverter) {
            // Share of the load covered by all inverters together, e.g. 3 × 2000 W against 5000 W
            // gives 1.2.
            var coveredShare = (inverterPowerInWatt * anzahlinverter) / AlsavexVerbrauchsleitungInWatt;
            return new Cluster(anzahlinverter, Inv, 1, 1, null, coveredShare, 1);
        }

        private List<List<Cluster>> GetVerschaltung(List<BatterieInvDb2Calc> usedinvList) {
            var Verschaltung = new List<List<Cluster>>();
            BatterieInvDb2Calc Inv;
            List<Cluster> verteilungsliste;
            double inverterPowerInWatt;
            int anzahlinverter;

            // The phase filters below remove inverters from the caller's list in place.
            var spanungAC = ModelClass.Instance.KabelData.NetzSpannung.Value;
            if (NumberOfPhase == 1) {
                usedinvList.RemoveAll(b => !b.Can1PhaseSystems);
            }

            if (NumberOfPhase == 2) {
                usedinvList.RemoveAll(b => !b.Can2PhaseSystems);
            }

            if (NumberOfPhase == 3) {
                usedinvList.RemoveAll(b => !b.Can3PhaseSystems);
            }

            if (NumberOfPhase == 1 || NumberOfPhase == 3) {
                usedinvList.RemoveAll(i => i.AC_RatedVoltage != spanungAC);
            }

            else if (NumberOfPhase == 2) {
                // Split-phase accepts inverters rated at the grid voltage or at half of it, e.g.
                // on a 240 V grid both 240 V and 120 V units remain.
                usedinvList.RemoveAll(i => i.AC_RatedVoltage != spanungAC && 2 * i.AC_RatedVoltage != spanungAC);
            }

            // 1 Phase systemconfiguration
            if (NumberOfPhase == 1) {
                foreach (var item in usedinvList) {
                    Inv = item;
                    verteilungsliste = new List<Cluster>();
                    inverterPowerInWatt = powerForPeakDuration(Inv, PeakLoadHours);

                    anzahlinverter = 1;
                    // Adds inverters until the load is covered or the count passes the parallel
                    // limit, e.g. 2000 W units against 5000 W with a limit of 4 stop at 3 (6000
                    // W); a count of limit + 1 means the load was not covered and the type is
                    // dropped.
                    while (inverterPowerInWatt * anzahlinverter < AlsavexVerbrauchsleitungInWatt && anzahlinverter <= Inv.MaxNumberParallel1Phase) {
                        anzahlinverter++;
                    }
                    if (anzahlinverter <= Inv.MaxNumberParallel1Phase) {
                        verteilungsliste.Add(getNewCluster(Inv, inverterPowerInWatt, AlsavexVerbrauchsleitungInWatt, anzahlinverter));
                    }
                    if (verteilungsliste.Count > 0) {
                        Verschaltung.Add(verteilungsliste);
                    }
                }
            }
            // Zweiphasige systemgrenzen
            else if (NumberOfPhase == 2) {
                foreach (var item in usedinvList) {
                    Inv = item;
                    verteilungsliste = new List<Cluster>();
                    inverterPowerInWatt = powerForPeakDuration(Inv, PeakLoadHours);
                    anzahlinverter = 2;
                    // Split-phase uses either 2 or 4 inverters: 4 only when 2 fall short, and the
                    // type is dropped when 4 still fall short or MaxNumberParallel2Phase × 2 is
                    // below the count.
                    if (inverterPowerInWatt * anzahlinverter < AlsavexVerbrauchsleitungInWatt) anzahlinverter = 4;
                    if (inverterPowerInWatt * anzahlinverter < AlsavexVerbrauchsleitungInWatt || Inv.MaxNumberParallel2Phase * 2 < anzahlinverter) { }
                    else {
                        verteilungsliste.Add(getNewCluster(Inv, inverterPowerInWatt, AlsavexVerbrauchsleitungInWatt, anzahlinverter));
                    }
                    if (verteilungsliste.Count > 0) {
                        Verschaltung.Add(verteilungsliste);
                    }
                }
            }
            // Dreiphasige Systemgrenze
            else if (NumberOfPhase == 3) {
                foreach (var item in usedinvList) {
                    Inv = item;
                    verteilungsliste = new List<Cluster>();

                    inverterPowerInWatt = powerForPeakDuration(Inv, PeakLoadHours);
                    anzahlinverter = 3;
                    // With more than one parallel set allowed, one cluster of 3 is added per step
                    // of 3 inverters until the load is covered or MaxNumberParallel3Phase × 3 is
                    // reached, e.g. 2000 W units against 10000 W give two clusters (12000 W); if
                    // still short, the list is emptied.
                    if (Inv.MaxNumberParallel3Phase != 1) {
                        verteilungsliste.Add(getNewCluster(Inv, inverterPowerInWatt, AlsavexVerbrauchsleitungInWatt, 3));
                        while (inverterPowerInWatt * anzahlinverter < AlsavexVerbrauchsleitungInWatt && anzahlinverter < Inv.MaxNumberParallel3Phase * 3) {
                            anzahlinverter = anzahlinverter + 3;
                            verteilungsliste.Add(getNewCluster(Inv, inverterPowerInWatt, AlsavexVerbrauchsleitungInWatt, 3));
                        }
                        if (inverterPowerInWatt * anzahlinverter < AlsavexVerbrauchsleitungInWatt) {
                            verteilungsliste.Clear();
                        }
                    }
                    else {
                        // With a single set allowed, the type counts only when 3 inverters already
                        // cover the load.
                        if (inverterPowerInWatt * anzahlinverter >= AlsavexVerbrauchsleitungInWatt) {
                            verteilungsliste.Add(getNewCluster(Inv, inverterPowerInWatt, AlsavexVerbrauchsleitungInWatt, 3));
                        }
                    }
                    if (verteilungsliste.Count > 0) {
                        Verschaltung.Add(verteilungsliste);
                    }
                }
            }

            // Lists with the smallest summed PercentigeUse come first, and among equal sums those
            // with fewer clusters.
            return Verschaltung.OrderBy(i => i.Sum(c => c.PercentigeUse)).ThenBy(i => i.Count).ToList();
        }

        public List<List<Cluster>> GetVerschaltung(double EffektivKapazitaetbatterie, int month, List<BatterieDb2Calc> batterieListe, List<Cluster> batterieWR, out string meldung) {
            meldung = "";
            double VerbrauchseinmonatInWH;
            var tmpVerbrauch = ModelClass.Instance.VerbrauchData.Verbrauch;
            // A month above 1 passes month − 2 to TagesDurchschnittFuerMonat, 1 uses the month
            // with maximum consumption, and 0 or less uses Average() × 24 × 1000.
            if (month > 1)
                VerbrauchseinmonatInWH = tmpVerbrauch.TagesDurchschnittFuerMonat(month - 2);
            else if (month == 1)
                VerbrauchseinmonatInWH = tmpVerbrauch.TagesDurchschnittFuerMonat(tmpVerbrauch.MonatMitMaximalenVerbrauch);
            else
                VerbrauchseinmonatInWH = tmpVerbrauch.Average() * 24 * 1000;

            var result = new List<List<Cluster>>();
            foreach (var batt in batterieListe) {
                // Uses the Value2 of the curve point whose Value1 is 10; First throws
                // InvalidOperationException when the curve has no such point.
                var batteryCurrent = batt.CapacityCurrentCurve1.First(v => v.Value1 == 10).Value2;
                var batterieWrGesamt = batterieWR.Sum(i => i.Haeufigkeit);
                var newBtteryList = new List<Cluster>();
                var sumcapacity = batterieWR.Sum(i => i.AnzahlWR * i.WRType.AC_RatedPower_25C);
                foreach (var bt in batterieWR) {
                    // extract the serie-parallelverschaltung 

                    var outputrated = (int)bt.WRType.Batt_RatedInputVoltage;
                    var inrated = (int)(batt.RatedVoltage * batt.NumberOfCellsSerie);

                    int restwert;
                    // The inverter's battery input voltage must be a whole multiple of the battery
                    // string voltage, e.g. 48 V over 12 V gives 4 with no remainder, while 48 V
                    // over 14 V leaves 6 and skips that inverter. A truncated string voltage of 0
                    // makes DivRem throw DivideByZeroException.
                    var spezAnzahlBatterie = Math.DivRem(outputrated, inrated, out restwert);
                    if (restwert != 0) {
                        continue; // WR is not rated for this batterie
                    }
                    // This inverter cluster's share of the total AC power of all clusters, so the
                    // consumption is split by power.
                    var percentigToVerbrauch = (bt.AnzahlWR * bt.WRType.AC_RatedPower_25C) / sumcapacity;
                    var angefordertbatteryCurrentinWatt = (inrated * batteryCurrent * spezAnzahlBatterie);
                    var angefordernverbrauch = VerbrauchseinmonatInWH * percentigToVerbrauch * EffektivKapazitaetbatterie;

                    // Counts are rounded up against 80 % of the string energy, e.g. 4000 / (12 ×
                    // 50 × 4 × 0.8 = 1920) gives 3, which is kept, while 9000 gives 5, which is
                    // above 3 and dropped.
                    var batterieanzahl = (int)Math.Ceiling(angefordernverbrauch / (angefordertbatteryCurrentinWatt * 0.8)); // 80 % max entladen
                    if (batterieanzahl <= 3) {
                        newBtteryList.Add(new Cluster(bt.AnzahlWR, bt.WRType, spezAnzahlBatterie, batterieanzahl, batt, bt.PercentigeUse, (int)batterieWrGesamt));
                        newBtteryList.Last().BatterieCapacity = batterieanzahl * spezAnzahlBatterie * batteryCurrent;
                    }
                }
                // Each inverter cluster adds at most one entry, so this holds only when every
                // cluster got a battery entry; otherwise the battery type is skipped.
                if (newBtteryList.Count >= batterieWR.Count) {
                    result.Add(mergeBatterieLists(newBtteryList));
                }
            }
            // Results with the smallest total BatterieCapacity come first.
            return result.OrderBy(i => i.Sum(cList => cList.BatterieCapacity)).ToList();
        }

        private List<Cluster> mergeBatterieLists(List<Cluster> Verschaltung) {
            int count = 1;
            var mergeList = new List<Cluster>();
            for (int i = 0; i < Verschaltung.Count; i++) {
                // A single entry returns the input list itself, with Haeufigkeit and PercentigeUse
                // left unchanged.
                if (Verschaltung.Count == 1) { mergeList = Verschaltung; }
                else if (i < Verschaltung.Count - 1) {
                    var bWR = Verschaltung[i];
                    var bWR2 = Verschaltung[i + 1];
                    // Only adjacent entries are merged; a run keeps its last entry, e.g. A, A, B
                    // yields the second A with Haeufigkeit 2 and PercentigeUse doubled, then B
                    // with Haeufigkeit 1.
                    if (bWR.WRType == bWR2.WRType && bWR.AnzahlWR == bWR2.AnzahlWR
                        && bWR.BattType == bWR2.BattType) {
                        count++;
                        continue;
                    }
                    else {
                        bWR.Haeufigkeit = count;
                        bWR.PercentigeUse = bWR.PercentigeUse * count; // Inv werden belegtzeit übernommen, zusammengefasst durch mehrfaches Auftreten ereignis
                        count = 1;
                        mergeList.Add(bWR);
                    }
                }
                else {
                    var bWR = Verschaltung[i];
                    bWR.Haeufigkeit = count;
                    bWR.PercentigeUse = bWR.PercentigeUse * count;// Inv werden belegtzeit übernommen, zusammengefasst durch mehrfaches Auftreten ereignis
                    count = 1;
                    mergeList.Add(bWR);
                }
            }
            return mergeList;
        }

        #endregion
    }
}
