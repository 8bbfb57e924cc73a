namespace QuareTix.Properties {
    public partial class Resources {
        
        public static string RS_Batteriewechselrichter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Batteriewechselrichter", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BatterieWRplural {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BatterieWRplural", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BattSchonB_Stufe {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BattSchonB_Stufe", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Bauart {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Bauart", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Bearbeiten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Bearbeiten", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BearbeiterIn {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BearbeiterIn", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Beenden {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Beenden", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BeforeSolarSystem {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BeforeSolarSystem", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Belegungsfeld {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Belegungsfeld", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Benutzerdaten_eingeben {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Benutzerdaten_eingeben", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Benutzername {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Benutzername", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Berlin {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Berlin", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Beschreibung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Beschreibung", resourceCulture);
                return obj;
            }
        }
        
        public static string rs_Bestaetigung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("rs_Bestaetigung", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BestellscheinPdf {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BestellscheinPdf", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Betrachtungszeitraum {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Betrachtungszeitraum", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Betriebsystem {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Betriebsystem", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Bezugstarif {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Bezugstarif", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Bezugstarife {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Bezugstarife", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BildDateienBMP {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BildDateienBMP", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteAktualisierenSieDieMeteoSynModulDatenbank {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteAktualisierenSieDieMeteoSynModulDatenbank", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteBezugstarifPruefen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteBezugstarifPruefen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteEinspeisetarifAuswaehlen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteEinspeisetarifAuswaehlen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteEinspeisetarifPruefen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteEinspeisetarifPruefen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteInbetriebnahmePruefen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteInbetriebnahmePruefen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteInstallierenSieDasMeteoSynModul {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteInstallierenSieDasMeteoSynModul", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteInstallierenSieDieKlimadaten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteInstallierenSieDieKlimadaten", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteKlimadatenPruefen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteKlimadatenPruefen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BitteWartenSieDatenbankWirdAktualisiert {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BitteWartenSieDatenbankWirdAktualisiert", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Breite {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Breite", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Brennstoff {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Brennstoff", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Brennstoffkosten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Brennstoffkosten", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Brennstoffverbrauch {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Brennstoffverbrauch", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BruttoInvestitionskosten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BruttoInvestitionskosten", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Bundesland {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Bundesland", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_BundeslandStandort {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_BundeslandStandort", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CashFlowTabelle {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CashFlowTabelle", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Cluster {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Cluster", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Clusters {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Clusters", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Computer {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Computer", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Copyright {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Copyright", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CosEinspeisung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CosEinspeisung", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CosNetzbildend {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CosNetzbildend", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CosVorgabe {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CosVorgabe", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Countries {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Countries", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CountrycodesDeu {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CountrycodesDeu", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_CSVoderAlleDateien {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_CSVoderAlleDateien", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Dachansicht {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Dachansicht", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DachintegriertHinterlueftet {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DachintegriertHinterlueftet", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DachintegriertNichtHinterlueftet {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DachintegriertNichtHinterlueftet", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Dachparallel {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Dachparallel", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Dachplan {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Dachplan", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Danfoss_System {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Danfoss_System", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DasProjektKonnteNichtImportiertWerden {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DasProjektKonnteNichtImportiertWerden", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DasPVModulistnochnichtbearbeitetworden {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DasPVModulistnochnichtbearbeitetworden", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechselrichterAusgewaehlt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechs" +
                        "elrichterAusgewaehlt", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Datei {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Datei", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DateiNichtVorhanden {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DateiNichtVorhanden", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Datenbank {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Datenbank", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenbankenSdfSdfAccessDatenbankenMdbMdb {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenbankenSdfSdfAccessDatenbankenMdbMdb", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenbankErfolgreichImportiert {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenbankErfolgreichImportiert", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenbankImport {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenbankImport", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenbankKorrupt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenbankKorrupt", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenbankSpeichernVorZurücksetzen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenbankSpeichernVorZurücksetzen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblattBatterie {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblattBatterie", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblattBatterieWR {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblattBatterieWR", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblätterAnzeigen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblätterAnzeigen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblattPVModulAnzeigen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblattPVModulAnzeigen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblattWechselrichterAnzeigen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblattWechselrichterAnzeigen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatenblattZusatzgen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatenblattZusatzgen", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Datum {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Datum", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DatumInbetriebnahme {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DatumInbetriebnahme", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Dauerleistung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Dauerleistung", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DCHauptleitung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DCHauptleitung", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DemoClimate {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DemoClimate", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_Demoversion {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_Demoversion", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DerEingegebeneZipCodeIstFalsch {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DerEingegebeneZipCodeIstFalsch", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DerMPPTrackerIstNichtBelegt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DerMPPTrackerIstNichtBelegt", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DerWechselrichter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DerWechselrichter", resourceCulture);
                return obj;
            }
        }
        
        public static string RS_DerWechselrichterIstNochNichtBearbeitetWordenModulflaeche0Wechselrichter1 {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] get {
                string obj = ResourceManager.GetString("RS_DerWechselrichterIstNochNichtBearbeitetWordenModulflaeche0Wechselrichter1", resourceCulture);
                return obj;
            }
        }
    }
}
