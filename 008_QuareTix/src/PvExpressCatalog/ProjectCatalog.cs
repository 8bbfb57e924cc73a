/*
 * Builds a fixed catalog of PV system types, financial analysis types and the project types that
 * pair them, and answers lookups by ID against it. The financial analysis types are created first
 * because the system type initializers select from them by ID. The constructors then expand each
 * system into one project type per analysis type, or a single plain one when the system has none.
 * The pages-manager constructor narrows that result to the systems and economy types the pages
 * manager lists. Lookups for the current project type and the visible list read the shared
 * ModelClass.Instance state, so their result depends on the model at the time of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;

namespace PvExpressCatalog
{
    /// <summary>
    /// Holds three lists: analysis types and system types are fixed after construction, and the
    /// project types are derived from them.
    /// </summary>
    class ProjectCatalog
    {
        /// <summary>
        /// Keyed by string ID; each entry also names the economy page that shows it.
        /// </summary>
        private readonly List<FinancialAnalysisType> _financialAnalysisTypes;

        /// <summary>
        /// Each system type carries its page sequence, schema picture file and the analysis types
        /// it allows, selected from _financialAnalysisTypes.
        /// </summary>
        private readonly List<SystemType> _systemTypes;

        /// <summary>
        /// Not readonly; the pages-manager constructor replaces the list built by the default
        /// constructor.
        /// </summary>
        private List<ProjectType> _projectTypes;

        /// <summary>
        /// Expands every system type into project types: a system whose AllFinancialAnalysisTypes
        /// has two entries yields two project types, and one with none yields one type without
        /// FinancialAnalysisType.
        /// </summary>
        public ProjectCatalog()
        {
            // Must come before CreateSystemTypes: the system initializers call FindAll on this
            // field, which would still be null if the order were swapped.
            _financialAnalysisTypes = CreateFinancialAnalysisTypes();
            _systemTypes = CreateSystemTypes();
            _projectTypes = new List<ProjectType>();
            foreach (var pVSystemType in _systemTypes)
            {
                if (pVSystemType.AllFinancialAnalysisTypes.Count == 0)
                {
                    // GetProjectTypes returns the field itself, so Add fills _projectTypes
                    // directly.
                    GetProjectTypes().Add(new ProjectType(pVSystemType));
                }
                else
                {
                    foreach (var economyType in pVSystemType.AllFinancialAnalysisTypes)
                    {
                        GetProjectTypes().Add(new ProjectType(pVSystemType) {FinancialAnalysisType = economyType});
                    }
                }
            }
        }

        /// <summary>
        /// Runs the default constructor first to build the analysis and system types, then discards
        /// its project types and rebuilds them filtered.
        /// </summary>
        public ProjectCatalog(IPagesManager pagesManager) : this()
        {
            // Starts over, so project types of systems missing from PvSystems never reach the
            // catalog.
            _projectTypes = new List<ProjectType>();
            var temp = _systemTypes.Where(systemType => pagesManager.PvSystems.Contains(systemType.ID));
            foreach (var pVSystemType in temp)
            {
                // With financial analysis on, a system whose analysis types match none of
                // EconomySystems adds no project type at all, and no plain fallback entry is added
                // for it.
                if (pagesManager.FinancialAnalysis)
                {
                    var economyTypes = pVSystemType.
                        AllFinancialAnalysisTypes.
                        Where(financialAnalysisType => pagesManager.EconomySystems.Contains(financialAnalysisType.ID));

                    foreach (var economyType in economyTypes)
                    {
                        GetProjectTypes().Add(new ProjectType(pVSystemType) {FinancialAnalysisType = economyType});
                    }
                }
                else
                {
                    // Without financial analysis each listed system gets exactly one project type,
                    // even if it allows analysis types.
                    GetProjectTypes().Add(new ProjectType(pVSystemType));
                }
            }
        }

        /// <summary>
        /// The IDs here are the values that system types, SystemData.EcononmyID and
        /// pagesManager.EconomySystems are compared against.
        /// </summary>
        private List<FinancialAnalysisType> CreateFinancialAnalysisTypes()
        {
            return new List<FinancialAnalysisType>
                   {
                       new FinancialAnalysisType("8")
                           {
                               // The name is a delegate, so the resource string is read each time
                               // it is invoked rather than when the catalog is built.
                               FinancialAnalysisNameResource = resources => Resources.RS_Volleinspeisung,
                               Page = MainPagesEnum.ucEconomy
                           },
                       new FinancialAnalysisType("87")
                           {
                               FinancialAnalysisNameResource = resources => Resources.RS_Ueberschusseinspeisung,
                               Page = MainPagesEnum.ucEconomy
                           },
                       new FinancialAnalysisType("88")
                           {
                               FinancialAnalysisNameResource = resources => Resources.RS_WebServiceWirtschaftlichkeit,
                               Page = MainPagesEnum.ucEconomyNA
                           },
                       new FinancialAnalysisType("92")
                           {
                               FinancialAnalysisNameResource = resources => Resources.RS_PreisProKWh,
                               Page = MainPagesEnum.ucEconomyOffGrid
                           },
                   };
        }

        /// <summary>
        /// Relies on _financialAnalysisTypes already being set; FindAll copies the matching entries
        /// into a new list per system.
        /// </summary>
        private List<SystemType> CreateSystemTypes()
        {
            return new List<SystemType>
                  {
                      new SystemType("1")
                          {
                              // Several systems share this name resource; they differ by ID,
                              // schema picture and page list.
                              SystemNameResource = resources => Resources.RS_PVSOL_OnGrid_System,
                              SchemaPicture = "Anlg1.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucCable,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes =
                                  _financialAnalysisTypes.FindAll(b => b.ID == "8" || b.ID == "87")
                          },
                      new SystemType("2")
                          {
                              SystemNameResource = resources => Resources.RS_PVSOL_OnGrid_WithElecticityUsage_System,
                              SchemaPicture = "Anlg2V_big.jpg",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucVerbrauch,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucCable,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes = _financialAnalysisTypes.FindAll(b => b.ID == "87")
                          },
                      new SystemType("3")
                          {
                              SystemNameResource = resources => Resources.RS_SMA_OffGridPv,
                              SchemaPicture = "OffgridPV.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucVerbrauch,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucClusters,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes = _financialAnalysisTypes.FindAll(b => b.ID == "92")
                          },
                      new SystemType("4")
                          {
                              SystemNameResource = resources => Resources.RS_SMA_OffGridSystem,
                              SchemaPicture = "OffGridHybrid.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucVerbrauch,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucZusatzgenerator,
                                          MainPagesEnum.ucClusters,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes = _financialAnalysisTypes.FindAll(b => b.ID == "92")
                          },
                      new SystemType("8")
                          {
                              SystemNameResource = resources => Resources.RS_PVSOL_OnGrid_System,
                              SchemaPicture = "Anlg3.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      }
                          },
                      new SystemType("9")
                          {
                              SystemNameResource = resources => Resources.RS_PVSOL_OnGrid_System,
                              SchemaPicture = "Anlg_2.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucCable,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes = _financialAnalysisTypes.FindAll(b => b.ID == "8")
                          },
                      new SystemType("SYSTEM_TYPE_ID")
                          {
                              SystemNameResource = resources => Resources.RS_PVSOL_OnGrid_System,
                              SchemaPicture = "schema_picture.png",
                              PageList =
                                  new List<MainPagesEnum>
                                      {
                                          MainPagesEnum.ucProject,
                                          MainPagesEnum.ucPvField,
                                          MainPagesEnum.ucInverters,
                                          MainPagesEnum.ucCable,
                                          MainPagesEnum.ucSimulation,
                                          MainPagesEnum.ucResults
                                      },
                              FinancialAnalysisTypes = _financialAnalysisTypes.FindAll(b => b.ID == "88")
                          },
                  };
        }

        /// <summary>
        /// Resolves the project type matching the current SystemData: for example ID "1" with
        /// financial analysis and EcononmyID "87" selects the (1, 87) entry, while ID "1" with
        /// EcononmyID "92" matches nothing and falls back.
        /// </summary>
        public ProjectType GetActProjectType()
        {            
            // With financial analysis the match needs both the system ID and the economy ID.
            // A project type of that system without FinancialAnalysisType does not match.
            var projectType =
                (ModelClass.Instance.SystemData.WithFinancialAnalysis) ?
                     GetProjectTypes().FindAll(b => b.SystemType.ID == ModelClass.Instance.SystemData.ID).
                        FirstOrDefault(b => b.FinancialAnalysisType != null && b.FinancialAnalysisType.ID == ModelClass.Instance.SystemData.EcononmyID) :
                     GetProjectTypes().FindAll(b => b.SystemType.ID == ModelClass.Instance.SystemData.ID).
                        FirstOrDefault();

            // The fallback is the first catalog entry, and null only when the catalog has no
            // project types.
            return projectType ?? GetProjectTypes().FirstOrDefault();
        }

        /// <summary>
        /// Returns the internal list, not a copy; adding to or removing from it changes the catalog
        /// for every later lookup.
        /// </summary>
        public List<ProjectType> GetProjectTypes()
        {
            return _projectTypes;
        }

        /// <summary>
        /// Hides the "87" economy entries only when the site country is not Deutschland and All
        /// reports WithFinancialAnalysis for every project type; otherwise the internal list itself
        /// is returned.
        /// </summary>
        public List<ProjectType> GetVisibleProjectTypes()
        {
            // Country.Value is a string, so the enum is cast to int and then formatted for
            // comparison. All is true for an empty list, and FindAll then returns an empty list.
            var x =
                (ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value != ((int)StaticDeclarations.Countries.Deutschland).ToString() &&
                GetProjectTypes().All(b => b.WithFinancialAnalysis)) ?
                GetProjectTypes().FindAll(b => b.FinancialAnalysisType.ID != "87") :
                GetProjectTypes();

            return x;
        }

        /// <summary>
        /// Maps an analysis ID to its page, e.g. "88" gives ucEconomyNA. First throws
        /// InvalidOperationException for an ID not in the catalog.
        /// </summary>
        public MainPagesEnum GetElectricalFinancialAnalysisTypePage(string financialAnalysisType)
        {
            return _financialAnalysisTypes.First(s => s.ID == financialAnalysisType).Page;
        }

        /// <summary>
        /// The argument is matched against system type IDs; an unknown ID makes First throw. The
        /// returned list is the system's own list, so changes to it persist.
        /// </summary>
        public List<FinancialAnalysisType> GetFinancialAnalysisTypes(string projectType)
        {
            var systemType = _systemTypes.First(s => s.ID == projectType);
            return systemType.FinancialAnalysisTypes;
        }

        public List<MainPagesEnum> GetSystemPageList(string systemType)
        {
            // An unknown ID (also the empty ID a new SystemTypeInfo starts with) has no pages:
            // an empty list.
            var pagesList =
                _systemTypes.FirstOrDefault(s => s.ID == systemType)?.PageList ?? new List<MainPagesEnum>();
            // For a known ID this is the system's own PageList instance.
            return pagesList;
        }

        /// <summary>
        /// Looks the picture up by system ID (First throws if unknown), tries ConfigInfo.ImagesDir,
        /// then ConfigInfo.ImagesDirPvsol, and returns null if the name is empty or neither file
        /// exists.
        /// </summary>
        public Image LoadSchemaPicture(string projectType)
        {
            var schemaPicture =
                _systemTypes.First(s => s.ID == projectType).SchemaPicture;

            if(string.IsNullOrEmpty(schemaPicture))
                return null;

            var fileName = Path.Combine(ConfigInfo.ImagesDir, schemaPicture);

            if (!File.Exists(fileName))
            {
                // Only the directory changes; the same file name is tried in the second folder.
                fileName = Path.Combine(ConfigInfo.ImagesDirPvsol,
                    schemaPicture);
            }

            // Image.FromFile keeps the file open until the image is disposed, so the caller owns
            // the returned Image and should dispose it.
            Image image = File.Exists(fileName) ? Image.FromFile(fileName) : null;

            return image;
        }
    }
}
