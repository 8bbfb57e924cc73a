/*
 * Keeps an ordered list of favourite Guids for the item named by ListableItemGuid and converts it
 * to and from XML whose element names are fixed at construction. AddItem and AddRangeItems skip
 * Guids already present, while FromXML appends every child without that check and without clearing
 * entries already held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QuareTix.DB.PV
{
    public class ListableItemFavorites
    {
        public Guid ListableItemGuid { get; set; }
        private List<Guid> listFavorites;
        private string ItemNameIdentifier { get; set; }
        private string ItemNameChildrenIdentifier { get; set; }

        public ListableItemFavorites(string xName, string xNameChildren)
        {
            listFavorites = new List<Guid>();
            ItemNameIdentifier = xName;
            ItemNameChildrenIdentifier = xNameChildren;
        }

        public void AddItem(Guid itemGuid)
        {
            if (this.listFavorites.IndexOf(itemGuid) == -1)
            {
                this.listFavorites.Add(itemGuid);
            }
        }

        public void AddRangeItems(List<Guid> itemGuidList)
        {
            // Adds each Guid through AddItem, so the list stays free of duplicates.
            foreach (var item in itemGuidList)
            {
                this.AddItem(item);
            }
        }

        public void FromXML(XElement parentNode)
        {
            // A missing GuidId or Guid attribute throws NullReferenceException at Value, and a
            // malformed value throws FormatException from the Guid constructor.
            this.ListableItemGuid = new Guid(parentNode.Attribute("GuidId").Value);

            // Child element names are not compared with the children identifier, so every child
            // element is read.
            foreach (var item in parentNode.Elements())
            {
                this.listFavorites.Add(new Guid(item.Attribute("Guid").Value));
            }
        }

        public List<Guid> GetAllItemGuids()
        {
            // Returns the live list, so changes made through it by a caller bypass the duplicate
            // check.
            return listFavorites;
        }

        public void RemoveItem(Guid itemGuid)
        {
            this.listFavorites.Remove(itemGuid);
        }

        public void RemoveRangeItems(List<Guid> itemGuidList)
        {
            // Remove drops only the first occurrence of each Guid, so duplicates added by
            // FromXML can remain.
            foreach (var b in itemGuidList.ToList())
            {
                // Iterating over a copy lets a caller pass the list from GetAllItemGuids itself
                // without a collection-modified exception.
                this.listFavorites.Remove(b);
            }
        }

        public XElement ToXML()
        {
            // For identifiers Project and Fav the output is a Project element with a GuidId
            // attribute holding one Fav element with a Guid attribute per list entry, in list
            // order.
            XElement node = new XElement(
                this.ItemNameIdentifier,
                new XAttribute("GuidId", this.ListableItemGuid.ToString()));

            foreach (var item in this.listFavorites)
            {
                node.Add(new XElement(this.ItemNameChildrenIdentifier, new XAttribute("Guid", item.ToString())));
            }
            return node;
        }
    }
}
