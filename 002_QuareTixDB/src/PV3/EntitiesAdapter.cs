/*
 * Merges a product catalog database into the database held by Context, either from an Access file
 * through an importer or from an SQL Server Compact file opened in a second entity context. For an
 * SDF file it opens a PVDB3Context on the file and walks companies, PV modules, grid inverters,
 * batteries, generators, bidirectional inverters, utilities, states and tariffs, then copies the
 * version row. Each product type is read twice: catalog rows newer than the newest of that type
 * already in Context, then all user-defined rows. Rows missing from Context are detached from the
 * import context, attached to Context and marked Added. Rows Context already has get their scalar
 * values copied with ApplyCurrentValues, and their child lists are deleted and replaced. A
 * caller-supplied handler is told about each newly inserted item, and the class is reached through
 * a lazily created shared instance whose Context the caller must set.
 */
using System;
using System.Linq;
using System.Data.EntityClient;
using QuareTix.Contracts.Model;
using QuareTix.TelriLor;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using QuareTix.Contracts.Infrastructure;
using QuareTix.DB.PV;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// Liefert Instanz des EntitiesAdapter
    /// </summary>
    public class EntitiesAdapter : IVESDataBase
    {
        /// <summary>
        /// The entity context that every import writes into and every existence check reads from.
        /// Instance does not set it, so it must be assigned before any other instance member is
        /// used; all the SaveUpdate methods save through it.
        /// </summary>
        public PVDB3Context Context { get; set; }
        /// <summary>
        /// Backing field for the shared adapter; it stays null until Instance is first called.
        /// </summary>
        static private EntitiesAdapter Instance_ = null;

        /// <summary>
        /// Returns the shared adapter, creating it with a null Context on the first call. Later
        /// calls return the same object, so a Context assigned once is seen by every caller that
        /// goes through Instance.
        /// </summary>
        public static EntitiesAdapter Instance()
        {
            if (Instance_ == null) Instance_ = new EntitiesAdapter();
            return Instance_;
        }

        public string GetDBVersion()
        {
            // A fixed schema version string for this adapter; no database is read to produce it.
            return "3.50";
        }

        public DateTime GetNewestEntry()
        {
            // Delegates to Context, so it fails if Context has not been assigned yet.
            return Context.GetNewestEntry();
        }

        /// <summary>
        /// Importiert vorhandene Access oder SDF Datenbank
        /// </summary>
        /// <returns></returns>
        public bool Import(string fileName, bool includeUserDS, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler, IDBVersionChecker iDBVersionChecker)
        {
            // The importer is chosen by substring tests on the whole path, not by extension. A
            // path containing "mdb" goes to the Access importer and one containing "sdf" to
            // ImportFromSdf. A path containing both runs both in that order, and one containing
            // neither does nothing. Every path that finishes returns true, so failures only
            // surface as exceptions.
            if (fileName.Contains("mdb"))
            {
                Converter.RegisterTypeConverter<Version, VersionConverter>();
                // The Access importer is given the same Context as the SDF path, so both kinds of
                // import end up in one target database.
                AccessImporter30 converterFromAccess = new AccessImporter30(Context, fileName);
                converterFromAccess.ImportFromAccess(false, alsavex_UpdateEventHandler);
            }
            if (fileName.Contains("sdf"))
            {
                // The user-data flag and the version checker are passed on only for SDF files.
                ImportFromSdf(fileName, includeUserDS, alsavex_UpdateEventHandler, iDBVersionChecker);
            }
            return true;
        }

        public bool ImportOnlyUserDS(string FileName, ref string errorString)
        {
            return true;
        }

        /// <summary>
        /// Brings the child rows of an imported product into Context when Context already has that
        /// product. Each child found by key in Context gets the imported scalar values copied onto
        /// it, and each child not found is moved across and marked Added. The product's own scalar
        /// values are copied last. References such as Company are left for the caller, because
        /// ApplyCurrentValues copies scalar properties only and never relationships.
        /// </summary>
        private void DetachUpdateAddProductTreeDetails(PVDB3Context targetContext, Product item)
        {
            // db
            item.ExclusiveAvailableProducts.Load();
            // These loads run against the import context that item belongs to, so the collections
            // hold the rows from the SDF file before they are walked below.
            item.ProductCertificates.Load();
            item.NotAvailableProducts.Load();
            item.LocalizedProductNames.Load();
            item.CompanyReference.Load();

            // target
            object key = null;

            // LocalizedProductNames
            foreach (var x in item.LocalizedProductNames.ToArray())
            {
                // TryGetObjectByKey looks in Context's cache and then in its store. An EntityKey
                // taken from the import entity works here because both contexts use the same
                // model, so entity set name and key values line up. ToArray copies the collection
                // first, because detaching a member changes the live collection being walked.
                if (this.Context.TryGetObjectByKey(x.EntityKey, out key))
                {
                    ((ObjectSet<LocalizedProductName>)this.Context.LocalizedProductNameSet).ApplyCurrentValues(x);
                }
                else
                {
                    // An entity can be tracked by one context only, so it is detached from the
                    // import context before Attach. ChangeObjectState to Added then makes the next
                    // SaveChanges insert it with its existing key instead of treating it as an
                    // already stored row.
                    targetContext.LocalizedProductNameSet.Detach(x);
                    Context.LocalizedProductNameSet.Attach(x);
                    Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                }
            }

            // ProductCertificates
            foreach (var x in item.ProductCertificates.ToArray())
            {
                // Certificates follow the same rule: update in place when the key exists in
                // Context, otherwise move across as a new row.
                if (this.Context.TryGetObjectByKey(x.EntityKey, out key))
                {
                    ((ObjectSet<ProductCertificate>)this.Context.ProductCertificateSet).ApplyCurrentValues(x);
                }
                else
                {
                    targetContext.ProductCertificateSet.Detach(x);
                    Context.ProductCertificateSet.Attach(x);
                    Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                }
            }

            // NotAvailableProducts
            foreach (var x in item.NotAvailableProducts.ToArray())
            {
                if (this.Context.TryGetObjectByKey(x.EntityKey, out key))
                {
                    ((ObjectSet<NotAvailableProduct>)this.Context.NotAvailableProductSet).ApplyCurrentValues(x);
                }
                else
                {
                    targetContext.NotAvailableProductSet.Detach(x);
                    Context.NotAvailableProductSet.Attach(x);
                    Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                }
            }

            // ExclusiveAvailableProducts
            foreach (var x in item.ExclusiveAvailableProducts.ToArray())
            {
                if (this.Context.TryGetObjectByKey(x.EntityKey, out key))
                {
                    ((ObjectSet<ExclusiveAvailableProduct>)this.Context.ExclusiveAvailableProductSet).ApplyCurrentValues(x);
                }
                else
                {
                    targetContext.ExclusiveAvailableProductSet.Detach(x);
                    Context.ExclusiveAvailableProductSet.Attach(x);
                    Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                }
            }

            foreach (var x in item.LocalizedProductNames.ToArray())
            {
                if (this.Context.TryGetObjectByKey(x.EntityKey, out key))
                {
                    ((ObjectSet<LocalizedProductName>)this.Context.LocalizedProductNameSet).ApplyCurrentValues(x);
                }
                else
                {
                    targetContext.LocalizedProductNameSet.Detach(x);
                    Context.LocalizedProductNameSet.Attach(x);
                    Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                }
            }

            ((ObjectSet<Product>)this.Context.Products).ApplyCurrentValues(item);
        }

        /// <summary>
        /// Builds an EntityClient connection to a SQL Server Compact file using the
        /// PVDB3Context model resources embedded in QuareTix.Contracts. The path is wrapped in quotes so
        /// paths containing spaces or semicolons stay one value.
        /// </summary>
        private void ConnectDBContext(out PVDB3Context context, string fileName)
        {
            // Only the file path varies here; for catalog.sdf the provider string becomes Data
            // Source = "catalog.sdf"; Persist Security Info = True.
            string sdfConString = string.Format
                (@"Data Source = ""{0}""; Persist Security Info = True", fileName);

            #region Set the  parameters

            var eb = new EntityConnectionStringBuilder();
            // Names the SQL Server Compact 4.0 ADO.NET provider that EntityClient uses for the
            // store connection underneath the entity model.
            eb.Provider = "System.Data.SqlServerCe.4.0";
            eb.Metadata = "res://QuareTix.Contracts/Model.DB.PVDB3.csdl|res://QuareTix.Contracts/Model.DB.PVDB3.ssdl|res://QuareTix.Contracts/Model.DB.PVDB3.msl";
            eb.ProviderConnectionString = sdfConString;

            #endregion

            // The out parameter is assigned only if construction succeeds; the caller owns the new
            // context and must dispose it, as ImportFromSdf does in its finally block.
            context = new PVDB3Context(eb.ToString());
        }

        /// <summary>
        /// Merges PV modules from the import context into Context one at a time. Modules unknown to
        /// Context are reported through the handler and moved across with their product details.
        /// Known modules get their details and scalar values refreshed and their Company and
        /// cell-type references repointed. Nothing in the loop saves; one SaveChanges at the end
        /// writes the whole batch.
        /// </summary>
        private void SaveUpdateProducts(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Products_PVModule> pvModules)
        {
            // This database-side type ID travels in ProductTypeID of each insert event raised
            // below.
            var productType = DBProductTypeInfo.PV_ModuleID;

            // pvModules is the deferred query built in ImportFromSdf, so it executes against the
            // SDF file when this loop starts; Company and PV_CellType arrive with each module
            // through Include.
            foreach (var item in pvModules)
            {
                // Existence is decided by ID alone, so a module keeps the same identity in both
                // databases.
                if (!Context.HasProduct<Products_PVModule>(item.ID))
                {
                    // Only inserts raise an event; updates of known modules are silent. The event
                    // carries the module type label, the company name and the module name, plus
                    // the module and company IDs.
                    FireCBEvent(ProductTypeInfo._PVModuleType, item.Company.Name,
                        item.Name, alsavex_UpdateEventHandler, productType, item.ID, item.Company.ID);

                    // Moving the product also moves its certificates, availability lists and
                    // localized names; see DetachUpdateAddProduct.
                    DetachUpdateAddProduct(targetContext, item);
                }
                else
                {
                    DetachUpdateAddProductTreeDetails(targetContext, item);

                    // Fetches Context's own tracked module, which ApplyCurrentValues has just
                    // updated, so its relationships can be set next.
                    Products_PVModule cpy = Context.Products.OfType<Products_PVModule>().FirstOrDefault(p => p.ID.Equals(item.ID));

                    // Relationships are repointed by assigning the imported reference keys,
                    // because the scalar copy left them untouched. The referenced company has to
                    // exist in Context, and SaveUpdateCompanies has already inserted and saved
                    // every company from the file.
                    cpy.CompanyReference.EntityKey = item.Company.EntityKey;
                    cpy.PV_CellTypeReference.EntityKey = item.PV_CellType.EntityKey;
                }

            }

            // One save per call writes every insert, value change and reference change made in the
            // loop above.
            Context.SaveChanges();
        }

        /// <summary>
        /// Merges batteries like SaveUpdateProducts, but replaces their capacity/current points
        /// instead of merging them. For a known battery the stored points are deleted and saved
        /// away first, and then the imported points are attached as new rows. Six references, from
        /// Company to BatteryNorms, are repointed after the scalar values are copied.
        /// </summary>
        private void SaveUpdateBatteries(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Products_PVBattery> batteries)
        {
            var productType = DBProductTypeInfo.PVBatterieID;

            foreach (var item in batteries)
            {
                if (!Context.HasProduct<Products_PVBattery>(item.ID))
                {
                    FireCBEvent(ProductTypeInfo._BatteriesType, item.Company.Name,
                        item.Name, alsavex_UpdateEventHandler, productType, item.ID, item.Company.ID);

                    #region Neue Batterien einfÃ¼gen

                    // For a new battery the points are moved before the product itself. Together
                    // with the entries added by DetachUpdateAddProduct, they are inserted by the
                    // save at the end of the method.
                    foreach (var x in item.BatterieCapacityCurrentPoints.ToArray())
                    {
                        targetContext.BatterieCapacityCurrentPoints.Detach(x);
                        Context.BatterieCapacityCurrentPoints.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProduct(targetContext, item);

                    #endregion
                }
                else
                {
                    #region Alte Batterien aktualisieren

                    object key = null;

                    // The tracked Context copy is looked up with the import entity's key; it comes
                    // back as object in key and is cast at each use.
                    if (Context.TryGetObjectByKey(item.EntityKey, out key))
                    {
                        // The stored points are loaded first if needed, so the delete loop sees
                        // every one of them and not only those already in memory.
                        if (!(key as Products_PVBattery).BatterieCapacityCurrentPoints.IsLoaded) (key as Products_PVBattery).BatterieCapacityCurrentPoints.Load();

                        foreach (var x in (key as Products_PVBattery).BatterieCapacityCurrentPoints.ToArray())
                        {
                            Context.DeleteObject(x);
                        }

                        // Saving here flushes the deletes, and deleted entities leave the context
                        // after a successful save. Imported points that carry the same keys can
                        // then be attached below without a key clash.
                        Context.SaveChanges();

                        // neue rein
                        foreach (var x in item.BatterieCapacityCurrentPoints.ToArray())
                        {
                            targetContext.BatterieCapacityCurrentPoints.Detach(x);
                            Context.BatterieCapacityCurrentPoints.Attach(x);
                            Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                        }
                    }

                    // Refreshes certificates, availability lists, localized names and the
                    // battery's scalar values from the imported row.
                    DetachUpdateAddProductTreeDetails(targetContext, item);

                    Products_PVBattery cpy = Context.Products.OfType<Products_PVBattery>().FirstOrDefault(p => p.ID.Equals(item.ID));

                    cpy.CompanyReference.EntityKey = item.Company.EntityKey;
                    // Each lookup reference is set by key for the same reason as the company: the
                    // scalar copy does not cover relationships.
                    cpy.BatteryApplicationsReference.EntityKey = item.BatteryApplications.EntityKey;
                    cpy.BatteryConstructionsReference.EntityKey = item.BatteryConstructions.EntityKey;
                    cpy.BatteryFenceConstructionsReference.EntityKey = item.BatteryFenceConstructions.EntityKey;
                    cpy.BatteryTypesReference.EntityKey = item.BatteryTypes.EntityKey;
                    cpy.BatteryNormsReference.EntityKey = item.BatteryNorms.EntityKey;

                    #endregion
                }

            }

            // Writes all inserted batteries, new points and changed references in one save.
            Context.SaveChanges();
        }

        /// <summary>
        /// Makes sure every company in the import file exists in Context before any product is
        /// merged. Companies missing by ID are inserted as new Company objects built from the
        /// imported values, and known ones get the imported scalar values copied on. The closing
        /// save means product references set later can point at these companies.
        /// </summary>
        private void SaveUpdateCompanies(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler)
        {
            // Materializes all companies first, so the loop works on a fixed list while it queries
            // and changes Context.
            var companyList = targetContext.CompanySet.Select(c => c).ToList();

            foreach (var item in companyList)
            {
                Guid ID = item.ID;

                if (!Context.HasCompany(item.ID))
                {
                    // For company events the company name fills the company slot and the item slot
                    // is empty. Only CompanyID is set, while product type and product IDs are
                    // Guid.Empty.
                    FireCBEvent(ProductTypeInfo._CompananyType, item.Name,
                        "", alsavex_UpdateEventHandler, Guid.Empty, Guid.Empty, item.ID);

                    // A new Company is built instead of moving the imported object, and its
                    // creator is the current environment user name rather than the imported row's
                    // creator.
                    Company company = Company.CreateCompany(item.ID, item.Name, item.UpdatedAt, item.CreatedAt, System.Environment.UserName);

                    company.Name = item.Name;
                    company.IsUserDefined = item.IsUserDefined;

                    Context.CompanySet.AddObject(company);
                }
                else
                {
                    ((ObjectSet<Company>)Context.CompanySet).ApplyCurrentValues(item);
                }
            }

            // Saved at once, so the new companies are stored before the product steps that
            // reference them.
            Context.SaveChanges();
        }

        /// <summary>
        /// Runs the SDF import in a fixed order: companies, then each product type, then utilities
        /// and states, then tariffs, and last the version row. Steps save to Context as they go and
        /// there is no enclosing transaction, so an exception partway through leaves the earlier
        /// steps stored.
        /// </summary>
        private void ImportFromSdf(string sdfFileName, bool includeUserDS, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler, 
            IDBVersionChecker iDBVersionChecker)
        {
            // sdf auf Versionstatus prÃ¼fen, Abbruch wenn nicht OK
            if ((iDBVersionChecker != null) && !iDBVersionChecker.DbHasAllowedVersion(sdfFileName))
            {
                // The check runs before the file is opened, so a file with an unaccepted version
                // is rejected with Context unchanged. When no checker is given, no version check
                // is made.
                throw new Exception(Resource.RS_FalscheDatenbankversion);    
            }

            PVDB3Context sdfContext = null;

            try
            {
                // Opens a second context on the SDF file; every query below reads from it, and
                // every write goes to Context.
                ConnectDBContext(out sdfContext, sdfFileName);

                // Companies go first, because every product branch reads or repoints Company.
                SaveUpdateCompanies(sdfContext, alsavex_UpdateEventHandler);

                #region PV-Modules

                // The returned value is compared with UpdatedAt to skip catalog rows already
                // covered. If Context's newest module is stamped T, an imported catalog module
                // stamped exactly T is skipped, and one stamped after T is read.
                var newPVModulesProductType = Context.GetNewestProductType<Products_PVModule>();

                // This is a deferred query that runs inside SaveUpdateProducts. Company and
                // PV_CellType are included because the insert path reads the company's name and
                // ID, and the update path reads both reference keys. Ordering by company name
                // makes insert events arrive grouped by company.
                var newPVModulesSDB3 =
                sdfContext.Products.OfType<Products_PVModule>()
                    .Include(p => p.Company)
                    .Include(p => p.PV_CellType)
                    .Where(p => (p.UpdatedAt > newPVModulesProductType) && (p.IsUserDefined == false))
                    .Select(p => p)
                    .OrderBy(p => p.Company.Name);

                SaveUpdateProducts(sdfContext, alsavex_UpdateEventHandler, newPVModulesSDB3);

                //-----------------------------UserDefiened------------------------

                newPVModulesSDB3 =
                sdfContext.Products.OfType<Products_PVModule>()
                    .Include(p => p.Company)
                    .Include(p => p.PV_CellType)
                    .Where(p => p.IsUserDefined == true)
                    .Select(p => p)
                    .OrderBy(p => p.Company.Name);

                // User-defined modules are read again in full with no date filter, so every one of
                // them is merged on each import.
                SaveUpdateProducts(sdfContext, alsavex_UpdateEventHandler, newPVModulesSDB3);
                #endregion

                #region Inverter-Grid-Conn

                // The cut-off variable from the module section is reused and now holds the value
                // for grid inverters.
                newPVModulesProductType = Context.GetNewestProductType<Products_PVInvGridConn>();

                // InvMPP and InvEfficiencyPoints are included so SaveUpdateInvGrids can move both
                // lists without loading them separately.
                var newInverterGridSDB3 =
                sdfContext.Products.OfType<Products_PVInvGridConn>()
                    .Include(p => p.Company)
                    .Include(p => p.InvEfficiencyPoints)
                    .Include(p => p.InvMPP)
                    .Where(p => (p.UpdatedAt > newPVModulesProductType) && (p.IsUserDefined == false))
                    .Select(p => p)
                    .OrderBy(p => p.Company.Name);

                SaveUpdateInvGrids(sdfContext, alsavex_UpdateEventHandler, newInverterGridSDB3);

                //-----------------------------UserDefiened------------------------

                newInverterGridSDB3 =
                sdfContext.Products.OfType<Products_PVInvGridConn>()
                    .Include(p => p.Company)
                    .Include(p => p.InvEfficiencyPoints)
                    .Include(p => p.InvMPP)
                    .Where(p => p.IsUserDefined == true)
                    .Select(p => p)
                    .OrderBy(p => p.Company.Name);

                SaveUpdateInvGrids(sdfContext, alsavex_UpdateEventHandler, newInverterGridSDB3);

                #endregion

                #region Batterien

                // Batteries get their own cut-off compared with UpdatedAt in the same way as
                // modules.
                var newBatteriesProductType = Context.GetNewestProductType<Products_PVBattery>();

                // Unlike modules and inverters, batteries are not ordered, so their events follow
                // no defined order. All six lookup references are included because the update path
                // reads each of their keys.
                var newBatteriesSDB3 =
                sdfContext.Products.OfType<Products_PVBattery>()
                    .Include(p => p.BatterieCapacityCurrentPoints)
                    .Include(p => p.BatteryApplications)
                    .Include(p => p.BatteryConstructions)
                    .Include(p => p.BatteryNorms)
                    .Include(p => p.BatteryTypes)
                    .Include(p => p.BatteryFenceConstructions)
                    .Include(p => p.Company)
                    .Where(p => (p.UpdatedAt > newBatteriesProductType) && (p.IsUserDefined == false))
                    .Select(p => p);

                SaveUpdateBatteries(sdfContext, alsavex_UpdateEventHandler, newBatteriesSDB3);

                //-----------------------------UserDefiened------------------------

                newBatteriesSDB3 =
                sdfContext.Products.OfType<Products_PVBattery>()
                    .Include(p => p.BatterieCapacityCurrentPoints)
                    .Include(p => p.BatteryApplications)
                    .Include(p => p.BatteryConstructions)
                    .Include(p => p.BatteryNorms)
                    .Include(p => p.BatteryTypes)
                    .Include(p => p.BatteryFenceConstructions)
                    .Include(p => p.Company)
                    .Where(p => p.IsUserDefined == true)
                    .Select(p => p);

                SaveUpdateBatteries(sdfContext, alsavex_UpdateEventHandler, newBatteriesSDB3);

                #endregion

                #region Generator

                // Generators use their own cut-off; their fuel consumption rows come along through
                // Include.
                var newGeneratorProductType = Context.GetNewestProductType<Products_Generator>();

                var newGeneratorSDB3 =
                    sdfContext.Products.OfType<Products_Generator>()
                        .Include(p => p.Fuels)
                        .Include(p => p.Company)
                        .Include(p => p.GeneratorFuelConsumptions)
                        .Where(p => (p.UpdatedAt > newGeneratorProductType) && (p.IsUserDefined == false))
                        .Select(p => p);

                SaveUpdateGenerators(sdfContext, alsavex_UpdateEventHandler, newGeneratorSDB3);

                //-----------------------------UserDefiened------------------------

                newGeneratorSDB3 =
                    sdfContext.Products.OfType<Products_Generator>()
                        .Include(p => p.Fuels)
                        .Include(p => p.Company)
                        .Include(p => p.GeneratorFuelConsumptions)
                        .Where(p => p.IsUserDefined == true)
                        .Select(p => p);

                SaveUpdateGenerators(sdfContext, alsavex_UpdateEventHandler, newGeneratorSDB3);

                #endregion

                #region Produkttypen-InvBidirectional

                // The cut-off variable is reused once more, now for bidirectional inverters.
                newPVModulesProductType = Context.GetNewestProductType<Products_PVInvBidirectional>();

                var newPVInvBidirectionalSDB3 =
                    sdfContext.Products.OfType<Products_PVInvBidirectional>()
                        .Include(p => p.InvBiDirectEfficiencyPoints)
                        .Where(p => (p.UpdatedAt > newPVModulesProductType) && (p.IsUserDefined == false))
                        .Select(p => p);

                SaveUpdateBidirectionals(sdfContext, alsavex_UpdateEventHandler, newPVInvBidirectionalSDB3);
                //-----------------------------UserDefiened------------------------

                newPVInvBidirectionalSDB3 =
                    sdfContext.Products.OfType<Products_PVInvBidirectional>()
                        .Include(p => p.InvBiDirectEfficiencyPoints)
                        .Where(p => p.IsUserDefined == true)
                        .Select(p => p);

                SaveUpdateBidirectionals(sdfContext, alsavex_UpdateEventHandler, newPVInvBidirectionalSDB3);
                #endregion

                // Utilities and states are merged before tariffs, which reference both. Neither
                // method saves, so their new rows are written by the first SaveChanges inside
                // SaveUpdateTarifs, or by SaveUpdateDBVersion when the file has no tariffs.
                SaveUpdateUtilitys(sdfContext, alsavex_UpdateEventHandler);

                SaveUpdateStates(sdfContext, alsavex_UpdateEventHandler);

                #region Tarife

                // Tariffs are read with no date or user filter, so every tariff in the file is
                // merged. The string Include reaches two levels down, to the range values under
                // each concept.
                var tarifeSDB3 = sdfContext.Tariffs
                    .Include(u => u.State)
                    .Include(u => u.Country)
                    .Include(u => u.TariffConcepts)
                    .Include(u => u.UtilityCompany)
                    .Include("TariffConcepts.TariffRangeValues")
                    .Select(p => p);

                SaveUpdateTarifs(sdfContext, alsavex_UpdateEventHandler, tarifeSDB3);

                #endregion
                
                // The version row is copied last, after every data step has saved.
                SaveUpdateDBVersion(sdfContext);
            }

            finally
            {
                // Disposing the import context releases the SDF file whether the import finished
                // or threw.
                sdfContext.Dispose();
            }

        }

        /// <summary>
        /// Gibt den Zeitpunkt der letzten DB-Ã„nderungen zurÃ¼ck
        /// </summary>
        /// <returns></returns>
        public DateTime GetLastUpdateDate()
        {
            // Reads the first version row of the target database.
            DBVersion sdfDBversion = Context.DBVersion.FirstOrDefault();
            // With no version row the current local time is returned, so callers always get a
            // date.
            return sdfDBversion != null ? sdfDBversion.UpdatedAt : DateTime.Now;
        }

        /// <summary>
        /// Merges generators like batteries: fuel consumptions of a known generator are deleted and
        /// saved away, then the imported ones are attached as new rows. Only the Company reference
        /// is repointed afterwards.
        /// </summary>
        private void SaveUpdateGenerators(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Products_Generator> generators)
        {
            var productType = DBProductTypeInfo.GeneratorID;

            foreach (var item in generators)
            {
                if (!Context.HasProduct<Products_Generator>(item.ID))
                {
                    FireCBEvent(ProductTypeInfo._GeneratorsType, item.Company.Name,
                        item.Name, alsavex_UpdateEventHandler, productType, item.ID, item.Company.ID);

                    // A new generator brings its fuel consumptions along; they are moved before
                    // the product and inserted by the final save.
                    foreach (var x in item.GeneratorFuelConsumptions.ToArray())
                    {
                        targetContext.GeneratorFuelConsumptions.Detach(x);
                        Context.GeneratorFuelConsumptions.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProduct(targetContext, item);
                }
                else
                {
                    // ProductFuelConsumptions - Alte lÃ¶schen
                    object key = null;

                    if (Context.TryGetObjectByKey(item.EntityKey, out key))
                    {
                        // Loads the stored consumptions if needed, so none are missed by the
                        // delete loop.
                        if (!(key as Products_Generator).GeneratorFuelConsumptions.IsLoaded) (key as Products_Generator).GeneratorFuelConsumptions.Load();

                        foreach (var x in (key as Products_Generator).GeneratorFuelConsumptions.ToArray())
                        {
                            Context.DeleteObject(x);
                        }

                        // Flushes the deletes so the deleted rows leave the context before
                        // imported rows, possibly with the same keys, are attached.
                        Context.SaveChanges();
                    }

                    // ProductFuelConsumptions - Neue rein
                    foreach (var x in item.GeneratorFuelConsumptions.ToArray())
                    {
                        targetContext.GeneratorFuelConsumptions.Detach(x);
                        Context.GeneratorFuelConsumptions.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    // Refreshes certificates, availability lists, localized names and scalar
                    // values from the imported generator.
                    DetachUpdateAddProductTreeDetails(targetContext, item);

                    Products_Generator cpy = Context.Products.OfType<Products_Generator>()
                        .FirstOrDefault(p => p.ID.Equals(item.ID));

                    cpy.CompanyReference.EntityKey = item.Company.EntityKey;
                }
            }

            // A single save writes every generator change made in this call.
            Context.SaveChanges();
        }

        /// <summary>
        /// Merges bidirectional inverters by the same delete-then-reattach scheme, applied to their
        /// efficiency points; Company is the only reference repointed.
        /// </summary>
        private void SaveUpdateBidirectionals(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Products_PVInvBidirectional> invBidirectionals)
        {
            var productType = DBProductTypeInfo.PVInvBidirectionalID;

            foreach (var item in invBidirectionals)
            {
                if (!Context.HasProduct<Products_PVInvBidirectional>(item.ID))
                {
                    // Inserts of this type are reported under the battery-inverter label.
                    FireCBEvent(ProductTypeInfo._BatterieInverter, item.Company.Name,
                        item.Name, alsavex_UpdateEventHandler, productType, item.ID, item.Company.ID);

                    foreach (var x in item.InvBiDirectEfficiencyPoints.ToArray())
                    {
                        targetContext.InvBiDirectEfficiencyPoints.Detach(x);
                        Context.InvBiDirectEfficiencyPoints.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProduct(targetContext, item);
                }
                else
                {
                    // InvBiDirectEfficiencyPoints - Alte lÃ¶schen
                    object key = null;

                    if (Context.TryGetObjectByKey(item.EntityKey, out key))
                    {
                        if (!(key as Products_PVInvBidirectional).InvBiDirectEfficiencyPoints.IsLoaded) (key as Products_PVInvBidirectional).InvBiDirectEfficiencyPoints.Load();

                        foreach (var x in (key as Products_PVInvBidirectional).InvBiDirectEfficiencyPoints.ToArray())
                        {
                            Context.DeleteObject(x);
                        }

                        // Flushes the deleted efficiency points before the imported ones are
                        // attached.
                        Context.SaveChanges();
                    }

                    // InvBiDirectEfficiencyPoints - Neue rein
                    foreach (var x in item.InvBiDirectEfficiencyPoints.ToArray())
                    {
                        targetContext.InvBiDirectEfficiencyPoints.Detach(x);
                        Context.InvBiDirectEfficiencyPoints.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProductTreeDetails(targetContext, item);

                    Products_PVInvBidirectional cpy = Context.Products.OfType<Products_PVInvBidirectional>()
                        .FirstOrDefault(p => p.ID.Equals(item.ID));

                    cpy.CompanyReference.EntityKey = item.Company.EntityKey;
                }
            }

            // One save writes every bidirectional inverter change from this call.
            Context.SaveChanges();
        }

        /// <summary>
        /// Merges grid-connected inverters, which carry two child lists, MPP data and efficiency
        /// points. Both lists are moved for new inverters, and both are deleted and replaced for
        /// known ones.
        /// </summary>
        private void SaveUpdateInvGrids(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Products_PVInvGridConn> invGrids)
        {
            var productType = DBProductTypeInfo.InvGridConID;

            foreach (var item in invGrids)
            {
                if (!Context.HasProduct<Products_PVInvGridConn>(item.ID))
                {
                    FireCBEvent(ProductTypeInfo._InverterType, item.Company.Name,
                        item.Name, alsavex_UpdateEventHandler, productType, item.ID, item.Company.ID);

                    foreach (var x in item.InvMPP.ToArray())
                    {
                        targetContext.InvMPPs.Detach(x);
                        Context.InvMPPs.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    foreach (var x in item.InvEfficiencyPoints.ToArray())
                    {
                        targetContext.InvEfficiencyPointSet.Detach(x);
                        Context.InvEfficiencyPointSet.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProduct(targetContext, item);
                }
                else
                {
                    // InvMPP & InvEfficiencyPoints - Alte löschen
                    object key = null;

                    if (Context.TryGetObjectByKey(item.EntityKey, out key))
                    {
                        // Both stored lists are loaded if needed before deleting, so no old row
                        // survives next to the imported ones.
                        if (!(key as Products_PVInvGridConn).InvMPP.IsLoaded) (key as Products_PVInvGridConn).InvMPP.Load();

                        foreach (var x in (key as Products_PVInvGridConn).InvMPP.ToArray())
                        {
                            Context.DeleteObject(x);
                        }

                        if (!(key as Products_PVInvGridConn).InvEfficiencyPoints.IsLoaded) (key as Products_PVInvGridConn).InvEfficiencyPoints.Load();

                        foreach (var x in (key as Products_PVInvGridConn).InvEfficiencyPoints.ToArray())
                        {
                            Context.DeleteObject(x);
                        }

                        // Both sets of deletions are flushed in one save before any imported MPP
                        // or efficiency point is attached.
                        Context.SaveChanges();
                    }

                    // InvMPP & InvEfficiencyPoints - Neue rein
                    foreach (var x in item.InvMPP.ToArray())
                    {
                        targetContext.InvMPPs.Detach(x);
                        Context.InvMPPs.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    foreach (var x in item.InvEfficiencyPoints.ToArray())
                    {
                        targetContext.InvEfficiencyPointSet.Detach(x);
                        Context.InvEfficiencyPointSet.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    DetachUpdateAddProductTreeDetails(targetContext, item);

                    Products_PVInvGridConn cpy = Context.Products.OfType<Products_PVInvGridConn>()
                        .FirstOrDefault(p => p.ID.Equals(item.ID));

                    cpy.CompanyReference.EntityKey = item.Company.EntityKey;
                }
            }
            // One save writes every inverter change from this call.
            Context.SaveChanges();
        }

        /// <summary>
        /// Moves a product missing from Context out of the import context and into Context as Added
        /// entries, together with its certificates, availability lists and localized names. The
        /// caller's next SaveChanges inserts them. Children are moved first, and the product last.
        /// </summary>
        private void DetachUpdateAddProduct(PVDB3Context targetContext, Product item)
        {
            // Loads run only for collections not already filled, for example by an Include in the
            // import query, which avoids a second query for the same rows.
            if (!item.ExclusiveAvailableProducts.IsLoaded) item.ExclusiveAvailableProducts.Load();
            if (!item.ProductCertificates.IsLoaded) item.ProductCertificates.Load();
            if (!item.NotAvailableProducts.IsLoaded) item.NotAvailableProducts.Load();
            if (!item.LocalizedProductNames.IsLoaded) item.LocalizedProductNames.Load();

            foreach (var x in item.ProductCertificates.ToArray())
            {
                targetContext.ProductCertificateSet.Detach(x);
                Context.ProductCertificateSet.Attach(x);
                Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
            }

            foreach (var x in item.ExclusiveAvailableProducts.ToArray())
            {
                targetContext.ExclusiveAvailableProductSet.Detach(x);
                Context.ExclusiveAvailableProductSet.Attach(x);
                Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
            }

            foreach (var x in item.LocalizedProductNames.ToArray())
            {
                targetContext.LocalizedProductNameSet.Detach(x);
                Context.LocalizedProductNameSet.Attach(x);
                Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
            }

            foreach (var x in item.NotAvailableProducts.ToArray())
            {
                targetContext.NotAvailableProductSet.Detach(x);
                Context.NotAvailableProductSet.Attach(x);
                Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
            }

            // The product is detached only after every child list has been read through it and
            // moved.
            targetContext.Products.Detach(item);

            Context.Products.Attach(item);

            // Marking it Added makes SaveChanges issue an insert that uses the imported key, so
            // the product keeps the same ID in both databases.
            Context.ObjectStateManager.ChangeObjectState(item, System.Data.EntityState.Added);
        }

        /// <summary>
        /// Merges the import file's states by ID in the same way as companies, using a direct
        /// lookup in Context. This method does not save; see the call order in ImportFromSdf.
        /// </summary>
        private void SaveUpdateStates(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler)
        {
            var states = targetContext.States.Select(c => c).ToList();

            foreach (var item in states)
            {
                Guid ID = item.ID;

                // Queries Context by ID; null means the state is new to the target database.
                State currentState = Context.States.Where(p => p.ID.Equals(item.ID)).FirstOrDefault();

                if (currentState == null)
                {
                    // State inserts are reported with the company type label, the state name in
                    // the company slot, and only the state ID.
                    FireCBEvent(ProductTypeInfo._CompananyType, item.Name,
                        "", alsavex_UpdateEventHandler, Guid.Empty, Guid.Empty, item.ID);

                    ID = item.ID;

                    // A new State is built from the imported values instead of moving the imported
                    // object, and the creator is set to the current environment user name.
                    State state = State.CreateState(item.ID, item.CountryID, item.Name, item.CreatedAt, item.UpdatedAt);

                    state.Name = item.Name;
                    state.CreatedBy = System.Environment.UserName;
                    state.IsUserDefined = item.IsUserDefined;

                    Context.States.AddObject(state);
                }
                else
                {
                    ((ObjectSet<State>)Context.States).ApplyCurrentValues(item);
                }
            }
        }

        /// <summary>
        /// Copies MinorVersion, Version and UpdatedAt from the first version row of the import file
        /// onto Context's first version row, then saves. Both databases must contain such a row.
        /// Afterwards GetLastUpdateDate reports the imported UpdatedAt.
        /// </summary>
        private void SaveUpdateDBVersion(PVDB3Context targetContext)
        {
            DBVersion sdfDBversion = targetContext.DBVersion.FirstOrDefault();

            DBVersion sdbDBVersion = Context.DBVersion.FirstOrDefault();
            sdbDBVersion.MinorVersion = sdfDBversion.MinorVersion;
            sdbDBVersion.UpdatedAt = sdfDBversion.UpdatedAt;
            sdbDBVersion.Version = sdfDBversion.Version;
            Context.SaveChanges();
        }

        /// <summary>
        /// Merges each given tariff and saves once per tariff. A new tariff is moved over with its
        /// concepts and their range values. For a known tariff the stored concepts and range values
        /// are deleted and saved away, and the imported ones are attached as new rows. The scalar
        /// values are copied, and the State, Country and utility references are repointed.
        /// </summary>
        private void SaveUpdateTarifs(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IEnumerable<Tariff> tariffs)
        {
            Tariff currentTariff;

            //Schleife Ã¼ber alle Tarife im Import Kontext (targetContext = sdfContext)
            foreach (var t in tariffs)
            {
                // Context's copy is loaded with the same includes as the import query, which puts
                // its concepts and their range values in memory for the delete loop below.
                currentTariff = Context.Tariffs
                    .Include(u => u.State)
                    .Include(u => u.Country)
                    .Include(u => u.TariffConcepts)
                    .Include(u => u.UtilityCompany)
                    .Include("TariffConcepts.TariffRangeValues")
                    .Where(p => p.ID.Equals(t.ID))
                    .FirstOrDefault();

                if (currentTariff == null)
                {
                    // Tarif ist im aktuellen Context in der Datenbank noch nicht vorhanden => neuer Tarif
                    var TariffTypeID = (t.IsDemandTariff.Value ? DBProductTypeInfo.DemandTariffID : DBProductTypeInfo.ProductionTariffID);

                    // The event type ID comes from IsDemandTariff, chosen just above: true gives
                    // the demand ID and false the production ID, and a null flag throws at .Value.
                    // The state name fills the company slot, and CompanyID stays Guid.Empty.
                    FireCBEvent(ProductTypeInfo._Tarif, t.State.Name,
                        t.Name, alsavex_UpdateEventHandler, TariffTypeID, t.ID, Guid.Empty);

                    // Schleif Ã¼ber alle Consept Objekte im aktuellen Import Tarif
                    foreach (var x in t.TariffConcepts.ToArray())
                    {
                        //Schleife Ã¼ber alle TariefRangeValue Objekte im aktuellen Import Tarif
                        foreach (var x2 in x.TariffRangeValues.ToArray())
                        {
                            // AuflÃ¶en der Import Verbindung im Context und Hinzufegen der Objekte als neue Objekte zum aktuellen Context
                            targetContext.TariffRangeValues.Detach(x2);
                            // Range values move before their concept, and concepts before the
                            // tariff, so the whole tree is tracked by Context by the time the
                            // tariff is marked Added.
                            Context.TariffRangeValues.Attach(x2);
                            Context.ObjectStateManager.ChangeObjectState(x2, System.Data.EntityState.Added);
                        }

                        // AuflÃ¶en der Import Verbindung im Context und Hinzufegen der Objekte als neue Objekte zum aktuellen Context
                        targetContext.TariffConcepts.Detach(x);
                        Context.TariffConcepts.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    // AuflÃ¶en der Import Verbindung im Context und Hinzufegen der Objekte als neue Objekte zum aktuellen Context
                    targetContext.Tariffs.Detach(t);
                    Context.Tariffs.Attach(t);
                    Context.ObjectStateManager.ChangeObjectState(t, System.Data.EntityState.Added);
                }
                else
                {
                    // Tarif ist im aktuellen Context in der Datenbank schon vorhanden => Update Tarif

                    if (!currentTariff.TariffConcepts.IsLoaded) currentTariff.TariffConcepts.Load();

                    foreach (var x in currentTariff.TariffConcepts.ToArray())
                    {
                        TariffConcept currentcontenanzierungsversion = x as TariffConcept;

                        foreach (var x2 in currentcontenanzierungsversion.TariffRangeValues.ToArray())
                        {
                            TariffRangeValue currentrangeValue = x2 as TariffRangeValue;

                            // Range values are deleted before their concept. The save right after
                            // the loop flushes both, so the imported rows can be attached without
                            // key clashes.
                            Context.DeleteObject(currentrangeValue);
                        }
                        Context.DeleteObject(currentcontenanzierungsversion);
                    }
                    Context.SaveChanges();

                    foreach (var x in t.TariffConcepts.ToArray())
                    {
                        // Schleif Ã¼ber alle Consept Objekte im aktuellen Import Tarif
                        foreach (var x2 in x.TariffRangeValues.ToArray())
                        {
                            // Schleif Ã¼ber alle TariefRangeValue Objekte im aktuellen Import Tarif
                            // AuflÃ¶en der Import Verbindung im Context und Hinzufegen der Objekte als neue Objekte zum aktuellen Context
                            targetContext.TariffRangeValues.Detach(x2);
                            Context.TariffRangeValues.Attach(x2);
                            Context.ObjectStateManager.ChangeObjectState(x2, System.Data.EntityState.Added);
                        }

                        // AuflÃ¶en der Import Verbindung im Context und Hinzufegen der Objekte als neue Objekte zum aktuellen Context
                        targetContext.TariffConcepts.Detach(x);
                        Context.TariffConcepts.Attach(x);
                        Context.ObjectStateManager.ChangeObjectState(x, System.Data.EntityState.Added);
                    }

                    ((ObjectSet<Tariff>)Context.Tariffs).ApplyCurrentValues(t);

                    // The references are set by key because ApplyCurrentValues just above copied
                    // scalar values only.
                    currentTariff.StateReference.EntityKey = t.StateReference.EntityKey;
                    currentTariff.CountryReference.EntityKey = t.CountryReference.EntityKey;
                    currentTariff.UtilityCompanyReference.EntityKey = t.UtilityCompany.EntityKey;
                }

                // Saving inside the loop stores each tariff before the next one is merged, and it
                // also writes any utilities and states added earlier.
                Context.SaveChanges();
            }
        }

        /// <summary>
        /// Feuert Ã–kobilanz-Ereignis "UpdateEventArgs" mit aktuellen Daten zum in DB geschriebenen Element.
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="companyName"></param>
        /// <param name="productTypesName"></param>
        /// <param name="fireCBEvent"></param>
        private void FireCBEvent(string productTypesName, string companyName, string itemName,
            ALSAVEX_UpdateEventHandler fireCBEvent, Guid productTypeID, Guid productID, Guid companyID)
        {
            // With no handler the method returns at once, so a null handler is accepted on every
            // import path.
            if (fireCBEvent == null)
            {
                return;
            }

            // Messages keep a fixed order: type label, then company name, then item name.
            var messages = new List<string>();
            messages.Add(productTypesName);
            messages.Add(companyName);
            messages.Add(itemName);

            var updateArgs = new ALSAVEX_UpdateEventArgs
            {
                CompanyID = companyID,
                ProductID = productID,
                ProductTypeID = productTypeID,
                Messages = messages
            };

            // The adapter passes itself as sender.
            fireCBEvent(this, updateArgs);
        }

        /// <summary>
        /// Merges utility companies by ID like companies and states: missing ones are inserted as
        /// new objects built from the imported values, and known ones get the scalar values copied
        /// on. Nothing is saved here.
        /// </summary>
        private void SaveUpdateUtilitys(PVDB3Context targetContext, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler)
        {
            var utilitys = targetContext.UtilityCompanies.Select(c => c).ToList();

            foreach (var item in utilitys)
            {
                Guid ID = item.ID;
                // A null result means the utility is new to Context.
                if (Context.UtilityCompanies.FirstOrDefault(u => u.ID.Equals(item.ID)) == null)
                {
                    // Utility events carry the utility type ID and the utility's own ID; the
                    // product ID is Guid.Empty.
                    FireCBEvent(ProductTypeInfo._Evu, item.Name,
                        "", alsavex_UpdateEventHandler, DBProductTypeInfo.UtilityCompanyID, Guid.Empty, item.ID);

                    // The creator is replaced by the current environment user name on the next
                    // line, not copied from the import file.
                    UtilityCompany u = UtilityCompany.CreateUtilityCompany(item.ID, item.CountryID, item.Name, item.UpdatedAt, item.CreatedAt);
                    u.Name = item.Name;
                    u.CreatedBy = System.Environment.UserName;

                    u.IsUserDefined = item.IsUserDefined;

                    Context.UtilityCompanies.AddObject(u);
                }
                else
                {
                    ((ObjectSet<UtilityCompany>)Context.UtilityCompanies).ApplyCurrentValues(item);
                }
            }
        }

        /// <summary>
        /// Builds the same EntityClient connection as ConnectDBContext but returns it as a string.
        /// It is static and needs neither an instance nor a Context, and its provider string
        /// differs only in having no spaces around the equals signs.
        /// </summary>
        public static string GetConnectionStringSdf(string sdfFileName)
        {
            string conString = string.Format(@"Data Source=""{0}""; Persist Security Info=True", sdfFileName);

            var eb = new EntityConnectionStringBuilder();
            eb.Provider = "System.Data.SqlServerCe.4.0";
            eb.Metadata = "res://QuareTix.Contracts/Model.DB.PVDB3.csdl|res://QuareTix.Contracts/Model.DB.PVDB3.ssdl|res://QuareTix.Contracts/Model.DB.PVDB3.msl";
            eb.ProviderConnectionString = conString;

            return eb.ToString();
        }
    }
}
