namespace QuareTix.Properties
{
    public partial class Resources
    {

        public static string RS_FehlerLeeresUnternehmen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99568), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Fehlermeldung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99624), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_FehlermeldungFinden
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99660), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_First
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99708), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Foerderungen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99728), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_FoerderungenAnDenInstallateur
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99762), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Foto_Vorschau
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99830), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Frei
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99866), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_FuerMPPTracker
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99884), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GanzeSeite
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99922), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Geaendert
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99952), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Geben_Sie_die_Bearbeiterin_ein
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(99980), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Geben_Sie_eine_Projektnummer_ein
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100050), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Geben_Sie_einen_Projekttitel_ein
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100124), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GeneigteFläche
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100198), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Generator
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100236), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Generatorflaeche
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100264), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Generatorleistung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100306), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Generatorstrom
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100350), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gesamtbatterieenergie
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100388), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gesamtleistung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100440), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gesamtverbrauch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100478), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gesamtverlust
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100518), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GesamtverlustEingeben
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100554), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gewicht
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100606), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GewuenschteGeneratorleistung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100630), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GiebelSeiteOst
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100696), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GiebelseiteWest
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100734), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Gitterbauart
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100774), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_GleichenSieDieModulanzahlDerWechselrichterkonfigurationMitDerModulanzahlDerSeitePVModuleAb
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100808), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Grafisch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(100998), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Grau
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101024), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Graumatt
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101042), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_HaltbarkeitLadeEntladeZyklen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101068), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_HandbuchPVexpressPdf
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101134), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Hauptprogramm
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101184), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Hersteller
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101220), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Hilfe
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101250), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Hoehe
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101270), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Hole_Stromanbieter_Fuer_Postleitzahl
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101290), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_HomeEnergyServer
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101372), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Horizontal
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101414), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrAnsprechpartner
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101444), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrBearbeiter
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101490), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhreAngebotsnummer
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101526), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhreKundennummer
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101572), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhreProjektbeschreibungFuerDieGeplantePVAnlage
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101614), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrGewinn
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101716), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrProgrammIstNichtRegistriert
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101744), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrProjektstandort
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101814), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_IhrProjekttitel
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101860), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Import
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101900), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Inbetriebnahme
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101922), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InbetriebnahmederAnlage
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(101960), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InDerAnwendungIstEinSystemfehlerAufgetretenDieAnwendungMussGeschlossenWerden
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102016), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InfoKundeDe
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102178), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Information
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102210), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Information1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102242), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Innenwiderstand
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102276), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InselwechselrichterEnergie
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102316), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InselwechselrichterLeistung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102378), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Installationskosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102442), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InstallierenSieBitteDieAnwendungErneut
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102490), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InstallierenSieIhrProgrammErneut
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102576), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InstallierteElemente
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102650), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Internet
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102700), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_InternetPruefen
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102726), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Internetupdate
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102766), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Investitionskosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102804), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_ISOCodeUSA
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102850), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Ja
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102880), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheBetriebskosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102894), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheEinsparunganStromkosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(102952), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheNetzeinspeisung
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103028), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicherCashFlow
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103088), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicherEnergieertrag
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103136), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheStromkosten
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103194), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheStromkostenIn
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103246), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_JaehrlicheStromproduktion
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103302), resourceCulture);
                return ObjectValue;
            }
        }

        public static string RS_Jahr
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ObjectValue = ResourceManager.GetString( StringTable.StringTable.GetString2(103362), resourceCulture);
                return ObjectValue;
            }
        }
    }
}
