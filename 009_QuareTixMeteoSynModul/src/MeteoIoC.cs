/*
 * Holds one static Windsor container for the meteo module and fills it with models, presenters,
 * views, repositories and import managers, raising progress events as it goes.
 * ConfigureAndRegisterDatabaseAsync builds the NHibernate session factory on a thread-pool thread
 * and sets dbConfigPending while it runs. Initialize registers the components, hands the container
 * to IoC, then polls that flag until the database work ends. Resolve falls back to Initialize when
 * the container cannot supply a type. Dispose tears down the session factory and swaps in a fresh,
 * empty container, and the database path lives in a shared static field that callers may set
 * before initializing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using QuareTix.Common;
using log4net;
using NHibernate;
using NHibernate.Cfg;
using Rhino.Commons;
using Configuration = NHibernate.Cfg.Configuration;

namespace QuareTix.MeteoSynModul
{
    public static class MeteoIoC
    {
        #region static

        /// <summary>
        /// Shared by all members. Dispose replaces it with a new empty container, so references
        /// obtained from GetContainer before that still point to the disposed one.
        /// </summary>
        private static IWindsorContainer _container = new WindsorContainer();

        private static ISessionFactory _sessionFactory;
        /// <summary>
        /// Path of the database file. When it is empty, InitializeSessionFactory reads it from
        /// ConfigurationHelper, and it is overwritten with the fallback path when that file does
        /// not exist.
        /// </summary>
        private static string _dbPath;

        #region ILog

        private static readonly ILog _log = LogManager.GetLogger(typeof (MeteoIoC));

        #endregion

        #region ConfigureAndRegisterDatabase
        
        private static void ConfigureAndRegisterDatabase()
        {
            var unitOfWorkFactory = new NHibernateUnitOfWorkFactory();
            // The session factory must exist before it is registered with the unit-of-work
            // factory. If building it throws, nothing is registered here.
            InitializeSessionFactory();
            unitOfWorkFactory.RegisterSessionFactory(_sessionFactory);
            _container.Register(Component.For<IUnitOfWorkFactory>().Instance(unitOfWorkFactory));
        }

        /// <summary>
        /// True from the moment ConfigureAndRegisterDatabaseAsync queues its work until that work
        /// ends, whether it succeeds or fails. Initialize waits on this flag.
        /// </summary>
        public static bool dbConfigPending = false;

        public static void ConfigureAndRegisterDatabaseAsync()
        {
            // The flag is set before queueing, so an Initialize call made right afterwards already
            // sees the work as pending and waits for it.
            dbConfigPending = true;
            ThreadPool.QueueUserWorkItem(b => {
                                                  // Every exception, thread aborts included, is
                                                  // swallowed and the flag is still cleared. A failed
                                                  // database setup therefore leaves IUnitOfWorkFactory
                                                  // unregistered instead of raising an error here.
                                                  try
                                                  {
                                                      ConfigureAndRegisterDatabase();
                                                  }
                                                  catch (ThreadAbortException) { }
                                                  catch (Exception){}
                                                  dbConfigPending = false;
            });
        }

        /// <summary>
        /// Builds the session factory from hibernate.cfg.xml in the folder of the executing
        /// assembly. The XML's connection string is replaced with a Data Source that points at the
        /// database file.
        /// </summary>
        private static void InitializeSessionFactory()
        {
    
            if (string.IsNullOrEmpty(_dbPath))
            {
                _dbPath = ConfigurationHelper.GetDbPath();
            }
            // This local copy keeps the configured path for the existence check below, while
            // _dbPath may be replaced by the fallback.
            string dbPath = _dbPath;
            string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var configFile = Path.Combine(currentDirectory, "hibernate.cfg.xml");
            _log.Info("configFile:" + configFile);
            NHibernate.Cfg.Environment.UseReflectionOptimizer = false;

            Configuration cfg = new Configuration().Configure(configFile);
            
            // When the configured file is missing, the fallback path from ConfigurationHelper is
            // used instead. An ErrorOccured event whose message is "Fallback:" followed by that
            // path is then raised.
            if (!File.Exists(dbPath))
            {
                _dbPath = ConfigurationHelper.GetFallBackDbPath();
                var eErr = new ErrorOccured();
                eErr.Message = String.Format("Fallback:{0}", _dbPath);
                DomainEvents.Raise(eErr);                
               
                _log.Info("Fallback dbPath:" + _dbPath);
            }
            _log.Info("dbPath:" + _dbPath);
            // The path is inserted as is, for example meteo.db gives "Data Source=meteo.db",
            // overriding whatever the XML file defines.
            cfg.Properties["connection.connection_string"] = String.Format("Data Source={0}", _dbPath);
            _sessionFactory = cfg.BuildSessionFactory();
            _log.Info("sessionFactory:" + _sessionFactory);
            if (_sessionFactory == null)
            {
                _log.Error(cfg.CollectionMappings); 
                _log.Error(cfg.Interceptor); 
            }
        }

        #endregion

        /// <summary>
        /// Tries the container first. On any failure it runs Initialize and tries once more, so a
        /// second failure propagates to the caller.
        /// </summary>
        public static T Resolve<T>()
        {
            T ret;
            try
            {
                ret = _container.Resolve<T>();
            }
            catch
            {
                
                Initialize();
                ret = _container.Resolve<T>();
            }
            return ret;
        }

        /// <summary>
        /// Works like the parameterless Resolve, but passes args as named arguments. Each
        /// DictionaryEntry becomes a key/value pair for Castle's Arguments, so an entry "path" →
        /// "x" supplies a dependency named path. The first failure is logged before the retry.
        /// </summary>
        public static T Resolve<T>(System.Collections.IDictionary args)
        {
            T ret;
            try
            {
                ret = _container.Resolve<T>(new Castle.MicroKernel.Arguments().Add(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Collections.DictionaryEntry>(args), e => new System.Collections.Generic.KeyValuePair<object, object>(e.Key, e.Value))));
            }

                catch (Exception ex)
                    {
                    _log.Error("could not resolve:",ex);    
                    Initialize();
                    ret = _container.Resolve<T>(new Castle.MicroKernel.Arguments().Add(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Collections.DictionaryEntry>(args), e => new System.Collections.Generic.KeyValuePair<object, object>(e.Key, e.Value))));
            }
            return ret;
        }

        public static void Release(object o)
        {
            o = null;

        }

        public static T[] ResolveAll<T>()
        {
            var all = _container.ResolveAll<T>();
            return (T[]) all;
        }

        public static IWindsorContainer GetContainer()
        {
            return _container;
        }

        /// <summary>
        /// Each step has its own try. A session factory that was never built (null) is only logged,
        /// and the container is still disposed and replaced and IoC is reset.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                _sessionFactory.Dispose();
            }
            catch (Exception exc)
            {
                _log.Error("nothing to dispose", exc);
            }
            try
            {
                
                _container.Dispose();
                // After this, components must be registered again through Initialize. Resolve does
                // that on its first failure.
                _container = new WindsorContainer();
                IoC.Reset();
            }
            catch (Exception exc)
            {
                _log.Error("nothing to dispose", exc);
            }
         
            
           
        }

        #endregion

        /// <summary>
        /// The path is set before Initialize, so the next InitializeSessionFactory uses it.
        /// Initialize itself does not build the session factory.
        /// </summary>
        public static void SetDatabasePathAndInitialize(string path)
        {
            _dbPath = path;
            Initialize();

        }

        /// <summary>
        /// Registers import managers and their converters according to the interpolation feature
        /// toggle. When it is on, three converter/manager pairs are wired by component name; when
        /// it is off, only the WBV pair is. ILocationImporter is registered after either branch.
        /// </summary>
        public static void ImportManagerInit()
        {
            try
            {
            if(FeatureToggle.IsOn("interpolation"))
            {
                _container.Register(Component.For<IClimaConverter>().ImplementedBy<WbvFileConverter>().Named("wbvFileConverter"),
                                        Component.For<IClimaConverter>().ImplementedBy<MeteonormFileConverter>().Named(
                                            "meteonormFileConverter"),
                                        Component.For<IClimaConverter>().ImplementedBy<DwdConverter>().Named("dwdConverter"),
                                        Component.For<IImportManager>().ImplementedBy<WbvImportManager>().DependsOn(
                                            Dependency.OnComponent("converter", "wbvFileConverter")),
                                        Component.For<IImportManager>().ImplementedBy<MeteonormImportManager>().DependsOn(
                                            Dependency.OnComponent("converter", "meteonormFileConverter")),
                                        Component.For<IImportManager>().ImplementedBy<DwdImportManager>().DependsOn(
                                            Dependency.OnComponent("converter", "dwdConverter"))
                                        );
            }
            else
            {    
                _container.Register(Component.For<IClimaConverter>().ImplementedBy<WbvFileConverter>().Named("wbvFileConverter"),
                    Component.For<IImportManager>().ImplementedBy<WbvImportManager>().DependsOn(Dependency.OnComponent("IClimaConverter", "wbvFileConverter")));
            }
            

                _container.Register(
                Component.For<ILocationImporter>().ImplementedBy<LocationImporter>()
                );
            }
            catch(Exception)
            { 
              // Any registration exception, such as Windsor rejecting a component registered
              // earlier, is logged at info level and swallowed. Registrations completed before the
              // exception stay in place.
              _log.Info("importmanager allready registered");
            }
        }


        /// <summary>
        /// Registers all module components on the shared container, raising ProgressMessage events
        /// with percentage values, then hands the container to IoC and waits for pending database
        /// setup. It does not set up the database: ConfigureAndRegisterDatabaseAsync has to be
        /// started separately, otherwise dbConfigPending stays false and no IUnitOfWorkFactory
        /// comes from this method.
        /// </summary>
        public static void Initialize()
        {
            var presenterLocation = Assembly.GetExecutingAssembly();

            _container.Register(Component.For<ICitiesModel>().ImplementedBy<CitiesModel>());
            _container.Register(Component.For<WbvLocationModel>());       
            _container.Register(Component.For<DWDImporter>());
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Models_initialisiert;
                e.Progress = 10;
                DomainEvents.Raise(e);
            }

            _container.Register(Component.For<LocationPresenterBase>());
            _container.Register(Component.For<IMeteoSynApi>().ImplementedBy<MeteoSynApi>());
            _container.Register(Component.For<IMeteoSynRepository>().ImplementedBy<MeteoSynRepository>());   
            _container.Register(Component.For<WbvContent>());
            _container.Register(Component.For<IWBVFileWriter>().ImplementedBy<WBVFileWriter>());
            _container.Register(Component.For<IWbvHeader>().ImplementedBy<WbvHeader>());
            _container.Register(Component.For<IWbvCreator>().ImplementedBy<WbvCreator>());
            _container.Register(Component.For<IMapApi>().ImplementedBy<MapApi>().LifeStyle.Transient); 
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Karte_initialisiert;
                e.Progress = 20;
                DomainEvents.Raise(e);
            }

            _container.Register(Component.For<Bounding>());
            _container.Register(Component.For<DbVersion>());
            _container.Register(Component.For<ConfigObj>());
            _container.Register(Component.For<UserSettings>());
            _container.Register(Component.For<Country>());
            _container.Register(Component.For<IniFileHelper>());
            
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Verbinde_mit_Datenbank;
                e.Progress = 80;
                DomainEvents.Raise(e);
            }
        
            _container.Register(Component.For<ListOfCountriesWithWeatherFiles>());
            _container.Register(Component.For<IRepository<Bounding>>().ImplementedBy<NHRepository<Bounding>>());
            _container.Register(Component.For<IRepository<DbVersion>>().ImplementedBy<NHRepository<DbVersion>>());
            _container.Register(Component.For<IRepository<Location>>().ImplementedBy<NHRepository<Location>>());
            _container.Register(Component.For<IRepository<Country>>().ImplementedBy<NHRepository<Country>>());
            _container.Register(Component.For<MeteonormHours>());
            _container.Register(Component.For<WebHelper>());
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Initialisiere_Logik;
                e.Progress = 40;
                DomainEvents.Raise(e);
            }
            // Every class in this assembly based on IPresenter or IMonthlyImportHandler is
            // registered by convention, so new presenters need no explicit line here.
            _container.Register(Classes.FromAssembly(presenterLocation).BasedOn<IPresenter>());
            _container.Register(Classes.FromAssembly(presenterLocation).BasedOn<IMonthlyImportHandler>());
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Initialisiere_Views;
                e.Progress = 60;
                DomainEvents.Raise(e);
            }
            // Views are picked up by the same assembly scan, based on IView.
            _container.Register(Classes.FromAssembly(presenterLocation).BasedOn<IView>());
            _container.Register(Component.For<CreateView>().LifeStyle.Transient);
            _container.Register(Component.For<ICountryModel>().ImplementedBy<CountryModel>());
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Initialisierung_abgeschlossen;
                e.Progress = 90;
                DomainEvents.Raise(e);
            }
            _container.Register(Component.For<ILocationImporter>().ImplementedBy<LocationImporter>());
            
            ImportManagerInit();
            
            // IoC receives the container before the wait below, while the database work may still
            // be running.
            IoC.Initialize(_container);
            
            // Polls every 100 ms, and the logged time is estimated from the loop count. For
            // example, three sleeps leave count at 4 and log 400, while no pending work logs 100.
            int count = 1;
            while (dbConfigPending)
            {
            
                Thread.Sleep(100);
                count++;
               
            }
            _log.Info("db ini time : " + (100*count));
            {
                var e = new ProgressMessage();
                e.Content = Properties.Resources.MeteoIoC_Initialize_Initialisierung_abgeschlossen;
                e.Progress = 95;
                DomainEvents.Raise(e);
            }
        }
    }
}
