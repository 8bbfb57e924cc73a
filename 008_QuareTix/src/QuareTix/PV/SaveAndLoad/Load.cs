/*
 * Loads a saved project archive into the shared ModelClass.Instance model. LoadProject unpacks the
 * archive into the temp directory, reads the embedded product data either straight into the
 * database or into the static synchronisation lists, deserializes the project XML and applies it
 * section by section: system type migration, project data, module areas with roofs, inverter
 * circuits, cables, consumption and report settings. It then reads the optional economy, off-grid,
 * consumption and simulation result files, deletes the temporary files and may hand the queued
 * companies, products and tariffs to SynchroniseDb. Module areas and inverters find their products
 * by ID in the static Xml lists, so those lists have to be filled before the project XML is
 * applied. ImportPvexpressProject is a separate path that builds one module area and one circuit
 * from an imported project file.
 */
namespace QuareTix.PV.SaveAndLoad
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using global::App.SimulationResultsIO;
    using global::InverterSelection;
    using global::OffGridConfiguration;
    using global::ProjectValidation;
    using LoadingStatusSource = global::ProjectValidation;
    using global::RoofLayout;
    using QuareTix.Common;
    using QuareTix.Contracts.Model;
    using QuareTix.CPR_WebService;
    using QuareTix.DB.PV;
    using QuareTix.Deklarationen.Entities;
    using QuareTix.Infrastructure;
    using QuareTix.Lib;
    using QuareTix.Properties;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.PVSOL;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.PVSOL.Services;
    using QuareTix.Serialization;

    /// <summary>
    /// Load helper
    /// </summary>
    public partial class Load
    {
        /// <summary>
        /// Companies to synchronise with db
        /// </summary>
        public static List<Company> CompaniesToSynchronise = new List<Company>();

        /// <summary>
        /// Products to synchronise with db
        /// </summary>
        public static List<Product> ProductsToSynchronise = new List<Product>();

        /// <summary>
        /// Get Confirmation from user
        /// </summary>
        public static bool Synchronise = true;

        /// <summary>
        /// Tariff to synchronise with db
        /// </summary>
        public static List<Tariff> TariffToSynchronize = new List<Tariff>();

        /// <summary>
        /// show message boxes
        /// </summary>
        public static bool WithMessageBox = true;

        /// <summary>
        ///  battery items list
        /// </summary>
        public static List<Products_PVBattery> XmlBatteries = new List<Products_PVBattery>();

        /// <summary>
        /// generator items list
        /// </summary>
        public static List<Products_Generator> XmlGenerators = new List<Products_Generator>();

        /// <summary>
        /// inverter items list
        /// </summary>
        public static List<Products_PVInvGridConn> XmlInverters = new List<Products_PVInvGridConn>();

        /// <summary>
        /// off grid inverter items list
        /// </summary>
        public static List<Products_PVInvBidirectional> XmlOffGridInverters = new List<Products_PVInvBidirectional>();

        /// <summary>
        /// Pv module list
        /// </summary>
        public static List<Products_PVModule> XmlPvModules = new List<Products_PVModule>();

        /// <summary>
        /// economic items list
        /// </summary>
        public static List<Tariff> XmlTariffs = new List<Tariff>();

        /// <summary>
        /// cleaning up
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CleanUp()
        {
            // Removes the unpacked roof file, the database archive and every file listed by
            // ConfigInfo.RoofFileNames. Any exception is caught and dropped, so a failing delete
            // ends the cleanup early without telling the caller, and the files after it stay on
            // disk.
            try
            {
                if (File.Exists(ConfigInfo.RoofPath))
                {
                    File.Delete(ConfigInfo.RoofPath);
                }

                // LoadProject decides how to read product data by whether this file exists.
                // Deleting it here keeps that decision tied to the archive being loaded.
                if (File.Exists(ConfigInfo.DbZipPath))
                {
                    File.Delete(ConfigInfo.DbZipPath);
                }

                // File.Delete does not throw for a path that does not exist, so the listed roof
                // files need no existence check.
                foreach (var file in ConfigInfo.RoofFileNames())
                {
                    File.Delete(file);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// laden eines neuen Projektes
        /// </summary>
        /// <returns>neues Projekt geladen</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LoadNewProjectTemplate()
        {
            // Without the default values file the model is left untouched and the caller gets
            // false.
            if (!File.Exists(ConfigInfo.ProjectDefaultValuesPath))
            {
                return false;
            }

            // The template goes through the same path as a user project. Exceptions from
            // LoadProject are not caught here and reach the caller.
            LoadProject(ConfigInfo.ProjectDefaultValuesPath);

            // After the template is loaded, its module areas and clusters are renamed to localized
            // names numbered from 1, so a new project does not carry the names stored in the
            // template.
            RetranslateRoof();
            return true;
        }

        /// <summary>
        /// die hinterlegte Datei laden
        /// </summary>
        /// <param name="fileName">filename to load</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadProject(string fileName)
        {
            // The validation state is a singleton that collects notes during loading, such as
            // replaced meteo data, outdated project data or a tariff choice. Resetting it first
            // keeps notes from an earlier load from mixing with this one.
            LoadingStatusSource.ValidationState.GetInstance().Reset();

            // Unzippen der Textdateien
            UnzipProjectFile(fileName);

            // addToDb ends false only when LoadInfoFromTestDatabase sends the product data into
            // the synchronisation lists. That false is what makes SynchroniseDb run at the end of
            // this method.
            bool addToDb;
            PVData pvdata;

            // When an archive holds a database XML, the products are read before the project XML
            // is deserialized. When it does not, the project XML is read first and passed to
            // PVSolWriteDatabase, and addToDb is set to true, so no synchronisation follows.
            if (File.Exists(ConfigInfo.DbZipPath))
            {
                addToDb = LoadInfoFromTestDatabase(ConfigInfo.DbZipPath);
                pvdata = LoadXmlPvDataFile(ConfigInfo.ProjectPath);
            }
            else
            {
                pvdata = LoadXmlPvDataFile(ConfigInfo.ProjectPath);
                PVSolWriteDatabase(pvdata);
                addToDb = true;
            }

            // Applying the project data fills the module areas and inverters from the Xml product
            // lists filled just above, and returns the file format version for the checks below.
            int version = ApplyPvDataAndGetVersion(pvdata);

            // The tariff file is read before the economy data. LoadTariffInfo returns without
            // changes when the file is absent, so projects saved without it keep the current
            // tariff models.
            if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
            {
                LoadTariffInfo(ConfigInfo.TariffPath);
                var url = LoadInfoFromEconomyDatabase(ConfigInfo.EconomyZipPath);
                // Only files older than format version 3 pass the feed-in tariff file name from
                // the economy data to the validation state. A file with version 2 calls
                // SelectTariff(url), while version 3 or higher skips it.
                if (version < 3)
                {
                    LoadingStatusSource.ValidationState.GetInstance().SelectTariff(url);
                }
            }

            // The US economy inputs are loaded before their stored calculation results. Each is
            // bound to its own model on ModelClass.Instance.
            if (ModelClass.Instance.SystemData.WithUSEconomy)
            {
                LoadInfoNAEconomyDatabase(ConfigInfo.EconomyNaZipPath);
                LoadInfoNAEconomyModel(ConfigInfo.EconomyNaResultsPath);
            }

            // Off-grid configuration is read only for off-grid systems. MakeMigration may already
            // have read the same XML to pick the system ID for old files.
            if (ModelClass.Instance.SystemData.OffGrid)
            {
                LoadOffGridInfoXml(ConfigInfo.OffGridXmlPath);
            }

            // PVZusatzLasten laden
            new LoadDelphiVerbrauch().LoadDelphiVerbrauchXml(ref ModelClass.Instance.VerbrauchData);

            // SimulationResults laden
            ModelClass.Instance.Result.SimulationResults =
                new SimulationResultsLoader().LoadResults(ConfigInfo.SimResultsXmlPath);

            // Temporary files are deleted only after every reader above has run. The
            // synchronisation below works only on the in-memory lists.
            CleanUp();

            // Example: with Synchronise left at true and a test database archive (addToDb false),
            // SynchroniseDb runs. A caller that sets Synchronise to false suppresses it even then.
            bool synchronise = Synchronise && !addToDb;
            if (synchronise)
            {
                SynchroniseDb();
            }
        }

        /// <summary>
        /// synchronises db with temp db
        /// </summary>
        /// <returns>was synchronise sucessfull</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SynchroniseDb()
        {
            // result becomes true if any of the three Add calls reports true. It stays false only
            // when all three report false.
            bool result = false;

            using (DBEntitySynchroniser databaseWriter = new DBEntitySynchroniser())
            {
                // When message boxes are enabled, the synchroniser gets the answer from UserInput.
                // Otherwise the synchroniser keeps its own default for UpdateConfirmation.
                if (WithMessageBox)
                {
                    databaseWriter.UpdateConfirmation = UserInput();
                }

                // The database context is resolved from the IoC container before any Add call,
                // because every Add call writes through it.
                databaseWriter.context = IoCFactory.Resolve<PVDB3Context>();
                if (databaseWriter.AddCompaniesToContext(CompaniesToSynchronise))
                {
                    result = true;
                }

                // Each static list is cleared right after its Add call, whatever that call
                // returned, so the next load starts empty. If an Add call throws, the remaining
                // clears are skipped. The using block still disposes the synchroniser.
                CompaniesToSynchronise.Clear();

                if (databaseWriter.AddProductsToContext(ProductsToSynchronise))
                {
                    result = true;
                }

                ProductsToSynchronise.Clear();

                // Tariffs only reach this list through LoadFromPVData. The direct database path
                // does not handle tariffs.
                if (databaseWriter.AddTariffsToContext(TariffToSynchronize))
                {
                    result = true;
                }

                TariffToSynchronize.Clear();
            }

            // The result says whether anything was reported as added or updated, not whether the
            // lists held entries.
            return result;
        }

        /// <summary>
        /// loads a PVexpress.Project
        /// </summary>
        /// <param name="xmlImportFile">file to import </param>
        /// <returns>0 if successful, -1 if a product was not found, -2 on error</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ImportPvexpressProject(string xmlImportFile)
        {
            // Stays 0 unless the module or an inverter cannot be resolved, which sets -1 while the
            // import continues. Any exception returns -2 instead.
            int returnvalue = 0;
            // The project is reset first. Its default roof on the first module area is written to
            // ImportExpressRoofPath so it can be read back into the new module area created below,
            // after the old areas are cleared.
            ModelClass.NewProject();
            try
            {
                new RoofDocument(ConfigInfo.ImportExpressRoofPath).SaveRoof(ModelClass.Instance.PVModule.Modulfelder[0].Roof2D);

                // Aufruf der Importroutine
                new PvsolWrapper().ImportPVexpressFile(xmlImportFile);

                PVexpress30 pvData;
                using (StreamReader sr = new StreamReader(ConfigInfo.ImportExpressPath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PVexpress30));

                    pvData = serializer.Deserialize(sr) as PVexpress30;
                }

                // The imported project is not tied to a file name, and existing photo plan files
                // are deleted. Old module areas and circuits are cleared so that only the imported
                // ones remain.
                ModelClass.Instance.FileName = string.Empty;
                PhotoPlan.DeleteFiles();

                // alte Modulflächen löschen
                ModelClass.Instance.PVModule.Modulfelder.Clear();

                // alte PVSys löschen
                ModelClass.Instance.InverterData.Verschaltungen.Clear();

                // Standort und Meteo
                LoadMeteoData(ModelClass.Instance.ProjectData, pvData.StandortDatei);

                // rest of entitydata
                ModelClass.Instance.ProjectData.CustomerDetails.Kundennummer.Value = pvData.KDDaten.Kundennummer;

                // Only city, postcode and street of the customer address are taken over. Other
                // address fields keep the defaults of the new project.
                ModelClass.Instance.ProjectData.KundenAdresse.City.Value = pvData.KDDaten.Ort;
                ModelClass.Instance.ProjectData.KundenAdresse.ZIPCode.Value = pvData.KDDaten.PLZ;
                ModelClass.Instance.ProjectData.KundenAdresse.RoadAndNumber.Value = pvData.KDDaten.Strasse;

                ModelClass.Instance.ProjectData.Projekttitel.Value = pvData.Projekttitel;

                // The import always produces exactly one module area, named with the localized
                // module area resource and a new ID.
                ModuleArea tMod = new ModuleArea(Guid.NewGuid(), Resources.RS_Modulflaeche);
                ModelClass.Instance.PVModule.Modulfelder.Add(tMod);

                // The roof saved before the reset is read back by position, so it lands on this
                // new area, which is now at index 0.
                List<string> roofFileNames = new List<string>();
                roofFileNames.Add(ConfigInfo.ImportExpressRoofPath);
                LoadRoofFile(roofFileNames);

                // Tilt is taken as an integer. The azimuth is converted to an orientation index
                // that depends on the hemisphere of the project location.
                tMod.Modulneigung.Value = pvData.Aufstellwinkel.ToInt();
                int indexModulausrichtung = tMod.AzimutToAusrichtung(pvData.Azimut.ToInt(), ModelClass.Instance.ProjectData.GeometricData.IsNordHalbkugel);
                tMod.Modulausrichtung.Value = indexModulausrichtung;

                // SelectedModuleCount and ModuleCount both map to the module count input mode, and
                // Power maps to roof coverage. Any other value leaves the default of the new area.
                if (pvData.GeneratorLstgArt == GeneratorPowerType.SelectedModuleCount)
                {
                    tMod.IdxEingabeDirektGrafisch = ModuleArea.Generatorauslegung.Modulanzahl;
                }

                if (pvData.GeneratorLstgArt == GeneratorPowerType.ModuleCount)
                {
                    tMod.IdxEingabeDirektGrafisch = ModuleArea.Generatorauslegung.Modulanzahl;
                }

                if (pvData.GeneratorLstgArt == GeneratorPowerType.Power)
                {
                    tMod.IdxEingabeDirektGrafisch = ModuleArea.Generatorauslegung.Dachbelegung;
                }

                // The requested power is copied as given. The total module count is rounded with
                // Math.Round's default banker's rounding: "12.6" becomes 13 and "12.5" becomes 12.
                tMod.GewuenschteGeneratorleistung.Value = pvData.Wunschleistung.ToDouble();
                tMod.Modulanzahl.Value = Convert.ToInt32(Math.Round(pvData.GesamtanzahlModule.ToDouble(), 0));
                // Mounting types map to fixed indices: Schrägdach to 3, Flachdach to 0 and
                // Freifeld to 1. Any other type keeps the default Einbausituation.
                if (pvData.Einbauart == ModuleConstructionType.Schrägdach)
                {
                    tMod.Einbausituation.Value = 3;
                }

                if (pvData.Einbauart == ModuleConstructionType.Flachdach)
                {
                    tMod.Einbausituation.Value = 0;
                }

                if (pvData.Einbauart == ModuleConstructionType.Freifeld)
                {
                    tMod.Einbausituation.Value = 1;
                }

                // new Guid throws a FormatException for a malformed module ID. That exception
                // lands in the catch and makes the method return -2.
                Guid guid = new Guid(pvData.Modul_Datei);

                // The module is looked up directly in the database context. Its company and cell
                // type references are loaded before assignment, and it is registered with Save so
                // it is written into the next saved project.
                Products_PVModule modul = IoCFactory.Resolve<PVDB3Context>().Products.OfType<Products_PVModule>()
                    .FirstOrDefault(p => p.ID.Equals(guid));

                if (modul != null)
                {
                    modul.CompanyReference.Load();
                    modul.PV_CellTypeReference.Load();
                    tMod.Modul = modul;
                    Save.AddDbEntryToSaveXmlList(modul.ID, modul);
                }
                else
                {
                    // A missing module leaves the area without a module, but the import goes on
                    // and the caller gets -1.
                    returnvalue = -1;
                }

                tMod.Verschattung.Value = pvData.Verschattungsverlust.ToDouble();

                // verschaltungsabfrage
                QuareTix.PVexpress.Deklarationen.ModuleArea curModfeld = ModelClass.Instance.PVModule.Modulfelder[0];
                // curModfeld is the single area added above. Its ID ties every inverter and MPP
                // tracker to that area.
                Guid indModulfeldId = curModfeld.ModulfeldId;
                PvSystem vs = new PvSystem();
                List<Teilgenerator> addedTgs = new List<Teilgenerator>();
                // Each partial generator becomes one WrObj whose frequency is the stored inverter
                // count. Inverters are resolved by ID through InverterSelector, and their MPP and
                // efficiency data are loaded before use.
                foreach (Teilgenerator tg in pvData.TG)
                {
                    WrObj wr = new WrObj(indModulfeldId);
                    wr.MppListe.Clear();
                    wr.Haeufigkeit = tg.AnzahlWR.ToInt();

                    Products_PVInvGridConn newInverter = InverterSelector.Instance.FindInverterById(new Guid(tg.WR_Datei));
                    if (newInverter != null)
                    {
                        newInverter.CompanyReference.Load();
                        newInverter.ProductTypeReference.Load();
                        newInverter.InvEfficiencyPoints.Load();
                        newInverter.InvMPP.Load();

                        wr.Inverter = new InverterWrapper(newInverter);
                        Save.AddDbEntryToSaveXmlList(newInverter.ID, newInverter);

                        // One tracker is built for each MPP input of the inverter, from the i-th
                        // entries of AnzahlStrings and AnzahlproString. For an inverter with two
                        // inputs and entries {"2","1"} and {"10","8"}, the trackers get (2,10) and
                        // (1,8). Shorter arrays throw, and the method returns -2.
                        for (int i = 0; i < newInverter.InvMPP.Count; i++)
                        {
                            wr.MppListe.Add(new MPPTracker(tg.AnzahlStrings[i].ToInt(), tg.AnzahlproString[i].ToInt(), indModulfeldId, wr.WrGuid));
                        }

                        // AdaptMpPs runs only after all trackers exist, so it sees the full
                        // tracker list of this inverter.
                        wr.AdaptMpPs();
                        vs.Add(wr);
                        // addedTgs keeps only the partial generators whose inverter was found. The
                        // cable loop below can then address cable entries by the same position n
                        // as the inverters in vs.
                        addedTgs.Add(tg);
                    }
                    else
                    {
                        // A partial generator with an unknown inverter is skipped entirely and
                        // contributes neither an inverter nor cable data.
                        returnvalue = -1;
                    }
                }

                // All resolved inverters go into one circuit, which becomes the only circuit of
                // the project.
                ModelClass.Instance.InverterData.Verschaltungen.Add(vs);

                // The cable model is reinitialised after the circuit is added. The loop then
                // writes into Kabelliste[n] by the position of each partial generator in addedTgs.
                ModelClass.Instance.KabelData.Init();
                for (int n = 0; n < addedTgs.Count; n++)
                {
                    // Per-cable losses and three phases are set on every pass. The values do not
                    // depend on n.
                    ModelClass.Instance.KabelData.IsGesamtverlust = false;
                    ModelClass.Instance.KabelData.AnzahlPhasen.Value = 3;
                    Teilgenerator tg = addedTgs[n];
                    // The walk over the MPP inputs stops at the first input whose string size is
                    // "0". With {"10","0","8"}, only input 0 gets cable data. Each input that is
                    // reached gets the same DC length and cross-section.
                    for (int i = 0; i < tg.AnzahlproString.Count(); i++)
                    {
                        if (tg.AnzahlproString[i] == "0")
                        {
                            break;
                        }

                        ModelClass.Instance.KabelData.Kabelliste[n].MppKabelListe[i].KabellaengeDc.Value = tg.LeitungsLaenge.ToDouble();

                        ModelClass.Instance.KabelData.Kabelliste[n].MppKabelListe[i].QuerschnittDc.Value =
                            tg.Leitungsquerschnitt.ToDouble();
                    }
                }

                // Economy data from the import is loaded after the module area exists, so a
                // nonzero degradation is applied to it. The returned tariff file name is not used
                // on this path.
                LoadInfoFromEconomyDatabase(ConfigInfo.ImportExpressEconomyPath);

                // Temporary files are deleted only on success. After an exception the catch resets
                // the project but leaves them.
                CleanUp();
            }
            catch (Exception)
            {
                // Any exception discards the partly built project and replaces it with a fresh
                // one, so the caller never sees a half-imported model.
                ModelClass.NewProject();
                ModelClass.Instance.FileName = string.Empty;

                return -2;
            }

            return returnvalue;
        }

        /// <summary>
        /// load electric properties
        /// </summary>
        /// <param name="dataKabel">cable data</param>
        /// <param name="kabel">kabelmodel</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyCableModel(PVDataKabel dataKabel, CableModel kabel)
        {
            // Grid voltage is copied unconditionally. The phase count is copied only when the file
            // carries it.
            LoadFromXmlToEntityDataEntry(kabel.NetzSpannung, dataKabel.NetzSpannung);
            if (dataKabel.PhasenAnzahl != null)
            {
                LoadFromXmlToEntityDataEntry(kabel.AnzahlPhasen, dataKabel.PhasenAnzahl);
            }

            // With the cable feature enabled, the caller's IsGesamtverlust stays as it is. Without
            // it, total-loss mode is forced on and the total loss is copied. ReadPVDataKabel then
            // skips the per-cable data.
            if (ModelClass.Instance.SystemData.HasCable)
            {
                return;
            }

            kabel.IsGesamtverlust = true;
            LoadFromXmlToEntityDataEntry(kabel.Gesamtverlust, dataKabel.Gesamtverlust);
        }

        /// <summary>
        /// load information from xml datafile into model
        /// </summary>
        /// <param name="d">xml circuit limits</param>
        /// <param name="m">model circuit limits</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyInverterLimits(PVDataWechselrichterVerschaltungsgrenzen d, VerschaltungsGrenzen m)
        {
            // Each limit is copied as an ID and value pair through the
            // LoadFromXmlToEntityDataEntry overload that matches the model field's type.
            LoadFromXmlToEntityDataEntry(m.AbsMax_I_WR, d.AbsMax_I_WR);
            LoadFromXmlToEntityDataEntry(m.AbsMaxDimFaktor, d.AbsMaxDimFaktor);
            LoadFromXmlToEntityDataEntry(m.AbsMaxMPP_U_Faktor, d.AbsMaxMPP_U_Faktor);
            LoadFromXmlToEntityDataEntry(m.AbsMinDimFaktor, d.AbsMinDimFaktor);
            LoadFromXmlToEntityDataEntry(m.AbsMinMPP_U_Faktor, d.AbsMinMPP_U_Faktor);
            LoadFromXmlToEntityDataEntry(m.GLeerU, d.GLeerU);
            LoadFromXmlToEntityDataEntry(m.GMaxMPP_U, d.GMaxMPP_U);
            LoadFromXmlToEntityDataEntry(m.GMinMPP_U, d.GMinMPP_U);
            // The two switches are plain booleans and are assigned directly rather than through
            // the value-entry helper.
            m.IstDimFaktorBerechnen = d.IstDimFaktorBerechnen;
            m.IstSchieflast = d.IstSchieflast;
            LoadFromXmlToEntityDataEntry(m.RelMax_I_WR, d.RelMax_I_WR);
            LoadFromXmlToEntityDataEntry(m.RelMaxDimFaktor, d.RelMaxDimFaktor);
            LoadFromXmlToEntityDataEntry(m.RelMaxMPP_U_Faktor, d.RelMaxMPP_U_Faktor);
            LoadFromXmlToEntityDataEntry(m.RelMinDimFaktor, d.RelMinDimFaktor);
            LoadFromXmlToEntityDataEntry(m.RelMinMPP_U_Faktor, d.RelMinMPP_U_Faktor);
            LoadFromXmlToEntityDataEntry(m.Schieflast, d.Schieflast);
            LoadFromXmlToEntityDataEntry(m.Verschiebefaktor, d.CosPhi);
            LoadFromXmlToEntityDataEntry(m.TLeerU, d.TLeerU);
            LoadFromXmlToEntityDataEntry(m.TMaxMPP_U, d.TMaxMPP_U);
            LoadFromXmlToEntityDataEntry(m.TMinMPP_U, d.TMinMPP_U);
            if (d.CosPhi != null)
            {
                LoadFromXmlToEntityDataEntry(m.Verschiebefaktor, d.CosPhi);
            }

            // The curtailment value and its switch are taken over together, and only when the file
            // holds a value. Files without it keep the model's current switch and value.
            if (d.ProzentualeAbregelung != null)
            {
                LoadFromXmlToEntityDataEntry(m.ProzentualeAbregelung, d.ProzentualeAbregelung);
                m.IstProzentualeAbregelung = d.IstProzentualeAbregelung;
            }

            // The system voltage limit and its switch are taken over unconditionally. The NEC
            // temperature setting is assigned as a whole.
            m.IstMaxSystemSpannung = d.IstMaxSystemSpannung;
            LoadFromXmlToEntityDataEntry(m.MaxSystemSpannung, d.MaxSystemSpannung);
            m.NEC_Temperatures = d.NEC_Temperatures;
        }

        /// <summary>
        /// uconverts xml file into model
        /// </summary>
        /// <param name="data">xml file to read</param>
        /// <returns>pv version of file</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ApplyPvDataAndGetVersion(PVData data)
        {
            // MakeMigration has to run first. It sets SystemData's ID and economy fields from the
            // file, and the flag checks below and in LoadProject read SystemData.
            MakeMigration(data);

            // The newer V1 project data block wins whenever it is present. The older block is only
            // a fallback and marks the project data as outdated.
            if (data.ProjektdatenV1 != null)
            {
                ReadPVDataProjektdatenV1(data.ProjektdatenV1);
            }
            else
            {
                ReadPVDataProjektdaten(data.Projektdaten);
            }

            // Module areas are applied before the inverters. Module areas take their products from
            // XmlPvModules, and inverter MPP trackers refer to module area IDs.
            if (ModelClass.Instance.SystemData.HasPv)
            {
                LoadModuldata(data.PVModule, data.Versionsnummer.ToInt());
                ReadPVDataWechselrichter(data.Wechselrichter);
            }

            // Kabel
            ReadPVDataKabel(data.Kabel);

            // Lastprofile
            if (ModelClass.Instance.SystemData.HasConsumption)
            {
                LoadConsumption(data.Verbrauch);
            }

            // Ergebnisse==Reports
            ApplyReportConfig(data.Ergebnisse, ModelClass.Instance.Result.ReportConfig);
            // The same Versionsnummer string that steered the migration and the module loading is
            // returned, parsed with ToInt. "3" gives 3.
            return data.Versionsnummer.ToInt();
        }

        /// <summary>
        /// Laden des Modulfeldeintrages
        /// </summary>
        /// <param name="dataModulflaeche">die einzelne Modulflächendaten</param>
        /// <param name="modulflaeche">die Modulfläche, in die geladen wird</param>
        /// <param name="version">version of the file</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyModuleAreaXml(PVDataModulfelder dataModulflaeche, QuareTix.PVexpress.Deklarationen.ModuleArea modulflaeche, int version)
        {
            // Generelle Modulgeometrie
            modulflaeche.ModulflaechenName = dataModulflaeche.Modulname;

            // The stored area ID string is parsed into a Guid. The stored input mode integer is
            // cast straight to the Generatorauslegung enum.
            modulflaeche.ModulfeldId = new Guid(dataModulflaeche.ModulfeldID);
            LoadFromXmlToEntityDataEntry(modulflaeche.Einbausituation, dataModulflaeche.Einbausituation);
            modulflaeche.IdxEingabeDirektGrafisch = (QuareTix.PVexpress.Deklarationen.ModuleArea.Generatorauslegung)dataModulflaeche.Generatorauslegung;

            // Wenn Dger geladen wird, die Liste vertauschen
            if (version == 1)
            {
                // Version 1 files store the input mode the other way round. Any nonzero value
                // becomes 0 and 0 becomes 1, so a stored 2 ends up as 0.
                int indexDGer;
                if (dataModulflaeche.Generatorauslegung != 0)
                {
                    indexDGer = 0;
                }
                else
                {
                    indexDGer = 1;
                }

                modulflaeche.IdxEingabeDirektGrafisch = (QuareTix.PVexpress.Deklarationen.ModuleArea.Generatorauslegung)indexDGer;
            }

            // Die SDR**********************************
            if (dataModulflaeche.SolareDeckungsrate != null)
            {
                // The coverage ratio and the requested generator power are optional and are taken
                // over only when present. Otherwise the area keeps its current values.
                LoadFromXmlToEntityDataEntry(modulflaeche.RatioPVToConsumption, dataModulflaeche.SolareDeckungsrate);
            }

            if (dataModulflaeche.GewuenschteGeneratorleistung != null)
            {
                LoadFromXmlToEntityDataEntry(modulflaeche.GewuenschteGeneratorleistung, dataModulflaeche.GewuenschteGeneratorleistung);
            }

            // ***** Loads losses in model *****
            if (dataModulflaeche.Verluste != null)
            {
                // The loss block is optional as a whole. When present, it sets the shading loss,
                // the degradation type and both year and loss pairs.
                LoadFromXmlToEntityDataEntry(modulflaeche.Verschattung, dataModulflaeche.Verluste.Verschattung);
                modulflaeche.IdxModuldegradation = (QuareTix.PVexpress.Deklarationen.ModuleArea.Moduldegradation)dataModulflaeche.Verluste.ModuldegradationsArt;
                LoadFromXmlToEntityDataEntry(modulflaeche.Jahr1, dataModulflaeche.Verluste.Jahr1);
                LoadFromXmlToEntityDataEntry(modulflaeche.Jahr2, dataModulflaeche.Verluste.Jahr2);
                LoadFromXmlToEntityDataEntry(modulflaeche.Verlust1, dataModulflaeche.Verluste.Verlust1);
                LoadFromXmlToEntityDataEntry(modulflaeche.Verlust2, dataModulflaeche.Verluste.Verlust2);
            }

            // The warning flag is restored as saved, not recalculated.
            modulflaeche.IsWarning = dataModulflaeche.IsWarning;

            // Einspielung der originalen modulanzahl
            LoadFromXmlToEntityDataEntry(modulflaeche.Modulanzahl, dataModulflaeche.Modulanzahl);

            // Einspielung der originalen azimut
            LoadFromXmlToEntityDataEntry(modulflaeche.Modulausrichtung, dataModulflaeche.Modulausrichtung);
            // Before version 3 the stored orientation is an azimuth and is converted to an
            // orientation index using the hemisphere. From version 3 on, the stored value is
            // already the index and stays as copied.
            if (version < 3)
            {
                modulflaeche.Modulausrichtung.Value = modulflaeche.AzimutToAusrichtung(
                    Convert.ToInt32(dataModulflaeche.Modulausrichtung.Value),
                    ModelClass.Instance.ProjectData.GeometricData.IsNordHalbkugel);
            }

            // Einspielung der originalen neigung
            LoadFromXmlToEntityDataEntry(modulflaeche.Modulneigung, dataModulflaeche.Modulneigung);

            // Das Modul.*************************************
            modulflaeche.Modul = XmlPvModules.First(p => p.ID == new Guid(dataModulflaeche.ModulID));

            // The module is taken from XmlPvModules by ID with First, which throws when the
            // archive held no product with that ID. This call runs once per module area, while
            // SelectedIdx points at that area.
            PhotoPlan.ReadAndDelReturnFile();
        }

        /// <summary>
        /// load report configuration
        /// </summary>
        /// <param name="projectEntity">xmldata</param>
        /// <param name="model">model to load data into</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyReportConfig(PVDataErgebnisse projectEntity, ReportModel model)
        {
            // Stored entries are matched to report items by GUID. IDs unknown to the report model
            // are skipped, and report items missing from the file keep their current Checked
            // state.
            for (int i = 0; i < projectEntity.ReportConfigItems.Count(); i++)
            {
                ReportConfigItems item = model.GetItem(new Guid(projectEntity.ReportConfigItems[i].ID));
                if (item == null)
                {
                    continue;
                }

                item.Checked = projectEntity.ReportConfigItems[i].IsChecked;
            }

            // Report availability is set on the report configuration of ModelClass.Instance.
            // ApplyPvDataAndGetVersion passes that same object in as the model.
            ModelClass.Instance.Result.ReportConfig.ReportAvailable = true;
        }

        /// <summary>
        /// load inverter data into the model
        /// </summary>
        /// <param name="dataWrVerschaltungskriterien">data to insert</param>
        /// <param name="modelInvData">model to insert it into</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyInverterCriteria(
            PVDataWechselrichterVerschaltungskriterien dataWrVerschaltungskriterien,
            VerschaltungsKriterien modelInvData)
        {
            // Only the number of inverter types and two switches are taken over. Other criteria
            // keep their current values.
            LoadFromXmlToEntityDataEntry(modelInvData.AnzahlWRTypen, dataWrVerschaltungskriterien.AnzahlWRTypen);
            modelInvData.IsFreeMPP = dataWrVerschaltungskriterien.IsFreeMPP;
            modelInvData.IsMaxBelegen = dataWrVerschaltungskriterien.IsMaxBelegen;
        }

        /// <summary>
        /// Prüft, ob das gespeicherte PVSOL Projekt geladen werden kann
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        /// <returns>Operation erfolg</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckProjectFileLoadable(string fileName)
        {
            // Unzippen der Textdateien
            UnzipProjectFile(fileName);

            // Laden des Moduls
            PVData data = LoadXmlPvDataFile(ConfigInfo.ProjectPath);

            // Archives whose name lacks the suffix from the string table open the KsViewLoader
            // dialog. If the dialog returns false, the file is rejected before any version check.
            if (!fileName.EndsWith(global::StringTable.StringTable.GetString2(124498)))
            {
                QuareTix.Common.KsViewLoader url = new QuareTix.Common.KsViewLoader(ProgramInfo.DomainPv);
                if (!url.ShowNotAvailableDlg())
                {
                    return false;
                }
            }

            // The application the file was saved with is checked before the format version. Each
            // failure shows its own message box and returns false.
            if (!ProgramInfo.CanLoadProjectFile(data.Applikation))
            {
                MessageBox.Show(Resources.RS_DieDateiKannNichtInDieserProgammversionGeladenWerden);
                return false;
            }

            // A file is rejected when its version is newer than the program's file version. With a
            // program version of 3.0, a file marked "3.5" is refused and "3.0" passes. The
            // unpacked files stay in the temp directory.
            if (ProgramInfo.FileVersion < data.Versionsnummer.ToFloat())
            {
                MessageBox.Show(Resources.RS_FehlerBeimLadenFalscheDateiversion);
                return false;
            }

            return true;
        }

        /// <summary>
        /// unzip the file into project folder
        /// </summary>
        /// <param name="fileName">filename to read</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnzipProjectFile(string fileName)
        {
            // A missing archive throws FileNotFoundException carrying the full path, before
            // anything is unpacked.
            ProjectZipper zipper = new ProjectZipper();
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Path.GetFullPath(fileName));
            }

            // Everything is unpacked into TempDir. The paths in ConfigInfo that later steps read
            // point to files from this archive.
            zipper.UnzipFiles(fileName, ConfigInfo.TempDir);

            // The photo plan folder is created after unpacking, so it exists even when the archive
            // holds no photo plan files.
            if (!Directory.Exists(ConfigInfo.PhotoplanDir))
            {
                Directory.CreateDirectory(ConfigInfo.PhotoplanDir);
            }
        }

        /// <summary>
        /// load meteo data
        /// </summary>
        /// <param name="projectData">Projektdata of project</param>
        /// <param name="xmlMeteo"> xmlfile with meteo</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadMeteoData(ProjectdataModel projectData, string xmlMeteo)
        {
            // Earlier meteo notes are cleared first. A missing file is recorded by its bare name
            // and replaced with the default meteo file. A missing "C:\data\site.xml" is recorded
            // as "site.xml", and MeteoDefaultPath is used instead.
            LoadingStatusSource.ValidationState.GetInstance().ClearMeteoData();
            if (!File.Exists(xmlMeteo))
            {
                LoadingStatusSource.ValidationState.GetInstance().ReplaceMeteoData(Path.GetFileName(xmlMeteo));
                xmlMeteo = ConfigInfo.MeteoDefaultPath;
            }

            projectData.SetMeteoFile(xmlMeteo);
        }

        #region private methods

        /// <summary>
        /// load infos from xml file directly into the database
        /// </summary>
        /// <param name="synchronizer">synchronizer for db access</param>
        /// <param name="xml">xml to load from</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFromPVDataIntoDb(DBEntitySerializer3 synchronizer, XContainer xml)
        {
            // Two similarly named objects work together here. synchronizer parses the XML, and
            // synchroniser writes companies and products into the database context. Both get a
            // context from the IoC container.
            using (DBEntitySynchroniser synchroniser = new DBEntitySynchroniser())
            {
                synchronizer.context = IoCFactory.Resolve<PVDB3Context>();
                synchroniser.context = IoCFactory.Resolve<PVDB3Context>();

                // Each product kind goes through the same steps in this order: add its company,
                // parse the product in the 3.1 format, add it to the context, re-read it by ID
                // with its references loaded, register freshly generated XML with Save, and append
                // it to the matching Xml list.
                IEnumerable<XElement> pvModules = from m in xml.Elements()
                    where m.Name.LocalName.Equals(synchronizer.TagPvModule)
                    select m;

                foreach (XElement m in pvModules)
                {
                    LoadComanyFromXml(synchronizer, synchroniser, m);

                    Products_PVModule pvmodul = synchronizer.Products_PVModuleFromXML_3_1(m);
                    AddProductToContext(pvmodul, synchroniser);
                    // The module is re-read by ID from the context and replaces the parsed object.
                    // The cell type reference is loaded so that later code and the regenerated XML
                    // can use it.
                    pvmodul = IoCFactory.Resolve<PVDB3Context>().Products.OfType<Products_PVModule>()
                        .First(p => p.ID.Equals(pvmodul.ID));
                    pvmodul.PV_CellTypeReference.Load();
                    // The XML registered with Save is regenerated from the re-read entity.
                    // LoadFromPVData registers the original archive element instead.
                    Save.AddDbXmlToSaveXmlList(pvmodul.ID, synchronizer.Products_PVModuleToXML(pvmodul));
                    XmlPvModules.Add(pvmodul);
                }

                IEnumerable<XElement> inverterGridConns = from inv in xml.Elements()
                    where inv.Name.LocalName.Equals(synchronizer.TagInverter)
                    select inv;

                foreach (XElement inv in inverterGridConns)
                {
                    LoadComanyFromXml(synchronizer, synchroniser, inv);

                    Products_PVInvGridConn invgc = synchronizer.Products_PVInvGridConnFromXML_3_1(inv);
                    AddProductToContext(invgc, synchroniser);
                    // Grid-connected inverters are re-read through InverterSelector. Their MPP and
                    // efficiency data are loaded before the XML is regenerated.
                    invgc = InverterSelector.Instance.FindInverterById(invgc.ID);
                    invgc.InvMPP.Load();
                    invgc.InvEfficiencyPoints.Load();

                    Save.AddDbXmlToSaveXmlList(invgc.ID, synchronizer.Products_PVInvGridConnToXML(invgc));
                    XmlInverters.Add(invgc);
                }

                IEnumerable<XElement> batteries = from bat in xml.Elements()
                    where bat.Name.LocalName.Equals(synchronizer.TagBattery)
                    select bat;

                foreach (XElement bat in batteries)
                {
                    LoadComanyFromXml(synchronizer, synchroniser, bat);

                    Products_PVBattery batmod = synchronizer.Products_PVBatterieFromXML_3_1(bat);
                    AddProductToContext(batmod, synchroniser);
                    // Batteries are re-read through BatterieService. All five battery references
                    // are loaded before serialisation.
                    batmod = new BatterieService().GetPVBatterie(batmod.ID);
                    batmod.BatteryApplicationsReference.Load();
                    batmod.BatteryConstructionsReference.Load();
                    batmod.BatteryFenceConstructionsReference.Load();
                    batmod.BatteryNormsReference.Load();
                    batmod.BatteryTypesReference.Load();
                    Save.AddDbXmlToSaveXmlList(batmod.ID, synchronizer.Products_PVBatteryToXML(batmod));
                    XmlBatteries.Add(batmod);
                }

                IEnumerable<XElement> generators = from bat in xml.Elements()
                    where bat.Name.LocalName.Equals(synchronizer.TagGenerator)
                    select bat;

                foreach (XElement bat in generators)
                {
                    LoadComanyFromXml(synchronizer, synchroniser, bat);

                    Products_Generator gen = synchronizer.Products_GeneratorFromXML_3_1(bat);
                    AddProductToContext(gen, synchroniser);
                    // Generators are re-read through GeneratorService, with their fuel reference
                    // loaded.
                    gen = new GeneratorService().GetGenerator(gen.ID);
                    gen.FuelsReference.Load();
                    Save.AddDbXmlToSaveXmlList(gen.ID, synchronizer.Products_GeneratorToXML(gen));
                    XmlGenerators.Add(gen);
                }

                IEnumerable<XElement> offGridInverters = from ogi in xml.Elements()
                    where ogi.Name.LocalName.Equals(synchronizer.TagInverterOffGrid)
                    select ogi;

                foreach (XElement ogi in offGridInverters)
                {
                    LoadComanyFromXml(synchronizer, synchroniser, ogi);

                    Products_PVInvBidirectional invGeneral = synchronizer.Products_PVInvBidirectionalFromXML_3_1(ogi);
                    AddProductToContext(invGeneral, synchroniser);
                    // Off-grid inverters are re-read through BatterieInvService before
                    // serialisation. No extra references are loaded for them.
                    invGeneral = new BatterieInvService().GetBatterieInverter(invGeneral.ID);

                    Save.AddDbXmlToSaveXmlList(invGeneral.ID, synchronizer.Products_PVInvBidirectionalToXML(invGeneral));
                    XmlOffGridInverters.Add(invGeneral);
                }

                // All additions are saved in one call after every kind is processed. An exception
                // earlier leaves the using block without saving.
                synchroniser.context.SaveChanges();
            }
        }

        /// <summary>
        /// load infos from xml file into the synchronisation lists
        /// </summary>
        /// <param name="synchronizer">synchronizer for db access</param>
        /// <param name="xml">xml to load from</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFromPVData(DBEntitySerializer3 synchronizer, XContainer xml)
        {
            // This path writes nothing to the database. Companies and products are queued for
            // SynchroniseDb, parsed entities go to the Xml lists, and the original element is
            // registered with Save.
            IEnumerable<XElement> pvModules = from m in xml.Elements()
                where m.Name.LocalName.Equals(synchronizer.TagPvModule)
                select m;

            foreach (XElement m in pvModules)
            {
                // One company entry is queued per product element. Nothing is deduplicated here,
                // so three modules from one maker add three company entries.
                CompaniesToSynchronise.Add(synchronizer.CompanyFromXml(m));
                ProductsToSynchronise.Add(synchronizer.PVModuleFromXml(m));

                Products_PVModule pvmodul = synchronizer.Products_PVModuleFromXML(m);
                XmlPvModules.Add(pvmodul);
                Save.AddDbXmlToSaveXmlList(pvmodul.ID, m);
            }

            IEnumerable<XElement> inverterGridConns = from inv in xml.Elements()
                where inv.Name.LocalName.Equals(synchronizer.TagInverter)
                select inv;

            foreach (XElement inv in inverterGridConns)
            {
                CompaniesToSynchronise.Add(synchronizer.CompanyFromXml(inv));
                ProductsToSynchronise.Add(synchronizer.PVInvGridConnFromXml(inv));
                Products_PVInvGridConn invgc = synchronizer.Products_PVInvGridConnFromXML(inv);
                XmlInverters.Add(invgc);
                Save.AddDbXmlToSaveXmlList(invgc.ID, inv);
            }

            IEnumerable<XElement> batteries = from bat in xml.Elements()
                where bat.Name.LocalName.Equals(synchronizer.TagBattery)
                select bat;

            foreach (XElement bat in batteries)
            {
                CompaniesToSynchronise.Add(synchronizer.CompanyFromXml(bat));
                ProductsToSynchronise.Add(synchronizer.PVBatteryFromXml(bat));
                Products_PVBattery batmod = synchronizer.Products_PVBatterieFromXML(bat);
                XmlBatteries.Add(batmod);
                Save.AddDbXmlToSaveXmlList(batmod.ID, bat);
            }

            IEnumerable<XElement> generators = from bat in xml.Elements()
                where bat.Name.LocalName.Equals(synchronizer.TagGenerator)
                select bat;

            foreach (XElement bat in generators)
            {
                CompaniesToSynchronise.Add(synchronizer.CompanyFromXml(bat));
                ProductsToSynchronise.Add(synchronizer.GeneratorFromXml(bat));
                Products_Generator gen = synchronizer.Products_GeneratorFromXML(bat);
                XmlGenerators.Add(gen);
                Save.AddDbXmlToSaveXmlList(gen.ID, bat);
            }

            IEnumerable<XElement> offGridInverters = from ogi in xml.Elements()
                where ogi.Name.LocalName.Equals(synchronizer.TagInverterOffGrid)
                select ogi;

            foreach (XElement ogi in offGridInverters)
            {
                CompaniesToSynchronise.Add(synchronizer.CompanyFromXml(ogi));
                ProductsToSynchronise.Add(synchronizer.PVInvBidirectionalFromXml(ogi));
                Products_PVInvBidirectional invgen = synchronizer.Products_PVInvBidirectionalFromXML(ogi);
                XmlOffGridInverters.Add(invgen);
                Save.AddDbXmlToSaveXmlList(invgen.ID, ogi);
            }

            // Tariffs are handled only on this path. TariffFromXml is called twice on the same
            // element, once for the synchronisation list and once for XmlTariffs.
            IEnumerable<XElement> tariffs = from tar in xml.Elements()
                where tar.Name.LocalName.Equals(synchronizer.TagTarif)
                select tar;

            foreach (XElement tar in tariffs)
            {
                TariffToSynchronize.Add(synchronizer.TariffFromXml(tar));
                Tariff pvtariff = synchronizer.TariffFromXml(tar);
                XmlTariffs.Add(pvtariff);
                Save.AddDbXmlToSaveXmlList(pvtariff.ID, tar);
            }
        }

        /// <summary>
        /// Load database in xml form
        /// </summary>
        /// <param name="fileName">file name of database xml</param>
        /// <returns>false if the xml is from the test database</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LoadInfoFromTestDatabase(string fileName)
        {
            // TestIfDb_3_5 may return a changed XML tree and reports whether it comes from the
            // test database. That flag picks the path and the return value.
            bool testDb = false;

            using (DBEntitySerializer3 synchronizer = new DBEntitySerializer3())
            {
                XElement xmlData = LoadXmlSafely(fileName);
                xmlData = synchronizer.TestIfDb_3_5(xmlData, out testDb);

                // Test database content goes into the synchronisation lists and returns false,
                // which makes LoadProject run SynchroniseDb. Any other content is written directly
                // and returns true.
                if (testDb)
                {
                    LoadFromPVData(synchronizer, xmlData);
                    return false;
                }

                LoadFromPVDataIntoDb(synchronizer, xmlData);
            }

            return true;
        }

        /// <summary>
        /// loads an xml file without resolving external resources
        /// </summary>
        /// <param name="fileName">file to load</param>
        /// <returns>root element of the file</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XElement LoadXmlSafely(string fileName)
        {
            // DTD declarations are skipped and no resolver is set, so no external DTD or entity is
            // fetched while reading. Whitespace-only nodes are dropped.
            XmlReaderSettings settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Ignore,
                XmlResolver = null,
                IgnoreWhitespace = true
            };

            // XElement.Load reads the whole tree into memory, so the stream and reader can be
            // disposed as soon as it returns.
            using (Stream stream = File.OpenRead(fileName))
            using (XmlReader xmlReader = XmlReader.Create(stream, settings))
            {
                return XElement.Load(xmlReader);
            }
        }

        /// <summary>
        /// Load info in xml form
        /// </summary>
        /// <param name="fileName">file name of economy xml</param>
        /// <returns>file name of the feed-in tariff</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string LoadInfoFromEconomyDatabase(string fileName)
        {
            // The persistence object is bound to the shared economy model before Load runs. Load
            // returns the parsed data whose Input carries the degradation and the tariff file
            // name.
            EconomyPersistierung afh = new EconomyPersistierung
            {
                EconomyModel = ModelClass.Instance.EconomyModel
            };

            var pvEconomy = afh.Load(fileName);

            // Degradation
            var degradationProJahr = pvEconomy.Input.degradationproJahr.ToFloat();
            // A degradation of exactly 0 leaves every module area untouched. Any other value
            // overwrites the first year and loss pair of all areas.
            if (degradationProJahr != 0f)
            {
                ApplyModuleDegradation(degradationProJahr);
            }

            // LoadProject passes this name to the validation state for files older than version 3.
            // The import path ignores it.
            return pvEconomy.Input.EinspeisetarifFilename;
        }

        /// <summary>
        /// sets the module degradation of all module areas
        /// </summary>
        /// <param name="degradationProJahr">degradation per year</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ApplyModuleDegradation(float degradationProJahr)
        {
            // The yearly rate is turned into the remaining power after a fixed 20 years. A rate of
            // 0.005 gives 100 − 0.005·20·100 = 90. Nothing is clamped, so 0.06 gives −20. Only
            // Jahr1 and Verlust1 change.
            int years = 20;
            float neueModulLeistung = 100f - (degradationProJahr * years * 100f);

            foreach (ModuleArea dataModulfeld in ModelClass.Instance.PVModule.Modulfelder)
            {
                dataModulfeld.Jahr1.Value = years;
                dataModulfeld.Verlust1.Value = neueModulLeistung;
            }
        }

        /// <summary>
        /// Load info from US economy database
        /// </summary>
        /// <param name="fileName">file name of economy xml</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadInfoNAEconomyDatabase(string fileName)
        {
            // The persistence object is bound to the shared US economy model so that Load fills it
            // in place.
            EconomyNAPersistierung tariff = new EconomyNAPersistierung();
            tariff.economyNAModel = ModelClass.Instance.EconomyNAModel;

            tariff.Load(fileName);
        }

        /// <summary>
        /// Load results of the US economy calculation
        /// </summary>
        /// <param name="fileName">file name of economy result xml</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadInfoNAEconomyModel(string fileName)
        {
            // The result persistence object is bound to the shared US result model before loading.
            EconomyNAResultPersistierung tariff = new EconomyNAResultPersistierung();
            tariff.economyNAResultModel = ModelClass.Instance.EconomyNAResultModel;

            tariff.Load(fileName);
        }

        /// <summary>
        /// Laden der Wechselrichterdaten
        /// </summary>
        /// <param name="data">xml-Wechselrichterdaten</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPVDataWechselrichter(PVDataWechselrichter data)
        {
            // Verschaltungsliste wird auf die richtige Anzahl gebracht.
            List<PvSystem> invList = ModelClass.Instance.InverterData.Verschaltungen;
            // The circuit list is emptied and refilled with one new PvSystem per stored circuit,
            // so no earlier circuit survives a load.
            invList.Clear();

            // hinzufügen
            while (invList.Count < data.Verschaltung.Length)
            {
                invList.Add(new PvSystem());
            }

            // einzelne Verschaltungsobjekte laden
            for (int i = 0; i < invList.Count; i++)
            {
                // Each stored circuit is applied to the PvSystem at the same position.
                LoadInverterCircuitModel(data.Verschaltung[i], invList[i]);
            }

            // Limits and criteria are global to the inverter data and are copied after the
            // circuits.
            CopyInverterLimits(data.Verschaltungsgrenzen, ModelClass.Instance.InverterData.Verschaltungsgrenzen);
            CopyInverterCriteria(data.Verschaltungskriterien, ModelClass.Instance.InverterData.Verschaltungskriterien);
        }

        /// <summary>
        /// Laden der Kabel Module
        /// </summary>
        /// <param name="dataKabel">Xml-Kabel-Daten</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPVDataKabel(PVDataKabel dataKabel)
        {
            CableModel kabelmodel = ModelClass.Instance.KabelData;
            // The cable model is reinitialised and then takes the total loss and its mode from the
            // file. CopyCableModel may force total-loss mode on again when the cable feature is
            // absent.
            kabelmodel.Init();
            LoadFromXmlToEntityDataEntry(kabelmodel.Gesamtverlust, dataKabel.Gesamtverlust);
            kabelmodel.IsGesamtverlust = dataKabel.IsGesamtverlust;
            CopyCableModel(dataKabel, ModelClass.Instance.KabelData);

            if (dataKabel.PhasenAnzahl != null)
            {
                LoadFromXmlToEntityDataEntry(kabelmodel.AnzahlPhasen, dataKabel.PhasenAnzahl);
            }

            // In total-loss mode the per-cable entries in the file are not read.
            if (kabelmodel.IsGesamtverlust)
            {
                return;
            }

            // The loop runs over the cable entries of the model and indexes the file's array with
            // the same position, so the file needs at least as many cable objects as the model.
            for (int i = 0; i < kabelmodel.Kabelliste.Count; i++)
            {
                LoadCableItem(dataKabel.KabelObjekt[i], kabelmodel.Kabelliste[i]);
            }
        }

        /// <summary>
        /// load a single cable item
        /// </summary>
        /// <param name="data">xml cable data</param>
        /// <param name="liste">cable model</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadCableItem(PVDataKabelKabelObjekt data, AKabel liste)
        {
            // AC length and cross-section are copied first. Then each MPP cable takes its DC and
            // string values from the file entry at the same index.
            LoadFromXmlToEntityDataEntry(liste.KabellaengeAc, data.KabellaengeAC);
            LoadFromXmlToEntityDataEntry(liste.QuerschnittAc, data.QuerschnittAC);
            for (int i = 0; i < liste.MppKabelListe.Count; i++)
            {
                LoadFromXmlToEntityDataEntry(liste.MppKabelListe[i].KabellaengeDc, data.MPPKabel[i].KabellaengeDC);
                LoadFromXmlToEntityDataEntry(liste.MppKabelListe[i].QuerschnittDc, data.MPPKabel[i].QuerschnittDC);
                LoadFromXmlToEntityDataEntry(liste.MppKabelListe[i].KabellaengeString, data.MPPKabel[i].KabellaengeString);
                LoadFromXmlToEntityDataEntry(liste.MppKabelListe[i].QuerschnittString, data.MPPKabel[i].QuerschnittString);
            }
        }

        /// <summary>
        /// load the moduleareas
        /// </summary>
        /// <param name="dataModulflaechen">data to load</param>
        /// <param name="version">version of the file</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadModuldata(PVDataModulfelder[] dataModulflaechen, int version)
        {
            // The area list is brought to the file's count. New areas are named with the resource,
            // a line break and the list count minus one, so growing from 1 to 3 adds suffixes 0
            // and 1. Surplus areas are removed from the end.
            List<ModuleArea> moduleList = ModelClass.Instance.PVModule.Modulfelder;
            while (moduleList.Count < dataModulflaechen.Length)
            {
                moduleList.Add(new ModuleArea(Guid.NewGuid(), Resources.RS_Modulflaeche + Environment.NewLine + (moduleList.Count - 1)));
            }

            while (moduleList.Count > dataModulflaechen.Length)
            {
                moduleList.RemoveAt(moduleList.Count - 1);
            }

            // Roof files are assigned to areas by position, so the area list must already have its
            // final length. More roof files than areas would index past the end.
            LoadRoofFile(ConfigInfo.RoofFileNames());

            // SelectedIdx points at the area being applied during each call and is set back to 0
            // afterwards.
            for (int i = 0; i < moduleList.Count; i++)
            {
                ModelClass.Instance.PVModule.SelectedIdx = i;
                ApplyModuleAreaXml(dataModulflaechen[i], moduleList[i], version);
            }

            ModelClass.Instance.PVModule.SelectedIdx = 0;
        }

        /// <summary>
        /// load off grid configuration
        /// </summary>
        /// <param name="fileName">file with off grid configuration</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadOffGridInfoXml(string fileName)
        {
            // The loader reads the file itself. This method only chooses the path.
            OffGridConfigLoader loader = new OffGridConfigLoader();
            loader.LoadFromFile(fileName);
        }

        /// <summary>
        /// load project data from project in model
        /// </summary>
        /// <param name="data">project data</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPVDataProjektdaten(PVDataProjektdaten data)
        {
            // Files that carry neither project data block load no project data at all.
            if (data == null)
            {
                return;
            }

            var model = ModelClass.Instance.ProjectData;

            // A stored meteo path that no longer exists is replaced by a file of the same name in
            // the unpack folder. If that is missing too, LoadMeteoData falls back to the default
            // meteo file.
            String temppath = data.MeteoFile.Value.ToString();
            string tempfile;
            if (!File.Exists(temppath))
            {
                tempfile = Path.Combine(ConfigInfo.TempDir, Path.GetFileName(temppath));
            }
            else
            {
                tempfile = temppath;
            }

            LoadMeteoData(model, tempfile);

            #region RS_AdministrativeData

            // The older structure stores plain values, so only the text is copied and the model's
            // entry IDs stay unchanged.
            model.Bearbeiterin.Value = data.Bearbeiterin.Value.ToString();

            var imageconverter = new XmlHelper();
            // The project picture is stored as Base64 text and converted back to an image.
            var image = imageconverter.Base64ToImage(data.Projektabbildung.Value.ToString());
            model.Projektabbildung.Value = image;
            model.Projektbeschreibung.Value = data.Projektbeschreibung.Value.ToString();
            model.Projektnummer.Value = data.Projektnummer.Value.ToString();
            model.Projekttitel.Value = data.Projekttitel.Value.ToString();

            model.AnlagenStandort.City.Value = data.Projektstandort.Value.ToString();

            #endregion

            #region RS_CustomerData

            var customerdata = data.Kundendaten;
            // The older customer block fills both the site address and the customer address with
            // the same street, city and state. It has no postcode or country, so those fields are
            // emptied.
            model.AnlagenStandort.RoadAndNumber.Value = customerdata.Adresse1.Value.ToString();
            model.AnlagenStandort.City.Value = customerdata.Adresse2.Value.ToString();
            model.AnlagenStandort.State.Value = customerdata.Land.Value.ToString();
            model.AnlagenStandort.ZIPCode.Value = string.Empty;
            model.AnlagenStandort.Country.Value = string.Empty;

            model.KundenAdresse.RoadAndNumber.Value = customerdata.Adresse1.Value.ToString();
            model.KundenAdresse.City.Value = customerdata.Adresse2.Value.ToString();
            model.KundenAdresse.State.Value = customerdata.Land.Value.ToString();
            model.KundenAdresse.ZIPCode.Value = string.Empty;
            model.KundenAdresse.Country.Value = string.Empty;

            var customerdetails = model.CustomerDetails;
            // Customer details are copied field by field as text.
            customerdetails.Kundennummer.Value = customerdata.Kundennummer.Value.ToString();
            customerdetails.Ansprechpartner.Value = customerdata.Ansprechpartner.Value.ToString();
            customerdetails.Unternehmen.Value = customerdata.Unternehmen.Value.ToString();
            customerdetails.Telefon.Value = customerdata.Telefon.Value.ToString();
            customerdetails.Telefax.Value = customerdata.Telefax.Value.ToString();
            customerdetails.Mail.Value = customerdata.Mail.Value.ToString();

            #endregion

            // A project read from the older structure is marked as holding outdated project data.
            LoadingStatusSource.ValidationState.GetInstance().SetProjectDataOutdated(true);
        }

        #region From PVSOL 3

        /// <summary>
        /// load project data from project in model
        /// </summary>
        /// <param name="data">project data</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPVDataProjektdatenV1(PVDataProjektdatenV1 data)
        {
            // A missing V1 block leaves the project data unchanged. The caller only passes this
            // block when it exists.
            if (data == null)
            {
                return;
            }

            var model = ModelClass.Instance.ProjectData;

            // The meteo path gets the same fallback as in the older format: a missing stored path
            // is tried under the unpack folder by file name.
            String temppath = data.MeteoFile.Value.ToString();
            string tempfile;
            if (!File.Exists(temppath))
            {
                tempfile = Path.Combine(ConfigInfo.TempDir, Path.GetFileName(temppath));
            }
            else
            {
                tempfile = temppath;
            }

            LoadMeteoData(model, tempfile);

            LoadFromXmlToEntityDataEntry(model.Bearbeiterin, data.Bearbeiterin);
            // The commissioning date is optional and is parsed in invariant format, so the stored
            // text does not depend on the user's culture.
            if (data.InbetriebnahmeDatum != null)
            {
                model.InbetriebnahmeDatum.Value = data.InbetriebnahmeDatum.Value.ToString().ToInvariantDate();
            }

            var imageconverter = new XmlHelper();

            // The picture is again stored as Base64 and converted before assignment.
            var image = imageconverter.Base64ToImage(data.Projektabbildung.Value.ToString());
            model.Projektabbildung.Value = image;
            LoadFromXmlToEntityDataEntry(model.Projektbeschreibung, data.Projektbeschreibung);
            LoadFromXmlToEntityDataEntry(model.Projektnummer, data.Projektnummer);
            LoadFromXmlToEntityDataEntry(model.Projekttitel, data.Projekttitel);

            // Both addresses are copied field by field with their entry IDs. The data type's
            // country member is named Contry.
            LoadFromXmlToEntityDataEntry(model.AnlagenStandort.City, data.AnlagenStandort.City);
            LoadFromXmlToEntityDataEntry(model.AnlagenStandort.Country, data.AnlagenStandort.Contry);
            LoadFromXmlToEntityDataEntry(model.AnlagenStandort.RoadAndNumber, data.AnlagenStandort.RoadAndNumber);
            LoadFromXmlToEntityDataEntry(model.AnlagenStandort.State, data.AnlagenStandort.State);
            LoadFromXmlToEntityDataEntry(model.AnlagenStandort.ZIPCode, data.AnlagenStandort.ZIPCode);
            // The address line Anschrift is optional in this format and is copied only when
            // present, for either address.
            if (data.AnlagenStandort.Anschrift != null)
            {
                LoadFromXmlToEntityDataEntry(model.AnlagenStandort.Anschrift, data.AnlagenStandort.Anschrift);
            }

            LoadFromXmlToEntityDataEntry(model.KundenAdresse.City, data.KundenAdresse.City);
            LoadFromXmlToEntityDataEntry(model.KundenAdresse.Country, data.KundenAdresse.Contry);
            LoadFromXmlToEntityDataEntry(model.KundenAdresse.RoadAndNumber, data.KundenAdresse.RoadAndNumber);
            LoadFromXmlToEntityDataEntry(model.KundenAdresse.State, data.KundenAdresse.State);
            LoadFromXmlToEntityDataEntry(model.KundenAdresse.ZIPCode, data.KundenAdresse.ZIPCode);

            if (data.KundenAdresse.Anschrift != null)
            {
                LoadFromXmlToEntityDataEntry(model.KundenAdresse.Anschrift, data.KundenAdresse.Anschrift);
            }

            // Customer details sit under the customer address in this format and are copied with
            // their IDs.
            var customerdetails = model.CustomerDetails;
            var dataKunde = data.KundenAdresse.CustomerDetails;

            LoadFromXmlToEntityDataEntry(customerdetails.Kundennummer, dataKunde.Kundennummer);
            LoadFromXmlToEntityDataEntry(customerdetails.Ansprechpartner, dataKunde.Ansprechpartner);
            LoadFromXmlToEntityDataEntry(customerdetails.Unternehmen, dataKunde.Unternehmen);
            LoadFromXmlToEntityDataEntry(customerdetails.Telefon, dataKunde.Telefon);
            LoadFromXmlToEntityDataEntry(customerdetails.Telefax, dataKunde.Telefax);
            LoadFromXmlToEntityDataEntry(customerdetails.Mail, dataKunde.Mail);
        }

        #endregion

        /// <summary>
        /// Laden der Projektdatei
        /// </summary>
        /// <param name="projectEntityPath">Pfad zur Projektdatei</param>
        /// <returns>die geladene Daten</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PVData LoadXmlPvDataFile(string projectEntityPath)
        {
            // The whole project XML is deserialized as PVData. The reader is closed before callers
            // use the result.
            using (TextReader textReader = new StreamReader(projectEntityPath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PVData));
                PVData pvdata = serializer.Deserialize(textReader) as PVData;
                return pvdata;
            }
        }

        /// <summary>
        /// Load roof file
        /// </summary>
        /// <param name="fileNames">file name of roof</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadRoofFile(IEnumerable<string> fileNames)
        {
            // Each roof file replaces the Roof2D of the area at the same position. The order of
            // the names decides which area gets which roof.
            int index = 0;
            foreach (string fileName in fileNames)
            {
                using (TextReader textReader = new StreamReader(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Roof2D));
                    ModelClass.Instance.PVModule.Modulfelder[index].Roof2D = serializer.Deserialize(textReader) as Roof2D;
                }

                index++;
            }
        }

        /// <summary>
        /// loads all infos which isnt loaded by any other method
        /// </summary>
        /// <param name="data">data to load from</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeMigration(PVData data)
        {
            // Files before version 3 have no system type block, so the system ID and economy tool
            // are derived from the Applikation string. From version 3 on, they are read from
            // AnlagenTyp.
            if (data.Versionsnummer.ToInt() < 3)
            {
                string appType = data.Applikation;
                switch (appType)
                {
                    // The first two cases turn on financial analysis and choose a short-term or a
                    // b2b economy tool. Any unknown application string falls to the default case,
                    // which ends up like the first.
                    case "PVSol":
                        {
                            ModelClass.Instance.SystemData.ID = data.Applikation;
                            ModelClass.Instance.SystemData.WithFinancialAnalysis = true;
                            if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
                            {
                                ModelClass.Instance.SystemData.EcononmyID = "ShortTermEconomyTool";
                            }

                            break;
                        }

                    case "PVSolB":
                        {
                            ModelClass.Instance.SystemData.ID = "PVSolB";
                            ModelClass.Instance.SystemData.WithFinancialAnalysis = true;
                            if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
                            {
                                ModelClass.Instance.SystemData.EcononmyID = "b2bEconomyTool";
                            }

                            break;
                        }

                    // Grid-connected projects switch financial analysis off and leave EcononmyID
                    // as it is.
                    case "Gridconnect":
                        {
                            ModelClass.Instance.SystemData.ID = data.Applikation;
                            ModelClass.Instance.SystemData.WithFinancialAnalysis = false;
                            break;
                        }

                    case "Offgrid":
                        {
                            SystemTypeInfo instance = ModelClass.Instance.SystemData;
                            // The off-grid XML is read here during migration, before
                            // LoadOffGridInfoXml runs. The file was already unpacked. With
                            // generator operation the system becomes "Hybrid", otherwise
                            // "Offgridsmall". WithFinancialAnalysis is not touched.
                            instance.ID = new OffGridConfigLoader().ReadGeneratorOperation(ConfigInfo.OffGridXmlPath) ? "Hybrid" : "Offgridsmall";

                            ModelClass.Instance.SystemData.EcononmyID = "AEconomyTool";
                            break;
                        }

                    default:
                        {
                            ModelClass.Instance.SystemData.ID = "PVSol";
                            ModelClass.Instance.SystemData.WithFinancialAnalysis = true;
                            if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
                            {
                                ModelClass.Instance.SystemData.EcononmyID = "ShortTermEconomyTool";
                            }

                            break;
                        }
                }
            }
            else
            {
                // Newer files carry the system type and the analysis switch directly. EcononmyID
                // is set only when analysis is on.
                ModelClass.Instance.SystemData.ID = data.AnlagenTyp.SystemType;
                ModelClass.Instance.SystemData.WithFinancialAnalysis = data.AnlagenTyp.WithFinancialAnalysis;
                if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
                {
                    SystemTypeInfo instance = ModelClass.Instance.SystemData;
                    instance.EcononmyID = data.AnlagenTyp.FinancialAnalysisType == "ShortTermEconomyTool"
                        ? "ShortTermEconomyTool"
                        : data.AnlagenTyp.FinancialAnalysisType;
                }
            }
        }

        /// <summary>
        /// load tariff into model
        /// </summary>
        /// <param name="fileName">file with tariff</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadTariffInfo(string fileName)
        {
            // Without a tariff file both tariff models keep their current values.
            if (!File.Exists(fileName))
            {
                return;
            }

            var xml = LoadXmlSafely(fileName);

            // The element is chosen by the runtime type name of the current model instance, and
            // the serializer is built for that same type. The file therefore has to carry an
            // element named after it.
            var productionTariffTypeName = ModelClass.Instance.ProductionTariffModel.GetType().Name;

            // Lade ProductionTariffModel
            var productionTariffModelTarif =
                xml.Elements().FirstOrDefault(x => x.Name.LocalName.Equals(productionTariffTypeName));
            DataContractSerializer productionTariffModelDcs =
                new DataContractSerializer(ModelClass.Instance.ProductionTariffModel.GetType());
            ModelClass.Instance.ProductionTariffModel =
                (ProductionTariffModel)productionTariffModelDcs.ReadObject(productionTariffModelTarif.CreateReader());

            // The demand tariff is read the same way, by the type name of the current demand
            // model, and then replaces that model.
            var demandTariffTypeName = ModelClass.Instance.DemandTariffModel.GetType().Name;

            // Lade DemandTariffModel
            var demandTariffModelTarif =
                xml.Elements().FirstOrDefault(x => x.Name.LocalName.Equals(demandTariffTypeName));
            DataContractSerializer demandTariffModelDcs =
                new DataContractSerializer(ModelClass.Instance.DemandTariffModel.GetType());
            ModelClass.Instance.DemandTariffModel =
                (DemandTariffModel)demandTariffModelDcs.ReadObject(demandTariffModelTarif.CreateReader());
        }

        /// <summary>
        /// renames the module areas and clusters of a new project template
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RetranslateRoof()
        {
            // Numbering starts at 1, so two areas become the resource name with a line break and
            // 1, then 2. The photo plan files are renamed from the old name before the area takes
            // the new one.
            int index = 1;
            foreach (ModuleArea area in ModelClass.Instance.PVModule.Modulfelder)
            {
                area.RoofRetranslate();

                // renaming roof files
                var name = Resources.RS_Modulflaeche + Environment.NewLine + index;
                PhotoPlan.RenameFiles(area.ModulflaechenName, name);
                area.ModulflaechenName = name;
                index++;
            }

            // Every cluster gets the same localized system name.
            foreach (ClusterModel cluster in ModelClass.Instance.Clusterkonfiguration.Clusters)
            {
                // renaming clusters
                cluster.ClusterName = Resources.RS_System1;
            }
        }

        /// <summary>
        /// Load consumption into model 
        /// </summary>
        /// <param name="data">data to read</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadConsumption(PVDataVerbrauch data)
        {
            // A file saved without consumption leaves the consumption value unchanged.
            if (data == null)
            {
                // Datei wurde ohne Verbrauch gespeichert
                return;
            }

            // The total consumption is stored on the first module area, so at least one area has
            // to exist at this point.
            LoadFromXmlToEntityDataEntry(ModelClass.Instance.PVModule.Modulfelder[0].OwnConsumtion, data.Gesamtverbrauch);
        }

        /// <summary>
        /// Laden der Verschaltungen
        /// </summary>
        /// <param name="dataWrVerschaltungs">die Verschaltungsdaten</param>
        /// <param name="modelInvData">das InverterModel in welches die Daten eingelesen werden sollen</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadInverterCircuitModel(PVDataWechselrichterVerschaltung dataWrVerschaltungs, PvSystem modelInvData)
        {
            // WR-Liste wird auf die richtige Anzahl gebracht.
            while (modelInvData.Count < dataWrVerschaltungs.WRObj.Length)
            {
                // New inverter objects are added until the count matches the file. Surplus ones
                // are removed from the end, and then each object is filled from the entry at its
                // position.
                modelInvData.Add(new WrObj());
            }

            // löschen
            while (modelInvData.Count > dataWrVerschaltungs.WRObj.Length)
            {
                modelInvData.RemoveAt(modelInvData.Count - 1);
            }

            // einzelne Wechselrichterobjekte laden
            for (int i = 0; i < modelInvData.Count; i++)
            {
                LoadInverter(dataWrVerschaltungs.WRObj[i], modelInvData[i]);
            }
        }

        /// <summary>
        /// Laden eines Wechselrichterobjektes
        /// </summary>
        /// <param name="wrXml">xml-Wechselrichterdaten</param>
        /// <param name="inverter">das Wechselrichterobjekt</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadInverter(PVDataWechselrichterVerschaltungWRObj wrXml, WrObj inverter)
        {
            // The inverter count is copied first. The MPP tracker list is then brought to the
            // stored length.
            inverter.Haeufigkeit = wrXml.Haeufigkeit;

            // MPP-Liste wird auf die richtige Anzahl gebracht.
            while (inverter.MppListe.Count < wrXml.MPPListe.Length)
            {
                // Added trackers start with placeholder values of 5 and 5 and the module area of
                // the first stored MPP. The loop below overwrites them with the stored values.
                inverter.MppListe.Add(new MPPTracker(5, 5, new Guid(wrXml.MPPListe[0].ModulfeldTeil[0].ModulfeldId), inverter.WrGuid));
            }

            while (inverter.MppListe.Count > wrXml.MPPListe.Length)
            {
                inverter.MppListe.RemoveAt(inverter.MppListe.Count - 1);
            }

            // The inverter comes from XmlInverters by ID, and First throws when the archive held
            // no such inverter. Its MPP data is loaded only while the collection is still empty.
            inverter.Inverter = new InverterWrapper(XmlInverters.First(inv => inv.ID == new Guid(wrXml.InverterID)));
            if (inverter.Inverter.DbInverter.InvMPP.Count == 0)
            {
                inverter.Inverter.DbInverter.InvMPP.Load();
            }

            // Each tracker takes series count, string count and module area from the first
            // ModulfeldTeil of its stored MPP only.
            for (int index = 0; index < inverter.MppListe.Count; index++)
            {
                var mppXml = wrXml.MPPListe[index];
                inverter.MppListe[index].NumberInSeries = mppXml.ModulfeldTeil[0].AnzahlInReihe;
                inverter.MppListe[index].Strings = mppXml.ModulfeldTeil[0].AnzahlStrings;
                inverter.MppListe[index].ModuleAreaID = new Guid(mppXml.ModulfeldTeil[0].ModulfeldId);

                // Without stored reference MPPs the trackers are adapted and forced from the
                // inverter. Otherwise BezugsMPPs is resized to the stored length, padded with 0
                // and overwritten, so a stored [0,0,1] becomes exactly [0,0,1].
                if (mppXml.MPPListe == null)
                {
                    inverter.AdaptMpPs();
                    inverter.ForceMpps();
                }
                else
                {
                    var bezugsMpps = inverter.MppListe[index].BezugsMPPs;
                    while (bezugsMpps.Count < mppXml.MPPListe.Length)
                    {
                        bezugsMpps.Add(0);
                    }

                    while (bezugsMpps.Count > mppXml.MPPListe.Length)
                    {
                        bezugsMpps.RemoveAt(bezugsMpps.Count - 1);
                    }

                    for (int i = 0; i < bezugsMpps.Count; i++)
                    {
                        bezugsMpps[i] = (int)mppXml.MPPListe[i];
                    }

                    // Eintrag is set to ParallelList after each tracker whose reference MPPs were
                    // restored.
                    inverter.Inverter.Eintrag = inverter.ParallelList;
                }
            }
        }

        /// <summary>
        /// loads a text value into the model
        /// </summary>
        /// <param name="entityData">model value</param>
        /// <param name="data">xml value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFromXmlToEntityDataEntry(ValueClass<string> entityData, WerteType data)
        {
            // Text values take the entry ID and the string form of the stored value.
            entityData.Id = data.Id;
            entityData.Value = data.Value.ToString();
        }

        /// <summary>
        /// loads an integer value into the model
        /// </summary>
        /// <param name="entityData">model value</param>
        /// <param name="data">xml value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFromXmlToEntityDataEntry(ValueClass<int> entityData, WerteType data)
        {
            // Convert.ToInt32 on the stored object turns a string "12" into 12 and throws for
            // "12.5". A boxed double is rounded, so 12.5 gives 12.
            entityData.Id = data.Id;
            entityData.Value = Convert.ToInt32(data.Value);
        }

        /// <summary>
        /// loads a floating point value into the model
        /// </summary>
        /// <param name="entityData">model value</param>
        /// <param name="data">xml value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFromXmlToEntityDataEntry(ValueClass<double> entityData, WerteType data)
        {
            // A missing entry leaves the model value and ID unchanged, which lets optional fields
            // be passed here without a null check.
            if (data == null)
            {
                return;
            }

            entityData.Id = data.Id;
            // The value is first converted directly. If that fails, it is read as the XmlNode
            // array that XmlSerializer produces for untyped content, and the first node's text is
            // parsed as a float. If both fail, the value becomes 0. A node array holding "3.5"
            // gives 3.5.
            try
            {
                entityData.Value = data.Value.ToDouble();
            }
            catch
            {
                try
                {
                    entityData.Value = ((XmlNode[])data.Value)[0].Value.ToFloat();
                }
                catch
                {
                    entityData.Value = 0d;
                }
            }
        }

        #endregion

        /// <summary>
        /// adds a product to the database context
        /// </summary>
        /// <param name="mod">product to add</param>
        /// <param name="synchronizer">synchroniser of the database</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddProductToContext(Product mod, DBEntitySynchroniser synchronizer)
        {
            // The synchroniser only accepts lists, so the single product is wrapped in a
            // one-element list. The return value of the Add call is not used.
            List<Product> products = new List<Product>();
            products.Add(mod);
            synchronizer.AddProductsToContext(products);
        }

        /// <summary>
        /// adds the company of a product xml to the database context
        /// </summary>
        /// <param name="synchronizer">serializer of the xml</param>
        /// <param name="mod">synchroniser of the database</param>
        /// <param name="m">product xml</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadComanyFromXml(DBEntitySerializer3 synchronizer, DBEntitySynchroniser mod, XElement m)
        {
            // The parameter named synchronizer is the XML serializer and mod is the database
            // synchroniser. The company parsed from the product element is added as a one-element
            // list.
            List<Company> companies = new List<Company>();
            companies.Add(synchronizer.CompanyFromXml(m));

            mod.AddCompaniesToContext(companies);
        }
    }
}
