/*
 * Supplies localized display names for product categories and maps concrete product entity types
 * to their product-type IDs in both directions. The name properties read a resource string on
 * every call instead of caching it. Both lookups share one static dictionary that is built lazily:
 * the first call to either method fills it, and later calls reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV
{
    public class ProductTypeInfo
    {
        public static string _BatteriesType
        {
            get { return Resource.RS_Batterien; }
        }

        public static string _CompananyType
        {
            get { return Resource.RS_Unternehmen; }
        }

        public static string _GeneratorsType
        {
            get { return Resource.RS_Generatoren; }
        }

        public static string _InverterType
        {
            get { return Resource.RS_Wechselrichter; }
        }

        public static string _PVModuleType
        {
            get { return Resource.RS_PV_Module; }
        }
        
        public static string _Tarif
        {
            get { return Resource.RS_Tarife; }
        }

        public static string _Evu
        {
            get { return Resource.RS_Energieversorger; }
        }

        public static string _BatterieInverter
        {
            get { return Resource.RS_Batteriewechselrichter; }
        }


        #region Special

        static Dictionary<Type, Guid> types;
        static Dictionary<Guid, Guid> typeCompanyType;

        public static Guid ProductTypeIDForType(Type type)
        {
            // Scans the pairs one by one instead of indexing by key. For a type not among the five
            // registered, FirstOrDefault yields the default pair, so the default Guid comes back
            // rather than an exception.
            KeyValuePair<Type, Guid> kvp =  ProductTypeDictionary().Where(kvps => kvps.Key.Equals(type)).FirstOrDefault();
            
            return kvp.Value;

        }

        /// <summary>
        /// An unknown ID gives the default pair, so the result is null rather than an exception.
        /// </summary>
        public static Type TypeFromPRoductTypeID(Guid productTypeId)
        {
            return ProductTypeDictionary().Where(kvp => kvp.Value.Equals(productTypeId)).FirstOrDefault().Key;
        }

        private static Dictionary<Type, Guid> ProductTypeDictionary()
        {
            // The dictionary is built on first use only. Each type is added once; Add would throw
            // if a type were listed twice.
            if (types == null)
            {
                types = new Dictionary<Type, Guid>();

                types.Add(typeof(Products_PVInvGridConn), DBProductTypeInfo.InvGridConID);
                types.Add(typeof(Products_PVModule), DBProductTypeInfo.PV_ModuleID);
                types.Add(typeof(Products_PVInvBidirectional), DBProductTypeInfo.PVInvBidirectionalID);
                types.Add(typeof(Products_PVBattery), DBProductTypeInfo.PVBatterieID);
                types.Add(typeof(Products_Generator), DBProductTypeInfo.GeneratorID);
            }

            return types;
        }
#endregion


    }
}
