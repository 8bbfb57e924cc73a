/*
 * Validates an off-grid PV system design read from the ModelClass.Instance singleton and collects
 * the problems it finds as ErrorObj entries of type Fehler (error) or Warnung (warning). CheckAll
 * creates a fresh list in the errListOffGrid field and then runs the checks, which append to that
 * field instead of returning values. The order is: backup generator checks, but only when the
 * system has a generator, then cabling, then the cluster checks. The cluster checks finish by
 * calling the capacity comparison and the grid-phase checks. The private checks depend on CheckAll
 * having created the list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.TelriLor;
using QuareTix.CPR_WebService;
using QuareTix.ViewModels;
using System.Data.SqlServerCe;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Infrastructure;
using QuareTix.WebServices;
using QuareTix.PVexpress.ViewControls.PVexpertise;
using AutoMapper;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Constants;
using PVSOLbasic6.Extensions;
using QuareTix.PV.Extensions.Contracts;
using PVSOLbasic6.DataManagement;
using PVSOLbasic6.Extensions.Contracts;
using System.Runtime.CompilerServices;

namespace QuareTix.PVexpress.Deklarationen
{
   public class OffGridUeberpruefung
   {
      /// <summary>
      /// Shared output of every check. CheckAll assigns a new list on each call, so a list returned
      /// by an earlier call is not changed by later runs.
      /// </summary>
      List<ErrorObj> errListOffGrid;

      /// <summary>
      /// Returns the total nominal power of the solar generator in kW
      /// </summary>
      public double InstalledPvPower
      {
         get
         {
            // The MC box thresholds and the power ratios in CheckClusters compare against this
            // value in kW.
            double retVal = ModelClass.Instance.PVModule.GesamtGeneratorleistung;
            return retVal;
         }
      }

      /// <summary>
      /// Messages appear in call order: generator, cabling, cluster, capacity-difference, then
      /// grid-phase messages. The same list instance held in the field is returned.
      /// </summary>
      public List<ErrorObj> CheckAll()
      {
         errListOffGrid = new List<ErrorObj>();

         // Check additional generators

         if (ModelClass.Instance.SystemData.HasBackUpGenerator)
         {
            CheckZusatzgeneratorData(ModelClass.Instance.ZusatzgeneratorData);
         }

         CheckCabeling();

         // Check Cluster
         CheckClusters(ModelClass.Instance.Clusterkonfiguration, ModelClass.Instance.VerbrauchData);

         return errListOffGrid;
      }


      /// <summary>
      /// Compares consumption, battery voltages, charging currents, MC box size and the
      /// energy/power ratios against the cluster configuration, adding one entry per failed rule
      /// and per affected cluster.
      /// </summary>
      private void CheckClusters(ClusterkonfigurationModel clusterData, VerbrauchModel verbrauchData)
      {
         // Gives only a warning, not an error, when peak consumption exceeds the combined power of
         // all clusters.
         if (verbrauchData.VerbrauchsleistungMax > clusterData.GesamtLeistung)
         {
            errListOffGrid.Add(new ErrorObj(ErrorMessages.ClustersVerbrauch, ErrorType.Warnung));
         }

         foreach (ClusterModel cluster in clusterData.Clusters)
         {
            // Exact equality is required between the cluster's battery voltage and the inverter's
            // rated battery input voltage, so any difference gives an error for that cluster.
            if (cluster.UBattGesamt_ist != cluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage)
            {
               errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.Batteriespannung, cluster.ClusterName), ErrorType.Fehler));
            }

            // Up to three parallel battery strings are accepted; four or more give an error.
            if (cluster.AnzahlBattStraenge > 3)
            {
               errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.DreiBatterienParallel, cluster.ClusterName), ErrorType.Fehler));
            }

         }

         // max charging current of the cluster
         foreach (ClusterModel cluster in clusterData.Clusters)
         {
            // The allowed charging current scales with the number of inverters. For example, 100 A
            // per inverter times 3 inverters allows 300 A, and a MaxLadestrom of 320 A gives an
            // error that quotes 300.
            double currentMaxCount = cluster.BattWechselrichter.Parameter.Batt_MaxCurrent * cluster.AnzahlWR.Value;
            double clusterMaxCurrent = cluster.MaxLadestrom;
            if (clusterMaxCurrent > currentMaxCount)
            {
               errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.MaxLadeStrom, currentMaxCount, cluster.ClusterName), ErrorType.Fehler));
            }
         }

         // Because this is an else-if chain, at most one MC box message is added, always for the
         // highest threshold that applies. For example, 400 kW with any box other than McBox36
         // gives the message quoting 300. With 60 kW and McBox6 selected, every branch is false.
         if (this.InstalledPvPower > 300 && clusterData.selectedMcBox.Id != ClusterkonfigurationModel.McBox36)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.McBoxZuKlein, clusterData.selectedMcBox.Name, 300), ErrorType.Fehler));
         }
         else if (this.InstalledPvPower > 110 && clusterData.selectedMcBox.Id != ClusterkonfigurationModel.McBox12)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.McBoxZuKlein, clusterData.selectedMcBox.Name,110), ErrorType.Fehler));
         }
         else if (this.InstalledPvPower > 55 && clusterData.selectedMcBox.Id != ClusterkonfigurationModel.McBox6)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.McBoxZuKlein, clusterData.selectedMcBox.Name, 55), ErrorType.Fehler));
         }

         //Max PV power should not exceed double the inverter power
         if (this.InstalledPvPower/clusterData.GesamtLeistung > 2)
         {
            // The power ratio 2 is also passed into the message. For example, 25 kW of PV over 10
            // kW of cluster power gives 2.5, which is an error.
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.PVZuSILeistungZuGross, 2), ErrorType.Fehler));
         }

         // Asks for at least 2 kWh of battery per kW of cluster power. For example, 15 kWh over 10
         // kW gives 1.5, which adds a warning.
         if (clusterData.GesamtBatterieenergieKwh / clusterData.GesamtLeistung < 2)
         {
            errListOffGrid.Add(new ErrorObj(ErrorMessages.ProkWSI2kWhBatterie, ErrorType.Warnung));
         }

         // Asks for at least 4.8 kWh of battery per kW of PV. For example, 40 kWh over 10 kW gives
         // 4.0, which adds a warning that quotes 4.8.
         if (clusterData.GesamtBatterieenergieKwh / this.InstalledPvPower < 4.8)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.ProkWPVLeistung5kWhBatterieEnergie, 4.8), ErrorType.Warnung));
         }


         // Only one Solarinverter with backup generator
         if (clusterData.Clusters[0].AnzahlWR == 1 &&
             clusterData.Clusters.Count == 1 &&
             verbrauchData.Prio2.Priolast.Jahreswert != 0 &&
             verbrauchData.Prio1.Priolast.Jahreswert != 0 &&
             ModelClass.Instance.SystemData.HasBackUpGenerator)
         {
            // Added only when all five conditions hold: one cluster, one inverter, nonzero annual
            // values for both the priority-1 and priority-2 loads, and a backup generator.
            errListOffGrid.Add(new ErrorObj(ErrorMessages.onlyTwoExits, ErrorType.Fehler));
         }

         // These run after the cluster checks above, so their messages follow the cluster messages
         // in the list.
         CheckCapacityDifferences(clusterData);
         CheckLeadingSi(clusterData);
      }

      /// <summary>
      /// A single- or two-phase grid cannot hold an inverter with more than one phase, so that
      /// combination gives an error.
      /// </summary>
      private void CheckCabeling()
      {
         if (!ModelClass.Instance.KabelData.IsDreiPhasig && ModelClass.Instance.InverterData.HasInverterWithMoreThanOnePhase)
         {
            errListOffGrid.Add(new ErrorObj(ErrorMessages.DreiPhasigerWRbeiEinphasgemNetz, ErrorType.Fehler));
         }                
      }

      /// <summary>
      /// Checks each cluster's battery inverter against the grid phase count and voltage. Only the
      /// branch for the grid's phase type runs, while the multi-cluster rule applies whatever the
      /// grid type.
      /// </summary>
      private void CheckLeadingSi(ClusterkonfigurationModel clusterData)
      {
         double gridVoltage = ModelClass.Instance.KabelData.NetzSpannung.Value;
         // More than one cluster is accepted only on a three-phase grid.
         if (!ModelClass.Instance.KabelData.IsDreiPhasig && clusterData.Clusters.Count > 1)
         {
            errListOffGrid.Add(new ErrorObj(ErrorMessages.MultiClusterSysteme, ErrorType.Fehler));
         }

         if (ModelClass.Instance.KabelData.IsEinPhasig)
         {
            foreach (var cluster in clusterData.Clusters)
            {
               if (!cluster.BattWechselrichter.Parameter.Can1PhaseSystems)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.FalschesNetzSI, cluster.ClusterName, "1"), ErrorType.Fehler));
               }
               else
               {
                  int maxCount = (int)cluster.BattWechselrichter.Parameter.MaxNumberParallel1Phase;
                  // If AnzahlWR has no value, this lifted comparison is false and no error is
                  // added.
                  if (maxCount < cluster.AnzahlWR)
                  {
                     errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.EinPhasigeSysteme, "1", maxCount), ErrorType.Fehler));
                  }
               }
               // Single-phase clusters must match the grid voltage exactly.
               if (gridVoltage != cluster.BattWechselrichter.Parameter.AC_RatedVoltage)
               {
                  errListOffGrid.Add(new ErrorObj(ErrorMessages.ClusterNetzspannung, ErrorType.Fehler));
               }
            }
         }
         else if (ModelClass.Instance.KabelData.IsZweiPhasig)
         {
            foreach (var cluster in clusterData.Clusters)
            {
               // Because this is an else-if chain, each cluster gets at most one of these three
               // messages. The parallel limit is MaxNumberParallel2Phase times 2, so a value of 2
               // allows up to 4 inverters, and the count must then be exactly 2 or 4.
               if (!cluster.BattWechselrichter.Parameter.Can2PhaseSystems)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.FalschesNetzSI, cluster.ClusterName, "2"), ErrorType.Fehler));
               }
               else if (!(cluster.BattWechselrichter.Parameter.MaxNumberParallel2Phase * 2 >= cluster.AnzahlWR))
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.EinPhasigeSysteme, "2", cluster.BattWechselrichter.Parameter.MaxNumberParallel2Phase * 2), ErrorType.Fehler));
               }
               else if (cluster.AnzahlWR.Value != 2 && cluster.AnzahlWR.Value != 4)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.AnzahlSI2Phasig, cluster.ClusterName), ErrorType.Fehler));
               }
               // On two-phase grids the inverter may be rated for either the grid voltage or twice
               // it. For example, a 120 V grid accepts 120 V or 240 V.
               if (gridVoltage != cluster.BattWechselrichter.Parameter.AC_RatedVoltage && gridVoltage * 2 != cluster.BattWechselrichter.Parameter.AC_RatedVoltage)
               {
                  errListOffGrid.Add(new ErrorObj(ErrorMessages.ClusterNetzspannung, ErrorType.Fehler));
               }
            }
         }
         else if (ModelClass.Instance.KabelData.IsDreiPhasig)
         {
            // Remembers which inverter types have already been reported, so the cluster-count
            // error appears once per inverter ID and not once per cluster.
            List<Guid> inverterIds = new List<Guid>();
            foreach (var cluster in clusterData.Clusters)
            {
               if (!cluster.BattWechselrichter.Parameter.Can3PhaseSystems)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.FalschesNetzSI, cluster.ClusterName, "3"), ErrorType.Fehler));
               }
               // Each three-phase cluster needs exactly three inverters, one per phase.
               if (cluster.AnzahlWR.Value != 3)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.DreiPhasigeSysteme, cluster.ClusterName), ErrorType.Fehler));
               }
               var siName = cluster.BattWechselrichter.Parameter.Name;
               var maxPCluster = (int)cluster.BattWechselrichter.Parameter.MaxNumberParallel3Phase;
               // Example: four clusters using the same inverter with MaxNumberParallel3Phase of 3
               // give one error. The first cluster records the ID, and the later clusters skip the
               // message.
               if (clusterData.Clusters.Count > maxPCluster && !inverterIds.Contains(cluster.BattWechselrichter.Parameter.ID))
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.DreiPhasigeSystemeClusterAnzahl, siName, maxPCluster), ErrorType.Fehler));
                  inverterIds.Add(cluster.BattWechselrichter.Parameter.ID);
               }

               if (gridVoltage != cluster.BattWechselrichter.Parameter.AC_RatedVoltage)
               {
                  errListOffGrid.Add(new ErrorObj(ErrorMessages.ClusterNetzspannung, ErrorType.Fehler));
               }
            }
         }
      }

      /// <summary>
      /// The controller is built from the generator and consumption data and supplies the
      /// recommended current range and the allowed and recommended power ranges that are checked
      /// below.
      /// </summary>
      private void CheckZusatzgeneratorData(ZusatzgeneratorModel Zusatzgenerator)
      {
         ZusatzgeneratorController zusatzgeneratorCtrl = new ZusatzgeneratorController(Zusatzgenerator, 
                                                                                       ModelClass.Instance.VerbrauchData);
         CableModel Kabeldaten = ModelClass.Instance.KabelData;

         // Power
         double gridVoltage = Kabeldaten.NetzSpannung.Value;
         // On single- and three-phase grids the generator's rated voltage must equal the grid
         // voltage exactly.
         if (Kabeldaten.IsEinPhasig || Kabeldaten.IsDreiPhasig)
         {
            if (gridVoltage != Zusatzgenerator.Parameter.AC_RatedVoltage)
            {
               errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorNennspannung , ErrorType.Fehler));
            }
         }
         else if (Kabeldaten.IsZweiPhasig)
         {
            // On a two-phase grid, a single-phase generator may match the grid voltage or twice
            // it, while a two-phase generator must match twice it. A three-phase generator gets no
            // voltage check here; the phase check below catches it instead.
            if (Zusatzgenerator.Parameter.NumberOfPhases == 1)
            {
               if (gridVoltage != Zusatzgenerator.Parameter.AC_RatedVoltage && gridVoltage * 2 != Zusatzgenerator.Parameter.AC_RatedVoltage)
                  errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorNennspannung, ErrorType.Fehler));
            }
            if (Zusatzgenerator.Parameter.NumberOfPhases == 2)
            {
               if (gridVoltage * 2 != Zusatzgenerator.Parameter.AC_RatedVoltage)
                  errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorNennspannung, ErrorType.Fehler));
            }
         }

         /// Zusatzgenerator anzahl Phase != Netz anzahl phase
         if (Zusatzgenerator.Parameter.NumberOfPhases != 3 && Kabeldaten.IsDreiPhasig)
         {
            // A three-phase grid needs a three-phase generator and a single-phase grid a
            // single-phase one. On a two-phase grid, only a three-phase generator is rejected.
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.XphasenZusatzgenerator,3,3), ErrorType.Fehler));
         }
         else if (Zusatzgenerator.Parameter.NumberOfPhases != 1 && Kabeldaten.IsEinPhasig)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.XphasenZusatzgenerator, 1, 1), ErrorType.Fehler));
         }
         if (Zusatzgenerator.Parameter.NumberOfPhases == 3 && Kabeldaten.IsZweiPhasig)
         {
            errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.XphasenZusatzgenerator,2,2), ErrorType.Fehler));
         }     

         // The lower bound is compared in whole amps and the upper bound to one decimal place. For
         // example, a current of 9.6 A against MinStrom 10.2 rounds to 10 on both sides, so no
         // warning is added.
         if (Math.Round(Zusatzgenerator.Generatorstrom.Value) < Math.Round(zusatzgeneratorCtrl.MinStrom) ||
             Math.Round(Zusatzgenerator.Generatorstrom.Value,1) > Math.Round(zusatzgeneratorCtrl.MaxStrom,1))
         {
            errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorStromnichtEmpfohlen, ErrorType.Warnung));
         }

         // Power limits are checked only when consumption has been entered. Falling outside the
         // allowed range gives an error; otherwise, falling outside the narrower recommended range
         // gives a warning. Only one of the two is added.
         if (zusatzgeneratorCtrl.VerbrauchEingetragen)
         {
            if (Zusatzgenerator.Dauerleistung_GesamtPhasen > zusatzgeneratorCtrl.MaxLeistung || Zusatzgenerator.Dauerleistung_GesamtPhasen < zusatzgeneratorCtrl.MinLeistung)
            {
               errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorNichtZulaessig, ErrorType.Fehler));
            }
            else if (Zusatzgenerator.Dauerleistung_GesamtPhasen > zusatzgeneratorCtrl.MaxEmpLeistung || Zusatzgenerator.Dauerleistung_GesamtPhasen < zusatzgeneratorCtrl.MinEmpLeistung)
            { 
               errListOffGrid.Add(new ErrorObj(ErrorMessages.ZusatzgeneratorNichtEmpfohlen, ErrorType.Warnung));
            }
         }
      }

      /// <summary>
      /// Compares battery capacities pairwise. Each pass takes the first remaining cluster as the
      /// reference, warns for every remaining cluster whose capacity differs from it by at least 30
      /// % of the reference, then drops the reference. Each pair is therefore judged once, relative
      /// to the earlier cluster. For example, 10 kWh against 6 kWh gives |1 − 0.6| = 0.4, which
      /// adds a warning.
      /// </summary>
      private void CheckCapacityDifferences(ClusterkonfigurationModel clusterData)
      {
         List<ClusterModel> clustersWithDiffCapacity = clusterData.Clusters.ToList<ClusterModel>();
         List<ClusterModel> tempListe;
         do
         {
            tempListe = clustersWithDiffCapacity.FindAll((w) =>
            {
               var inverter = clustersWithDiffCapacity[0];
               return (Math.Abs((1 - (w.BattKap_kWh/inverter.BattKap_kWh))) >= 0.3);
            }).ToList<ClusterModel>();
            if (tempListe.Count > 0)
            {
               foreach (var cluster in tempListe)
               {
                  errListOffGrid.Add(new ErrorObj(string.Format(ErrorMessages.Kapazitaetsdifferenz, clustersWithDiffCapacity[0].ClusterName, cluster.ClusterName), ErrorType.Warnung));
               }
            }
            // Removing the reference shrinks the list on every pass, which is what ends the loop.
            clustersWithDiffCapacity.RemoveAt(0);
         } while (clustersWithDiffCapacity.Count > 0);
      }
   }
}
