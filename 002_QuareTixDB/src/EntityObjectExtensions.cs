/*
 * Reads a property's original value through reflection. For a Modified entity, the value comes
 * from its ObjectStateEntry; otherwise it is the current value.
 */
using System.Data;
using System.Reflection;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace QuareTix.DB
{
    public static class EntityObjectExtensions
    {
        internal static T GetOriginalValue<T>(this EntityObject entity, string propertyName)
        {
            if (entity == null) return default(T);
            else
            {
                if (entity.EntityState == EntityState.Modified)
                {
                    // A modified entity is attached: the wrapper its relationship manager keeps holds its context.
                    object owner = typeof(RelationshipManager).GetProperty("WrappedOwner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(((IEntityWithRelationships)entity).RelationshipManager, null);
                    ObjectContext context = (ObjectContext)owner.GetType().GetProperty("Context").GetValue(owner, null);
                    ObjectStateEntry stateEntry = null;
                    // If the entity has no entry in this context's state manager, stateEntry stays
                    // null and the current value is returned below.
                    context.ObjectStateManager.TryGetObjectStateEntry(entity, out stateEntry);
                    if (stateEntry != null) return (T)stateEntry.OriginalValues.GetValue(stateEntry.OriginalValues.GetOrdinal(propertyName));
                }
                // In any state other than Modified, the current property value is read by name, so
                // original and current values are the same here.
                return (T)entity.GetType().GetProperty(propertyName).GetValue(entity, (object[])null);
            }
        }
    }
}
