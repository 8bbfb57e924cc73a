/*
 * Loads validator definitions from the XML file at ConfigInfo.GuiDataPath into one shared
 * instance, which is created and filled on the first read of Instance. The Get methods look up an
 * entry by id and return one of its strings (caption, short caption, unit, unit group, unit id,
 * min or max), or an empty string when the id is unknown. ReTranslate sets the shared
 * ValidatorStrings.ItemsDict to null and then asks every loaded entry to re-translate itself.
 * ValidatorStringsItem holds a caption and short caption pair.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.Common
{
    public class ValidatorList
    {
        #region Var's
        /// <summary>
        /// Stays null until the first read of Instance; the protected constructor leaves Instance
        /// as the only way this file creates one.
        /// </summary>
        private static ValidatorList fInstance;
        /// <summary>
        /// Kept in file order and keyed by each validator's Id. Duplicate ids are kept, but lookups
        /// only ever return the first of them.
        /// </summary>
        private readonly List<KeyValuePair<string, ValidatorClass>> fValidList;
        #endregion

        #region Property's
        public static ValidatorList Instance
        {
            get
            {
                if (fInstance == null)
                { fInstance = new ValidatorList(); }
                return fInstance;
            }
        }
		#endregion

		#region Method's
		/// <summary>
		/// An unknown id and a known id with an empty caption both give "", so callers cannot tell
		/// the two apart; the other Get methods behave the same way.
		/// </summary>
		public string GetCaption(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.Caption; }
            else
            { lResult = ""; }
            return lResult;
        }

        public void ReTranslate()
        {
            ValidatorStrings.ItemsDict = null;
            fValidList.ForEach(delegate(KeyValuePair<string, ValidatorClass> aElement)
            {
                aElement.Value.ReTranslate();
            });
        }

        public string GetShortCaption(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.ShortCaption; }
            else
            { lResult = ""; }
            return lResult;
        }

        public string GetUnit(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.Unit; }
            else
            { lResult = ""; }
            return lResult;
        }

        public string GetUnitGroupID(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.UnitGroupID; }
            else
            { lResult = ""; }
            return lResult;
        }

        public string GetUnitID(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.UnitID; }
            else
            { lResult = ""; }
            return lResult;
        }
        public string GetMin(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.Min; }
            else
            { lResult = ""; }
            return lResult;
        }

        public string GetMax(string aId)
        {
            string lResult;
            ValidatorClass lElement = FindElementById(aId);
            if (lElement != null)
            { lResult = lElement.Max; }
            else
            { lResult = ""; }
            return lResult;
        }
        #endregion
        public List<KeyValuePair<string, ValidatorClass>> ValidList
        {
            get
            {
                return fValidList;
            }
        }


        /// <summary>
        /// The XML file is read here, so the first Instance access is where a missing or malformed
        /// file surfaces as an exception from XDocument.Load.
        /// </summary>
        protected ValidatorList()
        {
            fValidList = new List<KeyValuePair<string, ValidatorClass>>();
            CreateList();
        }

        private void CreateList()
        {
            XDocument lValidatorDoc = XDocument.Load(ConfigInfo.GuiDataPath);

            // Wraps a copy of the document's root "List" element in a new "List" element, so the
            // outer loop sees that root and the inner loop sees its children. For a root with
            // three child elements, three validators are built. If the root is not named "List",
            // the wrapper is empty and nothing is loaded.
            var lResult = new XElement("List", lValidatorDoc.Element("List"));
            foreach (XElement element in lResult.Elements())
            {
                foreach (XElement lItem in element.Elements())
                {
                    ValidatorClass lValidator = new ValidatorClass(lItem);
                    fValidList.Add(new KeyValuePair<string, ValidatorClass>(lValidator.Id, lValidator));
                }
            }
        }
        /// <summary>
        /// Linear scan using ordinal string equality; returns null when no key matches.
        /// </summary>
        private ValidatorClass FindElementById(string aId)
        {
            foreach (KeyValuePair<string, ValidatorClass> lItem in fValidList)
            {
                if (lItem.Key == aId)
                {
                    return lItem.Value;
                }
            }
            return null;
        }
    }

    public class ValidatorStringsItem
    {
        public string Caption;
        public string ShortCaption;
    }
}
