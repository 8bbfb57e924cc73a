/*
 * Builds a ProductRepository3<T> for one product type: T is mapped to its product type ID, the
 * constraint configuration XML is parsed into an IConstraintManager, and a PVDB3Context is
 * resolved from the IoC container.
 */
using System;
using System.Runtime.CompilerServices;

using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;

using QuareTix.PVSOL.Configuration;

using QuareTix.Infrastructure;

namespace QuareTix.DB.PV3
{
    public class ProductRepositoryFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProductRepository3<T> GetRepositoryForProductType<T>() where T : Product, new()
        {
            Guid productTypeId = ProductTypeInfo.ProductTypeIDForType(typeof(T));

            // Each call reads and parses the constraint XML again and creates a new Favorites, so
            // nothing is shared between repositories built here.
            ConstraintSerializer serializer = new ConstraintSerializer();
            string configXml = ConfigInfo.GetConfigXml(ConfigInfo.ConstraintsPath);
            IConstraintManager constraintManager = serializer.Load(configXml);

            return new ProductRepository3<T>(new Favorites(), IoCFactory.Resolve<PVDB3Context>(), productTypeId, constraintManager);
        }
    }
}
