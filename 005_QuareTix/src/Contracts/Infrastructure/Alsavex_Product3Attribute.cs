using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;

namespace QuareTix.Contracts.Infrastructure
{
    /// <summary>
    /// Marks an entity class of the product database with its product type id (see
    /// DBProductTypeInfo) and gives the field information of that product type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class Alsavex_Product3Attribute : Attribute
    {
        public Alsavex_Product3Attribute(string productTypeID)
        {
            ProductTypeID = productTypeID;
        }

        public string ProductTypeID { get; private set; }

        /// <summary>
        /// One entry per database field of the entity class that carries this product type id:
        /// the field's name in the database and its value type. The list is empty when no class of
        /// the model carries the id.
        /// </summary>
        public List<ProductFieldInfo> GetFieldInfo()
        {
            Type entityType = typeof(Alsavex_Product3Attribute).Assembly.GetTypes().FirstOrDefault(t =>
                GetCustomAttribute(t, typeof(Alsavex_Product3Attribute)) is Alsavex_Product3Attribute a
                && string.Equals(a.ProductTypeID, ProductTypeID, StringComparison.OrdinalIgnoreCase));
            if (entityType == null)
                return new List<ProductFieldInfo>();

            return entityType.GetProperties()
                .Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true))
                .Select(p => new ProductFieldInfo
                {
                    FieldName = p.Name,
                    FieldDescription = p.Name,
                    FieldType = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType
                })
                .ToList();
        }
    }
}
