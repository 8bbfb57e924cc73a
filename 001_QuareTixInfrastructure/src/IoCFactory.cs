/*
 * Builds one static Castle Windsor container that creates the Entity Framework context over a SQL
 * Server Compact file and registers public classes from four assemblies under their default
 * interfaces. Initzialize must run first, because it stores the configuration and creates the
 * container that both Resolve overloads read. Calling it again replaces the container, so objects
 * resolved afterwards, including the context singleton, are not shared with earlier ones.
 */
using System;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.DBInterfaces;
using Castle.MicroKernel;
using Castle.MicroKernel.Context;
using System.Data.EntityClient;

namespace QuareTix.Infrastructure
{
    public class IoCFactory
    {
        private static WindsorContainer _windsorContainer;
        private static IoCFactoryConfiguration _ioCFactoryConfiguration;

        public static void Initzialize(IoCFactoryConfiguration ioCFactoryConfiguration)
        {
            _ioCFactoryConfiguration = ioCFactoryConfiguration;
            InitContainer();
        }

        public static T Resolve<T>()
        {
            try
            {
                return _windsorContainer.Resolve<T>();
            }
            catch (Exception ex)
            {
                // Any failure from the container, not only a missing registration, is rethrown as
                // a plain Exception that keeps the container's error as InnerException.
                throw new Exception("Requested type is not registered with the IoC: ", ex);
            }
        }

        public static T Resolve<T>(object arguments)
        {
            try
            {
                // FromProperties turns the public properties of the given object into named
                // arguments, so new { id = 5 } supplies a constructor parameter named id.
                return _windsorContainer.Resolve<T>(Arguments.FromProperties(arguments));
            }
            catch (Exception ex)
            {
                throw new Exception("IoCFactory could not resolve the requested type with the given arguments. Type requested: ", ex);
            }
        }

        private static void InitContainer()
        {
            _windsorContainer = new WindsorContainer();
            RegisterTypes();
        }

        private static void RegisterTypes()
        {
            string sdfPath = IoCFactory._ioCFactoryConfiguration.SdfFilePath;
            // The provider string points at the .sdf file path taken from the configuration.
            string connectionString = string.Format("Data Source={0}; Password = PVDB3", sdfPath);
            var entityConnectionString = new EntityConnectionStringBuilder();
            entityConnectionString.Provider = "System.Data.SqlServerCe.4.0";
            // These resource names must match the model resources embedded in QuareTix.Contracts,
            // or the context fails when it first connects.
            entityConnectionString.Metadata = @"res://QuareTix.Contracts/Model.DB.PVDB3.csdl|res://QuareTix.Contracts/Model.DB.PVDB3.ssdl|res://QuareTix.Contracts/Model.DB.PVDB3.msl";
            entityConnectionString.ProviderConnectionString = connectionString;

            // The context is registered once under three service types, so each of them resolves
            // to the same instance for the container's lifetime; its nameOrConnectionString
            // parameter receives the full entity connection string.
            _windsorContainer.Register(Component.For<PVDB3Context, IMainModuleContext, IQueryableContext>()
                .DependsOn(Parameter.ForKey("nameOrConnectionString").Eq(entityConnectionString.ConnectionString))
                .LifeStyle.Singleton);

            // DefaultInterfaces binds a class to interfaces whose names match the class name, such
            // as Foo to IFoo, and transient means each resolve builds a new instance.
            _windsorContainer.Register(Classes.FromAssemblyNamed("QuareTix.Contracts")
                .Where(x => x.IsPublic)
                .WithService
                .DefaultInterfaces()
                .Configure(svc => svc.LifestyleTransient())
            );

            _windsorContainer.Register(Classes.FromAssemblyNamed("QuareTix.BL")
                .Where(x => x.IsPublic)
                .WithService
                .DefaultInterfaces()
                .Configure(svc => svc.LifestyleTransient())
            );

            _windsorContainer.Register(Classes.FromAssemblyNamed("QuareTix.Infrastructure")
                .Where(x => x.IsPublic)
                .WithService
                .DefaultInterfaces()
                .Configure(svc => svc.LifestyleTransient()));

            // The host executable's assembly name comes from the configuration, so its public
            // classes join the same registrations.
            _windsorContainer.Register(Classes.FromAssemblyNamed(IoCFactory._ioCFactoryConfiguration.ExeName)
                .Where(x => x.IsPublic)
                .WithService
                .DefaultInterfaces()
                .Configure(svc => svc.LifestyleTransient())
            );
        }
    }
}
