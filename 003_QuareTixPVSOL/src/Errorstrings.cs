/*
 * Reads per-field metadata for a wrapped object. The property named by the caller is resolved by
 * reflection on the object's runtime type, and its name is matched against the ProductFieldInfo
 * list of an attribute built from a resource lookup string, yielding either the field description
 * or its unit. Each lookup builds a fresh attribute. The static properties pass localized message
 * texts straight through from the project resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuareTix.Contracts.Infrastructure;

namespace QuareTix.PVSOL
{
    public class Errorstrings
    {
        /// <summary>
        /// Only its runtime type is used here, to resolve property names.
        /// </summary>
        private readonly object entity;

        public Errorstrings(object entity)
        {
            this.entity = entity;
        }

        /// <summary>
        /// Throws if propertyname names no public property of the entity (pi is then null) or if no
        /// field info carries that name, since First() has no fallback.
        /// </summary>
        public string GetDescription(string propertyname)
        {
            var customAttributes = GetAttribute();
            if (customAttributes == null) return string.Empty;

            PropertyInfo pi = entity.GetType().GetProperty(propertyname);

            List<ProductFieldInfo> pil = customAttributes.GetFieldInfo();
            var query = from p in pil where p.FieldName.Equals(pi.Name) select p;
            ProductFieldInfo pif = query.First();
            return pif.FieldDescription;
        }

        private Alsavex_Product3Attribute GetAttribute()
        {
            return new Alsavex_Product3Attribute(ResourceLookup.ResourceStrings.GYV0IT5YRt(62));
        }


        /// <summary>
        /// Uses the same matching as GetDescription, with the same failure cases, but returns
        /// FieldUnit instead.
        /// </summary>
        public string GetUnit(string propertyname)
        {
            var customAttributes = GetAttribute();
            if (customAttributes == null) return string.Empty;

            List<ProductFieldInfo> pil = customAttributes.GetFieldInfo();

            PropertyInfo pi = entity.GetType().GetProperty(propertyname);

            var query = from p in pil where p.FieldName.Equals(pi.Name) select p;
            ProductFieldInfo pif = query.First();
            return pif.FieldUnit;
        }

        public static string FuellFaktor
        {
            get { return PVSOL.Properties.Resource.RS_Fuellfaktor; }
        }

        public static string TeilFuellFaktor
        {
            get { return PVSOL.Properties.Resource.RS_Fuellfaktor_bei_Teillast; }
        }

        public static string Teillastwerte
        {
            get { return PVSOL.Properties.Resource.RS_Teillastwerte_Aus_den_STC_Werten; }
        }

        public static string UeberprufenEuro
        {
            get { return PVSOL.Properties.Resource.RS_UeberprufenEuro; }
        }

        public static string UeberprufenMax
        {
            get { return PVSOL.Properties.Resource.RS_UeberprufenMax; }
        }

        public static string UeberprufenMin
        {
            get { return PVSOL.Properties.Resource.RS_UeberprufenMin; }
        }

        public static string UeberprufenMinMax
        {
            get { return PVSOL.Properties.Resource.RS_UeberprufenMinMax; }
        }
    }
}
