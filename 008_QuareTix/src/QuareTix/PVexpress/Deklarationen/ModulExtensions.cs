/*
 * Adds derived values to a PV module record. Some methods are unit conversions that divide the
 * stored power, height and width by 1000, and others read fields as typed values through Convert.
 * Two methods build label strings by reflection: they find the product attribute on the runtime
 * type of the wrapped object, pick a field description by field name, and join it with the
 * module's own values. CalcGeneratorleistung builds on NennleistungInKw.
 */
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;

namespace QuareTix.PVexpress.Deklarationen
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class ModulExtensions {
        public static double CalcGeneratorleistung( this QuareTix.Contracts.Model.Products_PVModule aModul, int anzahl )
        {
            // Multiplies the kW rating by the count and rounds to two decimals using Math.Round's
            // default to-even midpoint rule: a rating of 250 and 7 modules give 0.25 × 7 = 1.75.
            return Math.Round( anzahl * aModul.NennleistungInKw(), 2 );
        }

        public static double ErhoehungU0( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return Convert.ToDouble( aModul.IncreaseU0 );
        }

        public static double Flaeche( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return ( ( Convert.ToDouble( aModul.Height ) / 1000 ) * ( Convert.ToDouble( aModul.Width ) / 1000 ) );
        }

        public static string LeistungsText( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            // The label and unit come from the Alsavex_Product3Attribute on the runtime type of the
            // wrapped object. ElementAt(0) throws if no field named SpecifiedOutputPower is
            // listed, and the cast throws if the attribute is of another type.
            Type type = aModul.GetObject().GetType();
            Alsavex_Product3Attribute attrib = (Alsavex_Product3Attribute)Attribute.GetCustomAttribute( type, typeof( Alsavex_Product3Attribute ) );
            List<ProductFieldInfo> list = attrib.GetFieldInfo();
            IEnumerable<ProductFieldInfo> query4 = from query5 in list
                                                   where query5.FieldName.Equals( "SpecifiedOutputPower" )
                                                   select query5;
            // Only the first matching field is used. The result is the description, " (", the
            // power value, a space and the unit.
            return query4.ElementAt( 0 ).FieldDescription + " (" + aModul.SpecifiedOutputPower + " " + query4.ElementAt( 0 ).FieldUnit;
        }

        public static double MaxSystemspannung( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
                return Convert.ToDouble( aModul.MaxSysVoltage );
        }

        public static bool NeedsTrafoWr( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return Convert.ToBoolean( aModul.OnlyTransformerInverter );
        }

        public static double NennleistungInKw( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            // Reads .Value directly and divides by 1000, so 250 becomes 0.25.
            return aModul.SpecifiedOutputPower.Value / 1000;
        }

        public static double HoeheInMetern( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return aModul.Height.Value / 1000;
        }

        public static double BreiteInMetern( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return aModul.Width.Value / 1000;
        }

        public static double SpannungImMpp( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return Convert.ToDouble( aModul.MPP_Voltage );
        }

        public static double StromImMpp( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            return Convert.ToDouble( aModul.MPP_Current );
        }

        public static string TypenText( this QuareTix.Contracts.Model.Products_PVModule aModul )
        {
            // Uses the same attribute lookup as LeistungsText, so it throws in the same cases,
            // here when no field named Technology is listed.
            Type type = aModul.GetObject().GetType();
            Alsavex_Product3Attribute attrib = (Alsavex_Product3Attribute)Attribute.GetCustomAttribute( type, typeof( Alsavex_Product3Attribute ) );
            List<ProductFieldInfo> list = attrib.GetFieldInfo();
            IEnumerable<ProductFieldInfo> query4 = from query5 in list
                                                   where query5.FieldName.Equals( "Technology" )
                                                   select query5;
            // Joins the Technology field's description with the module's Name, not with a
            // technology value.
            return query4.ElementAt( 0 ).FieldDescription + ": " + aModul.Name;
        }
    }
}
