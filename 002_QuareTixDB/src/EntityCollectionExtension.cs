/*
 * Extension methods that expose an Entity Framework EntityCollection as an IQueryable and can
 * lazy-load it first.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Objects.DataClasses;

namespace QuareTix.DB
{
    internal static class EntityCollectionExtension
    {
        public static IQueryable<T> ToQueryable<T>(this EntityCollection<T> entityCollection, bool loadIfNeeded, EntityObject owner) where T : class, IEntityWithRelationships
        {
            if (loadIfNeeded) LoadIfNeeded<T>(entityCollection, owner);
            return Queryable.AsQueryable<T>((IEnumerable<T>)entityCollection);
        }

        public static void LoadIfNeeded<T>(this EntityCollection<T> entityCollection, EntityObject owner) where T : class, IEntityWithRelationships
        {
            if (owner != null && entityCollection != null && !entityCollection.IsLoaded)
            {
                // Loads only for a collection not yet loaded whose owner is Modified or Unchanged;
                // owners in other states, such as Added or Detached, are queried over what is
                // already in memory.
                if (owner.EntityState == EntityState.Modified || owner.EntityState == EntityState.Unchanged)
                {
                    entityCollection.Load();
                }
            }
        }
    }
}
