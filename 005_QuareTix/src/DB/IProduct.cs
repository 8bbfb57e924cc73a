/*
 * Describes a product with an id, a name, nullable availability and user-defined flags, its
 * company, and an untyped GetObject.
 */
using System;

namespace QuareTix.DB
{
    public interface IProduct
    {
       Guid ID { get; set; }
       bool? IsAvailable { get; set; }
       bool? IsUserDefined { get; set; }
       string Name { get; set; }
       ICompany _Company { get; set; }
       object GetObject();
    }
}
