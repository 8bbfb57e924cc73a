/*
 * Contract for a stored item with a name, two Guid identifiers, and flags for user-defined,
 * read-only and available.
 */
using System;

namespace QuareTix.ViewModels
{
    public interface IDbItem
    {
        bool IsUserDefined { get; set; }

        bool IsReadOnly { get; set; }

        string Name { get; set; }

        Guid ListableItemId { get; set; }
        
        Guid ID { get; set; }
        
        bool IsAvailable { get; set; }
    }
}
