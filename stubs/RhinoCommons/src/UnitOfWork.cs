// Stands in for Rhino.Commons.UnitOfWork, IUnitOfWork, IUnitOfWorkFactory and
// NHibernateUnitOfWorkFactory: a unit of work is one NHibernate session per thread; Start returns
// the thread's running unit of work when there is one, and the session closes when the outermost
// one is disposed.
using System;
using NHibernate;

namespace Rhino.Commons
{
    public interface IUnitOfWork : IDisposable
    {
        ISession Session { get; }
    }

    public interface IUnitOfWorkFactory
    {
        ISession OpenSession();
    }

    public class NHibernateUnitOfWorkFactory : IUnitOfWorkFactory
    {
        private ISessionFactory _sessionFactory;

        public void RegisterSessionFactory(ISessionFactory sessionFactory)
        {
            _sessionFactory = sessionFactory;
        }

        public ISession OpenSession()
        {
            if (_sessionFactory == null)
                throw new InvalidOperationException("No session factory registered");
            return _sessionFactory.OpenSession();
        }
    }

    public static class UnitOfWork
    {
        [ThreadStatic]
        private static Running _current;

        public static bool IsStarted => _current != null;

        public static IUnitOfWork Current => _current ?? throw new InvalidOperationException("You are not in a unit of work");

        public static ISession CurrentSession => Current.Session;

        public static IUnitOfWork Start()
        {
            if (_current != null)
            {
                _current.Usages++;
                return _current;
            }
            var factory = IoC.Resolve<IUnitOfWorkFactory>();
            _current = new Running(factory.OpenSession());
            return _current;
        }

        private sealed class Running : IUnitOfWork
        {
            internal int Usages = 1;

            internal Running(ISession session)
            {
                Session = session;
            }

            public ISession Session { get; }

            public void Dispose()
            {
                if (--Usages > 0)
                    return;
                _current = null;
                Session.Dispose();
            }
        }
    }
}
