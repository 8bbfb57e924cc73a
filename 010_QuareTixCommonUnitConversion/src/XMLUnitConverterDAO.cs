using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace QuareTix.Common.UnitConversion
{
    /// <summary>
    /// This is a right up your alley DAO for Unit Conversion.
    /// It uses XML as its data store.
    /// </summary>
    class XMLUnitConverterDAO : IUnitConverterDAO
    {
        /// <summary>
        /// Shared by every opener; only the first OpenDatabase loads it and only the last
        /// CloseDatabase saves it.
        /// </summary>
        private XmlDocument xmlDat;
        /// <summary>
        /// Counts OpenDatabase calls not yet matched by CloseDatabase; calls must be paired or the
        /// file is never saved, or is saved too early.
        /// </summary>
        private int OpenCount;
        private string UnitsSchemaFile, UnitsDatFile;

        /// <summary>
        /// Creates an instance of the XMLUnitConverterDAO class.
        /// </summary>
        public XMLUnitConverterDAO()
        {
            OpenCount = 0;
        }

        #region Types of Opening and Closing

        /// <summary>
        /// Opens the units database using the default settings.
        /// The default settings are as follows:
        /// data = Unit-Conversion-DB.dat
        /// schema = Unit-Conversion-DB.xsd
        /// </summary>
        public void OpenDatabase()
        {
            // Paths set by the two-argument overload are kept; only a null or empty path falls
            // back to the application folder.
            if (UnitsSchemaFile == null || UnitsSchemaFile.Length == 0)
                UnitsSchemaFile = Application.StartupPath + "\\Unit-Conversion-DB.xsd";
            if (UnitsDatFile == null || UnitsDatFile.Length == 0)
                UnitsDatFile = Application.StartupPath + "\\Unit-Conversion-DB.dat";

            // Later openers reuse the document already in memory, so changes made by one opener
            // are seen by all.
            if (OpenCount == 0)
            {
                //Validates the data against its schema
                ValidationEventHandler valHandler = new ValidationEventHandler(ValidationCallBack);
                xmlDat = new XmlDocument();
                // With no resolver, no external entities or DTDs are fetched while the file loads.
                xmlDat.XmlResolver = null;
                xmlDat.Load(UnitsDatFile);
                // The schema is added after Load, so the file is read first and only Validate
                // checks it; a schema fault raises here and OpenCount stays unchanged.
                xmlDat.Schemas.Add(null, UnitsSchemaFile);
                xmlDat.Validate(valHandler);
            }
            // Counted only after a load succeeds, so a failed first open leaves the count at zero.
            OpenCount = OpenCount + 1;
        }

        /// <summary>
        /// Opens the units database with a user supplied file name.
        /// The API for the XML version takes two "file name" parameters instead of one.
        /// This special version accepts two file names.
        /// </summary>
        /// <param name="unitConverterConfFile">The name of the data store to open.</param>
        /// <param name="schemaFile">The schema for the opened data.</param>
        public void OpenDatabase(string unitConverterConfFile, string schemaFile)
        {
            // The new paths apply only if this is the first open; while the count is above zero
            // the loaded document is reused and, at the final close, saved to whichever data path
            // was set last.
            UnitsDatFile = unitConverterConfFile;
            UnitsSchemaFile = schemaFile;
            OpenDatabase();
        }

        /// <summary>
        /// The validation call back method used when data is validated with its schema.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            // Warnings are treated as errors, so any schema message stops the open or the save.
            if (e.Severity == XmlSeverityType.Warning)
                throw e.Exception;
            if (e.Severity == XmlSeverityType.Error)
                throw e.Exception;
        }

        /// <summary>
        /// Closes the data store.
        /// The XML version must also save the document when it is closed.
        /// </summary>
        public void CloseDatabase()
        {
            // A close with no matching open drives the count below zero, and the file is then
            // never saved.
            OpenCount = OpenCount - 1;
            if (OpenCount == 0)
            {
                //Validates the data against its schema
                ValidationEventHandler valHandler = new ValidationEventHandler(ValidationCallBack);
                // Validated before saving so that a document left invalid by the Save methods
                // throws and the file on disk is left unchanged.
                xmlDat.Validate(valHandler);
                xmlDat.Save(UnitsDatFile);
            }
        }

        #endregion

        #region Types of Data Accessors
        
        /// <summary>
        /// Retrieves all units stored in the data store.
        /// </summary>
        /// <returns>A dictionary of units indexed by a unique id string.</returns>
        public Dictionary<System.Guid, Unit> RetrieveUnits()
        {
            // The first unit-list anywhere in the document is used; if it is missing,
            // SelectSingleNode returns null and this throws.
            XmlNodeList unitst = xmlDat.DocumentElement.SelectSingleNode("//unit-list").SelectNodes("unit");
            Dictionary<System.Guid, Unit> returnDict = new Dictionary<System.Guid, Unit>();

            Unit u;

            foreach (XmlNode loopVar in unitst)
            {
                u = new Unit();

                // A missing attribute gives a null from the indexer and a NullReferenceException;
                // a duplicate id makes Add throw.
                u.ID = new Guid(loopVar.Attributes["id"].InnerText);
                u.Name = loopVar.Attributes["name"].InnerText;
                u.Formelzeichen = loopVar.Attributes["formelzeichen"].InnerText;
                // Invariant culture matches the writer in SaveUnits, so "1.5" reads the same on a
                // machine that uses a comma separator.
                u.Para1 = Convert.ToDouble(loopVar.Attributes["param1"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                u.Para2 = Convert.ToDouble(loopVar.Attributes["param2"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                u.UnitVector = loopVar.Attributes["unit-vector"].InnerText;

                returnDict.Add(u.ID, u);
            }

            return returnDict;
        }

        /// <summary>
        /// Retrieves all quantities stored in the data store.
        /// </summary>
        /// <returns>A dictionary of quantities indexed by a unique id string.</returns>
        public Dictionary<System.Guid, Quantity> RetrieveQuantities()
        {
            XmlNodeList quanst = xmlDat.DocumentElement.SelectSingleNode("//quantity-list").SelectNodes("quantity");
            Dictionary<System.Guid, Quantity> returnDict = new Dictionary<System.Guid, Quantity>();

            Quantity q;

            foreach (XmlNode loopVar in quanst)
            {
                q = new Quantity();

                q.ID = new Guid(loopVar.Attributes["id"].InnerText);
                q.Name = loopVar.Attributes["name"].InnerText;
                q.UnitVector = loopVar.Attributes["unit-vector"].InnerText;

                returnDict.Add(q.ID, q);
            }

            return returnDict;
        }

        /// <summary>
        /// Retrieves all systems stored in the data store.
        /// </summary>
        /// <returns>A dictionary of systems indexed by a unique id string.</returns>
        public Dictionary<System.Guid, UnitSystem> RetrieveSystems()
        {
            Dictionary<System.Guid, UnitSystem> returnDict = new Dictionary<System.Guid, UnitSystem>();
            // Every quantity gets a list in each system, even one with no pairs, so
            // QuantityUnits[qid] never misses a known quantity.
            Dictionary<Guid, Quantity> quantities = RetrieveQuantities();
            Dictionary<Guid, Unit> units = RetrieveUnits();

            XmlNodeList systemst = xmlDat.DocumentElement.SelectSingleNode("//system-list").SelectNodes("system");
            UnitSystem s;
            foreach (XmlNode loopVar in systemst)
            {
                s = new UnitSystem();
                s.ID = new Guid(loopVar.Attributes["id"].InnerText);
                s.Name = loopVar.Attributes["name"].InnerText;
                returnDict.Add(s.ID, s);
            }

            // Pairs are read from this one node for all systems; if it is missing, the lookup
            // below throws.
            XmlNode sysUnitsNode = xmlDat.DocumentElement.SelectSingleNode("//system-units");
            
            foreach (UnitSystem us in returnDict.Values)
            {
                s = us;
                foreach (Guid loopVar in quantities.Keys)
                {
                    s.QuantityUnits.Add(loopVar, new List<Guid>());
                    // Guid.ToString gives lowercase "D" form, so a pair written with different
                    // casing in the file does not match.
                    string selString = string.Format("pair[@sysid='{0}'][@qid='{1}']", s.ID.ToString(), loopVar.ToString());
                    XmlNodeList qpnodes = sysUnitsNode.SelectNodes(selString);
                    foreach (XmlNode loopVarQPNodes in qpnodes)
                    {
                        s.QuantityUnits[loopVar].Add(new Guid(loopVarQPNodes.Attributes["uid"].InnerText));
                    }
                }
            }

            return returnDict;
        }

        /// <summary>
        /// Saves units.
        /// </summary>
        /// <param name="units">A dictionary of units indexed by a unique id string.</param>
        public void SaveUnits(Dictionary<Guid, Unit> units)
        {
            XmlAttribute theAttrib;
            XmlNode unitst = xmlDat.DocumentElement.SelectSingleNode("//unit-list");
            // RemoveAll also drops the list's own attributes, and the units are rewritten from the
            // dictionary, so units absent from it are deleted.
            unitst.RemoveAll();
            XmlNode aNode;
            foreach (Unit loopVar in units.Values)
            {
                aNode = xmlDat.CreateElement("unit");

                theAttrib = xmlDat.CreateAttribute("id");
                theAttrib.InnerText = loopVar.ID.ToString();
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("name");
                theAttrib.InnerText = loopVar.Name;
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("formelzeichen");
                theAttrib.InnerText = loopVar.Formelzeichen;
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("param1");
                // Invariant culture so RetrieveUnits can read the number back on any locale.
                theAttrib.InnerText = loopVar.Para1.ToString(System.Globalization.CultureInfo.InvariantCulture);
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("param2");
                theAttrib.InnerText = loopVar.Para2.ToString(System.Globalization.CultureInfo.InvariantCulture);
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("unit-vector");
                theAttrib.InnerText = loopVar.UnitVector;
                aNode.Attributes.Append(theAttrib);

                unitst.AppendChild(aNode);
            }
        }

        /// <summary>
        /// Saves quantities.
        /// </summary>
        /// <param name="quantities">A dictionary of quantities indexed by a unique id string.</param>
        public void SaveQuantities(Dictionary<Guid, Quantity> quantities)
        {
            XmlAttribute theAttrib;
            XmlNode quantityst = xmlDat.DocumentElement.SelectSingleNode("//quantity-list");
            // Quantities absent from the dictionary are deleted; pairs that still name them stay
            // until SaveSystems runs.
            quantityst.RemoveAll();
            XmlNode aNode;
            foreach (Quantity loopVar in quantities.Values)
            {
                aNode = xmlDat.CreateElement("quantity");

                theAttrib = xmlDat.CreateAttribute("id");
                theAttrib.InnerText = loopVar.ID.ToString();
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("name");
                theAttrib.InnerText = loopVar.Name;
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("unit-vector");
                theAttrib.InnerText = loopVar.UnitVector;
                aNode.Attributes.Append(theAttrib);

                quantityst.AppendChild(aNode);
            }
        }

        /// <summary>
        /// Saves unit systems.
        /// </summary>
        /// <param name="systems">A dictionary of systems indexed by a unique id string.</param>
        public void SaveSystems(Dictionary<Guid, UnitSystem> systems)
        {
            XmlAttribute theAttrib;
            
            XmlNode systemst = xmlDat.DocumentElement.SelectSingleNode("//system-list");
            // Systems and their pairs are both rebuilt from the dictionary, so this replaces the
            // whole stored set.
            systemst.RemoveAll();
            
            UnitSystem theUnit;
            XmlNode aNode;
            foreach (UnitSystem loopVar in systems.Values)
            {
                theUnit = loopVar;
                
                aNode = xmlDat.CreateElement("system");

                theAttrib = xmlDat.CreateAttribute("id");
                theAttrib.InnerText = theUnit.ID.ToString();
                aNode.Attributes.Append(theAttrib);

                theAttrib = xmlDat.CreateAttribute("name");
                theAttrib.InnerText = theUnit.Name;
                aNode.Attributes.Append(theAttrib);

                systemst.AppendChild(aNode);
            }

            XmlNode systemunitst = xmlDat.DocumentElement.SelectSingleNode("//system-units");
            // Each unit listed for a quantity becomes one pair element; a quantity with an empty
            // list leaves no trace in the file.
            systemunitst.RemoveAll();

            foreach (UnitSystem loopVar in systems.Values)
            {
                theUnit = loopVar;

                foreach (Guid qid in theUnit.QuantityUnits.Keys)
                {
                    foreach (Guid uid in theUnit.QuantityUnits[qid])
                    {
                        XmlNode subnode = xmlDat.CreateElement("pair");

                        theAttrib = xmlDat.CreateAttribute("sysid");
                        theAttrib.InnerText = theUnit.ID.ToString();
                        subnode.Attributes.Append(theAttrib);

                        theAttrib = xmlDat.CreateAttribute("qid");
                        theAttrib.InnerText = qid.ToString();
                        subnode.Attributes.Append(theAttrib);

                        theAttrib = xmlDat.CreateAttribute("uid");
                        theAttrib.InnerText = uid.ToString();
                        subnode.Attributes.Append(theAttrib);

                        systemunitst.AppendChild(subnode);
                    }
                }
            }
        }

        #endregion
    }
}
