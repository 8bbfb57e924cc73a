using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.TelriLor;

namespace QuareTix.DB.PV
{
    // Background information:
    //
    // when transferring a model-project to another DB, we need the separate
    // tables/entitites serialized into XML and later deserialized in another
    // DB to get a unique GUID in each of the XML modules.
    //
    // => that means, we cannot just read the entities from the DB and serialize 
    // the objects because the EntityKeyValue(primary key) would be serialized
    // as well and on deserializing the XML, the XML would always have the same PK.
    // When the XML would be used later in another DB, we would 
    // get an "aggregation exception" (book-references XYZ) because of same PK. 
    //
    // we need the entities to be separately serialized into XML and later 
    // deserialized in a different DB using the "relationship attributes", 
    // which are not serialized at the moment.
    //
    // that means, we need to serialize the attributes in DataMemberAttribute with name
    // "...Reference", these attributes hold the 'relation' to the parent entity.
    //
    // we cannot just serialize the objects via xmlSerializer because of incompatibilities
    // in the version of silver-light, we need to use "DataContractSerializer"
    // 

    public class DBEntitySerializer3 : IDisposable
    {
        #region Kfg #1 common methods
        const string kNSpace = "QuareTix.DB.PV3";
        const string kNSpaceEntities = "QuareTix.Contracts.Model";

        public string TagBattery { get { return "PV-Battery"; } }
        public string TagGenerator { get { return "PV-Generator"; } }
        public string TagInverter { get { return "PV-Inverter"; } }
        public string TagInverterOffGrid { get { return "PV-Inverter-Off-Grid"; } }
        public string TagPvModule { get { return "PV-Module"; } }
        public string TagTarif { get { return "Tariff"; } }

        /// <summary>
        /// not used yet; used for later EntityNaming
        /// </summary>
        public ALSAVEX_EventHandlerWithConfirmation UpdateConfirmation { set;  get; }

        /// <summary>
        /// Must be set before serializing, because SettFromXML detaches from and reattaches to this
        /// context.
        /// </summary>
        public PVDB3Context context { set;get;
        }
        #endregion

        #region Kfg #11 subroutines

        /// <summary>
        /// Extracts the first element from the XML that equals
        /// the class Company
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Company CompanyFromXml(XElement parentXML)
        {
            // Only the first Company child is used. Without one, DeserializeFromXml throws.
            var xmlObj = parentXML.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Company"));
            Company theObj = DeserializeFromXml<Company>(xmlObj);
            return theObj;
        }

        public Products_Generator GeneratorFromXml(XElement parentXML)
        {
            Products_Generator rc = GetObjectFromXML<Products_Generator>(parentXML);
            // extract the GeneratorFuelConsumptions
            var xmlObjs = from x in parentXML.Elements()
                          where x.Name.LocalName.Equals("GeneratorFuelConsumptions")
                          select x;
            // Every element with this name is added, in document order. If there are none, the
            // collection stays unchanged.
            foreach (var xmlObj in xmlObjs)
            {
                var valueToBeAdded = DeserializeFromXml<GeneratorFuelConsumptions>(xmlObj);
                rc.GeneratorFuelConsumptions.Add(valueToBeAdded);
            }

            // Certificates are read after the type-specific dependents. Each ProductCertificate
            // element found is added, and none found leaves the collection empty.
            DbProductStuffFromXml(parentXML, rc);
            return rc;
        }

        /// <summary>
        /// extracts the requested entity form XML data; 
        /// takes the first part whose name equals the type name
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <returns></returns>
        public T GetObjectFromXML<T>(XElement xmlElement)
        {
            // The element name is the CLR type name, which matches the default root name
            // DataContractSerializer writes for that type. The namespace is ignored, and only the
            // first match is used.
            string elementName = typeof(T).Name;
            var x = xmlElement.Elements().FirstOrDefault(x2 => x2.Name.LocalName.Equals(elementName));
            var rc = DeserializeFromXml<T>(x);
            return rc;
        }

        public Products_PVBattery PVBatteryFromXml(XElement parentXML)
        {
            Products_PVBattery rc = GetObjectFromXML<Products_PVBattery>(parentXML);

            // extract the BatterieCapacityCurrentPoints
            var xmlObjs = from x in parentXML.Elements()
                          where x.Name.LocalName.Equals(typeof(BatterieCapacityCurrentPoints).Name)
                          select x;
            foreach (var xmlObj in xmlObjs)
            {
                var valueToBeAdded = DeserializeFromXml<BatterieCapacityCurrentPoints>(xmlObj);
                rc.BatterieCapacityCurrentPoints.Add(valueToBeAdded);
            }

            DbProductStuffFromXml(parentXML, rc);

            return rc;
        }

        public Products_PVInvBidirectional PVInvBidirectionalFromXml(XElement parentXML)
        {
            Products_PVInvBidirectional rc = GetObjectFromXML<Products_PVInvBidirectional>(parentXML);

            // extract the InvBiDirectEfficiencyPoints
            var xmlObjs = from x in parentXML.Elements()
                          where x.Name.LocalName.Equals("InvBiDirectEfficiencyPoints")
                          select x;
            foreach (var xmlObj in xmlObjs)
            {
                var valueToBeAdded = DeserializeFromXml<InvBiDirectEfficiencyPoints>(xmlObj);
                rc.InvBiDirectEfficiencyPoints.Add(valueToBeAdded);
            }

            DbProductStuffFromXml(parentXML, rc);

            return rc;
        }

        /// <summary>
        /// extracts the PVInvGridConnFromXml without company data
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVInvGridConn PVInvGridConnFromXml(XElement parentXML)
        {
            Products_PVInvGridConn rc = GetObjectFromXML<Products_PVInvGridConn>(parentXML);

            // extract the InvMPP
            var xmlObjs = from x in parentXML.Elements()
                          where x.Name.LocalName.Equals("InvMPP")
                          select x;
            foreach (var xmlObj in xmlObjs)
            {
                var valueToBeAdded = DeserializeFromXml<InvMPP>(xmlObj);
                rc.InvMPP.Add(valueToBeAdded);
            }
            // extract the InvEfficiencyPoints
             xmlObjs = from x in parentXML.Elements()
                          where x.Name.LocalName.Equals("InvEfficiencyPoint")
                          select x;
            foreach (var xmlObj in xmlObjs)
            {
                var valueToBeAdded = DeserializeFromXml<InvEfficiencyPoint>(xmlObj);
                rc.InvEfficiencyPoints.Add(valueToBeAdded);
            }
            DbProductStuffFromXml(parentXML, rc);
            return rc;
        }

        /// <summary>
        /// extracts the PVModule without company data
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVModule PVModuleFromXml(XElement parentXML)
        {
            Products_PVModule rc = GetObjectFromXML<Products_PVModule>(parentXML);
            DbProductStuffFromXml(parentXML, rc);       // takes care of certificates
            return rc;
        }

        /// <summary>
        /// Extracts the Products_Generator from the XML object
        /// and gets the dependent entities
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_Generator Products_GeneratorFromXML(XElement parentXML)
        {
            var rc = GeneratorFromXml(parentXML);
            // Only this reader restores the company. The _3_1 readers leave it unset.
            PVEntitySerializer2StuffFromXml(rc, parentXML);     // takes care of company
            // extract the Fuels
            rc.Fuels = GetObjectFromXML<Fuels>(parentXML);
            
            return rc;
        }

         /// <summary>
         /// Fuel consumptions and certificates are read, but Fuels and the company are not.
         /// </summary>
         public Products_Generator Products_GeneratorFromXML_3_1(XElement parentXML)
        {
            var rc = GeneratorFromXml(parentXML);
             // there is no company-data to be extracted since this is an XML3.0-type-file
            
            return rc;
        }

        /// <summary>
        /// Serializes the given Products_Generator to the corresponding XML node
        /// </summary>
        /// <param name="anObj"></param>
        /// <returns></returns>
        public XElement Products_GeneratorToXML(Products_Generator anObj)
        {
            XElement e = new XElement(TagGenerator);
            // Despite its name, ProductFromXML writes: it serializes the company and the
            // certificates into e.
            ProductFromXML(anObj, e);

            // entities that depend on generator
            foreach (var item in anObj.GeneratorFuelConsumptions.ToArray())
                SettFromXML(item, e);

            // Fuels is a single referenced entity. On reading, it is taken back by type name with
            // GetObjectFromXML.
            SettFromXML(anObj.Fuels, e);

            SettFromXML(anObj, e);
            return e;
        }

        /// <summary>
        /// Extracts the Products_PVBattery from the XML object
        /// and gets the dependent entities
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVBattery Products_PVBatterieFromXML(XElement parentXML)
        {
            var rc = PVBatteryFromXml(parentXML);
            
            PVEntitySerializer2StuffFromXml(rc, parentXML);     // takes care of company
            
            // extract the BatteryApplications
            rc.BatteryApplications = GetObjectFromXML<BatteryApplications>(parentXML);

            // extract the BatteryConstructions
            rc.BatteryConstructions = GetObjectFromXML<BatteryConstructions>(parentXML);

            // extract the BatteryFenceConstructions
            rc.BatteryFenceConstructions = GetObjectFromXML<BatteryFenceConstructions>(parentXML);

            // extract the BatteryNorms
            rc.BatteryNorms = GetObjectFromXML<BatteryNorms>(parentXML);

            // extract the BatteryTypes
            rc.BatteryTypes = GetObjectFromXML<BatteryTypes>(parentXML);

            return rc;
        }

        public Products_PVBattery Products_PVBatterieFromXML_3_1(XElement parentXML)
        {
            var rc = PVBatteryFromXml(parentXML);

            var batTyp = parentXML.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryTypes"));

            // get BatteryTypeId
            {
                // The file stores integer IDs inside EF reference descriptions. Each ID is mapped
                // to the fixed GUID of the matching lookup row, and only the EntityKey is set, so
                // the product links to the row already in the target DB and no new lookup record
                // is created.
                var referenceToBatTyps = batTyp.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryTypesReference"));
                var batTypID = GetValueElementFromEFRefEntityXmlDescription(referenceToBatTyps);
                // ToInt runs on the text of the Value element. If any element along the EntityKey
                // path is missing, this block fails with a NullReferenceException.
                var guid = BatteryTypesNames.GetGuidForBatteryType(batTypID.Value.ToInt());
                rc.BatteryTypesReference.EntityKey = new EntityKey("BatteryTypesEntities.BatteryTypes", "ID", guid);
            }

            // get BatteryApplicationsId
            {
                // Like the battery-type reference, this reference is looked up under the
                // BatteryTypes element, not under an element of its own.
                var referenceTo = batTyp.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryApplicationsReference"));
                var intId = GetValueElementFromEFRefEntityXmlDescription(referenceTo);
                var guid = BatteryApplicationsNames.GetGuidForIntId(intId.Value.ToInt());
                rc.BatteryApplicationsReference.EntityKey = new EntityKey("BatteryApplicationsEntities.BatteryApplications", "ID", guid);
            }

            // get BatteryConstructionsId
            {
                var referenceTo = batTyp.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryConstructionsReference"));
                var intId = GetValueElementFromEFRefEntityXmlDescription(referenceTo);
                var guid = BatteryConstructionsNames.GetGuidForIntId(intId.Value.ToInt());
                rc.BatteryConstructionsReference.EntityKey = new EntityKey("BatteryConstructionsEntities.BatteryConstructions", "ID", guid);
            }

            // get BatteryFenceConstructionsId
            {
                var referenceTo = batTyp.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryFenceConstructionsReference"));
                var intId = GetValueElementFromEFRefEntityXmlDescription(referenceTo);
                var guid = BatteryFenceConstructionsNames.GetGuidForIntId(intId.Value.ToInt());
                rc.BatteryFenceConstructionsReference.EntityKey = new EntityKey("BatteryFenceConstructionsEntities.BatteryFenceConstructions", "ID", guid);
            }

            // get BatteryNormsId
            {
                var referenceTo = batTyp.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatteryNormsReference"));
                var intId = GetValueElementFromEFRefEntityXmlDescription(referenceTo);
                var guid = BatteryNormsNames.GetGuidForBatteryNorm(intId.Value.ToInt());
                rc.BatteryNormsReference.EntityKey = new EntityKey("BatteryNormsEntities.BatteryNorms", "ID", guid);
            }

            return rc;
        }

        /// <summary>
        /// Serializes the given Products_PVBattery to the corresponding XML node.
        /// </summary>
        /// <param name="anObj"></param>
        /// <returns></returns>
        public XElement Products_PVBatteryToXML(Products_PVBattery anObj)
        {
            XElement e = new XElement(TagBattery);
            // the company
            ProductFromXML(anObj, e);

            // entities that depend on BatterieCapacityCurrentPoints
            foreach (var item in anObj.BatterieCapacityCurrentPoints.ToArray())
                SettFromXML(item, e);

            // the additional FK-entities
            SettFromXML(anObj.BatteryApplications, e);
            SettFromXML(anObj.BatteryConstructions, e);
            SettFromXML(anObj.BatteryFenceConstructions, e);
            SettFromXML(anObj.BatteryNorms, e);
            SettFromXML(anObj.BatteryTypes, e);

            // finally the products entity
            SettFromXML(anObj, e);
            SettFromXML(anObj.BatteryApplications, e);

            return e;
        }

        /// <summary>
        /// Extracts the Products_PVInvBidirectional from the XML object
        /// and gets the dependent entities
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVInvBidirectional Products_PVInvBidirectionalFromXML(XElement parentXML)
        {
            var rc = PVInvBidirectionalFromXml(parentXML);
            PVEntitySerializer2StuffFromXml(rc, parentXML);     // takes care of company
            return rc;
        }

        public Products_PVInvBidirectional Products_PVInvBidirectionalFromXML_3_1(XElement parentXML)
        {
            var rc = PVInvBidirectionalFromXml(parentXML);
            // there is no company-data to be extracted since this is an XML3.0-type-file
            return rc;
        }

        /// <summary>
        /// Serializes the given Products_PVInvBidirectional to the corresponding XML node
        /// </summary>
        /// <param name="anObj"></param>
        /// <returns></returns>
        public XElement Products_PVInvBidirectionalToXML(Products_PVInvBidirectional anObj)
        {
            XElement e = new XElement(TagInverterOffGrid);
            ProductFromXML(anObj, e);

            // dependents
            foreach (var item in anObj.InvBiDirectEfficiencyPoints.ToArray())
                SettFromXML(item, e);

            // finally the products entity
            SettFromXML(anObj, e);
            return e;
        }

        /// <summary>
        /// Extracts the Products_PVInvGridConn from the XML object
        /// and gets the dependent entities
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVInvGridConn Products_PVInvGridConnFromXML(XElement parentXML)
        {
            var rc = PVInvGridConnFromXml(parentXML);
            PVEntitySerializer2StuffFromXml(rc, parentXML);     // takes care of company
            return rc;
        }

        public Products_PVInvGridConn Products_PVInvGridConnFromXML_3_1(XElement parentXML)
        {
            var rc = PVInvGridConnFromXml(parentXML);
            // there is no company-data to be extracted since this is an XML3.0-type-file
            return rc;
        }

        /// <summary>
        /// Serializes the given Products_PVInvGridConn to the corresponding XML node
        /// </summary>
        /// <param name="anObj"></param>
        /// <returns></returns>
        public XElement Products_PVInvGridConnToXML(Products_PVInvGridConn anObj)
        {
            XElement e = new XElement(TagInverter);
            int startTick = Environment.TickCount;

            // the company
            ProductFromXML(anObj, e);

            // entities that depend on the inverter
            List<InvMPP> invMPPs = new List<InvMPP>();
            // Copied into a list first, for the same reason as the other dependent collections:
            // serializing detaches and reattaches each item.
            anObj.InvMPP.ToList().ForEach(invMPPs.Add);
            foreach (var item in invMPPs)
                SettFromXML(item, e);

            List<InvEfficiencyPoint> invEfficiencyPoints = new List<InvEfficiencyPoint>();
            anObj.InvEfficiencyPoints.ToList().ForEach(invEfficiencyPoints.Add);
            foreach (var item in invEfficiencyPoints)
                SettFromXML(item, e);

            SettFromXML(anObj, e);

            // TickCount is in milliseconds. The int subtraction gives the right difference for
            // short spans even when the counter wraps, e.g. start 2147483000 and end -2147483000
            // gives 1296. The output goes to the debug listener only.
            int ticksNeeded = Environment.TickCount - startTick;
            System.Diagnostics.Debug.WriteLine("time needed(ticks): " + ticksNeeded);

            return e;
        }

        /// <summary>
        /// Extracts the Products_PVModule from the XML object
        /// and gets the dependent entities
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Products_PVModule Products_PVModuleFromXML(XElement parentXML)
        {
            var rc = PVModuleFromXml(parentXML);
            PVEntitySerializer2StuffFromXml(rc, parentXML);     // takes care of company
            // the celltype is a key-object
            rc.PV_CellType = GetObjectFromXML<PV_CellType>(parentXML);
            return rc;
        }

        public Products_PVModule Products_PVModuleFromXML_3_1(XElement parentXML)
        {
            var rc = PVModuleFromXml(parentXML);
            
            // get pc_cell-type; this is a reference to another entity
            var pvModul = parentXML.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("PV_CellType"));
            var referenceToBatTyps = pvModul.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("PV_CellTypeReference"));
            // The cell type is linked by key to the existing row through the integer-to-GUID map,
            // in the same way as the battery lookups in the 3_1 battery reader.
            var pvCellTypeID = GetValueElementFromEFRefEntityXmlDescription(referenceToBatTyps);
            var guid = PVCellTypNames.GetGuidForCellType(pvCellTypeID.Value.ToInt());
            // The entity-set name must match the container and set that the context uses for cell
            // types, or the key will not resolve.
            var entityKey = new EntityKey("PVCellTypeEntities.PVCellType", "ID", guid);
            rc.PV_CellTypeReference.EntityKey = entityKey;
            
            return rc;
        }

        /// <summary>
        /// Serializes the given Products_PVModule to the corresponding XML node.
        /// </summary>
        /// <param name="pvModule"></param>
        /// <returns></returns>
        public XElement Products_PVModuleToXML(Products_PVModule pvModule)
        {
            XElement e = new XElement(TagPvModule);
            // we have FK-dependencies
            SettFromXML(pvModule.PV_CellType, e);

            // the company
            ProductFromXML(pvModule, e);
            
            // the products-entity
            SettFromXML(pvModule, e);

            return e;
        }

        /// <summary>
        /// Extracts the Tarif from the given xml
        /// </summary>
        /// <param name="parentXML"></param>
        /// <returns></returns>
        public Tariff TariffFromXml(XElement parentXML)
        {
            // easy extraction; there FK-dependencies and entity keys
            var rsh_global = GetObjectFromXML<Tariff>(parentXML);
            // State and UtilityCompany are read as single elements. If either is missing,
            // DeserializeFromXml throws.
            rsh_global.State = GetObjectFromXML<State>(parentXML);
            rsh_global.UtilityCompany = GetObjectFromXML<UtilityCompany>(parentXML);

            var countries = (from p in parentXML.Elements()
                             where p.Name.LocalName.Equals(typeof(Country).Name)
                             select p);
            var comgs = new List<Country>();
            foreach (var crt in countries)
            {
                comgs.Add(DeserializeFromXml<Country>(crt));
            }

            // Countries are matched by ID, so one Country element can serve the tariff, the state
            // and the utility company. The serializer writes the same country up to three times;
            // FirstOrDefault takes the first copy, and a missing ID leaves the navigation null.
            rsh_global.Country = comgs.FirstOrDefault(c => c.ID.Equals(rsh_global.CountryID));
            // The State and the UtilityCompany must both be in the XML, because their CountryID is
            // read without a null check.
            rsh_global.State.Country = comgs.FirstOrDefault(c => c.ID.Equals(rsh_global.State.CountryID));
            rsh_global.UtilityCompany.Country = comgs.FirstOrDefault(c => c.ID.Equals(rsh_global.UtilityCompany.CountryID));

            #region extract tariff-concepts
            {
                // Concepts must be added before range values, because each range value is attached
                // to its concept by ConceptID.
                var xmlObjs = from p in parentXML.Elements()
                              where p.Name.LocalName.Equals(typeof(TariffConcept).Name)
                              select p;

                foreach (var tcXml in xmlObjs)
                {
                    var toBeAded = DeserializeFromXml<TariffConcept>(tcXml);
                    rsh_global.TariffConcepts.Add(toBeAded);
                }
            }
            #endregion

            #region extracts tariff-range-values
            {
                var xmlObjs = from p in parentXML.Elements()
                              where p.Name.LocalName.Equals(typeof(TariffRangeValue).Name)
                              select p;

                foreach (var xmlObj in xmlObjs)
                {
                    var v = DeserializeFromXml<TariffRangeValue>(xmlObj);
                    // A range value whose ConceptID matches no concept makes toBeAdded null, and
                    // the Add that follows throws.
                    var toBeAdded = rsh_global.TariffConcepts.FirstOrDefault(t => t.ID.Equals(v.ConceptID));
                    toBeAdded.TariffRangeValues.Add(v);
                }
            }
            #endregion

            return rsh_global;
        }

        /// <summary>
        /// Serializes the given Tariff to the corresponding XML node.
        /// It checks if any lazy-entities need to be loaded.
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        public XElement TariffToXml(Tariff tariff)
        {
            XElement e = new XElement(TagTarif);
            SettFromXML(tariff, e);

            SettFromXML(tariff.UtilityCompany, e);
            SettFromXML(tariff.State, e);
            // Country is a lazily loaded reference. It is loaded explicitly so that tariff.Country
            // is not null when it is written.
            if (!tariff.CountryReference.IsLoaded)
            {
                tariff.CountryReference.Load(); // then we have the navigation
            }
            SettFromXML(tariff.Country, e);

            // State and UtilityCompany have to be loaded already; only the tariff's own country
            // reference is loaded here.
            SettFromXML(tariff.State.Country, e);
            SettFromXML(tariff.UtilityCompany.Country, e);

            // ToList copies the concepts and range values first, because the Detach and Attach in
            // SettFromXML change the relationships these collections are built from while they are
            // enumerated.
            foreach (var tc in tariff.TariffConcepts.ToList())
            {
                SettFromXML(tc, e);
                foreach (var rv in tc.TariffRangeValues.ToList())
                    SettFromXML(rv, e);
            }
            return e;
        }
        #endregion

        /// <summary>
        /// An element without attributes is treated as a non-3.5 description: every
        /// provider="System.Data.SqlClient" in its text is replaced by
        /// provider="Microsoft.SqlServerCe.Client.3.5" and the text is parsed again, so the caller
        /// gets a new element. An element with any attribute is returned unchanged and reported as
        /// 3.5.
        /// </summary>
        public XElement TestIfDb_3_5(XElement xel, out bool isDb_3_5)
        {
            var regex = new Regex("provider=\"System.Data.SqlClient\"");
            if (!xel.HasAttributes)
            {
                isDb_3_5 = false;
                var specialString = regex.Replace(xel.ToString(), "provider=\"Microsoft.SqlServerCe.Client.3.5\"");
                return XElement.Parse(specialString);
            }
            isDb_3_5 = true;
            return xel;
        }

        public void Dispose()
        {
            return;
        }

        #region Kfg #22 seriaization-sub-subroutines
        /// <summary>
        /// For a GetValueElementFromEFRefEntityXmlDescription XElement, which is a child of
        /// a EFRefEntityXmlDescription, this method extracts the string-GetValueElementFromEFRefEntityXmlDescription
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        static XElement GetValueElementFromEFRefEntityXmlDescription(XElement c)
        {
            // get the xml for the ID that is being referenced
            var ek = c.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("EntityKey"));
            // Each step takes the first match and does no null check, so the reference XML must
            // contain EntityKey, EntityKeyValues, EntityKeyValue and Value in this nesting.
            var evs = ek.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("EntityKeyValues"));
            var ekv = evs.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("EntityKeyValue"));
            var cc = ekv.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Value"));
            return cc;
        }

        /// <summary>
        /// Serializes the company and the certificates of the product
        /// into the parents XElement "e"
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        void ProductFromXML(Product c, XElement e)
        {
            SettFromXML(c.Company, e);
            List<ProductCertificate> certificates = new List<ProductCertificate>();
            // Certificates are copied before they are serialized, because each detach and attach
            // changes the ProductCertificates collection.
            c.ProductCertificates.ToList().ForEach(certificates.Add);
            foreach (var item in certificates)
                SettFromXML(item, e);
        }

        /// <summary>
        /// Deserializes the product certificates contained in the parents XElement
        /// and adds them to the given product
        /// </summary>
        /// <param name="parentXML"></param>
        /// <param name="c"></param>
        void DbProductStuffFromXml(XElement parentXML, Product c)
        {
            string elementName = typeof(ProductCertificate).Name;
            var xmlObjs = parentXML.Elements().Where(x => x.Name.LocalName.Equals(elementName));
            foreach (var xmlObj in xmlObjs)
                c.ProductCertificates.Add(DeserializeFromXml<ProductCertificate>(xmlObj));
        }

        /// <summary>
        /// Deserializes the "Company" data
        /// from the parents XElement "e"
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        void PVEntitySerializer2StuffFromXml(Product c, XElement e)
        {
            // The company is replaced by the deserialized copy. If the XML has no Company element,
            // the call throws.
            c.Company = CompanyFromXml(e);
        }

        /// <summary>
        /// Deserializes XML into the given (derivedFrom-)type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="c"></param>
        /// <returns></returns>
        T DeserializeFromXml<T>(XElement c)
        {
            // The element must not be null. Callers pass the result of FirstOrDefault, so a
            // missing child ends in a NullReferenceException here, not in a null result.
            DataContractSerializer dse = new DataContractSerializer(typeof(T));
            return (T)dse.ReadObject(c.CreateReader());
        }

        /// <summary>
        /// Serializes the (derivedFrom-, json-)object into the given XML-parent-node
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        void SettFromXML(object c, XElement e)
        {
            // The serializer is built for the runtime type, not the declared parameter type, so a
            // derived entity is written with its own data contract and root name. Readers later
            // find it by that name.
            DataContractSerializer dc = new DataContractSerializer(c.GetType());
            // serialize and dissolve relationship coupling
            using (Stream s = new MemoryStream())
            {
                // The context must be set before any ToXML method runs. Every write goes through
                // here, so nothing is written without a context.
                if (context == null)
                {
                    throw new Exception("serialization-context has not been set; use the Setter to set the entity-context");
                }

                // The entity is detached from the context only while it is written, so the
                // context's tracking state is not part of the output. It is attached again right
                // after, so the caller's context still tracks it. If WriteObject throws, the
                // entity stays detached.
                context.Detach(c);
                dc.WriteObject(s, c);
                context.Attach(c as System.Data.Objects.DataClasses.EntityObject);

                // The stream sits at the end after writing, so it must be rewound before the XML
                // can be read back.
                s.Position = 0;
                XmlReader xr = XmlReader.Create(s);
                XElement se = XElement.Load(xr);
                // Each serialized entity becomes its own child of the product element. Readers
                // later pick children by local name only, so the order of siblings is free, but
                // names must stay unique per single-valued entity type.
                e.Add(se);
            }
        }
        #endregion
    }
}
