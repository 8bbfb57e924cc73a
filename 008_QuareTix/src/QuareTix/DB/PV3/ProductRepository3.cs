/*
 * Serves the products of one product type, TEntity, from a PVDB3Context and keeps a favorites
 * store in step with it. The constructor first removes favorites entries whose products or
 * companies the context no longer holds. Reads go through GetEntity, which sets eager-loading
 * paths for each concrete product type. The flags, the constraint manager item for ProductTypeID
 * and the favorites lists then filter the results in memory. Copies are made by a serializer round
 * trip and saved under a new ID. The repository's Context serves every method except
 * DeleteCompanyAndCommit, which uses its own short-lived context on the same connection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.TelriLor;
using System.IO;
using System.Runtime.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Data.EntityClient;
using QuareTix.Properties;
using System.Linq.Expressions;
using QuareTix.DB;
using QuareTix.Contracts.Infrastructure;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// TEntity must derive from Product and have a parameterless constructor; its concrete type
    /// picks the include paths in GetEntity and GetRefNames.
    /// </summary>
    public class ProductRepository3<TEntity> : IProductRepository, IDisposable where TEntity : Product, new()
    {
        #region Fields

        /// <summary>
        /// Holds the favorites store. The company and product filters read it, and
        /// CheckFavoritesEntries prunes it when the repository is built.
        /// </summary>
        protected IFavorites IFavorites;

        #endregion //Fields


        #region Constructors

        /// <summary>
        /// The assignment order matters: CheckFavoritesEntries runs last and reads both IFavorites
        /// and Context, so it must come after they are set.
        /// </summary>
        public ProductRepository3(IFavorites iFavorites, PVDB3Context context, Guid productTypeGuid, IConstraintManager iConstraintManager)
        {
            this.iConstraintManager = iConstraintManager;

            IFavorites = iFavorites;
            Context = context;
            ProductTypeID = productTypeGuid;

            CheckFavoritesEntries();
        }

        #endregion //Constructors

        #region Properties

        public PVDB3Context Context { get; set; }

        public bool DisposeContext { get; set; }

        /// <summary>
        /// When set, GetEntities applies it after all built-in filters as one more condition on
        /// each product; when null, no extra filter is applied.
        /// </summary>
        public Func<IProduct, bool> EnhancedConstraints { get; set; }

        /// <summary>
        /// GetEntities keeps only products whose ProductType.ID equals this value, and the
        /// constraint manager item is looked up by it.
        /// </summary>
        public Guid ProductTypeID { get; set; }

        /// <summary>
        /// GetAllCompaniesForProductType copes with a null manager, but GetEntities calls GetItem
        /// on it directly, so it must be set before any GetEntities overload runs.
        /// </summary>
        public IConstraintManager iConstraintManager { get; set; }

        #endregion //Properties

        #region Methoden somewhere

        /// <summary>
        /// A company with an empty ID first gets a fresh one. It is then added to the context only
        /// if no company with that ID is loaded. Nothing is saved here; a later SaveChanges commits
        /// it.
        /// </summary>
        public void AddCompanyToDataContext(Company pvc)
        {
            if (pvc.ID == null || pvc.ID == Guid.Empty)
            {
                pvc.ID = Guid.NewGuid();
            }
            // GetAllCompanies(false, false) loads every company and compares IDs in memory.
            var companyObject = GetAllCompanies(false, false).Where(ic => ic.ID == pvc.ID);
            if (companyObject.Count() == 0)
            {
                // A cleared key makes the context treat the object as new; it is added to the
                // company entity set.
                pvc.EntityKey = null;
                Context.CompanySet.AddObject(pvc);
            }
        }



        /// <summary>
        /// Removes each favorite product ID that Context.HasProduct&lt;TEntity&gt; does not find,
        /// then each favorite company ID that Context.HasCompany does not find. Favorites thus
        /// point only at entities the context reports as present.
        /// </summary>
        public void CheckFavoritesEntries()
        {

            List<Guid> cfList = IFavorites.GetAllCompanies();
            List<Guid> pfList = IFavorites.GetAllProductsInFavorites();



            foreach (Guid item in pfList)
            {
                if (!Context.HasProduct<TEntity>(item))
                {
                    IFavorites.RemoveProduct(item);
                }
            }

            foreach (Guid item in cfList)
            {
                if (!Context.HasCompany(item))
                {
                    IFavorites.RemoveCompany(item);
                }
            }

        }

        /// <summary>
        /// Deep-copies obj by writing it to a memory stream with a DataContractSerializer and
        /// reading it back. The original is detached for the write and attached again afterwards,
        /// so obj must be an EntityObject tracked by Context. The copy's EntityKey is cleared so
        /// that AddObject treats it as a new row.
        /// </summary>
        public T DataContractSerialization<T>(T obj)
        {
            Context.Detach(obj);
            DataContractSerializer ser = new DataContractSerializer(obj.GetType());
            MemoryStream stream = new MemoryStream();

            ser.WriteObject(stream, obj);
            // The stream is rewound so ReadObject reads the data just written from its start.
            stream.Position = 0;
            T result = (T)ser.ReadObject(stream);
            // Re-attaching lets the context track the original again after the copy is made.
            Context.Attach(obj as EntityObject);
            (result as EntityObject).EntityKey = null;
            return result;
        }

        /// <summary>
        /// Each item is cast to IProduct, so any other object throws InvalidCastException. Each
        /// item is deleted and saved by its own DeleteEntityAndCommit call. If a save fails
        /// part-way, the earlier deletions stay committed. An empty list returns before touching
        /// the context.
        /// </summary>
        public void DeleteProductsAndCommit(List<Object> objectList)
        {
            if (objectList.Count == 0)
            {
                return;
            }

            foreach (var someObj in objectList)
            {
                IProduct currentEntity = (IProduct)someObj;
                DeleteEntityAndCommit(currentEntity);
            }

            Context.AcceptAllChanges();
        }

        public void Dispose()
        {
        }

        public List<Company> GetAllCompaniesFromProductType(bool onlyFavorites, bool onlyUserDefined, Guid[] certificates)
        {
            return new List<Company>();
        }

        public List<IProduct> GetEntities(bool onlyFavorites, string productName)
        {

            string sz, queryString;
            int idx, z;
            // idx is the position of the last '*', sz is the text without any '*', and z counts
            // the '*'. For "abc*": idx 3 equals length − 1 and z is 1, so StartsWith("abc") is
            // used. For "a*b*": z is 2, so the regex "^a.*b.*$" is used.
            idx = productName.LastIndexOf("*");
            sz = productName.Replace("*", string.Empty);
            z = productName.Count(b => b.Equals('*'));
            queryString = productName;
            string[] searchArray = queryString.Split('*');
            // A leading '*' matches names ending with the rest and a trailing '*' matches names
            // starting with it, both ignoring case; "*abc" gives EndsWith("abc") and "abc*" gives
            // StartsWith("abc"). Any other '*' stands for any text in the same way: "*abc*" finds
            // names containing "abc", "ab*c" names starting with "ab" and ending with "c". Without
            // '*' the name must contain the whole search text. The candidates are
            // non-favourite-restricted only by onlyFavorites, with no company filter and available
            // products only.
            var query = from p in GetEntities(onlyFavorites, Guid.Empty, false)
                        where (productName.Contains("*")) ? (idx == 0) ? p.Name.EndsWith(sz, StringComparison.CurrentCultureIgnoreCase) :
                                                               (idx == productName.Length - 1 && z == 1) ? p.Name.StartsWith(sz, StringComparison.CurrentCultureIgnoreCase) :
                                                               Regex.IsMatch(p.Name, "^" + string.Join(".*", searchArray.Select(Regex.Escape)) + "$", RegexOptions.IgnoreCase)
                        : p.Name.IndexOf(productName.ToLower(), StringComparison.CurrentCultureIgnoreCase) != -1
                        select p;

            // The filtering runs in memory over the list already loaded and sorted by name, so
            // that order is kept.
            return query.AsQueryable().Select(p => (IProduct)p).ToList();
        }

        /// <summary>
        /// Loads the grid-connected inverter with this ID together with its InvMPP, Company and
        /// InvEfficiencyPoints; returns null when none matches.
        /// </summary>
        public Products_PVInvGridConn GetInvFromId(Guid productID)
        {
            var invs = Context.Products.OfType<Products_PVInvGridConn>();

            invs = invs.Include(p => p.InvMPP).Include(p => p.Company).Include(p => p.InvEfficiencyPoints);
            IQueryable<Products_PVInvGridConn> found = invs.Where(p => p.ID.Equals(productID));
            return found.FirstOrDefault();
        }

        /// <summary>
        /// Loads the module with this ID together with its cell type and company; returns null when
        /// none matches.
        /// </summary>
        public Products_PVModule GetModFromId(Guid productID)
        {
            var mods = Context.Products.OfType<Products_PVModule>();

            mods = mods.Include(p => p.PV_CellType).Include(p => p.Company);
            IQueryable<Products_PVModule> found = mods.Where(p => p.ID.Equals(productID));
            return found.FirstOrDefault();
        }

        /// <summary>
        /// Turns a one-step property lambda into the property's name for string Include paths; p
        /// =&gt; p.Company gives "Company". A nested path such as p =&gt; p.Company.Name throws
        /// ArgumentException, because its member is not accessed directly on the parameter. So does
        /// a value-type property such as p =&gt; p.ID, because boxing to object wraps the body in a
        /// Convert node rather than a MemberExpression.
        /// </summary>
        public string RefName<T>(Expression<Func<T, object>> path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            var memberExpression = path.Body as MemberExpression;
            if (memberExpression == null || !memberExpression.Member.DeclaringType.IsAssignableFrom(typeof(T)) ||
            memberExpression.Expression.NodeType != ExpressionType.Parameter)
            {
                throw new ArgumentException("You must provide a valid property path starting at the root type.");
            }

            return memberExpression.Member.Name;
        }

        /// <summary>
        /// Finds the TEntity with this ID and reloads it with StoreWins, so values in the database
        /// overwrite any unsaved local changes to it. Nothing happens when no product matches.
        /// </summary>
        public void Refresh(Guid productId)
        {
            var product = (from p in Context.Products.OfType<TEntity>()
                           where p.ID.Equals(productId)
                           select p).FirstOrDefault();

            int start = Environment.TickCount;


            if (product != null)
                Context.Refresh(RefreshMode.StoreWins, product);

            int ende = Environment.TickCount - start;
        }

        void IDisposable.Dispose()
        {
        }

        /// <summary>
        /// Adds every TEntity product of the company to the favorites. When the company has none,
        /// it adds the company with Guid.Empty as product so the company itself is still recorded.
        /// An empty company ID is ignored. idQuery is run twice, once for Count and once for the
        /// loop.
        /// </summary>
        public void AddCompanyToFavorites(Guid companyGuid)
        {
            if (companyGuid.Equals(Guid.Empty))
            {
                return;
            }
            var query = from p in Context.Products.OfType<TEntity>()
                        where p.Company.ID.Equals(companyGuid)
                        select p;

            var idQuery = from p in query
                          select p.ID;

            if (idQuery.Count() == 0)
            {
                IFavorites.AddProduct(companyGuid, Guid.Empty);
            }

            foreach (Guid guid in idQuery)
            {
                IFavorites.AddProduct(companyGuid, guid);
            }
        }

        public void AddProductToFavorites(Guid companyGuid, Guid productGuid)
        {
            IFavorites.AddProduct(companyGuid, productGuid);
        }

        /// <summary>
        /// source must wrap a Company. The copy gets a new ID, current timestamps, the user-defined
        /// flag and a name suffix from three resource strings, and it is saved at once through
        /// SaveAllChanges.
        /// </summary>
        public ICompany CopyCompany(ICompany source)
        {
            Company copy = DataContractSerialization(source.GetObject() as Company);
            copy.Name += Resources.ns_Copy + Resources.RS_Kopie + Resources.t_comma;
            copy.IsUserDefined = true;
            copy.UpdatedAt = DateTime.Now;
            copy.CreatedAt = DateTime.Now;
            copy.ID = Guid.NewGuid();
            Context.CompanySet.AddObject(copy);
            SaveAllChanges();
            return copy;
        }

        /// <summary>
        /// Same as CopyCompany for a product: a user-defined copy under a new ID, of the same
        /// company, named as a copy.
        /// </summary>
        public IProduct CopyProduct(IProduct source)
        {
            // The company is read before DataContractSerialization detaches the original, and it
            // is assigned to the copy afterwards, so the copy keeps the source's company.
            TEntity original = source.GetObject() as TEntity;
            Company company = original.Company;
            TEntity copy = DataContractSerialization(original);
            copy.Name += Resources.ns_Copy + Resources.RS_Kopie + Resources.t_comma;
            copy.IsUserDefined = true;
            copy.UpdatedAt = DateTime.Now;
            copy.CreatedAt = DateTime.Now;
            copy.ID = Guid.NewGuid();
            copy.Company = company;
            Context.Products.AddObject(copy);
            SaveAllChanges();
            return copy;
        }

        /// <summary>
        /// entity must be a Company; the as-cast otherwise yields null and reading its ID throws.
        /// The row is found and deleted through a separate context on the same EntityConnection,
        /// which is disposed in the finally block. The repository's own Context is not informed of
        /// the deletion.
        /// </summary>
        public void DeleteCompanyAndCommit(object entity)
        {

            Guid id = (entity as Company).ID;
            var myConnection = Context.Connection as EntityConnection;
            PVDB3Context myContext = new PVDB3Context(myConnection);
            int errorcnt = 0;
            try
            {
                Company company = myContext.CompanySet.Where(n => n.ID.Equals(id)).FirstOrDefault();
                myContext.DeleteObject(company);
                errorcnt = myContext.SaveChanges();
            }
            finally
            {
                if (myContext != null)
                {
                    myContext.Dispose();
                }
            }
        }

        /// <summary>
        /// Marks the entity deleted and saves at once, so each call commits on its own.
        /// </summary>
        public void DeleteEntityAndCommit(object entity)
        {
            Context.DeleteObject(entity);
            Context.SaveChanges();
        }

        /// <summary>
        /// Cell types are sorted by Position and copied into a list typed by the interface.
        /// </summary>
        public List<ICellType> GetAllCellTypes()
        {
            var objList = (from p in Context.PV_CellTypeSet
                           select p).OrderBy(ct => ct.Position).ToList();
            List<ICellType> cellTypes = new List<ICellType>();
            objList.ForEach(ct => cellTypes.Add(ct));
            return cellTypes;
        }

        /// <summary>
        /// The filter is a Func, not an Expression, so Where runs through LINQ to Objects on all
        /// companies loaded from the set. With onlyUserDefined, a null IsUserDefined counts as
        /// false. With onlyFavorites, IFavorites.GetAllCompanies() is called again for every
        /// company. Results are sorted by name.
        /// </summary>
        public List<ICompany> GetAllCompanies(bool onlyFavorites, bool onlyUserDefined)
        {
            Func<Company, bool> constraint = c =>
                                          {
                                              bool returnValue = true;
                                              if (onlyUserDefined)
                                              {
                                                  returnValue = c.IsUserDefined == true;
                                              }
                                              if (onlyFavorites)
                                              {
                                                  returnValue = (returnValue) ? IFavorites.GetAllCompanies().Contains(c.ID) : false;
                                              }
                                              return returnValue;
                                          };

            var e = Context.CompanySet.Where(constraint).Select(fi => (ICompany)fi).Distinct().OrderBy(fi => fi.Name).ToList();
            return e;
        }

        /// <summary>
        /// The shorter overloads pass null certificates and a countryId of -1.
        /// </summary>
        public List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined)
        {
            return GetAllCompaniesForProductType(onlyFavorites, onlyUserDefined, null);
        }

        public List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined, Guid[] certificates)
        {
            return GetAllCompaniesForProductType(onlyFavorites, onlyUserDefined, certificates, -1);
        }

        /// <summary>
        /// Returns the companies that own at least one TEntity product passing the filter, without
        /// duplicates and sorted by name. Companies without such products are left out. The
        /// favorites company list is read once, before filtering.
        /// </summary>
        public List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined, Guid[] certificates, int countryId)
        {

            var fav = IFavorites.GetAllCompanies();
            IConstraintManagerItem ici = null;
            if (iConstraintManager != null)
            {
                ici = iConstraintManager.GetItem(ProductTypeID);
            }
            Func<Product, bool> constraint = p =>
                                          {
                                              bool returnValue = true;
                                              if (onlyFavorites)
                                              {
                                                  returnValue = (returnValue) ? fav.Exists(b => b.Equals(p.Company.ID)) : false;
                                              }
                                              if (onlyUserDefined)
                                              {
                                                  returnValue = (returnValue) ? p.IsUserDefined == true : false;
                                              }
                                              // An empty allowed-company list means no
                                              // restriction; a non-empty one keeps only products
                                              // of the listed companies.
                                              if (ici != null && ici.AllowedCompanyList.Count > 0)
                                              {
                                                  returnValue = (returnValue) ? (ici.AllowedCompanyList.Contains(p.Company.ID)) : false;
                                              }
                                              return returnValue;
                                              
                                          };

            // Company is eager-loaded because both the filter and the projection read p.Company
            // for every product.
            IEnumerable<Product> query = Context.Products.OfType<TEntity>().Include(eigentlich => eigentlich.Company);
            query = query.Where(constraint);

            IOrderedEnumerable<Company> query2 = query.Select(p => p.Company).Distinct().OrderBy(c => c.Name);

            List<ICompany> CompanyList = query2.Select(fi => (ICompany)fi).Distinct().ToList();
            return CompanyList;

        }

        public List<ICompany> GetAllCompaniesInSystem(bool onlyFavorites, bool onlyUserDefined)
        {
            return GetAllCompanies(onlyFavorites, onlyUserDefined);
        }

        public List<ICountry> GetAllCountries()
        {
            var objList = (from p in Context.CountrySet
                           select p).OrderBy(ct => ct.Name).ToList();
            List<ICountry> countries = new List<ICountry>();
            objList.ForEach(ct => countries.Add(ct));
            return countries;
        }

        public List<ICountry> GetAllCountriesForProductType()
        {
            return new List<ICountry>();
        }

        public ICompany GetCompanyFromID(Guid companyID)
        {
            return GetCompany(companyID);
        }

        /// <summary>
        /// First throws InvalidOperationException when no product has this ID.
        /// </summary>
        public ICompany GetCompanyFromProductID(Guid productID)
        {
            var query = from p in Context.Products
                        where p.ID.Equals(productID)
                        select p.Company;

            var company = query.First();

            return company;
        }

        /// <summary>
        /// Unlike the other short overloads, this one also returns products that are not available.
        /// </summary>
        public List<IProduct> GetEntities()
        {
            return GetEntities(false, Guid.Empty, false, true);
        }

        public List<IProduct> GetEntities(bool onlyFavorites)
        {
            return GetEntities(onlyFavorites, Guid.Empty, false);
        }

        public List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid)
        {
            return GetEntities(onlyFavorites, compGuid, false);
        }

        /// <summary>
        /// The shorter overloads fill in defaults: no favorites filter, any company, all data sets,
        /// available products only, and no certificate filter.
        /// </summary>
        public List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets)
        {
            return GetEntities(onlyFavorites, compGuid, onlyUserDataSets, false);
        }

        public List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets, bool withNotAvailableProducts)
        {
            return GetEntities(onlyFavorites, compGuid, onlyUserDataSets, withNotAvailableProducts, null);
        }

        /// <summary>
        /// Loads every TEntity with its include paths through GetEntity and then filters in memory,
        /// because the static type IEnumerable&lt;Product&gt; selects LINQ to Objects. Each check
        /// can only turn a kept product into a dropped one. For example, with a company given and
        /// onlyFavorites set, a product must match the type, the company, any allowed-product list,
        /// and be in that company's favorites. The result is sorted by name.
        /// </summary>
        public List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets, bool withNotAvailableProducts, Guid[] certificates)
        {
            var favlist = IFavorites.GetAllProductsFromCompany(compGuid);

            IConstraintManagerItem ic = iConstraintManager.GetItem(ProductTypeID);
            Func<Product, bool> constraint = p =>
                                          {
                                              bool returnValue = true;
                                              // The product type match is tested first, and every
                                              // later condition is only checked while the product
                                              // is still kept.
                                              returnValue = p.ProductType.ID.Equals(ProductTypeID);
                                              // An explicit company ID takes the place of the
                                              // constraint item's allowed-company list; that list
                                              // applies only when no company is given.
                                              if (!compGuid.Equals(Guid.Empty))
                                              {
                                                  returnValue = (returnValue) ? p.Company.ID.Equals(compGuid) : false;
                                              }
                                              else
                                              {
                                                  if (ic != null && ic.AllowedCompanyList.Count > 0)
                                                  {
                                                      returnValue = (returnValue) ? ic.AllowedCompanyList.Exists(b => b.Equals(p.Company.ID)) : false;
                                                  }      
                                              }
                                              // A non-empty allowed-product list keeps only the
                                              // listed product IDs, whether or not a company is
                                              // given.
                                              if (ic != null && ic.AllowedProductsList.Count > 0)
                                              {       
                                                  returnValue = (returnValue) ? (ic.AllowedProductsList.Contains(p.ID)) : false;
                                              }
                                              if (onlyFavorites)
                                              {
                                                  returnValue = (returnValue) ? favlist.Contains(p.ID) : false;
                                              }
                                              if (onlyUserDataSets)
                                              {
                                                  returnValue = (returnValue) ? p.IsUserDefined == true : false;
                                              }
                                              if (!withNotAvailableProducts)
                                              {
                                                  returnValue = (returnValue) ? p.IsAvailable == true : false;
                                              }
                                              // A product is kept when it shares at least one
                                              // certificate ID with the array. For certificates
                                              // {A}, a product with {A, B} is kept and one with
                                              // {C} is dropped. An empty array drops every
                                              // product, while null skips the check.
                                              if (certificates != null)
                                              {
                                                  returnValue = (returnValue) ? p.ProductCertificates.Select(pc => pc.Certificates.ID).ToList().FindAll(id => certificates.Contains(id)).Count() != 0 : false;
                                              }

                                              return returnValue;
                                          };

            Stopwatch watch = new Stopwatch();
            watch.Start();

            IEnumerable<Product> entities = GetEntity();
            var query = entities.Where(constraint);

            // The delegate is wrapped because Where needs a Func<Product, bool> and
            // EnhancedConstraints takes an IProduct.
            if (EnhancedConstraints != null)
            {
                Func<Product, bool> constraint2 = cs => EnhancedConstraints(cs);
                query = query.Where(constraint2);
            }

            List<IProduct> list = (from Product p in query
                                   select (IProduct)p).OrderBy(p => p.Name).ToList();

            watch.Stop();
            long milliseconds = watch.ElapsedMilliseconds;


            return list;
        }

        /// <summary>
        /// GetEntity returns an IQueryable, so this ID filter becomes part of the database query.
        /// The include paths of GetEntity apply, and null is returned when no product matches.
        /// </summary>
        public IProduct GetEntityFromID(Guid productID)
        {
            var singleList = from p in GetEntity()
                             where p.ID.Equals(productID)
                             select p;

            IProduct singleProduct = (IProduct)singleList.FirstOrDefault();

            return singleProduct;
        }

        public List<ProductFieldInfo> GetFieldInfo()
        {
            return GetFieldInfoForType();
        }

        public bool IsCompanyInFavorites(Guid companyGuid)
        {
            return IFavorites.IsCompanyInFavorites(companyGuid);
        }

        public bool IsProductInFavorites(Guid productGuid)
        {
            return IFavorites.IsProductInFavorites(productGuid);
        }

        /// <summary>
        /// Starting from the default name, a suffix is appended again and again until no company
        /// has exactly that name. If the default name and the name with one suffix both exist, the
        /// new company gets two suffixes. The company is marked user-defined and saved at once.
        /// </summary>
        public ICompany NewCompany()
        {
            var myConnection = Context.Connection as EntityConnection;
            Company Company = new Company();
            Company.ID = Guid.NewGuid();
            string newName = Resources.RS_NeuesUnternehmen;
            while (Context.CompanySet.Where(c => c.Name.Equals(newName)).Select(c => c).Count() > 0)
            {
                newName = newName + Resources.m_comma + Resources.RS_Kopie + Resources.t_comma;
            }
            Company.Name = newName;
            Company.UpdatedAt = DateTime.Now;
            Company.CreatedAt = DateTime.Now;
            Company.CreatedBy = System.Environment.UserName;
            Company.IsUserDefined = true;
            Context.CompanySet.AddObject(Company);
            int errorCnt = Context.SaveChanges();
          
            return Company;
        }

        /// <summary>
        /// The product is built from the context's template for TEntity and saved at once. With
        /// Guid.Empty, GetCompany picks the non-user-defined company whose name contains a resource
        /// string; when no such company exists, First throws.
        /// </summary>
        public IProduct NewProduct(Guid companyGuid)
        {
            TEntity product = Context.NewProductFromTemplate<TEntity>();
            product.ID = Guid.NewGuid();
            product.IsUserDefined = true;
            product.IsAvailable = true;
            product.Company = GetCompany(companyGuid);
            product.Name = product.Name + Resources.m_comma + Resources.RS_Neu + Resources.t_comma;
            Context.SaveChanges();
            return product;
        }

        /// <summary>
        /// StoreWins discards unsaved local changes to obj in favour of the database values.
        /// </summary>
        public void Refresh(Object obj)
        {
            Context.Refresh(RefreshMode.StoreWins, obj);
        }

        public void RemoveCompanyFromFavorites(Guid companyGuid)
        {
            IFavorites.RemoveCompany(companyGuid);
        }

        public void RemoveProductFromFavorites(Guid companyGuid, Guid prodGuid)
        {
            IFavorites.RemoveProduct(companyGuid, prodGuid);
        }

        /// <summary>
        /// committs all changes
        /// </summary>
        public void SaveAllChanges()
        {
            var rowChanged = Context.SaveChanges();
        }

        #endregion
        /// <summary>
        /// With Guid.Empty, returns the first non-user-defined company whose name contains the
        /// RS_SimpleLeer resource string; otherwise it returns the company with that ID. In both
        /// cases First throws InvalidOperationException when nothing matches.
        /// </summary>
        protected Company GetCompany(Guid CompanyGuid)
        {
     
            var companyQuery = (CompanyGuid.Equals(Guid.Empty)) ?
                    from c in Context.CompanySet
                    where c.Name.Contains(Resources.RS_SimpleLeer) && (c.IsUserDefined.Value == false)
                    select c
                :
                 from c in Context.CompanySet
                 where c.ID.CompareTo(CompanyGuid) == 0
                 select c;

            Company company = companyQuery.First();

            return company;
        }



        protected List<ProductFieldInfo> GetFieldInfoForType()
        {
            // TEntity has to carry a Alsavex_Product3Attribute, because the field information is read
            // from it.
            Alsavex_Product3Attribute pattr = (Alsavex_Product3Attribute)Attribute.GetCustomAttribute(typeof(TEntity), typeof(Alsavex_Product3Attribute));
            var list = pattr.GetFieldInfo();
            return list;
        }

        /// <summary>
        /// Builds the Include path names for TEntity: Company, ProductType and ProductCertificates
        /// for every type, plus the navigation properties of the concrete type. For
        /// Products_PVModule the list is Company, ProductType, ProductCertificates and PV_CellType.
        /// </summary>
        private List<string> GetRefNames()
        {
            List<string> refstrings = new List<string>();
            refstrings.Add(RefName<TEntity>(p => p.Company));
            refstrings.Add(RefName<TEntity>(p => p.ProductType));
            refstrings.Add(RefName<TEntity>(p => p.ProductCertificates));
            if (typeof(TEntity) == typeof(Products_PVModule))
            {
                refstrings.Add(RefName<Products_PVModule>(p => p.PV_CellType));
            }
            if (typeof(TEntity) == typeof(Products_PVInvGridConn))
            {
                refstrings.Add(RefName<Products_PVInvGridConn>(p => p.InvMPP));
                refstrings.Add(RefName<Products_PVInvGridConn>(p => p.InvEfficiencyPoints));
            }
            if (typeof(TEntity) == typeof(Products_PVBattery))
            {
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatteryApplications));
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatteryNorms));
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatteryConstructions));
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatteryTypes));
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatteryFenceConstructions));
                refstrings.Add(RefName<Products_PVBattery>(p => p.BatterieCapacityCurrentPoints));
            }
            if (typeof(TEntity) == typeof(Products_Generator))
            {
                refstrings.Add(RefName<Products_Generator>(p => p.Fuels));
            }
            return refstrings;
        }

        /// <summary>
        /// Picks the eager-loading paths by the concrete TEntity type, with lambda Includes and
        /// RefName strings giving the same member names. For any other TEntity it returns null, so
        /// GetEntities and GetEntityFromID need TEntity to be one of these five types.
        /// </summary>
        private IQueryable<TEntity> GetEntity()
        {
            IQueryable<TEntity> fl;
            if (typeof(TEntity) == typeof(Products_PVModule))
            {
                fl = Context.Products.OfType<TEntity>()
                    .Include(eigentlich => eigentlich.Company)
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductType))
                    .Include(RefName<Products_PVModule>(eigentlich => eigentlich.PV_CellType));
            }
            else if (typeof(TEntity) == typeof(Products_PVInvGridConn))
            {
                fl = Context.Products.OfType<TEntity>()
                    .Include(RefName<TEntity>(eigentlich => eigentlich.Company))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductType))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductCertificates))
                    .Include(RefName<Products_PVInvGridConn>(eigentlich => eigentlich.InvMPP));
            }
            else if (typeof(TEntity) == typeof(Products_PVBattery))
            {
                fl = Context.Products.OfType<TEntity>()
                    .Include(RefName<TEntity>(eigentlich => eigentlich.Company))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductType))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductCertificates))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatteryApplications))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatteryNorms))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatteryConstructions))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatteryTypes))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatteryFenceConstructions))
                    .Include(RefName<Products_PVBattery>(eigentlich => eigentlich.BatterieCapacityCurrentPoints));
            }
            else if (typeof(TEntity) == typeof(Products_Generator))
            {
                fl = Context.Products.OfType<TEntity>()
                    .Include(eigentlich => eigentlich.Company)
                    .Include(eigentlich => eigentlich.ProductType)
                    .Include(eigentlich => eigentlich.ProductCertificates)
                    .Include(RefName<Products_Generator>(eigentlich => eigentlich.Fuels));
            }
            else if (typeof(TEntity) == typeof(Products_PVInvBidirectional))
            {
                fl = Context.Products.OfType<TEntity>()
                    .Include(RefName<TEntity>(eigentlich => eigentlich.Company))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductType))
                    .Include(RefName<TEntity>(eigentlich => eigentlich.ProductCertificates))
                    .Include(RefName<Products_PVInvBidirectional>(eigentlich => eigentlich.InvBiDirectEfficiencyPoints));
            }
            else
            {
                fl = null;
            }

            return fl;
        }
    }

}
