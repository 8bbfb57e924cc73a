/*
 * Drives every simulation run. For each run it gets a plant builder, a simulation-info builder and
 * a results manager from the factory for the chosen simulation type, then builds the plant from
 * the shared ModelClass instance and loads it into one long-lived framework manager. Next it
 * registers the loggings the results manager needs, runs the simulation, and reads the time series
 * and loggings back. The last results manager and time array are kept in fields, so
 * WriteCSVResults, WriteXMLPlant and SimulationAborted always refer to the most recent run.
 * SimulatePlant skips a run when the plant XML equals the model string stored with the last
 * results. It can also show a progress dialog that can stop the run.
 */
namespace QuareTix.PVexpress.Deklarationen
{
	using System;
	using System.Data.SqlServerCe;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using System.Xml;
	using Progress;
	using ProgressDialogs;
	using ProgressViews;

    public class SimulationFrameworkController
    {
        /// <summary>
        /// Type of the latest run; GetLoggings reads it to decide whether to collect off-grid
        /// messages.
        /// </summary>
        private QuareTix.Deklarationen.Simulation.SimulationType _simulationType;
        private readonly QuareTix.Simulation.SimulationFrameworkManager _simulationManager;
        private SimulationFrameworkResultsManager _resultsManager;
        /// <summary>
        /// Time axis of the latest run, filled by GetTimeResult. SimulationAborted compares its
        /// length with _stepsPlanned.
        /// </summary>
        private double[] _SimulationTimeResult;
        private int _stepsPlanned;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimulationFrameworkController()
        {
            // Expected number of time steps. A time array of any other length counts as an aborted
            // run.
            this._stepsPlanned = 8760;
            this._simulationManager = new QuareTix.Simulation.SimulationFrameworkManager();
            // Sets the framework's exception policy to Ignore for the whole process, not only for
            // this controller.
            QuareTix.Simulation.ExceptionHandling.CurrentPolicy = QuareTix.Simulation.ExceptionPolicy.Ignore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateU0(Guid modulFeldId, double temperature, double einstrahlung)
        {
            this.SimulatePVModul(modulFeldId, temperature, einstrahlung);
            return (this._resultsManager as PVModuleKennlinieResultsManager).OpenCircuitVoltage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SimulatePVModul(Guid modulFeldId, double temperature, double einstrahlung)
        {
            this._simulationType = QuareTix.Deklarationen.Simulation.SimulationType.PVModuleKennlinie;
            SimulationFrameworkPlantBuilder builder;
            SimulationFrameworkSimInfoBuilder simInfoBuilder;
            // The factory also replaces _resultsManager, so results from an earlier run are no
            // longer reachable through this controller.
            new QuareTix.Deklarationen.Simulation.SimulationFactory().MakeSimulationClasses(this._simulationType, out builder, out simInfoBuilder, out this._resultsManager);
            (builder as PVModuleKennliniePlantBuilder).ModulFeldId = modulFeldId;
            (builder as PVModuleKennliniePlantBuilder).Temperatur = temperature;
            (builder as PVModuleKennliniePlantBuilder).Einstrahlung = einstrahlung;
            Plant plant = builder.BuildPlant(ModelClass.Instance);
            SimulationInfos simulationInfos = simInfoBuilder.BuildSimulationInfos();
            this._simulationManager.LoadSystem(plant, simulationInfos);
            // Loggings must be registered after LoadSystem and before StartSimulation, or the
            // values are not there to read back afterwards.
            this.SetLoggings(this._resultsManager);
            this._simulationManager.StartSimulation();
            // GetLoggings also refreshes _SimulationTimeResult, which CalculateResults needs on
            // the next line.
            this.GetLoggings(this._resultsManager);
            this._resultsManager.CalculateResults(this._SimulationTimeResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateUmpp(Guid modulFeldId, double temperature, double einstrahlung)
        {
            this.SimulatePVModul(modulFeldId, temperature, einstrahlung);
            return (this._resultsManager as PVModuleKennlinieResultsManager).MppVoltage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetTimeResult()
        {
            // The framework writes the time array through the ref argument into the field.
            this._simulationManager.ReturnResultTime(ref this._SimulationTimeResult);
        }

        /// <summary>
        /// Unlike the other runs, this one never calls CalculateResults; it returns the results
        /// manager's yearly irradiance array straight after the loggings are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] SimulatePVOnGrid1Modul()
        {
            this._simulationType = QuareTix.Deklarationen.Simulation.SimulationType.OnGrid1Modul;
            SimulationFrameworkPlantBuilder builder;
            SimulationFrameworkSimInfoBuilder simInfoBuilder;
            new QuareTix.Deklarationen.Simulation.SimulationFactory().MakeSimulationClasses(this._simulationType, out builder, out simInfoBuilder, out this._resultsManager);
            Plant plant = builder.BuildPlant(ModelClass.Instance);
            SimulationInfos simulationInfos = simInfoBuilder.BuildSimulationInfos();
            this._simulationManager.LoadSystem(plant, simulationInfos);
            this.SetLoggings(this._resultsManager);
            this._simulationManager.StartSimulation();
            this.GetLoggings(this._resultsManager);
            return (this._resultsManager as PVExpress1ModulResultsManager).EinStrahlungUebersJahr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SimulatePlant(QuareTix.Deklarationen.Simulation.SimulationType typeOfSimulation, bool withWindow)
        {
            this._simulationType = typeOfSimulation;
            SimulationFrameworkPlantBuilder builder;
            SimulationFrameworkSimInfoBuilder simInfoBuilder;
            new QuareTix.Deklarationen.Simulation.SimulationFactory().MakeSimulationClasses(typeOfSimulation, out builder, out simInfoBuilder, out this._resultsManager);
            Plant plant = builder.BuildPlant(ModelClass.Instance);
            SimulationInfos simulationInfos = simInfoBuilder.BuildSimulationInfos();
            this._simulationManager.LoadSystem(plant, simulationInfos);
            this.SetLoggings(this._resultsManager);
            if (typeOfSimulation == QuareTix.Deklarationen.Simulation.SimulationType.OffGrid)
            {
                // Off-grid runs also log messages from the island grid and from each cluster's
                // battery and cluster component. Their names are the base name plus the cluster
                // index, so with 2 clusters the names end in "0" and "1".
                this.SetLogging(QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.var_Meldungen);
                for (int i = 0; i < ModelClass.Instance.Clusterkonfiguration.Clusters.Count<ClusterModel>(); i++)
                {
                    this.SetLogging(QuareTix.PVSOL.SimDict.Batterie[0] + i.ToString(), QuareTix.PVSOL.SimDict.var_Meldungen);
                    this.SetLogging(QuareTix.PVSOL.SimDict.Cluster[0] + i.ToString(), QuareTix.PVSOL.SimDict.var_Meldungen);
                }
            }
            // The inner XML of the first Plant node of the loaded system is used as a key for the
            // current model state.
            string modelString = this._simulationManager.GetXML().DocumentElement.SelectNodes("Plant")[0].InnerXml;
            // If the plant equals the one behind the stored results, the run is skipped. The
            // stored results stay, and the time array is set to _stepsPlanned zeros, so
            // SimulationAborted reads false.
            if (modelString == ModelClass.Instance.Result.SimulationResults.ModelString)
            {
                this._SimulationTimeResult = new double[this._stepsPlanned];
            }
            else
            {
                if (withWindow)
                {
                    IProgressDialog dialog = new ProgressForm();
                    ProgressPresenter2 presenter = new ProgressPresenter2(dialog);
                    // Each simulation step updates the dialog. The run itself is StartSim, started
                    // by the presenter, and cancelling calls setStop(true) on the manager.
                    this._simulationManager.OnSimStep = new QuareTix.Simulation.StepDelegate(presenter.UpdateProgress);
                    presenter.Work = new Action(this.StartSim);
                    presenter.SetCancelAction(new Action(this.CancelAction));
                    presenter.RunWithDialog();
                }
                else
                {
                    this.StartSim();
                }
                // A stopped run leaves a time array of a different length, which is what this
                // check reads.
                if (!this.SimulationAborted)
                {
                    // The model string is saved only with complete results, so the next
                    // SimulatePlant on an unchanged plant can skip the run.
                    ModelClass.Instance.Result.SimulationResults = this._resultsManager.CalculateResults(this._SimulationTimeResult);
                    ModelClass.Instance.Result.SimulationResults.ModelString = modelString;
                }
                else
                {
                    // After an abort the model string is cleared and the results are replaced with
                    // an empty set sized by the cluster count, so the next call runs again.
                    ModelClass.Instance.Result.SimulationResults.ModelString = string.Empty;
                    ModelClass.Instance.Result.SimulationResults = new SimulationResults(ModelClass.Instance.Clusterkonfiguration.Clusters.Count);
                }
                // Messages and CSV are set in both branches, so even an aborted run records its
                // messages and whatever time data exists.
                ModelClass.Instance.Result.SimulationResults.Meldungen = this._resultsManager.SetMeldungen();
                ModelClass.Instance.Result.SimulationResults.CSV = this.WriteCSVResults();
                if (ModelClass.Instance.Result.SimulationResults.Meldungen.Count > 0)
                {
                    FehlerController.Instance.MakeErrorMessages(ModelClass.Instance.Result.SimulationResults.Meldungen, this.SimulationAborted);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelAction()
        {
            this._simulationManager.setStop(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartSim()
        {
            this._simulationManager.StartSimulation();
            // Loggings are read straight after the run, inside the same work action, so they are
            // ready once the dialog closes.
            this.GetLoggings(this._resultsManager);
        }

        /// <summary>
        /// The returned value is converted to the current unit system (kWh/m² in the metric one).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double SimulateRadiation(Guid modulFeldId)
        {
            this._simulationType = QuareTix.Deklarationen.Simulation.SimulationType.RadiationPerSquareMeter;
            SimulationFrameworkPlantBuilder builder;
            SimulationFrameworkSimInfoBuilder simInfoBuilder;
            new QuareTix.Deklarationen.Simulation.SimulationFactory().MakeSimulationClasses(this._simulationType, out builder, out simInfoBuilder, out this._resultsManager);
            (builder as RadiationPerSMPlantBuilder).ModulFeldId = modulFeldId;
            Plant plant = builder.BuildPlant(ModelClass.Instance);
            SimulationInfos simulationInfos = simInfoBuilder.BuildSimulationInfos();
            this._simulationManager.LoadSystem(plant, simulationInfos);
            this.SetLoggings(this._resultsManager);
            this._simulationManager.StartSimulation();
            this.GetLoggings(this._resultsManager);
            this._resultsManager.CalculateResults(this._SimulationTimeResult);
            return (this._resultsManager as RadiationPerSquareMeterResultsManager).Radiation.ValueInCurrentUnitSystem(QuareTix.Common.ValueClasses.EnergyPerAreaPropertyUnits.WattHourPerSquareMeter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string WriteCSVResults()
        {
            // Uses the results manager and time array of the latest run, so it must be called
            // after a simulation.
            return this._resultsManager.ExportCSV(this._SimulationTimeResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteXMLPlant(string fileName)
        {
            // Returns the XML of the system last passed to LoadSystem.
            XmlDocument xML = this._simulationManager.GetXML();
            xML.Save(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetLoggings(SimulationFrameworkResultsManager manager)
        {
            double[] doubleOutput = null;
            string unit = null;
            string[] strArray = null;
            string[] meldungen = null;
            string meldungenUnit = null;
            // The time array is fetched first, so it is current even when the manager has no
            // result groups.
            this.GetTimeResult();
            foreach (QuareTix.Deklarationen.Simulation.SimulationManagerResult result in manager.ResultGroups)
            {
                foreach (QuareTix.Deklarationen.Simulation.SimulationManagerLogging logging in result.Loggings)
                {
                    // Each numeric logging is read by component and logging name into the same ref
                    // variables. The array and unit returned are then stored on that logging
                    // object.
                    this._simulationManager.ReturnResult<double>(logging.ComponentName, logging.LoggingName, ref doubleOutput, ref unit);
                    logging.Values = doubleOutput;
                    logging.UnitName = unit;
                }
                foreach (QuareTix.Deklarationen.Simulation.SimulationManagerInfoLogging infoLogging in result.InfoLoggings)
                {
                    this._simulationManager.ReturnResult<string>(infoLogging.ComponentName, infoLogging.LoggingName, ref strArray, ref unit);
                    infoLogging.Values = strArray;
                    infoLogging.UnitName = unit;
                }
            }
            // Off-grid messages are appended in a fixed order: island grid first, then the battery
            // and cluster of each cluster index. This matches the loggings SimulatePlant
            // registered.
            if (this._simulationType == QuareTix.Deklarationen.Simulation.SimulationType.OffGrid)
            {
                this._simulationManager.ReturnResult<string>(QuareTix.PVSOL.SimDict.Inselnetz[0], QuareTix.PVSOL.SimDict.var_Meldungen, ref meldungen, ref meldungenUnit);
                foreach (string str in meldungen)
                {
                    manager.Meldungen.Add(str);
                }
                // The loop uses the current cluster count, which must equal the count used when
                // the loggings were registered.
                for (int i = 0; i < ModelClass.Instance.Clusterkonfiguration.Clusters.Count; i++)
                {
                    this._simulationManager.ReturnResult<string>(QuareTix.PVSOL.SimDict.Batterie[0] + i.ToString(), QuareTix.PVSOL.SimDict.var_Meldungen, ref meldungen, ref meldungenUnit);
                    foreach (string str in meldungen)
                    {
                        manager.Meldungen.Add(str);
                    }
                    this._simulationManager.ReturnResult<string>(QuareTix.PVSOL.SimDict.Cluster[0] + i.ToString(), QuareTix.PVSOL.SimDict.var_Meldungen, ref meldungen, ref meldungenUnit);
                    foreach (string str in meldungen)
                    {
                        manager.Meldungen.Add(str);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLogging(string loggingClass, string logginpElement)
        {
            this._simulationManager.SetLogging(loggingClass, logginpElement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLoggings(SimulationFrameworkResultsManager manager)
        {
            // Registers every numeric and text logging of every result group with the manager. It
            // must run after LoadSystem and before the simulation starts.
            foreach (QuareTix.Deklarationen.Simulation.SimulationManagerResult result in manager.ResultGroups)
            {
                foreach (QuareTix.Deklarationen.Simulation.SimulationManagerLogging logging in result.Loggings)
                {
                    this.SetLogging(logging.ComponentName, logging.LoggingName);
                }
                foreach (QuareTix.Deklarationen.Simulation.SimulationManagerInfoLogging infoLogging in result.InfoLoggings)
                {
                    this.SetLogging(infoLogging.ComponentName, infoLogging.LoggingName);
                }
            }
        }

        public bool SimulationAborted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, with 8760 planned steps a returned length of 4000 reads as aborted.
                // The getter needs _SimulationTimeResult to have been set by a run.
                return (this._SimulationTimeResult.Length != this._stepsPlanned);
            }
        }
    }
}
