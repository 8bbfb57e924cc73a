/*
 * Writes the project held in ModelClass.Instance to a set of files and then packs them into one
 * archive. SaveProject drives the sequence. SerializeProjectData first builds the main project XML
 * through a tree of Map helpers that copy model values into PVData classes. Economy, tariff and
 * off-grid files follow, depending on SystemData flags. Simulation results, roofs and the database
 * extract are written every time, and ZipProjectFiles runs last. The static DbElements dictionary
 * is shared state: the AddDb methods fill it with serialized catalogue entries keyed by ID, and
 * SaveDbXml later picks out only the entries the project refers to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using QuareTix.Deklarationen.Entities;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.Infrastructure;
using Ionic.Zip;
using QuareTix.PVSOL.Configuration;
using System.Linq.Expressions;
using OffGridMapping;
using SimulationExport;
using EconomyStartup;
using System.IO;
using QuareTix.Lib;
using System.Runtime.Serialization;
using QuareTix.Serialization;
using QuareTix.Common;
using QuareTix.Contracts.Model;


namespace QuareTix.PV.SaveAndLoad
{
    /// <summary>
    /// Every member is static, so the only state shared between calls is the DbElements dictionary.
    /// </summary>
    public class Save
    {
        /// <summary>
        /// Holds catalogue XML registered for saving, keyed by product or tariff ID. It stays null
        /// until one of the AddDb methods first runs, and no method in this class clears it between
        /// saves.
        /// </summary>
        private static Dictionary<Guid, XElement> dbElements;
        /// <summary>
        /// The public setter lets other code replace the dictionary or set it back to null; the
        /// AddDb methods recreate it when they find null.
        /// </summary>
        public static Dictionary<Guid, XElement> DbElements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dbElements; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dbElements = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddDbXmlToSaveXmlList(Guid id, XElement entityXml)
        {
            // The dictionary is created lazily here, so any AddDb call is enough to make
            // DbElements non-null before SaveDbXml reads it.
            if (DbElements == null)
            {
                DbElements =  new Dictionary<Guid, XElement>();
            }
            // Removing first keeps Dictionary.Add from throwing on a duplicate key, so the latest
            // registration for an ID replaces any earlier one.
            if (DbElements.ContainsKey(id))
            {
                DbElements.Remove(id);
            }
            DbElements.Add(id, entityXml);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddDbTariffToSaveXmlList(Guid id, Tariff tariff)
        {
            if (DbElements == null)
            {
                DbElements = new Dictionary<Guid, XElement>();
            }
            if (DbElements.ContainsKey(id))
            {
                DbElements.Remove(id);
            }
            // The serializer takes its context from the IoC container before the conversion, and
            // the using block disposes it right after the single tariff is turned into XML.
            using (DBEntitySerializer3 serializer = new DBEntitySerializer3())
            {
                serializer.context = IoCFactory.Resolve<PVDB3Context>();
                DbElements.Add(id, serializer.TariffToXml(tariff));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddDbEntryToSaveXmlList(Guid productID, IProduct product)
        {
            // The serializer and its context are set up before the type checks, so they are
            // created even for a product that matches none of the cases below.
            using (DBEntitySerializer3 serializer = new DBEntitySerializer3())
            {
                serializer.context = IoCFactory.Resolve<PVDB3Context>();

                if (DbElements == null)
                {
                    DbElements = new Dictionary<Guid, XElement>();
                }
                // The old entry is removed before the type is checked. A product whose type is not
                // listed below therefore leaves the ID with no entry at all, rather than with its
                // previous XML.
                if (DbElements.ContainsKey(productID))
                {
                    DbElements.Remove(productID);
                }
                // The first matching type adds its XML and returns at once. The using block still
                // disposes the serializer on each return.
                if (product is Products_PVModule)
                {
                    DbElements.Add(productID, serializer.Products_PVModuleToXML(product as Products_PVModule));
                    return;
                }
                if (product is Products_PVInvGridConn)
                {
                    DbElements.Add(productID, serializer.Products_PVInvGridConnToXML(product as Products_PVInvGridConn));
                    return;
                }
                if (product is Products_PVInvBidirectional)
                {
                    DbElements.Add(productID, serializer.Products_PVInvBidirectionalToXML(product as Products_PVInvBidirectional));
                    return;
                }
                if (product is Products_PVBattery)
                {
                    DbElements.Add(productID, serializer.Products_PVBatteryToXML(product as Products_PVBattery));
                    return;
                }
                if (product is Products_Generator)
                {
                    DbElements.Add(productID, serializer.Products_GeneratorToXML(product as Products_Generator));
                    return;
                }
                // Reached only for product types that have no converter here, so nothing is added
                // for this ID.
                return;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveProject(string FileName) 
        {
            // Writes to ConfigInfo.ProjectPath. The FileName argument is used only as the archive
            // target at the end.
            Save.SerializeProjectData(ConfigInfo.ProjectPath);
            // The economy archive and the tariff XML hang on the same flag, so they are written
            // together or not at all.
            if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
            {
                Save.SaveEconomy(ConfigInfo.EconomyZipPath);
                Save.SaveTariffs(ConfigInfo.TariffPath);
            }
            // The US economy model and its results are written as a pair under WithUSEconomy.
            if (ModelClass.Instance.SystemData.WithUSEconomy)
            {
                Save.SaveEconomyNa(ConfigInfo.EconomyNaZipPath);
                Save.SaveEconomyNaResults(ConfigInfo.EconomyNaResultsPath);
            }
            if (ModelClass.Instance.SystemData.OffGrid)
            {
                Save.SaveOffGridData(ConfigInfo.OffGridXmlPath);
            }
            // Simulation results, roofs and the DB extract are written on every save, whatever the
            // system type.
            Save.SaveSimulationResults(ConfigInfo.SimResultsXmlPath);
            Save.SaveRoofs(ConfigInfo.RoofPath);
            Save.SaveDbXml(ConfigInfo.DbZipPath);
            // This must stay last: ZipProjectFiles selects optional files with File.Exists, so a
            // file written after this call would be missing from the archive.
            Save.ZipProjectFiles(FileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapCableSettings(PVDataKabel b, CableModel c)
        {
            // Voltage and phase count are copied on every call. Gesamtverlust is copied only when
            // SystemData.HasCable is false; otherwise the target keeps whatever Gesamtverlust it
            // already holds.
            b.NetzSpannung = new WerteType
            {
                Id = c.NetzSpannung.Id,
                Value = c.NetzSpannung.Value.ToInvString()
            };
            b.PhasenAnzahl = new WerteType
            {
                Id = c.AnzahlPhasen.Id,
                Value = c.AnzahlPhasen.Value.ToInvString()
            };
            if (!ModelClass.Instance.SystemData.HasCable)
            {
                b.Gesamtverlust = new WerteType
                {
                    Id = c.Gesamtverlust.Id,
                    Value = c.Gesamtverlust.Value.ToInvString()
                };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapReportConfig(PVDataErgebnisse b, ReportModel c)
        {
            // Items are flattened into one array, with each parent followed directly by its
            // children. Example: parents A with 3 children and B with 1 child fill indices A=0,
            // A's children 1 to 3, B=4 and B's child 5. GetAnzahlItems must therefore be at least
            // 6, or the writes run past the end.
            b.ReportConfigItems = new PVDataErgebnisseReportConfigItems[c.GetAnzahlItems];
            int index = 0;
            for (int i = 0; i < c.Count; i++)
            {
                b.ReportConfigItems[index] = new PVDataErgebnisseReportConfigItems();
                b.ReportConfigItems[index].ID = c[i].Id.ToString();
                b.ReportConfigItems[index].IsChecked = c[i].Checked;
                for (int j = 0; j < c[i].Childs.Count; j++)
                {
                    // index moves forward before each child is written, so the child lands right
                    // after its parent or its previous sibling.
                    index++;
                    b.ReportConfigItems[index] = new PVDataErgebnisseReportConfigItems();
                    b.ReportConfigItems[index].ID = c[i].Childs[j].Id.ToString();
                    b.ReportConfigItems[index].IsChecked = c[i].Childs[j].Checked;
                }
                // Steps past the last slot used by this parent's group, to where the next parent
                // goes.
                index++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapInverterLimits(PVDataWechselrichterVerschaltungsgrenzen b, VerschaltungsGrenzen c)
        {
            // Each limit is stored as its Id plus its value turned into text with ToInvString. The
            // same pattern repeats for every WerteType below.
            b.AbsMax_I_WR = new WerteType
            {
                Id = c.AbsMax_I_WR.Id,
                Value = c.AbsMax_I_WR.Value.ToInvString()
            };
            b.AbsMaxDimFaktor = new WerteType
            {
                Id = c.AbsMaxDimFaktor.Id,
                Value = c.AbsMaxDimFaktor.Value.ToInvString()
            };
            b.AbsMaxMPP_U_Faktor = new WerteType
            {
                Id = c.AbsMaxMPP_U_Faktor.Id,
                Value = c.AbsMaxMPP_U_Faktor.Value.ToInvString()
            };
            b.AbsMinDimFaktor = new WerteType
            {
                Id = c.AbsMinDimFaktor.Id,
                Value = c.AbsMinDimFaktor.Value.ToInvString()
            };
            b.AbsMinMPP_U_Faktor = new WerteType
            {
                Id = c.AbsMinMPP_U_Faktor.Id,
                Value = c.AbsMinMPP_U_Faktor.Value.ToInvString()
            };
            b.GLeerU = new WerteType
            {
                Id = c.GLeerU.Id,
                Value = c.GLeerU.Value.ToInvString()
            };
            b.GMaxMPP_U = new WerteType
            {
                Id = c.GMaxMPP_U.Id,
                Value = c.GMaxMPP_U.Value.ToInvString()
            };
            b.GMinMPP_U = new WerteType
            {
                Id = c.GMinMPP_U.Id,
                Value = c.GMinMPP_U.Value.ToInvString()
            };
            // The boolean switches are copied directly, with no WerteType wrapper.
            b.IstDimFaktorBerechnen = c.IstDimFaktorBerechnen;
            b.IstSchieflast = c.IstSchieflast;
            // The model's Verschiebefaktor is stored under the CosPhi element.
            b.CosPhi = new WerteType
            {
                Id = c.Verschiebefaktor.Id,
                Value = c.Verschiebefaktor.Value.ToInvString()
            };
            b.RelMax_I_WR = new WerteType
            {
                Id = c.RelMax_I_WR.Id,
                Value = c.RelMax_I_WR.Value.ToInvString()
            };
            b.RelMaxDimFaktor = new WerteType
            {
                Id = c.RelMaxDimFaktor.Id,
                Value = c.RelMaxDimFaktor.Value.ToInvString()
            };
            b.RelMaxMPP_U_Faktor = new WerteType
            {
                Id = c.RelMaxMPP_U_Faktor.Id,
                Value = c.RelMaxMPP_U_Faktor.Value.ToInvString()
            };
            b.RelMinDimFaktor = new WerteType
            {
                Id = c.RelMinDimFaktor.Id,
                Value = c.RelMinDimFaktor.Value.ToInvString()
            };
            b.RelMinMPP_U_Faktor = new WerteType
            {
                Id = c.RelMinMPP_U_Faktor.Id,
                Value = c.RelMinMPP_U_Faktor.Value.ToInvString()
            };
            b.Schieflast = new WerteType
            {
                Id = c.Schieflast.Id,
                Value = c.Schieflast.Value.ToInvString()
            };
            b.TLeerU = new WerteType
            {
                Id = c.TLeerU.Id,
                Value = c.TLeerU.Value.ToInvString()
            };
            b.TMaxMPP_U = new WerteType
            {
                Id = c.TMaxMPP_U.Id,
                Value = c.TMaxMPP_U.Value.ToInvString()
            };
            b.TMinMPP_U = new WerteType
            {
                Id = c.TMinMPP_U.Id,
                Value = c.TMinMPP_U.Value.ToInvString()
            };
            b.IstMaxSystemSpannung = c.IstMaxSystemSpannung;
            b.MaxSystemSpannung = new WerteType
            {
                Id = c.MaxSystemSpannung.Id,
                Value = c.MaxSystemSpannung.Value.ToInvString()
            };
            // NEC_Temperatures is assigned without any conversion.
            b.NEC_Temperatures = c.NEC_Temperatures;
            b.IstProzentualeAbregelung = c.IstProzentualeAbregelung;
            // Unlike the other limits, this WerteType gets only a Value; its Id is left at the
            // WerteType default.
            b.ProzentualeAbregelung = new WerteType
            {
                Value = c.ProzentualeAbregelung.Value.ToInvString()
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PVData SerializeProjectData(string filename)
        {
            // Builds the whole PVData tree in memory first and only then writes it. The filled
            // object is also returned to the caller.
            var data = new PVData();
            data.Versionsnummer = ProgramInfo.FileVersion;
            data.Applikation = ProgramInfo.ProgrammId;
            data.AnlagenTyp = new PVDataAnlagenTyp();
            data.AnlagenTyp.SystemType = ModelClass.Instance.SystemData.ID;
            data.AnlagenTyp.WithFinancialAnalysis = ModelClass.Instance.SystemData.WithFinancialAnalysis;
            // FinancialAnalysisType is set only when financial analysis is on; otherwise that
            // property keeps its default.
            if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
            {
                data.AnlagenTyp.FinancialAnalysisType = ModelClass.Instance.SystemData.EcononmyID;
            }
            data.ProjektdatenV1 = new PVDataProjektdatenV1();
            Save.MapProjectData(data.ProjektdatenV1);
            List<ModuleArea> Modulfelder = ModelClass.Instance.PVModule.Modulfelder;
            // The array is sized from the module area list and filled in the same order by
            // MapModuleAreas, so entry i in the file matches area i in the model.
            data.PVModule = new PVDataModulfelder[Modulfelder.Count];
            Save.MapModuleAreas(data.PVModule, Modulfelder);
            data.Wechselrichter = new PVDataWechselrichter();
            Save.MapInverters(data.Wechselrichter);
            data.Kabel = new PVDataKabel();
            Save.MapCable(data.Kabel);
            data.Ergebnisse = new PVDataErgebnisse();
            Save.MapReportConfig(data.Ergebnisse, ModelClass.Instance.Result.ReportConfig);
            data.Verbrauch = new PVDataVerbrauch();
            Save.MapConsumption(data.Verbrauch);
            // StreamWriter creates or overwrites the file. The using block closes it even if
            // serialization throws, which can leave a partly written file behind.
            TextWriter textWriter;
            using (textWriter = new StreamWriter(filename))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(PVData));
                xmlSerializer.Serialize(textWriter, data);
            }
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapInverterCriteria(PVDataWechselrichterVerschaltungskriterien b, VerschaltungsKriterien c)
        {
            // AnzahlWRTypen passes its value across without ToInvString, unlike the numeric
            // inverter limits.
            b.AnzahlWRTypen = new WerteType
            {
                Id = c.AnzahlWRTypen.Id,
                Value = c.AnzahlWRTypen.Value
            };
            b.IsFreeMPP = c.IsFreeMPP;
            b.IsMaxBelegen = c.IsMaxBelegen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZipProjectFiles(string FullZipFileName)
        {
            ProjectZipper projectZipper = new ProjectZipper();
            List<string> files = new List<string>();
            // Roof files are listed without an existence check, unlike the optional files below.
            foreach (string path in ConfigInfo.RoofFileNames())
            {
                files.Add(path);
            }
            // An optional file is packed whenever it exists on disk, whether or not this save
            // wrote it. Archive contents are decided here by File.Exists, not by the SystemData
            // flags.
            if (File.Exists(ConfigInfo.TariffPath))
            {
                files.Add(ConfigInfo.TariffPath);
            }
            if (File.Exists(ConfigInfo.EconomyZipPath))
            {
                files.Add(ConfigInfo.EconomyZipPath);
            }
            if (File.Exists(ConfigInfo.EconomyNaZipPath))
            {
                files.Add(ConfigInfo.EconomyNaZipPath);
            }
            if (File.Exists(ConfigInfo.SimResultsXmlPath))
            {
                files.Add(ConfigInfo.SimResultsXmlPath);
            }
            if (File.Exists(ConfigInfo.EconomyNaResultsPath))
            {
                files.Add(ConfigInfo.EconomyNaResultsPath);
            }
            if (File.Exists(ConfigInfo.OffGridXmlPath))
            {
                files.Add(ConfigInfo.OffGridXmlPath);
            }
            if (File.Exists(ConfigInfo.VerbrauchEinzelPrio1Path))
            {
                files.Add(ConfigInfo.VerbrauchEinzelPrio1Path);
            }
            if (File.Exists(ConfigInfo.VerbrauchLastPrio1Path))
            {
                files.Add(ConfigInfo.VerbrauchLastPrio1Path);
            }
            if (File.Exists(ConfigInfo.VerbrauchEinzelPrio2Path))
            {
                files.Add(ConfigInfo.VerbrauchEinzelPrio2Path);
            }
            if (File.Exists(ConfigInfo.VerbrauchLastPrio2Path))
            {
                files.Add(ConfigInfo.VerbrauchLastPrio2Path);
            }
            if (File.Exists(ConfigInfo.VerbrauchEinzelKeinLastabwurfPath))
            {
                files.Add(ConfigInfo.VerbrauchEinzelKeinLastabwurfPath);
            }
            if (File.Exists(ConfigInfo.VerbrauchLastKeinLastabwurfPath))
            {
                files.Add(ConfigInfo.VerbrauchLastKeinLastabwurfPath);
            }
            // The weather file named by the project data is packed as well when it is present.
            if (File.Exists(ModelClass.Instance.ProjectData.GetMeteoFile))
            {
                files.Add(ModelClass.Instance.ProjectData.GetMeteoFile);
            }
            // The project XML and the DB extract are always listed, so both must already have been
            // written by SaveProject.
            files.Add(ConfigInfo.ProjectPath);
            files.Add(ConfigInfo.DbZipPath);
            List<string> onlyFilesPath = new List<string>();
            // The photo-plan directory goes in a separate list. It is included only when PhotoPlan
            // reports a valid result file and the folder exists.
            if (PhotoPlan.HasValidResultFile && Directory.Exists(ConfigInfo.PhotoplanDir))
            {
                onlyFilesPath.Add(ConfigInfo.PhotoplanDir);
            }
            projectZipper.ZipFiles(files, onlyFilesPath, FullZipFileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveDbXml(string dbZipPath)
        {
            // The root element DB is tagged with ProgramInfo.DbVersion.
            XElement xElement = new XElement("DB");
            xElement.SetAttributeValue("Version", ProgramInfo.DbVersion);
            // Distinct uses ModuleArea's own equality, so it removes repeated area objects, not
            // repeated modules. Two areas that use the same module each add that module's XML.
            IEnumerable<ModuleArea> distinct = ModelClass.Instance.PVModule.Modulfelder.Distinct<ModuleArea>();
            foreach (ModuleArea current in distinct)
            {
                // Only IDs registered through the AddDb methods reach the file. A product used by
                // the project but never registered is skipped without error.
                if (Save.DbElements.ContainsKey(((Product)current.Modul).ID))
                {
                    // LINQ to XML copies an element that already has a parent when it is added, so
                    // the same dictionary entry can be added more than once.
                    xElement.Add(Save.DbElements[((Product)current.Modul).ID]);
                }
            }
            foreach (WrObj usedInverter in ModelClass.Instance.InverterData.UsedInverters)
            {
                if (Save.DbElements.ContainsKey(usedInverter.Inverter.Id))
                {
                    xElement.Add(Save.DbElements[usedInverter.Inverter.Id]);
                }
            }
            // Battery, battery inverter and generator entries are looked up only for off-grid
            // systems.
            if (ModelClass.Instance.SystemData.OffGrid)
            {
                foreach (ClusterModel cluster in ModelClass.Instance.Clusterkonfiguration.Clusters)
                {
                    if (Save.DbElements.ContainsKey(cluster.Batterie.Parameter.ID))
                    {
                        xElement.Add(Save.DbElements[cluster.Batterie.Parameter.ID]);
                    }
                    if (Save.DbElements.ContainsKey(cluster.BattWechselrichter.Parameter.ID))
                    {
                        xElement.Add(Save.DbElements[cluster.BattWechselrichter.Parameter.ID]);
                    }
                }
                if (Save.DbElements.ContainsKey(ModelClass.Instance.ZusatzgeneratorData.Parameter.ID))
                {
                    xElement.Add(Save.DbElements[ModelClass.Instance.ZusatzgeneratorData.Parameter.ID]);
                }
            }
            // Tariff entries are looked up regardless of the economy flags, using the tariff
            // models' IDs as keys.
            if (Save.DbElements.ContainsKey(ModelClass.Instance.DemandTariffModel.ID))
            {
                xElement.Add(Save.DbElements[ModelClass.Instance.DemandTariffModel.ID]);
            }
            if (Save.DbElements.ContainsKey(ModelClass.Instance.ProductionTariffModel.ID))
            {
                xElement.Add(Save.DbElements[ModelClass.Instance.ProductionTariffModel.ID]);
            }
            // XElement.Save writes the tree as XML text to the given path.
            xElement.Save(dbZipPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveEconomy(string economyZipPath)
        {
            // ApplyConfigPaths runs before the model is assigned and saved, so the persistence
            // object is configured when Save is called.
            QuareTix.PVSOL.EconomyPersistierung economyPersistierung = new QuareTix.PVSOL.EconomyPersistierung();
            EconomyPathSetup.ApplyConfigPaths(economyPersistierung);
            economyPersistierung.EconomyModel = ModelClass.Instance.EconomyModel;
            economyPersistierung.Save(economyZipPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveEconomyNa(string economyNaZipPath)
        {
            // The model is assigned before Save, so the persistence object writes the current
            // EconomyNAModel.
            QuareTix.CPR_WebService.EconomyNAPersistierung economyNAPersistierung = new QuareTix.CPR_WebService.EconomyNAPersistierung();
            economyNAPersistierung.economyNAModel = ModelClass.Instance.EconomyNAModel;
            economyNAPersistierung.Save(economyNaZipPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveEconomyNaResults(string economyNaResultsPath)
        {
            // The result model is handed over in the same way and written to its own path.
            QuareTix.CPR_WebService.EconomyNAResultPersistierung economyNAResultPersistierung = new QuareTix.CPR_WebService.EconomyNAResultPersistierung();
            economyNAResultPersistierung.economyNAResultModel = ModelClass.Instance.EconomyNAResultModel;
            economyNAResultPersistierung.Save(economyNaResultsPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapInverters(PVDataWechselrichter b)
        {
            // Verschaltungen is copied into a list to get Count and index access. Each PvSystem
            // becomes one Verschaltung, with one WRObj per entry in that system.
            List<PvSystem> list = new List<PvSystem>();
            list.AddRange(from x in ModelClass.Instance.InverterData.Verschaltungen
                          select x);
            b.Verschaltung = new PVDataWechselrichterVerschaltung[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                b.Verschaltung[i] = new PVDataWechselrichterVerschaltung();
                PvSystem pvSystem = list[i];
                b.Verschaltung[i].WRObj = new PVDataWechselrichterVerschaltungWRObj[pvSystem.Count];
                for (int j = 0; j < pvSystem.Count; j++)
                {
                    b.Verschaltung[i].WRObj[j] = new PVDataWechselrichterVerschaltungWRObj();
                    MapInverterObject(b.Verschaltung[i].WRObj[j], pvSystem[j]);
                }
            }
            // Limits and criteria are written once for all systems, after the per-system loop.
            b.Verschaltungsgrenzen = new PVDataWechselrichterVerschaltungsgrenzen();
            Save.MapInverterLimits(b.Verschaltungsgrenzen, ModelClass.Instance.InverterData.Verschaltungsgrenzen);
            b.Verschaltungskriterien = new PVDataWechselrichterVerschaltungskriterien();
            Save.MapInverterCriteria(b.Verschaltungskriterien, ModelClass.Instance.InverterData.Verschaltungskriterien);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapCable(PVDataKabel b)
        {
            // Gesamtverlust is set here unconditionally, so it is present even when
            // MapCableSettings skips it because HasCable is true.
            CableModel kabelData = ModelClass.Instance.KabelData;
            b.Gesamtverlust = new WerteType
            {
                Id = kabelData.Gesamtverlust.Id,
                Value = kabelData.Gesamtverlust.Value.ToInvString()
            };
            b.IsGesamtverlust = kabelData.IsGesamtverlust;
            // One KabelObjekt is written per entry of Kabelliste, in list order.
            b.KabelObjekt = new PVDataKabelKabelObjekt[kabelData.Kabelliste.Count];
            for (int i = 0; i < kabelData.Kabelliste.Count; i++)
            {
                b.KabelObjekt[i] = new PVDataKabelKabelObjekt();
                Save.MapCableObject(b.KabelObjekt[i], kabelData.Kabelliste[i]);
            }
            Save.MapCableSettings(b, ModelClass.Instance.KabelData);
            // PhasenAnzahl is assigned after MapCableSettings, so this assignment is the one that
            // ends up in the file.
            b.PhasenAnzahl = new WerteType
            {
                Id = kabelData.AnzahlPhasen.Id,
                Value = kabelData.AnzahlPhasen.Value.ToInvString()
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapMppCable(PVDataKabelKabelObjektMPPKabel b, MppKabel c)
        {
            // DC and string lengths and cross-sections are stored as Id plus ToInvString text.
            b.KabellaengeDC = new WerteType
            {
                Id = c.KabellaengeDc.Id,
                Value = c.KabellaengeDc.Value.ToInvString()
            };
            b.KabellaengeString = new WerteType
            {
                Id = c.KabellaengeString.Id,
                Value = c.KabellaengeString.Value.ToInvString()
            };
            b.QuerschnittDC = new WerteType
            {
                Id = c.QuerschnittDc.Id,
                Value = c.QuerschnittDc.Value.ToInvString()
            };
            b.QuerschnittString = new WerteType
            {
                Id = c.QuerschnittString.Id,
                Value = c.QuerschnittString.Value.ToInvString()
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapCableObject(PVDataKabelKabelObjekt b, AKabel c)
        {
            b.KabellaengeAC = new WerteType
            {
                Id = c.KabellaengeAc.Id,
                Value = c.KabellaengeAc.Value.ToInvString()
            };
            b.QuerschnittAC = new WerteType
            {
                Id = c.QuerschnittAc.Id,
                Value = c.QuerschnittAc.Value.ToInvString()
            };
            // Each MPP cable of this cable object becomes one MPPKabel element, in list order.
            b.MPPKabel = new PVDataKabelKabelObjektMPPKabel[c.MppKabelListe.Count];
            for (int i = 0; i < c.MppKabelListe.Count; i++)
            {
                b.MPPKabel[i] = new PVDataKabelKabelObjektMPPKabel();
                Save.MapMppCable(b.MPPKabel[i], c.MppKabelListe[i]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapMppTracker(PVDataWechselrichterVerschaltungWRObjMPPListe b, MPPTracker c)
        {
            // A single ModulfeldTeil is written per tracker. It holds the series count, the string
            // count and the module area ID the tracker is tied to.
            b.ModulfeldTeil = new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil[1];
            b.ModulfeldTeil[0] = new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil();
            b.ModulfeldTeil[0].AnzahlInReihe = c.NumberInSeries;
            b.ModulfeldTeil[0].AnzahlStrings = c.Strings;
            b.ModulfeldTeil[0].ModulfeldId = c.ModuleAreaID.ToString();
            // Each reference MPP number is cast to sbyte. In the default unchecked context the
            // cast keeps only the low byte, so values must lie between -128 and 127 to be stored
            // unchanged; 130, for example, would become -126.
            b.MPPListe = new sbyte[c.BezugsMPPs.Count];
            for (int i = 0; i < c.BezugsMPPs.Count; i++)
            {
                b.MPPListe[i] = (sbyte)c.BezugsMPPs[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapModuleArea(PVDataModulfelder b, ModuleArea c)
        {
            // Most WerteType values here are assigned as they are; RatioPVToConsumption is the one
            // value converted with ToInvString.
            b.Modulname = c.ModulflaechenName;
            b.ModulfeldID = c.ModulfeldId.ToString();
            b.Einbausituation = new WerteType
            {
                Id = c.Einbausituation.Id,
                Value = c.Einbausituation.Value
            };
            // Generatorauslegung and ModuldegradationsArt store the model's index values cast to
            // int.
            b.Generatorauslegung = (int)c.IdxEingabeDirektGrafisch;
            b.SolareDeckungsrate = new WerteType
            {
                Id = c.RatioPVToConsumption.Id,
                Value = c.RatioPVToConsumption.Value.ToInvString()
            };
            b.IsWarning = c.IsWarning;
            b.Modulanzahl = new WerteType
            {
                Id = c.Modulanzahl.Id,
                Value = c.Modulanzahl.Value
            };
            b.GewuenschteGeneratorleistung = new WerteType
            {
                Id = c.GewuenschteGeneratorleistung.Id,
                Value = c.GewuenschteGeneratorleistung.Value
            };
            b.Verluste = new PVDataModulfelderVerluste();
            b.Verluste.Verschattung = new WerteType
            {
                Id = c.Verschattung.Id,
                Value = c.Verschattung.Value
            };
            b.Verluste.Jahr1 = new WerteType
            {
                Id = c.Jahr1.Id,
                Value = c.Jahr1.Value
            };
            b.Verluste.Jahr2 = new WerteType
            {
                Id = c.Jahr2.Id,
                Value = c.Jahr2.Value
            };
            b.Verluste.Verlust1 = new WerteType
            {
                Id = c.Verlust1.Id,
                Value = c.Verlust1.Value
            };
            b.Verluste.Verlust2 = new WerteType
            {
                Id = c.Verlust2.Id,
                Value = c.Verlust2.Value
            };
            b.Verluste.ModuldegradationsArt = (int)c.IdxModuldegradation;
            b.Modulausrichtung = new WerteType
            {
                Id = c.Modulausrichtung.Id,
                Value = c.Modulausrichtung.Value
            };
            b.Modulneigung = new WerteType
            {
                Id = c.Modulneigung.Id,
                Value = c.Modulneigung.Value
            };
            // The module ID is stored as text through ToString.
            b.ModulID = c.ModulId.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapModuleAreas(PVDataModulfelder[] b, List<ModuleArea> Modulfelder)
        {
            // b must be at least as long as Modulfelder. SerializeProjectData sizes it to exactly
            // that count.
            for (int i = 0; i < Modulfelder.Count; i++)
            {
                b[i] = new PVDataModulfelder();
                ModuleArea moduleArea = Modulfelder[i];
                Save.MapModuleArea(b[i], moduleArea);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveOffGridData(string offGridXmlPath)
        {
            // Passes the target path and the whole model to OffGridDataMapper.ExportOffGridData.
            new OffGridDataMapper().ExportOffGridData(offGridXmlPath, ModelClass.Instance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveSimulationResults(string simResultsXmlPath)
        {
            // Only the SimulationResults part of the model's result is handed to the exporter.
            new SimResultsExporter().ExportSimulationResults(simResultsXmlPath, ModelClass.Instance.Result.SimulationResults);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapProjectData(PVDataProjektdatenV1 b)
        {
            ProjectdataModel projectData = ModelClass.Instance.ProjectData;
            b.Bearbeiterin = new WerteType
            {
                Id = projectData.Bearbeiterin.Id,
                Value = projectData.Bearbeiterin.Value
            };
            // InbetriebnahmeDatum is optional: when the model holds null, the element stays unset.
            if (projectData.InbetriebnahmeDatum != null)
            {
                b.InbetriebnahmeDatum = new WerteType
                {
                    Id = projectData.InbetriebnahmeDatum.Id,
                    Value = projectData.InbetriebnahmeDatum.Value
                };
            }
            b.MeteoFile = new WerteType
            {
                Id = projectData.GetMeteoValueClass.Id,
                Value = projectData.GetMeteoValueClass.Value
            };
            // Without an image, Value is an empty string. With one, XmlHelper turns the image into
            // Base64 using the image's own RawFormat.
            string value = string.Empty;
            if (projectData.Projektabbildung.Value != null)
            {
                value = new XmlHelper().ImageToBase64(projectData.Projektabbildung.Value, projectData.Projektabbildung.Value.RawFormat);
            }
            b.Projektabbildung = new WerteType
            {
                Id = projectData.Projektabbildung.Id,
                Value = value
            };
            b.Projektbeschreibung = new WerteType
            {
                Id = projectData.Projektbeschreibung.Id,
                Value = projectData.Projektbeschreibung.Value
            };
            b.Projektnummer = new WerteType
            {
                Id = projectData.Projektnummer.Id,
                Value = projectData.Projektnummer.Value
            };
            b.Projekttitel = new WerteType
            {
                Id = projectData.Projekttitel.Id,
                Value = projectData.Projekttitel.Value
            };
            // The site address and the customer address below use the same six fields, and the
            // model's Country goes into the element named Contry.
            b.AnlagenStandort = new PVDataProjektdatenV1AnlagenStandort();
            b.AnlagenStandort.City = new WerteType
            {
                Id = projectData.AnlagenStandort.City.Id,
                Value = projectData.AnlagenStandort.City.Value
            };
            b.AnlagenStandort.Contry = new WerteType
            {
                Id = projectData.AnlagenStandort.Country.Id,
                Value = projectData.AnlagenStandort.Country.Value
            };
            b.AnlagenStandort.RoadAndNumber = new WerteType
            {
                Id = projectData.AnlagenStandort.RoadAndNumber.Id,
                Value = projectData.AnlagenStandort.RoadAndNumber.Value
            };
            b.AnlagenStandort.State = new WerteType
            {
                Id = projectData.AnlagenStandort.State.Id,
                Value = projectData.AnlagenStandort.State.Value
            };
            b.AnlagenStandort.ZIPCode = new WerteType
            {
                Id = projectData.AnlagenStandort.ZIPCode.Id,
                Value = projectData.AnlagenStandort.ZIPCode.Value
            };
            b.AnlagenStandort.Anschrift = new WerteType
            {
                Id = projectData.AnlagenStandort.Anschrift.Id,
                Value = projectData.AnlagenStandort.Anschrift.Value
            };
            b.KundenAdresse = new PVDataProjektdatenV1KundenAdresse();
            b.KundenAdresse.City = new WerteType
            {
                Id = projectData.KundenAdresse.City.Id,
                Value = projectData.KundenAdresse.City.Value
            };
            b.KundenAdresse.Contry = new WerteType
            {
                Id = projectData.KundenAdresse.Country.Id,
                Value = projectData.KundenAdresse.Country.Value
            };
            b.KundenAdresse.RoadAndNumber = new WerteType
            {
                Id = projectData.KundenAdresse.RoadAndNumber.Id,
                Value = projectData.KundenAdresse.RoadAndNumber.Value
            };
            b.KundenAdresse.State = new WerteType
            {
                Id = projectData.KundenAdresse.State.Id,
                Value = projectData.KundenAdresse.State.Value
            };
            b.KundenAdresse.ZIPCode = new WerteType
            {
                Id = projectData.KundenAdresse.ZIPCode.Id,
                Value = projectData.KundenAdresse.ZIPCode.Value
            };
            b.KundenAdresse.Anschrift = new WerteType
            {
                Id = projectData.KundenAdresse.Anschrift.Id,
                Value = projectData.KundenAdresse.Anschrift.Value
            };
            CustomerData customerDetails = projectData.CustomerDetails;
            b.KundenAdresse.CustomerDetails = new PVDataProjektdatenV1KundenAdresseCustomerDetails();
            // customerDetails2 is the new target object, and customerDetails is the model it is
            // filled from.
            PVDataProjektdatenV1KundenAdresseCustomerDetails customerDetails2 = b.KundenAdresse.CustomerDetails;
            customerDetails2.Kundennummer = new WerteType
            {
                Id = customerDetails.Kundennummer.Id,
                Value = customerDetails.Kundennummer.Value
            };
            customerDetails2.Ansprechpartner = new WerteType
            {
                Id = customerDetails.Ansprechpartner.Id,
                Value = customerDetails.Ansprechpartner.Value
            };
            customerDetails2.Unternehmen = new WerteType
            {
                Id = customerDetails.Unternehmen.Id,
                Value = customerDetails.Unternehmen.Value
            };
            customerDetails2.Telefon = new WerteType
            {
                Id = customerDetails.Telefon.Id,
                Value = customerDetails.Telefon.Value
            };
            customerDetails2.Telefax = new WerteType
            {
                Id = customerDetails.Telefax.Id,
                Value = customerDetails.Telefax.Value
            };
            customerDetails2.Mail = new WerteType
            {
                Id = customerDetails.Mail.Id,
                Value = customerDetails.Mail.Value
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveTariffs(string tariffPath)
        {
            DemandTariffModel demandTariffModel = ModelClass.Instance.DemandTariffModel;
            ProductionTariffModel productionTariffModel = ModelClass.Instance.ProductionTariffModel;
            XElement xElement = new XElement("Tariff");
            // The serializer is built for the model's runtime type, so a derived tariff model is
            // written with that type's data contract.
            DataContractSerializer dataContractSerializer = new DataContractSerializer(productionTariffModel.GetType());
            MemoryStream memoryStream = new MemoryStream();
            dataContractSerializer.WriteObject(memoryStream, productionTariffModel);
            // The stream is rewound after writing; otherwise the reader would start at the end and
            // find no XML to load.
            memoryStream.Position = 0L;
            XmlReader reader = XmlReader.Create(memoryStream);
            XElement content = XElement.Load(reader);
            // The production tariff is added first and the demand tariff second, so the Tariff
            // element holds them in that order.
            xElement.Add(content);
            dataContractSerializer = new DataContractSerializer(demandTariffModel.GetType());
            memoryStream = new MemoryStream();
            dataContractSerializer.WriteObject(memoryStream, demandTariffModel);
            memoryStream.Position = 0L;
            reader = XmlReader.Create(memoryStream);
            content = XElement.Load(reader);
            xElement.Add(content);
            string fileName = tariffPath;
            xElement.Save(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveRoofs(string RoofPath)
        {
            int roofIndex = 0;
            foreach (ModuleArea current in ModelClass.Instance.PVModule.Modulfelder)
            {
                // The numbered name is built by inserting the index before the first dot: for
                // roofIndex 2, Roof.xml becomes Roof2.xml. A name without a dot makes IndexOf
                // return -1, and Insert then throws.
                string fileName = Path.GetFileName(RoofPath);
                int dotIndex = fileName.IndexOf('.');
                string numberedFileName = fileName.Insert(dotIndex, roofIndex.ToString());
                // Replace swaps every occurrence of the bare file name anywhere in the full path,
                // not only in the last segment.
                string roofFilePath = RoofPath.Replace(fileName, numberedFileName);
                using (TextWriter textWriter = new StreamWriter(roofFilePath))
                {
                    // One file is written per module area, in list order, each holding that area's
                    // Roof2D.
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Roof2D));
                    xmlSerializer.Serialize(textWriter, current.Roof2D);
                }
                roofIndex++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapConsumption(PVDataVerbrauch b)
        {
            // Total consumption is read from the first module area only, so Modulfelder must
            // contain at least one area or the index throws.
            ValueClass<double> ownConsumtion = ModelClass.Instance.PVModule.Modulfelder[0].OwnConsumtion;
            b.Gesamtverbrauch = new WerteType
            {
                Id = ownConsumtion.Id,
                Value = ownConsumtion.Value
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MapInverterObject(PVDataWechselrichterVerschaltungWRObj b, WrObj c)
        {
            // Copies Haeufigkeit and the inverter ID, then writes one MPPListe element per tracker
            // in MppListe order.
            b.Haeufigkeit = c.Haeufigkeit;
            b.InverterID = c.Inverter.Id.ToString();
            b.MPPListe = new PVDataWechselrichterVerschaltungWRObjMPPListe[c.MppListe.Count];
            for (int i = 0; i < c.MppListe.Count; i++)
            {
                b.MPPListe[i] = new PVDataWechselrichterVerschaltungWRObjMPPListe();
                Save.MapMppTracker(b.MPPListe[i], c.MppListe[i]);
            }
        }
    }
}
