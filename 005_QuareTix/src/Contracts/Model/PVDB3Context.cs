/*
 * An Entity Framework ObjectContext over the PVDB3Context container. It exposes the product
 * database's entity sets, builds new products, companies and tariffs, answers existence and
 * newest-change queries, and implements the commit and rollback contract of IMainModuleContext and
 * IContext. Each entity set is created on first access and reused for the life of the context. The
 * New… methods and NewProductFromTemplate add what they build to a set, so it reaches the database
 * only when SaveChanges runs, directly or through Commit or CommitAndRefreshChanges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using QuareTix.Common;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.Contracts.Infrastructure;
using QuareTix.DB;

namespace QuareTix.Contracts.Model
{
    /// <summary>
    /// The product database (entity container PVDB3Context of the model Model.DB.PVDB3): products,
    /// companies, countries, states, utilities and tariffs. Changes stay pending until SaveChanges.
    /// </summary>
    public class PVDB3Context : ObjectContext, IMainModuleContext, IContext
    {
        /// <summary>
        /// The second base argument names the default entity container, which lets the string
        /// entity set names below resolve. Lazy loading is switched on, so navigation properties
        /// load from the store on first access; NewProductFromTemplate still loads collections
        /// explicitly.
        /// </summary>
        public PVDB3Context(string nameOrConnectionString)
            : base(nameOrConnectionString, "PVDB3Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public PVDB3Context(EntityConnection connection)
            : base(connection, "PVDB3Context")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region Entity sets

        /// <summary>
        /// Each set is created once per context on first access and cached. The string must be the
        /// entity set's name in the container. The other sets below use the same pattern.
        /// </summary>
        public ObjectSet<Product> Products { get { return _products ?? (_products = CreateObjectSet<Product>("Products")); } }
        private ObjectSet<Product> _products;

        public ObjectSet<Company> CompanySet { get { return _companySet ?? (_companySet = CreateObjectSet<Company>("CompanySet")); } }
        private ObjectSet<Company> _companySet;

        public ObjectSet<Country> CountrySet { get { return _countrySet ?? (_countrySet = CreateObjectSet<Country>("CountrySet")); } }
        private ObjectSet<Country> _countrySet;

        public ObjectSet<State> States { get { return _states ?? (_states = CreateObjectSet<State>("States")); } }
        private ObjectSet<State> _states;

        public ObjectSet<UtilityCompany> UtilityCompanies { get { return _utilityCompanies ?? (_utilityCompanies = CreateObjectSet<UtilityCompany>("UtilityCompanies")); } }
        private ObjectSet<UtilityCompany> _utilityCompanies;

        public ObjectSet<Tariff> Tariffs { get { return _tariffs ?? (_tariffs = CreateObjectSet<Tariff>("Tariffs")); } }
        private ObjectSet<Tariff> _tariffs;

        public ObjectSet<TariffConcept> TariffConcepts { get { return _tariffConcepts ?? (_tariffConcepts = CreateObjectSet<TariffConcept>("TariffConcepts")); } }
        private ObjectSet<TariffConcept> _tariffConcepts;

        public ObjectSet<TariffRangeValue> TariffRangeValues { get { return _tariffRangeValues ?? (_tariffRangeValues = CreateObjectSet<TariffRangeValue>("TariffRangeValues")); } }
        private ObjectSet<TariffRangeValue> _tariffRangeValues;

        public ObjectSet<LocalizedProductName> LocalizedProductNameSet { get { return _localizedProductNameSet ?? (_localizedProductNameSet = CreateObjectSet<LocalizedProductName>("LocalizedProductNameSet")); } }
        private ObjectSet<LocalizedProductName> _localizedProductNameSet;

        public ObjectSet<ProductCertificate> ProductCertificateSet { get { return _productCertificateSet ?? (_productCertificateSet = CreateObjectSet<ProductCertificate>("ProductCertificateSet")); } }
        private ObjectSet<ProductCertificate> _productCertificateSet;

        public ObjectSet<Certificate> CertificateSet { get { return _certificateSet ?? (_certificateSet = CreateObjectSet<Certificate>("CertificateSet")); } }
        private ObjectSet<Certificate> _certificateSet;

        public ObjectSet<NotAvailableProduct> NotAvailableProductSet { get { return _notAvailableProductSet ?? (_notAvailableProductSet = CreateObjectSet<NotAvailableProduct>("NotAvailableProductSet")); } }
        private ObjectSet<NotAvailableProduct> _notAvailableProductSet;

        public ObjectSet<ExclusiveAvailableProduct> ExclusiveAvailableProductSet { get { return _exclusiveAvailableProductSet ?? (_exclusiveAvailableProductSet = CreateObjectSet<ExclusiveAvailableProduct>("ExclusiveAvailableProductSet")); } }
        private ObjectSet<ExclusiveAvailableProduct> _exclusiveAvailableProductSet;

        public ObjectSet<BatterieCapacityCurrentPoints> BatterieCapacityCurrentPoints { get { return _batterieCapacityCurrentPoints ?? (_batterieCapacityCurrentPoints = CreateObjectSet<BatterieCapacityCurrentPoints>("BatterieCapacityCurrentPoints")); } }
        private ObjectSet<BatterieCapacityCurrentPoints> _batterieCapacityCurrentPoints;

        public ObjectSet<GeneratorFuelConsumptions> GeneratorFuelConsumptions { get { return _generatorFuelConsumptions ?? (_generatorFuelConsumptions = CreateObjectSet<GeneratorFuelConsumptions>("GeneratorFuelConsumptions")); } }
        private ObjectSet<GeneratorFuelConsumptions> _generatorFuelConsumptions;

        public ObjectSet<InvBiDirectEfficiencyPoints> InvBiDirectEfficiencyPoints { get { return _invBiDirectEfficiencyPoints ?? (_invBiDirectEfficiencyPoints = CreateObjectSet<InvBiDirectEfficiencyPoints>("InvBiDirectEfficiencyPoints")); } }
        private ObjectSet<InvBiDirectEfficiencyPoints> _invBiDirectEfficiencyPoints;

        public ObjectSet<InvMPP> InvMPPs { get { return _invMPPs ?? (_invMPPs = CreateObjectSet<InvMPP>("InvMPPs")); } }
        private ObjectSet<InvMPP> _invMPPs;

        public ObjectSet<InvEfficiencyPoint> InvEfficiencyPointSet { get { return _invEfficiencyPointSet ?? (_invEfficiencyPointSet = CreateObjectSet<InvEfficiencyPoint>("InvEfficiencyPointSet")); } }
        private ObjectSet<InvEfficiencyPoint> _invEfficiencyPointSet;

        public ObjectSet<DBVersion> DBVersion { get { return _dbVersion ?? (_dbVersion = CreateObjectSet<DBVersion>("DBVersion")); } }
        private ObjectSet<DBVersion> _dbVersion;

        public ObjectSet<PV_CellType> PV_CellTypeSet { get { return _pvCellTypeSet ?? (_pvCellTypeSet = CreateObjectSet<PV_CellType>("PV_CellTypeSet")); } }
        private ObjectSet<PV_CellType> _pvCellTypeSet;

        #endregion

        #region AddTo…

        /// <summary>
        /// The AddTo… methods only queue the entity as Added; nothing is written until SaveChanges.
        /// </summary>
        public void AddToProducts(Product product)
        {
            Products.AddObject(product);
        }

        public void AddToCompanySet(Company company)
        {
            CompanySet.AddObject(company);
        }

        public void AddToInvMPPs(InvMPP invMPP)
        {
            InvMPPs.AddObject(invMPP);
        }

        #endregion

        #region New… (each new entity is added to the context and stored by the next SaveChanges)

        public Company NewCompany(Guid id)
        {
            // A company starts with an empty name, both timestamps set to now and the creator set
            // to the current Windows user name.
            var company = Company.CreateCompany(id, string.Empty, DateTime.Now, DateTime.Now, Environment.UserName);
            CompanySet.AddObject(company);
            return company;
        }

        public Products_PVModule NewPvModule(Guid id)
        {
            // The new product gets an empty name and two identical timestamps, and is tied to its
            // product type by a fixed ID in NewProduct.
            return NewProduct(Products_PVModule.CreateProducts_PVModule(id, string.Empty, DateTime.Now, DateTime.Now), DBProductTypeInfo.PV_ModuleID);
        }

        public Products_PVInvGridConn NewPV_InvGridConn(Guid id)
        {
            return NewProduct(Products_PVInvGridConn.CreateProducts_PVInvGridConn(id, string.Empty, DateTime.Now, DateTime.Now), DBProductTypeInfo.InvGridConID);
        }

        private T NewProduct<T>(T product, Guid productTypeId) where T : Product
        {
            product.CreatedBy = Environment.UserName;
            // Setting only the EntityKey points the reference at the product type row without
            // loading it, so no query is made here.
            product.ProductTypeReference.EntityKey = new EntityKey("PVDB3Context.ProductTypeSet", "ID", productTypeId);
            Products.AddObject(product);
            return product;
        }

        /// <summary>
        /// The prototype row of each product type (DBQuareTixDefaults), which a new product is
        /// copied from.
        /// </summary>
        private static readonly Dictionary<Type, Guid> Templates = new Dictionary<Type, Guid>
        {
            { typeof(Products_PVModule), DBQuareTixDefaults.PvModule },
            { typeof(Products_PVInvGridConn), DBQuareTixDefaults.InvGridCon },
            { typeof(Products_PVInvBidirectional), DBQuareTixDefaults.BatInv },
            { typeof(Products_PVBattery), DBQuareTixDefaults.Bat },
            { typeof(Products_Generator), DBQuareTixDefaults.Generator },
        };

        /// <summary>
        /// A new product with the values and references of the type's prototype, under a new ID.
        /// </summary>
        public TEntity NewProductFromTemplate<TEntity>() where TEntity : Product, new()
        {
            // The dictionary lookup throws KeyNotFoundException for any product class not listed
            // in Templates.
            Guid templateId = Templates[typeof(TEntity)];
            // This queries the store, and First throws InvalidOperationException when the
            // prototype row is missing.
            TEntity template = Products.OfType<TEntity>().First(p => p.ID == templateId);
            var product = new TEntity();
            // Scalar values, including the prototype's ID and dates, are copied first and
            // overwritten below. References are shared by copying only their keys, so the new
            // product points at the same type, company and other rows as the prototype.
            foreach (var property in typeof(TEntity).GetProperties())
            {
                if (property.IsDefined(typeof(EdmScalarPropertyAttribute), true))
                    property.SetValue(product, property.GetValue(template, null), null);
                else if (typeof(EntityReference).IsAssignableFrom(property.PropertyType))
                    ((EntityReference)property.GetValue(product, null)).EntityKey = ((EntityReference)property.GetValue(template, null)).EntityKey;
            }
            // A fresh key is needed because the copied prototype ID would clash with the existing
            // row when the product is added.
            product.ID = Guid.NewGuid();
            // Both dates get the same moment, so a new product's CreatedAt equals its UpdatedAt.
            product.CreatedAt = product.UpdatedAt = DateTime.Now;
            product.CreatedBy = Environment.UserName;
            // The prototype's detail rows (curves, MPP trackers) are copied too, under new IDs.
            foreach (var property in typeof(TEntity).GetProperties().Where(p => p.DeclaringType == typeof(TEntity) && p.PropertyType.IsGenericType
                && p.PropertyType.GetGenericTypeDefinition() == typeof(EntityCollection<>)))
            {
                // Only collections declared on TEntity itself are copied; collections inherited
                // from Product are not. An unloaded collection is loaded first, or the copy would
                // miss rows.
                var source = (RelatedEnd)property.GetValue(template, null);
                if (!source.IsLoaded) source.Load();
                var target = property.GetValue(product, null);
                // ToList takes a snapshot, so reading the prototype's rows is not disturbed while
                // copies are added to the new product.
                foreach (EntityObject row in ((System.Collections.IEnumerable)source).Cast<EntityObject>().ToList())
                {
                    var copy = (EntityObject)Activator.CreateInstance(row.GetType());
                    foreach (var field in row.GetType().GetProperties().Where(f => f.IsDefined(typeof(EdmScalarPropertyAttribute), true)))
                        field.SetValue(copy, field.Name == "ID" ? Guid.NewGuid() : field.Name == "ProductID" ? (object)product.ID : field.GetValue(row, null), null);
                    // Add is called through reflection because the collection's element type
                    // differs for each property.
                    property.PropertyType.GetMethod("Add").Invoke(target, new object[] { copy });
                }
            }
            // Adding the product also adds the copied detail rows reachable from it, so all are
            // inserted by one SaveChanges.
            Products.AddObject(product);
            return product;
        }

        public Tariff NewDemandTarif(Guid id)
        {
            // The tariff is added to the context inside NewTariff, so concepts added to its
            // collection below are tracked as new too.
            var tariff = NewTariff(id, true);
            // The demand tariff keeps one price per concept (base, demand and energy tariff),
            // each in its first range value.
            foreach (int concept in new[] { 0, 1, 2 })
            {
                var tariffConcept = TariffConcept.CreateTariffConcept(Guid.NewGuid(), id, concept);
                // Concepts 0 and 1 are priced per month and concept 2 per year. For example, the
                // three concepts get Month, Month and Year.
                tariffConcept.TariffUnit = concept == 2 ? "Year" : "Month";
                tariffConcept.TariffRangeValues.Add(TariffRangeValue.CreateTariffRangeValue(Guid.NewGuid()));
                tariff.TariffConcepts.Add(tariffConcept);
            }
            return tariff;
        }

        public Tariff NewProductionTarif(Guid id)
        {
            return NewTariff(id, false);
        }

        private Tariff NewTariff(Guid id, bool isDemandTariff)
        {
            // A user-defined tariff starts available and is marked as demand or production by the
            // flag. It is queued for insert right away.
            var tariff = Tariff.CreateTariff(id, Guid.Empty, DateTime.Now, DateTime.Now, 0);
            tariff.IsDemandTariff = isDemandTariff;
            tariff.IsAvailable = true;
            tariff.IsUserDefined = true;
            tariff.CreatedBy = Environment.UserName;
            Tariffs.AddObject(tariff);
            return tariff;
        }

        #endregion

        #region Has…, GetNewest…

        /// <summary>
        /// Whether the product is stored; a stored product is then tracked by the context (as
        /// EntitiesAdapter's ApplyCurrentValues needs).
        /// </summary>
        public bool HasProduct<T>(Guid id) where T : Product
        {
            // The check runs a store query and matches the ID within subtype T only. A product
            // with that ID but of another subtype yields false.
            return Products.OfType<T>().FirstOrDefault(p => p.ID == id) != null;
        }

        public bool HasCompany(Guid id)
        {
            return CompanySet.FirstOrDefault(c => c.ID == id) != null;
        }

        /// <summary>
        /// The newest change date of the catalogue products (not user-defined) of type T;
        /// DateTime.MinValue when there are none.
        /// </summary>
        public DateTime GetNewestProductType<T>() where T : Product
        {
            // Rows whose IsUserDefined is not true count as catalogue products. When none match,
            // FirstOrDefault returns default(DateTime), which is DateTime.MinValue.
            return Products.OfType<T>().Where(p => p.IsUserDefined != true)
                .OrderByDescending(p => p.UpdatedAt).Select(p => p.UpdatedAt).FirstOrDefault();
        }

        public DateTime GetNewestCompanyDate()
        {
            // This returns the newest company change time, or DateTime.MinValue when the set is
            // empty.
            return CompanySet.OrderByDescending(c => c.UpdatedAt).Select(c => c.UpdatedAt).FirstOrDefault();
        }

        /// <summary>The newest change date of all products.</summary>
        public DateTime GetNewestEntry()
        {
            // Unlike GetNewestProductType, this counts every product, user-defined ones included.
            return Products.OrderByDescending(p => p.UpdatedAt).Select(p => p.UpdatedAt).FirstOrDefault();
        }

        #endregion

        #region IMainModuleContext, IQueryableContext, IContext

        /// <summary>
        /// These explicit interface members return the same cached sets as the public properties,
        /// so changes through either path share one tracker.
        /// </summary>
        IObjectSet<Product> IMainModuleContext.Products { get { return Products; } }

        IObjectSet<Country> IMainModuleContext.CountrySet { get { return CountrySet; } }

        IObjectSet<Tariff> IMainModuleContext.Tariffs { get { return Tariffs; } }

        IObjectSet<TEntity> IQueryableContext.CreateObjectSet<TEntity>()
        {
            // Without a set name, the entity set is resolved from the type alone. This works only
            // for types with a single entity set in the container.
            return CreateObjectSet<TEntity>();
        }

        public void Commit()
        {
            // Commit simply calls SaveChanges, which writes all pending inserts, updates and
            // deletes and then accepts them.
            SaveChanges();
        }

        public void CommitAndRefreshChanges()
        {
            SaveChanges();
            // After the save, each tracked entity is reloaded with store values winning, so values
            // set by the database come back. The null filter skips relationship entries, which
            // carry no entity.
            Refresh(RefreshMode.StoreWins, ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged).Where(e => e.Entity != null).Select(e => e.Entity));
        }

        /// <summary>
        /// Drops the pending changes: new entities are detached, changed and deleted ones get
        /// their stored values back.
        /// </summary>
        public void RollbackChanges()
        {
            // The added entries are copied to a list first, because detaching changes the state
            // manager while it is being enumerated.
            foreach (var entry in ObjectStateManager.GetObjectStateEntries(EntityState.Added).Where(e => e.Entity != null).ToList())
                Detach(entry.Entity);
            // The two states are combined as flags. A store-wins refresh restores their saved
            // values and returns them to Unchanged.
            Refresh(RefreshMode.StoreWins, ObjectStateManager.GetObjectStateEntries(EntityState.Modified | EntityState.Deleted).Where(e => e.Entity != null).Select(e => e.Entity).ToList());
        }

        public void SetChanges<TEntity>(TEntity item) where TEntity : class, new()
        {
            // This marks every property of the entity as modified, so the next save writes all
            // columns. The item must already be tracked by this context.
            ObjectStateManager.ChangeObjectState(item, EntityState.Modified);
        }

        #endregion
    }
}
