/*
 * Holds product-type identifiers as GUID strings and exposes each one parsed as a Guid through a
 * static property. ProductNameForProductType maps six of those Guids to localized names from
 * Resource. The string constants suit places that need compile-time constants. The properties
 * parse their string on every read.
 */
using System;
using QuareTix.Contracts;

namespace QuareTix.Contracts.Infrastructure
{
    public class DBProductTypeInfo
    {
        public const string InvGridCon = "E49CFC57-2127-4142-94C5-142D554DF494";
        public const string PV_Company = "9f5dd392-597f-4569-b9cb-a65fea177167";
        public const string PV_Module = "441CCD2F-407E-4508-829E-5C88B57C7685";

        //Property
        public const string CECCertificate = "92717950-BCD7-4C1C-970B-FAC2AF063635";
        public const string PVInvBidirectional = "73756A42-891A-4631-8F1A-F9567BE721CE";
        public const string PVBatterie = "24D51568-8DAC-4897-9376-67E2F05E278F";

        //PropertyVE
        public const string Generator = "b23d3c04-0ec7-48b1-8e3d-5b6161f8e22a";
        public const string Diesel = "fafceb7c-151a-45cb-a9c1-ea95565b0c42";

        //Property2Property
        public const string MppTracker = "fafceb7c-151a-45cb-a9c1-ea95565b0c42";

        //Invoice ProductTypes
        public const string DemandTariff = "fafceb7c-151a-45cb-a9c1-ea95565b0c42";
        public const string ProductionTariff = "fafceb7c-151a-45cb-a9c1-ea95565b0c42";
        public const string UtilityCompany = "9F5DD392-597F-4569-B9CB-A65FEA177167";

        /// <summary>
        /// Guid parsing ignores letter case, so UtilityCompanyID equals PV_CompanyID even though
        /// the two strings differ in case.
        /// </summary>
        public static Guid UtilityCompanyID { get { return new Guid(UtilityCompany); } }
        public static Guid DieselID { get { return new Guid(Diesel); } }
        public static Guid CECCertificateID { get { return new Guid(CECCertificate); } }
        public static Guid GeneratorID { get { return new Guid(Generator); } }
        public static Guid PVInvBidirectionalID { get { return new Guid(PVInvBidirectional); } }
        public static Guid PVBatterieID { get { return new Guid(PVBatterie); } }
        public static Guid InvGridConID { get { return new Guid(InvGridCon); } }
        public static Guid PV_ModuleID { get { return new Guid(PV_Module); } }
        public static Guid PV_CompanyID { get { return new Guid(PV_Company); } }
        public static Guid DemandTariffID { get { return new Guid(DemandTariff); } }
        public static Guid ProductionTariffID { get { return new Guid(ProductionTariff); } }

        /// <summary>
        /// Retrieves for a product type the associated product name
        /// </summary>
        /// <param name="id">type id (ProductTypeID)</param>
        /// <returns></returns>
        public static string ProductNameForProductType(Guid id)
        {
            // Guid equality compares values, so an id equal to UtilityCompanyID also matches
            // PV_CompanyID here and yields RS_Unternehmen.
            if (id.Equals(PV_ModuleID))
                return Resource.RS_PVModule;
            if (id.Equals(PV_CompanyID))
                return Resource.RS_Unternehmen;
            if (id.Equals(InvGridConID))
                return Resource.RS_Wechselrichter;
            if (id.Equals(PVInvBidirectionalID))
                return Resource.RS_Batteriewechselrichter;
            if (id.Equals(PVBatterieID))
                return Resource.RS_Batterien;
            if (id.Equals(GeneratorID))
                return Resource.RS_Zusatzgeneratoren;
            // Ids with no mapping fall through to an empty string rather than null, for example
            // DieselID, DemandTariffID or Guid.Empty.
            return "";
        }
    }
}
