// Stands in for Rhino.Commons.IRepository<T> and NHRepository<T>: each call works on the session
// of the current unit of work (UnitOfWork.CurrentSession).
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

namespace Rhino.Commons
{
    public interface IRepository<T>
    {
        T Get(object id);
        T Save(T entity);
        void Update(T entity);
        void Delete(T entity);
        ICollection<T> FindAll();
        ICollection<T> FindAll(Order order, params ICriterion[] criteria);
        ICollection<T> FindAll(DetachedCriteria criteria, params Order[] orders);
        T FindOne(DetachedCriteria criteria);
        ICollection<TProj> ReportAll<TProj>(ProjectionList projectionList, bool distinctResults);
    }

    public class NHRepository<T> : IRepository<T> where T : class
    {
        private static ISession Session => UnitOfWork.CurrentSession;

        public T Get(object id)
        {
            return Session.Get<T>(id);
        }

        public T Save(T entity)
        {
            Session.Save(entity);
            return entity;
        }

        public void Update(T entity)
        {
            Session.Update(entity);
        }

        public void Delete(T entity)
        {
            Session.Delete(entity);
        }

        public ICollection<T> FindAll()
        {
            return Session.CreateCriteria(typeof(T)).List<T>();
        }

        public ICollection<T> FindAll(Order order, params ICriterion[] criteria)
        {
            var crit = Session.CreateCriteria(typeof(T));
            foreach (var criterion in criteria)
                crit.Add(criterion);
            return crit.AddOrder(order).List<T>();
        }

        public ICollection<T> FindAll(DetachedCriteria criteria, params Order[] orders)
        {
            var crit = criteria.GetExecutableCriteria(Session);
            foreach (var order in orders)
                crit.AddOrder(order);
            return crit.List<T>();
        }

        public T FindOne(DetachedCriteria criteria)
        {
            return criteria.GetExecutableCriteria(Session).UniqueResult<T>();
        }

        public ICollection<TProj> ReportAll<TProj>(ProjectionList projectionList, bool distinctResults)
        {
            var projection = distinctResults ? (IProjection) Projections.Distinct(projectionList) : projectionList;
            return Session.CreateCriteria(typeof(T)).SetProjection(projection).List<TProj>();
        }
    }
}
