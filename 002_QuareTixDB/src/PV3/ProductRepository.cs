using System.Collections.Generic;
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// Repository over all products; queries for one product type (GetAll&lt;T&gt;, GetBySpec&lt;T&gt;, …)
    /// load the navigation paths of IncludesDictionary that the type has.
    /// </summary>
    public class ProductRepository : GenericRepositoryEx<Product>
    {
        public ProductRepository(IMainModuleContext context)
            : base(context)
        {
            IncludesDictionary.Add(RefName<Product>(p => p.Company));
            IncludesDictionary.Add(RefName<Product>(p => p.ProductType));
            IncludesDictionary.Add(RefName<Product>(p => p.ProductCertificates));
        }

        public ProductRepository(IMainModuleContext context, List<string> includesDictionary)
            : this(context)
        {
            IncludesDictionary.AddRange(includesDictionary);
        }
    }
}
