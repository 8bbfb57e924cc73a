/*
 * Provides a fixed set of string identifiers, each equal to its field name apart from umlaut
 * spellings. They are mutable static fields rather than constants, so their values are read at run
 * time, and an assignment anywhere changes them for every reader.
 */
namespace QuareTix.PVexpress.Deklarationen
{
   public static class HelpIDs
   {

       public static string InternetUpdate = "InternetUpdate";
       /// <summary>
       /// The value spells "ä" while the identifier uses "ae", so anything matching on this key
       /// must use the value, not the field name.
       /// </summary>
       public static string KonfigurationWaehlen = "KonfigurationWählen";
       public static string Modulkennwerte = "Modulkennwerte";
       public static string Optionen = "Optionen";
       public static string ProductDlg = "ProductDlg";
       public static string DBEdit = "DBEdit";
       public static string Projektbericht = "Projektbericht";
       public static string Registrierung = "Registrierung";       
       public static string VerschaltungBearbeiten = "VerschaltungBearbeiten";
       public static string Verschaltungsgrenzen = "Verschaltungsgrenzen";
       public static string WerteDerVerschaltung = "WerteDerVerschaltung";
       public static string WRkennwerte = "WRkennwerte";
       public static string KabelRandbedingung = "KabelRandbedingung";
       public static string Einleitung = "Einleitung";
       public static string WRBatterieInv = "WRBatterieInv";
       public static string BatterieKennwerte = "BatterieKennwerte";
       public static string ZusatzgenKennwerte = "ZusatzgenKennwerte";
       /// <summary>
       /// Like KonfigurationWaehlen, the value uses "ä" where the identifier has "ae".
       /// </summary>
       public static string BatterieInvKonfigurationWaehlen = "BatterieInvKonfigurationWählen";
       public static string BatterieSchonbetrieb = "BatterieSchonbetrieb";
       public static string BatterieLaderegelung = "BatterieLaderegelung";
       public static string SolarDeckungsrate = "SolarDeckungsrate";
       public static string PrioEinstellen = "PrioEinstellen";
       public static string EinspeiseTarifBearbeiten = "EinspeiseTarifBearbeiten";
       public static string BezugsTarifBearbeiten = "BezugsTarifBearbeiten";
       /// <summary>
       /// Unlike the two keys above, this value keeps the "ue" spelling, so value and field name
       /// are identical.
       /// </summary>
       public static string GewuenschteGeneratorleistung = "GewuenschteGeneratorleistung";
   }
}
