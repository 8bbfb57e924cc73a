/*
 * Builds a validator description from the attributes of one XML element, keeping every value as a
 * string. The constructor then calls ReTranslate, which replaces both captions with the
 * ValidatorStrings entry whose Guid key matches Id.
 */
using System.Linq;
using System.Xml.Linq;
using QuareTix.PVSOL.Configuration;

// ReSharper disable once CheckNamespace
namespace QuareTix.Common
{
    public class ValidatorClass
    {
        public ValidatorClass(XElement xe)
        {
            foreach (var p in xe.Attributes())
            {
                // Names are matched exactly, so attributes not listed here are ignored and any
                // property without an attribute stays null.
                if (p.Name == "ShortCaption")
                    ShortCaption = p.Value;
                if (p.Name == "Caption")
                    Caption = p.Value;
                if (p.Name == "Id")
                    Id = p.Value;
                if (p.Name == "Min")
                    Min = p.Value;
                if (p.Name == "Max")
                    Max = p.Value;
                if (p.Name == "Unit")
                    Unit = p.Value;
                if (p.Name == "UnitID")
                    UnitID = p.Value;
                if (p.Name == "UnitGroupID")
                    UnitGroupID = p.Value;
            }
            ReTranslate();
        }
        public string Id { get; set; }
        public string UnitID { get; set; }
        public string UnitGroupID { get; set; }
        public string Caption { get; set; }
        public string ShortCaption { get; set; }
        public string Unit { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }

        public void ReTranslate()
        {
            // Id must hold a GUID string, or the Guid constructor throws. With no matching key,
            // FirstOrDefault yields a default pair whose Value is null, so the captions read from
            // XML are kept.
            var kv = ValidatorStrings.GetItemsDict().FirstOrDefault(item => item.Key.Equals(new System.Guid(Id)));
            if (kv.Value == null) 
                return;
            ShortCaption = kv.Value.ShortCaption;
            Caption = kv.Value.Caption;
        }
    }
}
