/*
 * Keeps one shared set of PV project models (system, project, generator, inverter, cable,
 * consumption, economy, result and tariff models), reached through the static Instance property,
 * which creates the set on first use. NewProject throws that set away and builds a new one. It
 * then fills in defaults from the new-project template and settings, and finally has the inverter
 * wiring controller select the first entry and recalculate. Load.Synchronise is false while these
 * defaults are written and is set back to true only afterwards. Setting FileName to a project file
 * also moves that file to the front of the recent-projects list in the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PV.SaveAndLoad;
using QuareTix.Properties;
using InverterWiring;
using PvProjectLoading;
using Load = QuareTix.PV.SaveAndLoad.Load;

namespace QuareTix.PVexpress.Deklarationen
{
    [Serializable]
    public class ModelClass
    {
        #region Private Fields

        #region Models
        
        /// <summary>
        /// Backing value for FileName; the shown code sets it only through that property, so the
        /// recent-projects list stays in step.
        /// </summary>
        private string fileName;
        #endregion
        

        #endregion

        #region Public Fields
        public SystemTypeInfo SystemData;
        public ProjectdataModel ProjectData;
        public PvGeneratorModel PVModule;
        public QuareTix.PVSOL.EconomyModel EconomyModel;
        public QuareTix.CPR_WebService.EconomyNAModel EconomyNAModel;
        public EconomyOffGridModel EconomyOffGridModel;
        public InverterModel InverterData;
        public CableModel KabelData;
        public VerbrauchModel VerbrauchData;
        public ZusatzgeneratorModel ZusatzgeneratorData;
        public ClusterkonfigurationModel Clusterkonfiguration;
        public ResultModel Result;
        public QuareTix.CPR_WebService.EconomyNAResultModel EconomyNAResultModel;
        public QuareTix.Deklarationen.Entities.ProductionTariffModel ProductionTariffModel;
        public QuareTix.Deklarationen.Entities.DemandTariffModel DemandTariffModel;
        
        #endregion

        #region Instance handling
        /// <summary>
        /// The current shared model; null until Instance is first read or NewProject replaces it.
        /// </summary>
        static ModelClass _modelClass = null;
        
        ModelClass()
        {

            SystemData = new SystemTypeInfo();

            ProjectData = new ProjectdataModel();
            
            PVModule = new PvGeneratorModel();
            
            // Must follow the creation of PVModule, because the inverter model takes the ID of the
            // generator's selected module field; moving this line above it would dereference a
            // null PVModule.
            InverterData = new InverterModel(PVModule.ModulfeldSelected.ModulfeldId);
            KabelData = new CableModel();

          
            EconomyModel = new QuareTix.PVSOL.EconomyModel();
            
           
            EconomyNAModel = new QuareTix.CPR_WebService.EconomyNAModel();
           
            EconomyNAResultModel = new QuareTix.CPR_WebService.EconomyNAResultModel();

            Result = new ResultModel();
            VerbrauchData = new VerbrauchModel();
            ZusatzgeneratorData = new ZusatzgeneratorModel();
            Clusterkonfiguration = new ClusterkonfigurationModel();
            EconomyOffGridModel = new EconomyOffGridModel();
            DemandTariffModel = new QuareTix.Deklarationen.Entities.DemandTariffModel();
            ProductionTariffModel = new QuareTix.Deklarationen.Entities.ProductionTariffModel();
            
        }

        public static ModelClass Instance
        {
            get
            {
                // Lazy creation: the first read builds the model, and later reads return the same
                // object until NewProject swaps it.
                if (_modelClass == null)
                {
                    _modelClass = new ModelClass();
                }
                return _modelClass;
            }
        }

        /// <summary>
        /// New project.
        /// </summary>
        public static void NewProject()
        {
            // The shared instance is replaced first, so every later call through Instance,
            // including the meteo load below, works on the new model.
            _modelClass = new ModelClass();
            
            //Standardwerte
            Load.Synchronise = false;
            // Synchronise was switched off just above so the template and defaults are written
            // without triggering synchronisation; it is switched back on after the try blocks,
            // even when loading failed.
            Load.LoadNewProjectTemplate();
            try
            {
                // Settings-based defaults are applied only when the new-project settings are
                // initialised; otherwise the template values stay.
                if (IniObj.Instance.ProjectNew.IsInitialised)
                {

					// The plant location and the customer address both take the country from the
					// new-project settings.
					_modelClass.ProjectData.AnlagenStandort.Country.Value = IniObj.Instance.ProjectNew.Country;
					_modelClass.ProjectData.KundenAdresse.Country.Value   = IniObj.Instance.ProjectNew.Country;

                    //Klimadatei wird hier instantiiert
                    Load.LoadMeteoData(Instance.ProjectData, IniObj.Instance.ProjectNew.ClimateData);

                    string projectExceptionString = string.Empty;
                    try
                    {
                        // Loads stored project defaults into the new model; a failure shows a
                        // message instead of aborting, so the method still reaches the
                        // synchronisation and recalculation steps.
                        projectExceptionString = ModelLoader.LoadProjectModel(_modelClass);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(string.Format(Resources.RS_Standardwerte_nicht_geladen,
                                                    projectExceptionString));
                    }
                }
            }
            catch (Exception)
            {
                // A failure while reading the settings or the meteo data ends here with a prompt
                // to reset the options; the new model is kept as far as it got.
                MessageBox.Show(Resources.RS_ResetOptionsPlease);
            }
            Load.Synchronise = true;
            // Once loading is done, the first entry is selected and all systems are recalculated
            // so the wiring matches the new model.
            InverterWiringController.GetInstance().SetSelectedIndex(0);
            InverterWiringController.GetInstance().RecalculateAllSystems(false);
        }

        #endregion

       
        #region Methods

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName { get { return fileName; }
            set
            {
                
                // Any value, including null or a name with another extension, is stored; only
                // names ending in the project extension update the recent list.
                fileName = value;
                //Zur zuletzt benutzen Dateien hinzufügen

                if (fileName != null && fileName.EndsWith(Resources.Projektendung))
                {
                    // Most-recently-used order: an existing entry is removed and reinserted at
                    // index 0, so each file appears once. Example: with 14 entries and a new name,
                    // the insert makes 15 and RemoveRange(14, 1) drops the last, oldest entry.
                    List<string> list = IniObj.Instance.RecentProjects;
                    if (list.Contains(fileName))
                        list.Remove(fileName);

                    list.Insert(0, fileName);
                    const int maxListLength = 14;
                    if (list.Count > maxListLength)
                        list.RemoveRange(maxListLength, list.Count - maxListLength );
                    
                }

            }
        }

        
        #endregion
       

       

        /// <summary>
        /// Useds the tariffs.
        /// </summary>
        /// <returns></returns>
        public List<Guid> UsedTariffs()
        {
            // The demand tariff ID comes first, then the production tariff ID; if both models
            // share an ID, it appears twice.
            var usedTariffList = new List<Guid>();
            usedTariffList.Add(DemandTariffModel.ID);
            usedTariffList.Add(ProductionTariffModel.ID);
            return usedTariffList;
        }
        
    }
}
