namespace QuareTix.Properties {
    public partial class Resources {

        public static string RS_Strom {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Strom", resourceCulture);
            }
        }
        
        public static string RS_Stromanbieter_Mitr_Postleitzahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Stromanbieter_Mitr_Postleitzahl", resourceCulture);
            }
        }
        
        public static string RS_StromBeiSTC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_StromBeiSTC", resourceCulture);
            }
        }
        
        public static string RS_Strombereich_des_Wechselrichters_A {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Strombereich_des_Wechselrichters_A", resourceCulture);
            }
        }
        
        public static string RS_Stromkostenentwicklung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Stromkostenentwicklung", resourceCulture);
            }
        }
        
        public static string RS_StromMPPTracker {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_StromMPPTracker", resourceCulture);
            }
        }
        
        public static string RS_Stunde {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Stunde", resourceCulture);
            }
        }
        
        public static string RS_Stunden_des_Jahres_in_Batterieschonbetrieb {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Stunden_des_Jahres_in_Batterieschonbetrieb", resourceCulture);
            }
        }
        
        public static string RS_Suddosten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Suddosten", resourceCulture);
            }
        }
        
        public static string RS_suedAzimut {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_suedAzimut", resourceCulture);
            }
        }
        
        public static string RS_Sueden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Sueden", resourceCulture);
            }
        }
        
        public static string RS_SuedenKurz {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_SuedenKurz", resourceCulture);
            }
        }
        
        public static string RS_Suedwesten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Suedwesten", resourceCulture);
            }
        }
        
        public static string RS_SummeInvestitionkosten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_SummeInvestitionkosten", resourceCulture);
            }
        }
        
        public static string RS_SunnyIsland {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_SunnyIsland", resourceCulture);
            }
        }
        
        public static string RS_System1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_System1", resourceCulture);
            }
        }
        
        public static string RS_Systemkonfiguration {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Systemkonfiguration", resourceCulture);
            }
        }
        
        public static string RS_SystemspannungModul {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_SystemspannungModul", resourceCulture);
            }
        }
        
        public static string RS_SystemspannungWechselrichter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_SystemspannungWechselrichter", resourceCulture);
            }
        }
        
        public static string RS_Systemverluste {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Systemverluste", resourceCulture);
            }
        }
        
        public static string RS_Systemwirkungsgrad {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Systemwirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_Tabelle_erfolgreich_in_die_Zwischenablage_kopiert_ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Tabelle_erfolgreich_in_die_Zwischenablage_kopiert_", resourceCulture);
            }
        }
        
        public static string RS_Tag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Tag", resourceCulture);
            }
        }
        
        public static string RS_Tage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Tage", resourceCulture);
            }
        }
        
        public static string RS_TagXvonY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_TagXvonY", resourceCulture);
            }
        }
        
        public static string RS_TarifeDemo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_TarifeDemo", resourceCulture);
            }
        }
        
        public static string RS_Teillastkennwerte {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Teillastkennwerte", resourceCulture);
            }
        }
        
        public static string RS_Tel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Tel", resourceCulture);
            }
        }
        
        public static string RS_Telefax {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Telefax", resourceCulture);
            }
        }
        
        public static string RS_Telefon {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Telefon", resourceCulture);
            }
        }
        
        public static string rs_telefonNummer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("rs_telefonNummer", resourceCulture);
            }
        }
        
        public static string RS_Temperatur {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Temperatur", resourceCulture);
            }
        }
        
        public static string RS_TemperaturInX {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_TemperaturInX", resourceCulture);
            }
        }
        
        public static string RS_TitelblattAnzeigen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_TitelblattAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_Toleranzbereich {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Toleranzbereich", resourceCulture);
            }
        }
        
        public static string RS_Traufe {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Traufe", resourceCulture);
            }
        }
        
        public static string RS_Typ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Typ", resourceCulture);
            }
        }
        
        public static string RS_UeberblickUeberAlleKabel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberblickUeberAlleKabel", resourceCulture);
            }
        }
        
        public static string RS_UebernehmenModulneigungAnzahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UebernehmenModulneigungAnzahl", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDerMPPSpannung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannung", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDerMPPSpannungAbsolutesMaximum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannungAbsolutesMaximum", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDerMPPSpannungRelativesMaximum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannungRelativesMaximum", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDesEingangsstroms {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstroms", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDesEingangsstromsAbsolutesMaximum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstromsAbsolutesMaximum", resourceCulture);
            }
        }
        
        public static string RS_UeberschreitenDesEingangsstromsRelativesMaximum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstromsRelativesMaximum", resourceCulture);
            }
        }
        
        public static string RS_Ueberschusseinspeisung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Ueberschusseinspeisung", resourceCulture);
            }
        }
        
        public static string RS_UebersichtAnzeigen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UebersichtAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_und {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_und", resourceCulture);
            }
        }
        
        public static string RS_Ungleich {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Ungleich", resourceCulture);
            }
        }
        
        public static string RS_Ungueltige_Tarifeingabe {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Ungueltige_Tarifeingabe", resourceCulture);
            }
        }
        
        public static string RS_UnitSystem_Metric {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnitSystem_Metric", resourceCulture);
            }
        }
        
        public static string RS_UnitSystem_US {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnitSystem_US", resourceCulture);
            }
        }
        
        public static string RS_UnitSystem_USmetric {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnitSystem_USmetric", resourceCulture);
            }
        }
        
        public static string RS_UntereGrenze {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UntereGrenze", resourceCulture);
            }
        }
        
        public static string RS_UnterePruefstelle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnterePruefstelle", resourceCulture);
            }
        }
        
        public static string RS_Unternehmen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Unternehmen", resourceCulture);
            }
        }
        
        public static string RS_UnterschreitenDerMPPSpannung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannung", resourceCulture);
            }
        }
        
        public static string RS_UnterschreitenDerMPPSpannungAbsolutesMinimum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannungAbsolutesMinimum", resourceCulture);
            }
        }
        
        public static string RS_UnterschreitenDerMPPSpannungRelativesMinimum {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannungRelativesMinimum", resourceCulture);
            }
        }
        
        public static string RS_UpdateKostenpflichtig {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_UpdateKostenpflichtig", resourceCulture);
            }
        }
        
        public static string RS_Gardazo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Gardazo", resourceCulture);
            }
        }
        
        public static string RS_VerbleibendeLeistungInProz {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbleibendeLeistungInProz", resourceCulture);
            }
        }
        
        public static string RS_VerbleibendeLeistungNach {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbleibendeLeistungNach", resourceCulture);
            }
        }
        
        public static string RS_Verbrauch {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Verbrauch", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchBei {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchBei", resourceCulture);
            }
        }
        
        public static string RS_Verbraucher {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Verbraucher", resourceCulture);
            }
        }
        
        public static string RS_VerbraucherEnergie {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbraucherEnergie", resourceCulture);
            }
        }
        
        public static string RS_VerbraucherLeistung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbraucherLeistung", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchKWh {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchKWh", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchLastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchLastabwurf", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchNicht0 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchNicht0", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchOhneLastabwurf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchOhneLastabwurf", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchSimulation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchSimulation", resourceCulture);
            }
        }
        
        public static string RS_VerbrauchTheoretisch {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerbrauchTheoretisch", resourceCulture);
            }
        }
        
        public static string RS_Vergroeszern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Vergroeszern", resourceCulture);
            }
        }
        
        public static string RS_Verkleinern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Verkleinern", resourceCulture);
            }
        }
        
        public static string RS_Verluste {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Verluste", resourceCulture);
            }
        }
        
        public static string RS_VermiedeneCO2Emissionen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VermiedeneCO2Emissionen", resourceCulture);
            }
        }
        
        public static string RS_Verschaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_Verschaltung", resourceCulture);
            }
        }
        
        public static string RS_VerschaltungsplanAnzeigen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RS_VerschaltungsplanAnzeigen", resourceCulture);
            }
        }
    }
}
