namespace QuareTix.Properties {
    public partial class Resources {
        
        public static string RS_LetzteSeite {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(106864), resourceCulture);
            }
        }
        
        public static string RS_Lieferbar {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(106896), resourceCulture);
            }
        }
        
        public static string RS_LinkPhotoPlan {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(106924), resourceCulture);
            }
        }
        
        public static string RS_Liter {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(106960), resourceCulture);
            }
        }
        
        public static string RS_LizenzvertragPdf {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(106980), resourceCulture);
            }
        }
        
        public static string RS_Mai {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107022), resourceCulture);
            }
        }
        
        public static string RS_Mail {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107038), resourceCulture);
            }
        }
        
        public static string RS_Mar {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107056), resourceCulture);
            }
        }
        
        public static string RS_MaxBatterieladestrom {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107072), resourceCulture);
            }
        }
        
        public static string RS_MaxEingangsstrom {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107122), resourceCulture);
            }
        }
        
        public static string RS_MaxGesamtverlustBeiSTC {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107164), resourceCulture);
            }
        }
        
        public static string RS_MaximalePVEnergie {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107218), resourceCulture);
            }
        }
        
        public static string RS_MaximalePVLeistung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107262), resourceCulture);
            }
        }
        
        public static string RS_MaximalerDimensionierungsfaktor {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107308), resourceCulture);
            }
        }
        
        public static string RS_MaxSystemSpannung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107380), resourceCulture);
            }
        }
        
        public static string RS_McBox12 {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107424), resourceCulture);
            }
        }
        
        public static string RS_McBox36 {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107448), resourceCulture);
            }
        }
        
        public static string RS_McBox6 {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107472), resourceCulture);
            }
        }
        
        public static string RS_MechanischeDaten {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107494), resourceCulture);
            }
        }
        
        public static string RS_MechanischeGroessen {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107536), resourceCulture);
            }
        }
        
        public static string RS_MehrAlsXJahre {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107584), resourceCulture);
            }
        }
        
        public static string RS_MehrDetails {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107620), resourceCulture);
            }
        }
        
        public static string RS_MehrereSeiten {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107652), resourceCulture);
            }
        }
        
        public static string RS_Meldung_1PhasigeSysteme {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107688), resourceCulture);
            }
        }
        
        public static string RS_Meldung_3PhasigeSysteme {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107744), resourceCulture);
            }
        }
        
        public static string RS_Meldung_Anzahl2Phasig {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107800), resourceCulture);
            }
        }
        
        public static string RS_Meldung_BatterieschonbetriebStufe3 {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107852), resourceCulture);
            }
        }
        
        public static string RS_Meldung_Batteriespannung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107930), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClusterNetzspannung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(107988), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClustersDeckenVerbrauchNicht {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108052), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClustersVerbrauch {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108134), resourceCulture);
            }
        }
        
        public static string RS_Meldung_DreiPhasigerWRbeiEinphasigemNetz {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108194), resourceCulture);
            }
        }
        
        public static string RS_Meldung_MaxLadeStrom {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108284), resourceCulture);
            }
        }
        
        public static string RS_Meldung_MultiClusterSysteme {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108334), resourceCulture);
            }
        }
        
        public static string RS_Meldung_Zusatzgenerator_Netzspannung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108398), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZusatzgeneratorNichtEmpfohlen {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108480), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZusatzgeneratorNichtZulässig {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108564), resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZuVielCluster {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108646), resourceCulture);
            }
        }
        
        public static string RS_MeldungBatterieLeer {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108698), resourceCulture);
            }
        }
        
        public static string RS_MeldungBatterieUeberlastet {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108746), resourceCulture);
            }
        }
        
        public static string RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108808), resourceCulture);
            }
        }
        
        public static string RS_MeldungDerEingegebeneGeneratorstromLiegtNichtIm {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(108938), resourceCulture);
            }
        }
        
        public static string RS_MeldungDieAnzahlDerParallelGeschaltetenBatteriewechselrichter {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109042), resourceCulture);
            }
        }
        
        public static string RS_MeldungDieMaximalZulaessigeKapazitaetsdifferenz {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109174), resourceCulture);
            }
        }
        
        public static string RS_Meldungen {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109278), resourceCulture);
            }
        }
        
        public static string RS_MeldungEsDuerfenNichtMehrAlsDreiBatteriestraengeParallel {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109306), resourceCulture);
            }
        }
        
        public static string RS_MeldungGenUeberlastet {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109428), resourceCulture);
            }
        }
        
        public static string RS_MeldungIstNichtMitDerGewaehltenMCBoxEinsetzbar {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109480), resourceCulture);
            }
        }
        
        public static string RS_MeldungKeinVerbrauch {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109582), resourceCulture);
            }
        }
        
        public static string RS_MeldungMaxACStrom {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109632), resourceCulture);
            }
        }
        
        public static string RS_MeldungMcBoxZuKlein {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109676), resourceCulture);
            }
        }
        
        public static string RS_MeldungProKWpPVLeistungWerdenMindestens48KWhBatterieenergie {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109724), resourceCulture);
            }
        }
        
        public static string RS_MeldungProKWSunnyIslandSolltenMindestenZweiKWhBatterieenergie {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109852), resourceCulture);
            }
        }
        
        public static string RS_MeldungPVZuSILeistungZuGross {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(109984), resourceCulture);
            }
        }
        
        public static string RS_MeldungSimulationabgebrochen {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110050), resourceCulture);
            }
        }
        
        public static string RS_MeldungXphZusatzgenerator {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110116), resourceCulture);
            }
        }
        
        public static string RS_MicrosoftSQLServerCompactError {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110176), resourceCulture);
            }
        }
        
        public static string RS_MindEinEintragAnwaehlen {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110246), resourceCulture);
            }
        }
        
        public static string RS_MindestensEineDerVerschaltungenLiegtIm {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110302), resourceCulture);
            }
        }
        
        public static string RS_MindestensEinMPPTrackerMussMitPVModulenBelegtSein {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110388), resourceCulture);
            }
        }
        
        public static string RS_MindestlaufzeitDerAnlage {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110496), resourceCulture);
            }
        }
        
        public static string RS_MinimalerDimensionierungsfaktor {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110554), resourceCulture);
            }
        }
        
        public static string RS_MitVerbrauch {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110626), resourceCulture);
            }
        }
        
        public static string RS_Modulanzahl {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110660), resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZuGross {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110692), resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZuKlein {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110738), resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZurueckgesetzt {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110784), resourceCulture);
            }
        }
        
        public static string RS_Modulbreite {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110844), resourceCulture);
            }
        }
        
        public static string RS_Moduldaten {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110876), resourceCulture);
            }
        }
        
        public static string rs_Moduldegradation {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110906), resourceCulture);
            }
        }
        
        public static string RS_Module {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110948), resourceCulture);
            }
        }
        
        public static string RS_ModuleInReihe {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(110970), resourceCulture);
            }
        }
        
        public static string RS_Modulflaeche {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111006), resourceCulture);
            }
        }
        
        public static string RS_ModulflaechenNameZuLang {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111040), resourceCulture);
            }
        }
        
        public static string RS_Modulflaechenzuordnung {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111096), resourceCulture);
            }
        }
        
        public static string RS_Modulhoehe {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111150), resourceCulture);
            }
        }
        
        public static string RS_Monat {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111180), resourceCulture);
            }
        }
        
        public static string RS_Monate {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111200), resourceCulture);
            }
        }
        
        public static string RS_MPP {
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111222), resourceCulture);
            }
        }
    }
}
