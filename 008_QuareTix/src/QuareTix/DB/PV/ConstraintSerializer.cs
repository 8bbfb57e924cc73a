/*
 * Turns an XML constraint file into an IConstraintManager. Load deserializes the file into a
 * ConfigConst, then maps each PT entry onto a ConstraintManagerItem keyed by that entry's product
 * type GUID. Five optional sub-item lists per entry fill the allowed and forbidden company and
 * product lists and the disabled GUI id list. A missing file yields an empty manager instead of an
 * error.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.IO;

using QuareTix.Contracts;
using QuareTix.Serialization;
namespace QuareTix.DB.PV
{
    public class ConstraintSerializer
    {
        public IConstraintManager Load(string fileName)
        {
            // A missing file is not an error; the caller gets an empty ConstraintManager with no
            // items.
            if (!File.Exists(fileName))
                return new ConstraintManager();

            ConfigConst tmp = null;
            using (TextReader tr = new StreamReader(fileName))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibit makes the reader throw an XmlException if the file contains a DTD, and
                // the null resolver keeps it from loading any external resource while
                // deserializing.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlSerializer xSerializer;
                xSerializer = new XmlSerializer(typeof(ConfigConst));
                using (XmlReader xr = XmlReader.Create(tr, settings))
                {
                    tmp = xSerializer.Deserialize(xr) as ConfigConst;
                }
            }
            ConstraintManager mgr = new ConstraintManager();
            if (tmp.PT != null)
            {
                ConstraintManagerItem item = null;

                foreach (ItemsType it in tmp.PT)
                {
                    item = new ConstraintManagerItem();
                    // new Guid throws a FormatException when an ID is not a valid GUID string, so
                    // one malformed entry ends the whole load.
                    item.ProductType = new Guid(it.ID);

                    // The item is added to the manager before its lists are filled; it is the same
                    // object, so the additions below still show up through the manager.
                    mgr.ConstraintManagerItems.Add(new Guid(it.ID), item);
                    if (it.SubItems1 != null)
                    {
                        foreach (SubItemsType st in it.SubItems1)
                        {
                            item.AllowedCompanyList.Add(new Guid(st.ID));
                        }
                    }
                    if (it.SubItems2 != null)
                    {
                        foreach (SubItemsType st in it.SubItems2)
                        {
                            item.ForbiddenCompanyList.Add(new Guid(st.ID));
                        }
                    }
                    if (it.SubItems3 != null)
                    {
                        foreach (SubItemsType st in it.SubItems3)
                        {
                            item.ForbiddenProductsList.Add(new Guid(st.ID));
                        }
                    }
                    if (it.SubItems4 != null)
                    {
                        foreach (SubItemsType st in it.SubItems4)
                        {
                            // Unlike the other four lists, disabled GUI ids are kept as the raw
                            // strings and are not parsed as GUIDs.
                            item.DisabledGuiIDList.Add(st.ID);
                        }
                    }
                    if (it.SubItems5 != null)
                    {
                        foreach (SubItemsType st in it.SubItems5)
                        {
                            item.AllowedProductsList.Add(new Guid(st.ID));
                        }
                    }
                }
            }
            return mgr;
        }

        public void Save(string FileName, IConstraintManager iConstraintManager)
        {
        }
    }
}
