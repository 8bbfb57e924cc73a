/*
 * Joins the unit-of-work operations with IDisposable and adds a generic SetChanges method for
 * class types that have a parameterless constructor.
 */
using System;

namespace QuareTix.DB
{
    public interface IContext : IUnitOfWork, IDisposable
    {
        void SetChanges<TEntity>(TEntity item) where TEntity : class, new();
    }

}
