/*
 * Describes a product type as a Guid id and a name.
 */
using System;

namespace QuareTix.DB
{
    public interface IProductType
    {
        Guid ID { get; set; }
        string Name { get; set; }
    }
}
