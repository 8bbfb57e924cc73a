/*
 * Holds six customer contact fields, each a ValueClass<string> built with an empty value and a
 * caption key, and derives display strings that collapse to an empty string when the field is
 * empty.
 */
using System.Xml.Serialization;

namespace QuareTix.PVexpress.Deklarationen
{
    [System.Serializable()]
    public class CustomerData
    {
        public CustomerData()
        {
            // Creating every field here keeps the Text getters from dereferencing null unless a
            // setter later assigns null.
            Kundennummer = new ValueClass<string>("", "CustomerNumber");
            Ansprechpartner = new ValueClass<string>("", "ContactPerson");
            Unternehmen = new ValueClass<string>("", "Company");
            Telefon = new ValueClass<string>("", "Telephone");
            Telefax = new ValueClass<string>("", "FaxNumber");
            Mail = new ValueClass<string>("", "Email");
        }

        public ValueClass<string> Kundennummer { get; set; }
        public ValueClass<string> Ansprechpartner { get; set; }
        public ValueClass<string> Unternehmen { get; set; }
        public ValueClass<string> Telefon { get; set; }
        public ValueClass<string> Telefax { get; set; }
        public ValueClass<string> Mail { get; set; }

        public string TelefonText
        {
            get
            {
                // The comparison is only against "", so a null Value counts as filled and still
                // goes to GetCaptionAndValue.
                return Telefon.Value != "" ? Telefon.GetCaptionAndValue() : "";
            }
        }
        public string FaxText
        {
            get
            {
                return Telefax.Value != "" ? Telefax.GetCaptionAndValue() : "";
            }
        }
        public string MailText
        {
            get
            {
                return Mail.Value != "" ? Mail.GetCaptionAndValue() : "";
            }
        }
        public string AnsprechpartnerText
        {
            get
            {
                // Yields the resource label followed by a colon and a space, without the contact
                // person's value itself.
                return Ansprechpartner.Value != "" ? QuareTix.Properties.Resources.RS_Ansprechpartner + ": " : "";
            }
        }
    }
}
