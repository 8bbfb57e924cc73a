/*
 * Stores constraint items per product type, keyed by Guid. A product type counts as allowed
 * exactly when it has an entry, and GetItem returns null for a missing type. CanEditTarifs always
 * returns true, and IsRegistered is only stored, never read here.
 */
using System;
using System.Collections.Generic;

using QuareTix.Contracts;

namespace QuareTix.DB.PV
{
    public class ConstraintManager : IConstraintManager
    {
        public ConstraintManager()
        { 
            this.ConstraintManagerItems = new Dictionary<Guid, IConstraintManagerItem>();
        }

        public Dictionary<Guid, IConstraintManagerItem> ConstraintManagerItems { get; set; }

        public bool IsRegistered { get; set; }

        public bool CanEditTarifs()
        {
            bool canEdit = true;
            return canEdit;
        }

        public IConstraintManagerItem GetItem(Guid productTypeID)
        {
            IConstraintManagerItem itemFound;
            // Checking the key first makes a missing type yield null instead of a
            // KeyNotFoundException, so callers must null-check the result.
            if (this.ConstraintManagerItems.ContainsKey(productTypeID))
                itemFound = this.ConstraintManagerItems[productTypeID];
            else
                itemFound = null;

            return itemFound;
        }

        public bool IsProductTypeAllowed(Guid productTypeId)
        {
            // Only the presence of the key counts here; the allowed and forbidden lists inside the
            // item are not consulted.
            bool allowed = this.ConstraintManagerItems.ContainsKey(productTypeId);
            return allowed;
        }

    }
}
