/*
 * Holds one cluster configuration (Data) and a list of wirings, and gives a cluster-configuration
 * view the operations it needs. CopyCluster builds a new ClusterModel from an existing one, value
 * by value. InitNumbers and GetPagewirings split a list of wiring options into 1-based pages.
 * LeaveDialog replaces a configuration's clusters with those described by a chosen wiring, keeping
 * earlier user-given names by position, and then saves through IniObj.Instance. IstAutonomieZeit
 * is the one member that reads the ModelClass singleton instead of the presenter's own state.
 */
using AutoMapper;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// This class contains methods for cluster system configuration.
    /// </summary>
    public class ClustersPresenter : IClustersPresenter
    {
        #region Members

        /// <summary>
        /// Configuration given to the constructor; CopyCluster reads its Clusters count to number
        /// the name of a new copy.
        /// </summary>
        public ClusterkonfigurationModel Data;

        /// <summary>
        /// Starts empty in the constructor and is handed out by reference from GetVerschaltungen,
        /// so a caller that fills the returned list changes what CountVerschaltungen reports.
        /// </summary>
        private List<ClusterkonfigurationModel> Verschaltungen;

        #region Views
        private IClustersView View { get; set; }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Count of the list returned by GetVerschaltungen.
        /// </summary>
        public int CountVerschaltungen
        {
            get { return Verschaltungen.Count; }
        }

        #endregion

        #region Init Methods

        /// <summary>
        /// Stores the view and configuration as given and creates an empty wiring list, so
        /// CountVerschaltungen is 0 right after construction.
        /// </summary>
        public ClustersPresenter(IClustersView View, ClusterkonfigurationModel Data)
        {
            // set local variables
            this.View = View;
            this.Data = Data;
            // set lists
            this.Verschaltungen = new List<ClusterkonfigurationModel>();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns the live list itself, not a copy.
        /// </summary>
        public List<ClusterkonfigurationModel> GetVerschaltungen()
        {
            return Verschaltungen;
        }

        /// <summary>
        /// Computed again on each read from the global ModelClass instance: the total battery
        /// energy in kWh of its cluster configuration is passed to the consumption data's
        /// IstAutonomiezeit, so it does not depend on this presenter's Data.
        /// </summary>
        public double IstAutonomieZeit
        {
            get
            {
                return ModelClass.Instance.VerbrauchData
                    .IstAutonomiezeit(
                    ModelClass.Instance.Clusterkonfiguration.GesamtBatterieenergieKwh
                    );
            }
        }

        /// <summary>
        /// Builds a new ClusterModel with the same counts, inverter settings and parameters, and
        /// battery settings and parameters as the given one. Values are written into the new
        /// model's own objects rather than sharing the source's objects, and both curves are
        /// rebuilt point by point, so later edits to the copy leave the source unchanged. The copy
        /// is not added to Data.Clusters; the caller does that. Fields not listed here, such as the
        /// battery's CompanyName or Norm, keep whatever a new ClusterModel starts with.
        /// </summary>
        public ClusterModel CopyCluster(ClusterModel ClusterToCopy)
        {
            ClusterModel copiedCluster = new ClusterModel();
            // The name uses the next number after the current cluster count, so with 2 clusters in
            // Data the copy is named RS_Cluster followed by " 3", whatever the source was called.
            copiedCluster.ClusterName = QuareTix.Properties.Resources.RS_Cluster + " " + (Data.Clusters.Count + 1);
            // Assigns through .Value so the copy keeps its own value objects instead of pointing
            // at the source's.
            copiedCluster.AnzahlBatt.Value = ClusterToCopy.AnzahlBatt.Value;
            copiedCluster.AnzahlBattReihe = ClusterToCopy.AnzahlBattReihe;
            copiedCluster.AnzahlWR.Value = ClusterToCopy.AnzahlWR.Value;

            copiedCluster.BattWechselrichter.Time1Stufe1.Value = ClusterToCopy.BattWechselrichter.Time1Stufe1.Value;
            copiedCluster.BattWechselrichter.Time2Stufe1.Value = ClusterToCopy.BattWechselrichter.Time2Stufe1.Value;
            copiedCluster.BattWechselrichter.SOCStufe1.Value = ClusterToCopy.BattWechselrichter.SOCStufe1.Value;
            copiedCluster.BattWechselrichter.Time1Stufe2.Value = ClusterToCopy.BattWechselrichter.Time1Stufe2.Value;
            copiedCluster.BattWechselrichter.Time2Stufe2.Value = ClusterToCopy.BattWechselrichter.Time2Stufe2.Value;
            copiedCluster.BattWechselrichter.SOCStufe2.Value = ClusterToCopy.BattWechselrichter.SOCStufe2.Value;
            copiedCluster.BattWechselrichter.SOCStufe3.Value = ClusterToCopy.BattWechselrichter.SOCStufe3.Value;

            copiedCluster.BattWechselrichter.Parameter.AC_RatedVoltage = ClusterToCopy.BattWechselrichter.Parameter.AC_RatedVoltage;
            copiedCluster.BattWechselrichter.Parameter.AC_RatedPower_25C = ClusterToCopy.BattWechselrichter.Parameter.AC_RatedPower_25C;
            copiedCluster.BattWechselrichter.Parameter.AC_30MinPower = ClusterToCopy.BattWechselrichter.Parameter.AC_30MinPower;
            copiedCluster.BattWechselrichter.Parameter.AC_60MinPower = ClusterToCopy.BattWechselrichter.Parameter.AC_60MinPower;
            copiedCluster.BattWechselrichter.Parameter.AC_MaxGenCurrent = ClusterToCopy.BattWechselrichter.Parameter.AC_MaxGenCurrent;
            copiedCluster.BattWechselrichter.Parameter.Available = ClusterToCopy.BattWechselrichter.Parameter.Available;
            copiedCluster.BattWechselrichter.Parameter.Batt_MinInputVoltage = ClusterToCopy.BattWechselrichter.Parameter.Batt_MinInputVoltage;
            copiedCluster.BattWechselrichter.Parameter.Batt_MaxInputVoltage = ClusterToCopy.BattWechselrichter.Parameter.Batt_MaxInputVoltage;
            copiedCluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage = ClusterToCopy.BattWechselrichter.Parameter.Batt_RatedInputVoltage;
            copiedCluster.BattWechselrichter.Parameter.Batt_MaxCurrent = ClusterToCopy.BattWechselrichter.Parameter.Batt_MaxCurrent;
            copiedCluster.BattWechselrichter.Parameter.Can1PhaseSystems = ClusterToCopy.BattWechselrichter.Parameter.Can1PhaseSystems;
            copiedCluster.BattWechselrichter.Parameter.Can2PhaseSystems = ClusterToCopy.BattWechselrichter.Parameter.Can2PhaseSystems;
            copiedCluster.BattWechselrichter.Parameter.Can3PhaseSystems = ClusterToCopy.BattWechselrichter.Parameter.Can3PhaseSystems;
            copiedCluster.BattWechselrichter.Parameter.Consumption_WithoutLast = ClusterToCopy.BattWechselrichter.Parameter.Consumption_WithoutLast;
            copiedCluster.BattWechselrichter.Parameter.Consumption_Standby = ClusterToCopy.BattWechselrichter.Parameter.Consumption_Standby;
            copiedCluster.BattWechselrichter.Parameter.CompanyName = ClusterToCopy.BattWechselrichter.Parameter.CompanyName;
            copiedCluster.BattWechselrichter.Parameter.ID = ClusterToCopy.BattWechselrichter.Parameter.ID;
            copiedCluster.BattWechselrichter.Parameter.MaxNumberParallel1Phase = ClusterToCopy.BattWechselrichter.Parameter.MaxNumberParallel1Phase;
            copiedCluster.BattWechselrichter.Parameter.MaxNumberParallel2Phase = ClusterToCopy.BattWechselrichter.Parameter.MaxNumberParallel2Phase;
            copiedCluster.BattWechselrichter.Parameter.MaxNumberParallel3Phase = ClusterToCopy.BattWechselrichter.Parameter.MaxNumberParallel3Phase;
            copiedCluster.BattWechselrichter.Parameter.Name = ClusterToCopy.BattWechselrichter.Parameter.Name;
            copiedCluster.BattWechselrichter.Parameter.Units = ClusterToCopy.BattWechselrichter.Parameter.Units;
            // New tuple objects for each efficiency point, so the two clusters never share curve
            // entries.
            List<TupelViewModel<double, double>> help = new List<TupelViewModel<double, double>>();
            foreach (TupelViewModel<double, double> item in ClusterToCopy.BattWechselrichter.Parameter.EfficiencyCalc1)
            {
                help.Add(new TupelViewModel<double, double>()
                {
                    Value1 = item.Value1,
                    Value2 = item.Value2
                });
            }
            copiedCluster.BattWechselrichter.Parameter.EfficiencyCalc1 = help;

            copiedCluster.Batterie.ILadeMaxProzent.Value = ClusterToCopy.Batterie.ILadeMaxProzent.Value;
            copiedCluster.Batterie.TLade1.Value = ClusterToCopy.Batterie.TLade1.Value;
            copiedCluster.Batterie.TLade2.Value = ClusterToCopy.Batterie.TLade2.Value;
            copiedCluster.Batterie.TLade3.Value = ClusterToCopy.Batterie.TLade3.Value;
            copiedCluster.Batterie.ULade1.Value = ClusterToCopy.Batterie.ULade1.Value;
            copiedCluster.Batterie.ULade2.Value = ClusterToCopy.Batterie.ULade2.Value;
            copiedCluster.Batterie.ULade3.Value = ClusterToCopy.Batterie.ULade3.Value;
            copiedCluster.Batterie.ULadeFloat.Value = ClusterToCopy.Batterie.ULadeFloat.Value;
            copiedCluster.Batterie.Cycle2.Value = ClusterToCopy.Batterie.Cycle2.Value;
            copiedCluster.Batterie.Cycle3.Value = ClusterToCopy.Batterie.Cycle3.Value;

            // Only these battery parameter fields are carried over; compare LeaveDialog, which
            // also sets CompanyName, Batterietyp, Norm and similar fields from the battery type.
            copiedCluster.Batterie.Parameter.ID = ClusterToCopy.Batterie.Parameter.ID;
            
            copiedCluster.Batterie.Parameter.Name = ClusterToCopy.Batterie.Parameter.Name;
            
            copiedCluster.Batterie.Parameter.ConstructionId = ClusterToCopy.Batterie.Parameter.ConstructionId;
            copiedCluster.Batterie.Parameter.GridId = ClusterToCopy.Batterie.Parameter.GridId;
            copiedCluster.Batterie.Parameter.ChargeEfficiency = ClusterToCopy.Batterie.Parameter.ChargeEfficiency;
            copiedCluster.Batterie.Parameter.DischargeEfficiency = ClusterToCopy.Batterie.Parameter.DischargeEfficiency;
            copiedCluster.Batterie.Parameter.Selfdischarge = ClusterToCopy.Batterie.Parameter.Selfdischarge;
            copiedCluster.Batterie.Parameter.RatedVoltage = ClusterToCopy.Batterie.Parameter.RatedVoltage;
            copiedCluster.Batterie.Parameter.InternalResistance = ClusterToCopy.Batterie.Parameter.InternalResistance;
            copiedCluster.Batterie.Parameter.LifeCycles = ClusterToCopy.Batterie.Parameter.LifeCycles;
            copiedCluster.Batterie.Parameter.Length = ClusterToCopy.Batterie.Parameter.Length;
            copiedCluster.Batterie.Parameter.Width = ClusterToCopy.Batterie.Parameter.Width;
            copiedCluster.Batterie.Parameter.Height = ClusterToCopy.Batterie.Parameter.Height;
            copiedCluster.Batterie.Parameter.Weight = ClusterToCopy.Batterie.Parameter.Weight;
            copiedCluster.Batterie.Parameter.NumberOfCellsSerie = ClusterToCopy.Batterie.Parameter.NumberOfCellsSerie;
            copiedCluster.Batterie.Parameter.NumberOfCellsParallel = ClusterToCopy.Batterie.Parameter.NumberOfCellsParallel;
            copiedCluster.Batterie.Parameter.NormId = ClusterToCopy.Batterie.Parameter.NormId;
            copiedCluster.Batterie.Parameter.BatteryTypeId = ClusterToCopy.Batterie.Parameter.BatteryTypeId;
            // Same point-by-point rebuild for the capacity/current curve as for the efficiency
            // curve above.
            List<TupelViewModel<double, double>> help2 = new List<TupelViewModel<double, double>>();
            foreach (TupelViewModel<double, double> item in ClusterToCopy.Batterie.Parameter.CapacityCurrentCurve1)
            {
                help2.Add(new TupelViewModel<double, double>()
                {
                    Value1 = item.Value1,
                    Value2 = item.Value2
                });
            }
            copiedCluster.Batterie.Parameter.CapacityCurrentCurve1 = help2;
            return copiedCluster;
        }

        /// <summary>
        /// Turns a 1-based page number into the 1-based, inclusive item range for that page,
        /// clamped to the number of wirings. Example: Num 3, VS_ProSeite 10, WiringCount 25 gives
        /// aTo = min(30, 25) = 25 and aFrom = 30 - 10 + 1 = 21. Num is expected to be 1 or more;
        /// Num 0 would give aFrom = -9.
        /// </summary>
        public void InitNumbers(
            int Num,
            int VS_ProSeite,
            int WiringCount,
            out int aTo,
            out int aFrom
            )
        {
            aTo = Math.Min(Num * VS_ProSeite, WiringCount);
            aFrom = Num * VS_ProSeite - VS_ProSeite + 1;
        }

        /// <summary>
        /// Takes the 1-based inclusive range from InitNumbers. If aTo is past the end, or the list
        /// is empty, the whole original list comes back; otherwise GetRange returns a new list
        /// holding that slice. Example: aFrom 21, aTo 25 on 25 wirings gives GetRange(20, 5), items
        /// 21 to 25. An aFrom below 1 or an aTo smaller than aFrom - 1 makes GetRange throw.
        /// </summary>
        public List<List<Cluster>> GetPagewirings(int aFrom, int aTo, List<List<Cluster>> Wirings)
        {
            return aTo > Wirings.Count
                ? Wirings
                : (Wirings.Count == 0 ? Wirings : Wirings.GetRange(aFrom - 1, aTo - aFrom + 1));
        }

        /// <summary>
        /// Rebuilds Verschaltung.Clusters from the selected wiring. Each Cluster entry becomes
        /// Haeufigkeit separate ClusterModels, filled from its battery and inverter types and its
        /// counts. Names come from a format that depends on how many clusters result, and are then
        /// replaced by the old name at the same position where one exists. The configuration is
        /// saved at the end, even when clusterConfig is empty and Clusters is left empty.
        /// </summary>
        public void LeaveDialog(ClusterkonfigurationModel Verschaltung, List<Cluster> clusterConfig)
        {
            // With a single entry that has one inverter the plain system name is used; it has no
            // placeholder, so string.Format returns it unchanged.
            string format = QuareTix.Properties.Resources.RS_System1;

            // Names are captured before Clear, because they are needed to restore user-given names
            // by position afterwards.
            var oldClusterNames = Verschaltung.Clusters.Select(b => b.ClusterName).ToList();
            Verschaltung.Clusters.Clear();
            if (clusterConfig.Count > 0)
            {
                // Several entries, or one entry with several inverters, switch to the cluster
                // pattern with no space before the number.
                if (clusterConfig.Count > 1 || clusterConfig[0].AnzahlWR > 1)
                {
                    format = QuareTix.Properties.Resources.RS_Cluster + "{0}";
                }
                foreach (Cluster clusterWiring in clusterConfig)
                {
                    // Once any entry repeats, the pattern with a space is used for it and every
                    // later entry. Count restarts at 0 for each entry, so generated names can
                    // repeat: two entries with Haeufigkeit 2 each yield numbers 1, 2, 1, 2 before
                    // old names are restored.
                    if (clusterWiring.Haeufigkeit > 1)
                    {
                        format = QuareTix.Properties.Resources.RS_Cluster + " {0}";
                    }
                    for (int Count = 0; Count < clusterWiring.Haeufigkeit; Count++)
                    {
                        ClusterModel cluster = new ClusterModel();
                        cluster.ClusterName = string.Format(format, Count + 1);
                        cluster.Batterie.Parameter.CapacityCurrentCurve1 = clusterWiring.BattType.CapacityCurrentCurve1;
                        // A fresh list for each cluster, so clusters built from the same battery
                        // type do not share curve points with the type or with each other.
                        var capacityCurrurentCurve1 = new List<TupelViewModel<double, double>>();
                        foreach (TupelViewModel<double, double> item in clusterWiring.BattType.CapacityCurrentCurve1)
                        {
                            capacityCurrurentCurve1.Add(new TupelViewModel<double, double>() { Value1 = item.Value1, Value2 = item.Value2 });
                        }
                        cluster.Batterie.Parameter.CapacityCurrentCurve1 = capacityCurrurentCurve1;
                        // Builds the spline from the copied curve; it has to follow the assignment
                        // above so it uses the list the cluster keeps.
                        cluster.Batterie.InitialiseCapacitySpline(cluster.Batterie.Parameter.CapacityCurrentCurve1);
                        cluster.Batterie.Parameter.Anwendung = clusterWiring.BattType.Anwendung;
                        cluster.Batterie.Parameter.Batterietyp = clusterWiring.BattType.Batterietyp;
                        cluster.Batterie.Parameter.BatteryTypeId = clusterWiring.BattType.BatteryTypeId;
                        cluster.Batterie.Parameter.CompanyName = clusterWiring.BattType.CompanyName;
                        cluster.Batterie.Parameter.Construction = clusterWiring.BattType.Construction;
                        cluster.Batterie.Parameter.ChargeEfficiency = clusterWiring.BattType.ChargeEfficiency;
                        cluster.Batterie.Parameter.ConstructionId = clusterWiring.BattType.ConstructionId;
                        cluster.Batterie.Parameter.DischargeEfficiency = clusterWiring.BattType.DischargeEfficiency;
                        cluster.Batterie.Parameter.Discontinued = clusterWiring.BattType.Discontinued;
                        cluster.Batterie.Parameter.Gitterbauart = clusterWiring.BattType.Gitterbauart;
                        cluster.Batterie.Parameter.GridId = clusterWiring.BattType.GridId;
                        cluster.Batterie.Parameter.Height = clusterWiring.BattType.Height;
                        cluster.Batterie.Parameter.ID = clusterWiring.BattType.ID;
                        cluster.Batterie.Parameter.InternalResistance = clusterWiring.BattType.InternalResistance;
                        cluster.Batterie.Parameter.Length = clusterWiring.BattType.Length;
                        cluster.Batterie.Parameter.LifeCycles = clusterWiring.BattType.LifeCycles;
                        cluster.Batterie.Parameter.Name = clusterWiring.BattType.Name;
                        cluster.Batterie.Parameter.Norm = clusterWiring.BattType.Norm;
                        cluster.Batterie.Parameter.NormId = clusterWiring.BattType.NormId;
                        cluster.Batterie.Parameter.NumberOfCellsParallel = clusterWiring.BattType.NumberOfCellsParallel;
                        cluster.Batterie.Parameter.NumberOfCellsSerie = clusterWiring.BattType.NumberOfCellsSerie;
                        cluster.Batterie.Parameter.RatedVoltage = clusterWiring.BattType.RatedVoltage;
                        cluster.Batterie.Parameter.Selfdischarge = clusterWiring.BattType.Selfdischarge;
                        cluster.Batterie.Parameter.Units = clusterWiring.BattType.Units;
                        cluster.Batterie.Parameter.Weight = clusterWiring.BattType.Weight;
                        cluster.Batterie.Parameter.Width = clusterWiring.BattType.Width;
                        cluster.BattWechselrichter.Parameter.AC_30MinPower = clusterWiring.WRType.AC_30MinPower;
                        cluster.BattWechselrichter.Parameter.AC_60MinPower = clusterWiring.WRType.AC_60MinPower;
                        cluster.BattWechselrichter.Parameter.AC_MaxGenCurrent = clusterWiring.WRType.AC_MaxGenCurrent;
                        cluster.BattWechselrichter.Parameter.AC_RatedPower_25C = clusterWiring.WRType.AC_RatedPower_25C;
                        cluster.BattWechselrichter.Parameter.AC_RatedVoltage = clusterWiring.WRType.AC_RatedVoltage;
                        cluster.BattWechselrichter.Parameter.Available = clusterWiring.WRType.Available;
                        cluster.BattWechselrichter.Parameter.Batt_MaxCurrent = clusterWiring.WRType.Batt_MaxCurrent;
                        cluster.BattWechselrichter.Parameter.Batt_MaxInputVoltage = clusterWiring.WRType.Batt_MaxInputVoltage;
                        cluster.BattWechselrichter.Parameter.Batt_MinInputVoltage = clusterWiring.WRType.Batt_MinInputVoltage;
                        cluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage = clusterWiring.WRType.Batt_RatedInputVoltage;
                        cluster.BattWechselrichter.Parameter.Can1PhaseSystems = clusterWiring.WRType.Can1PhaseSystems;
                        cluster.BattWechselrichter.Parameter.Can2PhaseSystems = clusterWiring.WRType.Can2PhaseSystems;
                        cluster.BattWechselrichter.Parameter.Can3PhaseSystems = clusterWiring.WRType.Can3PhaseSystems;
                        cluster.BattWechselrichter.Parameter.CompanyName = clusterWiring.WRType.CompanyName;
                        cluster.BattWechselrichter.Parameter.Consumption_Standby = clusterWiring.WRType.Consumption_Standby;
                        cluster.BattWechselrichter.Parameter.Consumption_WithoutLast = clusterWiring.WRType.Consumption_WithoutLast;
                        cluster.BattWechselrichter.Parameter.ID = clusterWiring.WRType.ID;
                        cluster.BattWechselrichter.Parameter.MaxNumberParallel1Phase = clusterWiring.WRType.MaxNumberParallel1Phase;
                        cluster.BattWechselrichter.Parameter.MaxNumberParallel2Phase = clusterWiring.WRType.MaxNumberParallel2Phase;
                        cluster.BattWechselrichter.Parameter.MaxNumberParallel3Phase = clusterWiring.WRType.MaxNumberParallel3Phase;
                        cluster.BattWechselrichter.Parameter.Name = clusterWiring.WRType.Name;
                        cluster.BattWechselrichter.Parameter.Units = clusterWiring.WRType.Units;
                        List<TupelViewModel<double, double>> help = new List<TupelViewModel<double, double>>();
                        foreach (TupelViewModel<double, double> item in clusterWiring.WRType.EfficiencyCalc1)
                        {
                            help.Add(new TupelViewModel<double, double>()
                            {
                                Value1 = item.Value1,
                                Value2 = item.Value2
                            });
                        }
                        cluster.BattWechselrichter.Parameter.EfficiencyCalc1 = help;
                        // The inverter count is set once per cluster; each of the Haeufigkeit
                        // copies gets the same count.
                        cluster.AnzahlWR.Value = clusterWiring.AnzahlWR;
                        cluster.AnzahlBattReihe = clusterWiring.Battnumber_Serie;
                        // The total battery count is parallel strings times batteries per string,
                        // for example 3 parallel by 4 in series gives AnzahlBatt 12 and
                        // AnzahlBattReihe 4.
                        cluster.AnzahlBatt.Value = clusterWiring.Battnumber_Parallel * clusterWiring.Battnumber_Serie;
                        Verschaltung.Clusters.Add(cluster);
                        // Position of the cluster just appended, used to pair it with the name
                        // that was at the same position before Clear.
                        var index = Verschaltung.Clusters.IndexOf(cluster);
                        // Only positions that existed before are renamed; extra clusters keep
                        // their generated names. An old name equal to the plain system name is not
                        // carried over, so a switch from one system to several clusters gives
                        // generated cluster names.
                        if (oldClusterNames.Count > index)
                        {
                            if (oldClusterNames[index] != QuareTix.Properties.Resources.RS_System1)
                            {
                                cluster.ClusterName = oldClusterNames[index];
                            }
                            // Applies only to the first cluster: if it still has the plain system
                            // name while the format was switched to a cluster pattern, the name is
                            // set to the pattern string itself without formatting.
                            if (index == 0)
                            {
                                if (cluster.ClusterName == QuareTix.Properties.Resources.RS_System1 && format != QuareTix.Properties.Resources.RS_System1)
                                {
                                    cluster.ClusterName = format;
                                }
                            }
                        }
                    }
                }
            }
            // Persists the settings after every rebuild, including the empty case.
            IniObj.Instance.Save();
        }
        #endregion
    }
}
