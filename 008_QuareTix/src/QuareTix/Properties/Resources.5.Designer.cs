namespace QuareTix.Properties {
    public partial class Resources {

        public static string RS_Jahre {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103380), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Jahren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103400), resourceCulture);
                return b;
            }
        }
        
        public static string RS_JahreOhneKlammern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103422), resourceCulture);
                return b;
            }
        }

        public static string RS_Jan {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103466), resourceCulture);
                return b;
            }
        }

        public static string RS_Jul {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103482), resourceCulture);
                return b;
            }
        }

        public static string RS_Jun {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103498), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103514), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabel1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103534), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelDefinieren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103556), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabellaenge {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103596), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabellaengeHinUndZurueck {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103628), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabelquerschnitt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103686), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelquerschnittDerACHauptleitung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103728), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelquerschnittDerDCHauptleitung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103804), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelquerschnittDerStringleitung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103880), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabels {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103954), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kabelverluste {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(103976), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelwerteEinfuegen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104012), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelwerteKopieren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104060), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KabelZu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104106), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kapazitaet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104130), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kapazitaetskennlinie {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104160), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kapitalwert {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104210), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kapitalzins {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104242), resourceCulture);
                return b;
            }
        }
        
        public static string RS_keine_gültige_Postleitzahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104274), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Keine_Wirtschaftlichkeitsbetrachtung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104336), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineAuswahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104418), resourceCulture);
                return b;
            }
        }

        public static string RS_KeineBatterieWRVerschaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104452), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineBatterieWRVerschaltung_1Phasig {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104516), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineBatterieWRVerschaltung_3Phasig {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104596), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineErgebnisse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104676), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineFunktion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104716), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeinEintrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104752), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineKlimadatenGefunden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104784), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineLeerenEintraege {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104840), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineNeuenErgebnisseWirtschaftlichkeit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104890), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeinErgebnisBeiPLZSuche {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(104976), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineSimulation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105032), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineStromanbieter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105072), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineTarife {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105118), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineTarifeErmittelt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105150), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeineVerbindungZumInternetVorhanden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105200), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeinInternetVorhandenKeinNEC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105280), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KeinLastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105346), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kennlinie {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105384), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kennlinien {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105412), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kennwerte_bei_STC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105442), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Klimadaten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105486), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KlimadatenKonntenNichtGefundenWerden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105516), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Komponenten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105598), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Konfiguration {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105630), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KonnteDateiNichtSpeichern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105666), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kopie {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105726), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KostenUeberBetrachtungszeitraum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105746), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kreditaufnahme {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105818), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KumulierterCashflow {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105856), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kunde {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105904), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kundenadresse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105924), resourceCulture);
                return b;
            }
        }
        
        public static string RS_KundenAG {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105960), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kundenland {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(105986), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kundennr {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106016), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kundennummer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106042), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Kundenstrasse1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106076), resourceCulture);
                return b;
            }
        }
        
        public static string RS_kWp {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106114), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LadenPP1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106130), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LadestrategieMitLegende {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106156), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Ladewirkungsgrad {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106212), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LadezustandsabhaengigerLastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106254), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LadezustandsabhaengigerStart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106330), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Laenge {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106396), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Land {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106418), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LastabhaengigerLastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106436), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LastabhaengigerStart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106496), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Lastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106546), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Lebensdauer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106576), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Leistung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106608), resourceCulture);
                return b;
            }
        }
        
        public static string RS_Leistung30Min {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106634), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LeistungDesMPPTrackers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106670), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LeitungsverlustBeiSTC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106724), resourceCulture);
                return b;
            }
        }
        
        public static string RS_LeitungsverlustDesWechselrichtersBeiSTC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string b = ResourceManager.GetString(StringTable.StringTable.GetString2(106776), resourceCulture);
                return b;
            }
        }
    }
}
