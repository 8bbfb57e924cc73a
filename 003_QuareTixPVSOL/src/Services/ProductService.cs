/*
 * Base for product services that move data between Entity Framework entities (Product, Company,
 * Certificate) and DBBasicDataViewModel, using repositories built on one Context resolved from the
 * IoC container. GetDBBasicDataViewModel fills a view model from a product and splits certificates
 * into a selected set and an available set. SetEntityValuesFromViewModel writes the edited values
 * back and replaces the product's certificate links. Both methods reset and reconfigure the static
 * AutoMapper mapper right before mapping, so each depends on its own setup running first. Changes
 * stay in the context until SaveAllChangesInContext is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.ViewModels;
using AutoMapper;
using QuareTix.DB.PV3;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using QuareTix.Infrastructure;
using global::StaticValues;



namespace QuareTix.PVSOL.Services
{
    public abstract class ProductService : IDisposable
    {
        #region Konstruktor

        /// <summary>
        /// Resolving the context here means every repository created by the service's methods
        /// shares one context and its change tracking.
        /// </summary>
        protected ProductService()
        {
            IncludesDictionary = new List<string>();
            // Context des Containers verwenden
            this.Context = IoCFactory.Resolve<IMainModuleContext>();
        }

    
        #endregion

        /// <summary>
        /// Holt alle Firmen sortiert nach Namen.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<KeyValuePair<Guid, string>> GetAvailableCompanies()
        {
            ObservableCollection<KeyValuePair<Guid, string>> availableCompanies = new ObservableCollection<KeyValuePair<Guid, string>>();
            CompanyRepository companyRepo = new CompanyRepository(Context);

            // The query sorts by Name, so the collection is filled in alphabetical order.
            var companies = companyRepo.GetAll().OrderBy(a => a.Name);

            foreach (var company in companies)
            {
                availableCompanies.Add(new KeyValuePair<Guid, string>(company.ID, company.Name));
            }

            return availableCompanies;
        }

        /// <summary>
        /// Holt den Referenznamen für diesen Pfad
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <returns></returns>
        public string RefName<T>(Expression<Func<T, object>> path)
        {
            if (path == null)
                throw new ArgumentNullException(Strings.path2);

            MemberExpression member = path.Body as MemberExpression;

            // Only a direct property access on the lambda parameter passes. For example, x =>
            // x.Name returns "Name", but x => x.Company.Name is rejected because its inner
            // expression is a member access, not the parameter. For a value-type property, the
            // conversion to object wraps the body in a Convert node, so that case also fails the
            // MemberExpression check.
            if (member == null || !member.Member.DeclaringType.IsAssignableFrom(typeof(T)) || member.Expression.NodeType != ExpressionType.Parameter)
                throw new ArgumentException(Strings.path3);

            return member.Member.Name;
        }

        #region IDataObject Member

        public IMainModuleContext Context { get; set; }

        public void SaveAllChangesInContext()
        {
            // Flushes all pending changes, including the certificate links removed and added by
            // SetEntityValuesFromViewModel.
            Context.SaveChanges();
        }



        #endregion

        #region IDisposable Member

        public void Dispose()
        {
            }
        #endregion

        /// <summary>
        /// Liefert ein DBBasicDataViewModel mit den Werten des gelieferten Produkts
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public DBBasicDataViewModel GetDBBasicDataViewModel(Product product)
        {
            CompanyRepository companyRepositroy = new CompanyRepository(Context);

            var companies = companyRepositroy.GetAll().OrderBy(x => x.Name);

            GenericRepository<Certificate> certificateRepo = new GenericRepository<Certificate>(Context);
            IEnumerable<Certificate> certificates = certificateRepo.GetAll();

            DBBasicDataViewModel vm = new DBBasicDataViewModel();
            vm.AvailableCompanies = new ObservableCollection<KeyValuePair<Guid, string>>();
            vm.UpdatedAt = product.UpdatedAt;

            foreach (var company in companies)
            {
                vm.AvailableCompanies.Add(new KeyValuePair<Guid, string>(company.ID, company.Name));
            }

            vm.SelectedCertificates = new Dictionary<Guid, string>();

            foreach (var productCertificate in product.ProductCertificates)
            {
                object obj;                
                (Context as ObjectContext).TryGetObjectByKey(productCertificate.CertificatesReference.EntityKey, out obj);                               
                Certificate cert = obj as Certificate;

                vm.SelectedCertificates.Add(cert.ID, cert.Description);
            }

            // This query is deferred and runs in the loop below, after SelectedCertificates is
            // filled, so certificates already linked to the product are left out of the available
            // list.
            certificates = certificates.Where(ct => !vm.SelectedCertificates.ContainsKey(ct.ID))
                                        .Select(a => a)
                                        .OrderBy(a => a.Description);


            vm.AvailableCertificates = new Dictionary<Guid, string>();

            foreach (var cert in certificates)
            {
                vm.AvailableCertificates.Add(cert.ID, cert.Description);
            }

            vm.CompanyID = product.Company.ID;

            // The mapper is static, so resetting it and re-creating the map here keeps another
            // method's configuration from applying. Mapping into vm rather than a new object adds
            // the product's same-named members to the values already set above.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Product, DBBasicDataViewModel>());
            DBBasicDataViewModel v = Mapper.Map<Product, DBBasicDataViewModel>(product, vm);

            // Requires IsUserDefined to have a value. Products that are not user-defined are shown
            // read-only.
            vm.ReadOnly = !product.IsUserDefined.Value;

            return vm;
        }

        protected List<ProductFieldInfo> GetFieldInfoForType(Type productType)
        {
            Alsavex_Product3Attribute alsavex_ProductAttribute =
                (Alsavex_Product3Attribute)Attribute.GetCustomAttribute(productType, typeof(Alsavex_Product3Attribute));

            // The product type must carry Alsavex_Product3Attribute; without it this throws a
            // NullReferenceException.
            return alsavex_ProductAttribute.GetFieldInfo();
        }

        protected void SetEntityValuesFromViewModel(Product product, DBBasicDataViewModel dbBasicDataViewModel)
        {
            CompanyRepository companyRepository = new CompanyRepository(Context);
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBBasicDataViewModel, Product>());
            // Same-named view-model members are copied onto the tracked product entity. The
            // company is then replaced only when the selected ID differs from the current one.
            product = Mapper.Map<DBBasicDataViewModel, Product>(dbBasicDataViewModel, product);
            if (!product.Company.ID.Equals(dbBasicDataViewModel.companyID))
                product.Company = companyRepository.GetAll().FirstOrDefault(x => x.ID.Equals(dbBasicDataViewModel.companyID));

            GenericRepository<Certificate> certificateRepo = new GenericRepository<Certificate>(Context);
            IEnumerable<Certificate> certificates = certificateRepo.GetAll();

            GenericRepository<ProductCertificate> pcRepo = new GenericRepository<ProductCertificate>(Context);

            // ToArray takes a snapshot, because removing entities changes ProductCertificates
            // while it is being enumerated.
            foreach (var pc in product.ProductCertificates.ToArray())
            {
                pcRepo.Remove(pc);
            }

            certificates = certificates.Where(c => dbBasicDataViewModel.SelectedCertificates.ContainsKey(c.ID));

            foreach (var certificate in certificates)
            {
                // Each new link gets a fresh ID, so all certificate links are recreated on every
                // call, even when the selection is unchanged.
                ProductCertificate pc = ProductCertificate.CreateProductCertificate(Guid.NewGuid(), DateTime.Now);
                pc.Certificates = certificate;
                product.ProductCertificates.Add(pc);
            }

            // The update time and the current Windows user name are stamped only when the context
            // already tracks the product as Modified.
            if (product.EntityState == System.Data.EntityState.Modified)
            {
                product.UpdatedAt = DateTime.Now;
                product.UpdatedBy = Environment.UserName;
            }
        }

        /// <summary>
        /// The constructor initializes this to an empty list, so derived services can add to it
        /// without a null check.
        /// </summary>
        protected System.Collections.Generic.List<string> IncludesDictionary;
    }
}
