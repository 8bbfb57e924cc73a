// Stands in for Rhino.Commons.IoC: the static holder of the Windsor container that UnitOfWork
// resolves its IUnitOfWorkFactory from.
using System;
using Castle.Windsor;

namespace Rhino.Commons
{
    public static class IoC
    {
        private static IWindsorContainer _container;

        public static IWindsorContainer Container
        {
            get
            {
                if (_container == null)
                    throw new InvalidOperationException("The container has not been initialized! Please call IoC.Initialize(container) before using it.");
                return _container;
            }
        }

        public static bool IsInitialized => _container != null;

        public static void Initialize(IWindsorContainer container)
        {
            _container = container;
        }

        public static T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        public static void Reset()
        {
            _container = null;
        }
    }
}
