namespace QuareTix.Properties {
    public partial class Resources {
        
        public static string RS_MPPTracker {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111238), resourceCulture);
            }
        }
        
        public static string RS_NachInstallationderSolaranlage {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111268), resourceCulture);
            }
        }
        
        public static string RS_NaechsteSeite {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111338), resourceCulture);
            }
        }
        
        public static string RS_Name_Energieversorger {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111374), resourceCulture);
            }
        }
        
        public static string RS_NECNurFuerUSA {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111426), resourceCulture);
            }
        }
        
        public static string RS_Neigung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111462), resourceCulture);
            }
        }
        
        public static string RS_NeigungDerModuleZuGross {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111486), resourceCulture);
            }
        }
        
        public static string RS_NeigungDerModuleZuKlein {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111542), resourceCulture);
            }
        }
        
        public static string RS_NeigungDerPVModule {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111598), resourceCulture);
            }
        }
        
        public static string RS_Nein {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111644), resourceCulture);
            }
        }
        
        public static string RS_Nennleistung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111662), resourceCulture);
            }
        }
        
        public static string RS_Nennspannung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111696), resourceCulture);
            }
        }
        
        public static string RS_NettoInvestition {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111730), resourceCulture);
            }
        }
        
        public static string RS_Netzbezug {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111772), resourceCulture);
            }
        }
        
        public static string RS_Netzspannung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111800), resourceCulture);
            }
        }
        
        public static string RS_Neu {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111834), resourceCulture);
            }
        }
        
        public static string RS_NeuerKredit {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111850), resourceCulture);
            }
        }
        
        public static string RS_NeuerWechselrichter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111882), resourceCulture);
            }
        }
        
        public static string RS_NeuesPVModul {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111930), resourceCulture);
            }
        }
        
        public static string RS_NeuesUnternehmen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(111964), resourceCulture);
            }
        }
        
        public static string RS_NichtBelegt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112006), resourceCulture);
            }
        }
        
        public static string RS_NichtLieferbareProdukte {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112038), resourceCulture);
            }
        }
        
        public static string RS_NoNECTemperaturesForZIPCodeX {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112094), resourceCulture);
            }
        }
        
        public static string RS_NoPrinter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112160), resourceCulture);
            }
        }
        
        public static string RS_nordAzimut {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112188), resourceCulture);
            }
        }
        
        public static string RS_Norden {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112218), resourceCulture);
            }
        }
        
        public static string RS_NordKurz {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112240), resourceCulture);
            }
        }
        
        public static string RS_Nordosten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112266), resourceCulture);
            }
        }
        
        public static string RS_Nordwesten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112294), resourceCulture);
            }
        }
        
        public static string RS_Norm {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112324), resourceCulture);
            }
        }
        
        public static string RS_Nov {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112342), resourceCulture);
            }
        }
        
        public static string RS_NutzbarePVEnergie {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112358), resourceCulture);
            }
        }
        
        public static string RS_NutzbarePVLeistung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112402), resourceCulture);
            }
        }
        
        public static string RS_ObereGrenze {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112448), resourceCulture);
            }
        }
        
        public static string RS_OberePruefstelle {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112480), resourceCulture);
            }
        }
        
        public static string RS_Ohne {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112522), resourceCulture);
            }
        }
        
        public static string RS_OhneMcBox {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112540), resourceCulture);
            }
        }
        
        public static string RS_Ok {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112568), resourceCulture);
            }
        }
        
        public static string RS_Okt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112582), resourceCulture);
            }
        }
        
        public static string RS_Onlineshop {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112598), resourceCulture);
            }
        }
        
        public static string RS_Optimum {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112628), resourceCulture);
            }
        }
        
        public static string RS_OrientierungZumDach {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112652), resourceCulture);
            }
        }
        
        public static string RS_Ort {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112700), resourceCulture);
            }
        }
        
        public static string RS_Osten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112716), resourceCulture);
            }
        }
        
        public static string RS_OstenKurz {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112736), resourceCulture);
            }
        }
        
        public static string RS_PagePhotovol {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112764), resourceCulture);
            }
        }
        
        public static string RS_PdfViewer {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112798), resourceCulture);
            }
        }
        
        public static string RS_PfadZuLang {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112826), resourceCulture);
            }
        }
        
        public static string RS_Phase {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112856), resourceCulture);
            }
        }
        
        public static string RS_Phasig {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112876), resourceCulture);
            }
        }
        
        public static string RS_PhotoPlanLaenderCode {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112898), resourceCulture);
            }
        }
        
        public static string RS_PhotoPlanLoeschen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112948), resourceCulture);
            }
        }
        
        public static string RS_PhotoplanNichtMehrKonsistent {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(112992), resourceCulture);
            }
        }
        
        public static string RS_PhotoplanPBAnzeigen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113058), resourceCulture);
            }
        }
        
        public static string RS_PhotPlanNichtInstalliert {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113106), resourceCulture);
            }
        }
        
        public static string RS_PlzSuche {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113164), resourceCulture);
            }
        }
        
        public static string RS_Position {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113190), resourceCulture);
            }
        }
        
        public static string RS_Postleitzahl {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113216), resourceCulture);
            }
        }
        
        public static string RS_PreisProKWh {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113250), resourceCulture);
            }
        }
        
        public static string RS_ProductionForecast {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113282), resourceCulture);
            }
        }
        
        public static string RS_Produktbeschreibung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113328), resourceCulture);
            }
        }
        
        public static string RS_Produkttyp {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113376), resourceCulture);
            }
        }
        
        public static string RS_ProgrammDatenbankUpdateNichtMoeglich {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113406), resourceCulture);
            }
        }
        
        public static string RS_Programmmodul {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113488), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLong {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113524), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLongDorrevia {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113564), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLongDEBUG {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113618), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLongDorraVel {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113668), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLongZallanex {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113730), resourceCulture);
            }
        }
        
        public static string RS_ProgramNameLongRENMENO {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113788), resourceCulture);
            }
        }
        
        public static string RS_Projekt {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113834), resourceCulture);
            }
        }
        
        public static string RS_Projektabbildung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113858), resourceCulture);
            }
        }
        
        public static string RS_Projektbeschreibung {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113900), resourceCulture);
            }
        }
        
        public static string RS_Projektdaten {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113948), resourceCulture);
            }
        }
        
        public static string RS_Projektstandort {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(113982), resourceCulture);
            }
        }
        
        public static string RS_Projektstatus {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114022), resourceCulture);
            }
        }
        
        public static string RS_Projekttitel {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114058), resourceCulture);
            }
        }
        
        public static string RS_Pruefstellen {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114092), resourceCulture);
            }
        }
        
        public static string RS_PruefstellenBei {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114126), resourceCulture);
            }
        }
        
        public static string RS_PVAnlage {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114166), resourceCulture);
            }
        }
        
        public static string RS_PVexpressChm {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
            get {
                return ResourceManager.GetString(StringTable.StringTable.GetString2(114192), resourceCulture);
            }
        }
    }
}
