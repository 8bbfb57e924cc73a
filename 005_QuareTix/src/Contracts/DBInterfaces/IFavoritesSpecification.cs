/*
 * Exposes a settable list of favorite Guids for a class entity type with a parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuareTix.Contracts.DBInterfaces
{
    public interface IFavoritesSpecification<TEntity> where TEntity : class, new()
    {
        List<Guid> FavoritesItemsList { get; set; }
    }
}
