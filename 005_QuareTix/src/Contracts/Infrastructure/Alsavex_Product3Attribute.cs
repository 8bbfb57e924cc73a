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

            // Besides the scalar fields: the computed availability and tracker count, the cell type and the fields of the
            // product's detail rows (an inverter's MPP trackers), which the report's data sheets describe.
            var detailFields = entityType.GetProperties()
                .Where(p => p.PropertyType.IsGenericType && GetCustomAttribute(p.PropertyType.GetGenericArguments()[0], typeof(Alsavex_Product3Attribute)) != null)
                .SelectMany(p => p.PropertyType.GetGenericArguments()[0].GetProperties())
                .Where(d => entityType.GetProperty(d.Name) == null);
            List<ProductFieldInfo> fields = entityType.GetProperties().Concat(detailFields)
                .Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true) || p.Name == "IsAvailable" || p.Name == "PV_CellType" || p.Name == "Anzahl_MPP_Tracker")
                .Select(p => new ProductFieldInfo
                {
                    Id = FieldId(entityType, p.Name),
                    CanUserViewField = p.PropertyType != typeof(byte[]) && p.PropertyType != typeof(Guid),
                    ShowAsDefault = p.PropertyType != typeof(byte[]) && p.PropertyType != typeof(Guid) && (p.Name == "Name" || p.DeclaringType == entityType),
                    FieldMin = float.MinValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture),
                    FieldMax = float.MaxValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture),
                    FieldName = p.Name,
                    FieldDescription = p.Name,
                    FieldType = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType
                })
                .ToList();
            // A PV module's cell technology is its cell type (a relation, not a scalar field).
            if (entityType.GetProperty("PV_CellType") != null)
                fields.Add(new ProductFieldInfo { Id = FieldId(entityType, "Technology"), CanUserViewField = false, FieldName = "Technology", FieldDescription = "Technology", FieldType = typeof(string) });
            return fields;
        }

        /// <summary>A field's id: the same on every run, made from the entity type and field name.</summary>
        private static Guid FieldId(Type entityType, string fieldName)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(entityType.FullName + "." + fieldName)));
            }
        }
    }
}
