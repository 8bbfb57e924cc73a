/*
 * Adds product-specific settings to the presenter configuration: repository, view loader, country
 * and product type ids, and product ids kept from deletion.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.DB.PV
{
    public class DBProductPresenterConfiguration : DBPresenterConfiguration
    {
        public List<Guid> NotToDeleteProductList;
        public IProductRepository IProductRepository { get; set; }
        public int CountryId { get; set; }
        public IDBViewLoader IdbViewLoader { get; set; }
        public bool OnlyCecCertifiedProducts { get; set; }
        public Guid ProductTypeId { get; set; }

        public DBProductPresenterConfiguration()
        {
            // Starts the list empty rather than null.
            NotToDeleteProductList = new List<Guid>();
        }

    }
}
