using System;
using System.ServiceModel;

namespace QuareTix.Contracts
{
    /// <summary>
    /// Licence constraints per product type, with a registration flag that callers can set.
    /// </summary>
    public interface IConstraintManager
    {
        bool IsRegistered { get; set; }
        /// <summary>
        /// Returns the constraint item with the product type
        /// </summary>
        /// <param name="productTypeID">The product type</param>
        IConstraintManagerItem GetItem(Guid productTypeID);

        /// <summary>
        /// Lets callers check one product type without fetching its constraint item.
        /// </summary>
        bool IsProductTypeAllowed(Guid productTypeId);
    }
}
