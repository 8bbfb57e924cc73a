/*
 * Abstracts any context that hands out Entity Framework object sets per entity type.
 */
using System.Data.Objects;
using System.ServiceModel;

namespace QuareTix.Contracts.DBInterfaces
{
    public interface IQueryableContext
    {
        IObjectSet<TEntity> CreateObjectSet<TEntity>() where TEntity : class, new();
    }
}
