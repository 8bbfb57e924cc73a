namespace QuareTix.Properties {
    public partial class Resources {
        
        public static string RS_DesWechselrichters {
            get {
                return ResourceManager.GetString("RS_DesWechselrichters", resourceCulture);
            }
        }
        
        public static string RS_Dez {
            get {
                return ResourceManager.GetString("RS_Dez", resourceCulture);
            }
        }
        
        public static string RS_DieAnwendungWirdJetztBeendet {
            get {
                return ResourceManager.GetString("RS_DieAnwendungWirdJetztBeendet", resourceCulture);
            }
        }
        
        public static string RS_DieDateiExistiertBereits {
            get {
                return ResourceManager.GetString("RS_DieDateiExistiertBereits", resourceCulture);
            }
        }
        
        public static string RS_DieDateiKannNichtInDieserProgammversionGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieDateiKannNichtInDieserProgammversionGeladenWerden", resourceCulture);
            }
        }
        
        public static string RS_DieEingegebeneAutonomiezeitIstZuHoch {
            get {
                return ResourceManager.GetString("RS_DieEingegebeneAutonomiezeitIstZuHoch", resourceCulture);
            }
        }
        
        public static string RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma {
            get {
                return ResourceManager.GetString("RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma", resourceCulture);
            }
        }
        
        public static string RS_DieFolgendenSystemdateienFehlen {
            get {
                return ResourceManager.GetString("RS_DieFolgendenSystemdateienFehlen", resourceCulture);
            }
        }
        
        public static string RS_DieInstallierteVersionVonPVSOLUndDieDatenbankSindAufDemAktuellenStand {
            get {
                return ResourceManager.GetString("RS_DieInstallierteVersionVonPVSOLUndDieDatenbankSindAufDemAktuellenStand", resourceCulture);
            }
        }
        
        public static string RS_DieLeistung {
            get {
                return ResourceManager.GetString("RS_DieLeistung", resourceCulture);
            }
        }
        
        public static string RS_DieModulanzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieModulanzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieModulanzahlDesWechselrichtersUnterschreitetDasMinimumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieModulanzahlDesWechselrichtersUnterschreitetDasMinimumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieModulanzahlInReiheUeberschreitetDasMaximumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieModulanzahlInReiheUeberschreitetDasMaximumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieModulanzahlInReiheUnterschreitetDasMinimumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieModulanzahlInReiheUnterschreitetDasMinimumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum {
            get {
                return ResourceManager.GetString("RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum", resourceCulture);
            }
        }
        
        public static string RS_DiePraesentationKannNichtErzeugtWerden {
            get {
                return ResourceManager.GetString("RS_DiePraesentationKannNichtErzeugtWerden", resourceCulture);
            }
        }
        
        public static string rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar {
            get {
                return ResourceManager.GetString("rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_DieStranganzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieStranganzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieStranganzahlUeberschreitetDasMaximumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieStranganzahlUeberschreitetDasMaximumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieVerschalteteModulanzahlDesMPPTrackersUeberschreitetDasMaximumWechselrichter0 {
            get {
                return ResourceManager.GetString("RS_DieVerschalteteModulanzahlDesMPPTrackersUeberschreitetDasMaximumWechselrichter0", resourceCulture);
            }
        }
        
        public static string RS_DieVerschaltungenLiegenIm {
            get {
                return ResourceManager.GetString("RS_DieVerschaltungenLiegenIm", resourceCulture);
            }
        }
        
        public static string RS_DieVerschaltungLiegtIm {
            get {
                return ResourceManager.GetString("RS_DieVerschaltungLiegtIm", resourceCulture);
            }
        }
        
        public static string RS_Dimensionierungsfaktor {
            get {
                return ResourceManager.GetString("RS_Dimensionierungsfaktor", resourceCulture);
            }
        }
        
        public static string RS_Dimensionierungsfaktor_des_Wechselrichters_prozent {
            get {
                return ResourceManager.GetString("RS_Dimensionierungsfaktor_des_Wechselrichters_prozent", resourceCulture);
            }
        }
        
        public static string RS_Direkt {
            get {
                return ResourceManager.GetString("RS_Direkt", resourceCulture);
            }
        }
        
        public static string RS_DotnetFrameworkVersion {
            get {
                return ResourceManager.GetString("RS_DotnetFrameworkVersion", resourceCulture);
            }
        }
        
        public static string RS_Drucken {
            get {
                return ResourceManager.GetString("RS_Drucken", resourceCulture);
            }
        }
        
        public static string RS_EigeneProdukte {
            get {
                return ResourceManager.GetString("RS_EigeneProdukte", resourceCulture);
            }
        }
        
        public static string RS_Eigenkapitalrendite {
            get {
                return ResourceManager.GetString("RS_Eigenkapitalrendite", resourceCulture);
            }
        }
        
        public static string RS_Eigenverbrauch {
            get {
                return ResourceManager.GetString("RS_Eigenverbrauch", resourceCulture);
            }
        }
        
        public static string RS_EigenverbrauchOhneLast {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchOhneLast", resourceCulture);
            }
        }
        
        public static string RS_EigenverbrauchStandby {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchStandby", resourceCulture);
            }
        }
        
        public static string RS_Einbausituation {
            get {
                return ResourceManager.GetString("RS_Einbausituation", resourceCulture);
            }
        }
        
        public static string RS_Eingabe_der_Modulfläche {
            get {
                return ResourceManager.GetString("RS_Eingabe_der_Modulfläche", resourceCulture);
            }
        }
        
        public static string RS_Eingangsgroessen {
            get {
                return ResourceManager.GetString("RS_Eingangsgroessen", resourceCulture);
            }
        }
        
        public static string RS_EinsatzImInselnetz {
            get {
                return ResourceManager.GetString("RS_EinsatzImInselnetz", resourceCulture);
            }
        }
        
        public static string RS_Einspeisetarif {
            get {
                return ResourceManager.GetString("RS_Einspeisetarif", resourceCulture);
            }
        }
        
        public static string RS_Einspeisetarife {
            get {
                return ResourceManager.GetString("RS_Einspeisetarife", resourceCulture);
            }
        }
        
        public static string RS_EinspeiseverguetungImErstenJahr {
            get {
                return ResourceManager.GetString("RS_EinspeiseverguetungImErstenJahr", resourceCulture);
            }
        }
        
        public static string RS_Einstrahlung {
            get {
                return ResourceManager.GetString("RS_Einstrahlung", resourceCulture);
            }
        }
        
        public static string RS_EinstrahlungGeneigt {
            get {
                return ResourceManager.GetString("RS_EinstrahlungGeneigt", resourceCulture);
            }
        }
        
        public static string RS_EinstrahlungHor {
            get {
                return ResourceManager.GetString("RS_EinstrahlungHor", resourceCulture);
            }
        }
        
        public static string RS_Einzelpreis {
            get {
                return ResourceManager.GetString("RS_Einzelpreis", resourceCulture);
            }
        }
        
        public static string RS_EinzustellenderCos {
            get {
                return ResourceManager.GetString("RS_EinzustellenderCos", resourceCulture);
            }
        }
        
        public static string RS_Elektrische_Daten {
            get {
                return ResourceManager.GetString("RS_Elektrische_Daten", resourceCulture);
            }
        }
        
        public static string RS_ElektrischeDaten {
            get {
                return ResourceManager.GetString("RS_ElektrischeDaten", resourceCulture);
            }
        }
        
        public static string RS_ElektrischeKenngroessen {
            get {
                return ResourceManager.GetString("RS_ElektrischeKenngroessen", resourceCulture);
            }
        }
        
        public static string RS_EMail {
            get {
                return ResourceManager.GetString("RS_EMail", resourceCulture);
            }
        }
        
        public static string RS_EnergieAusDenBatteriewechselrichtern {
            get {
                return ResourceManager.GetString("RS_EnergieAusDenBatteriewechselrichtern", resourceCulture);
            }
        }
        
        public static string RS_EnergieInKWh {
            get {
                return ResourceManager.GetString("RS_EnergieInKWh", resourceCulture);
            }
        }
        
        public static string RS_Entladewirkungsgrad {
            get {
                return ResourceManager.GetString("RS_Entladewirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_ErfolgreichErstellt {
            get {
                return ResourceManager.GetString("RS_ErfolgreichErstellt", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisse {
            get {
                return ResourceManager.GetString("RS_Ergebnisse", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseNichtVorhanden {
            get {
                return ResourceManager.GetString("RS_ErgebnisseNichtVorhanden", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseWerdenGeladen {
            get {
                return ResourceManager.GetString("RS_ErgebnisseWerdenGeladen", resourceCulture);
            }
        }
        
        public static string RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt {
            get {
                return ResourceManager.GetString("RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt", resourceCulture);
            }
        }
        
        public static string RS_ErmittelnSieDiePassendenBatterieWechselrichterDurch {
            get {
                return ResourceManager.GetString("RS_ErmittelnSieDiePassendenBatterieWechselrichterDurch", resourceCulture);
            }
        }
        
        public static string RS_ErsteSeite {
            get {
                return ResourceManager.GetString("RS_ErsteSeite", resourceCulture);
            }
        }
        
        public static string RS_EsGeltenDieGarantiebestimmungenDerJeweiligenHersteller {
            get {
                return ResourceManager.GetString("RS_EsGeltenDieGarantiebestimmungenDerJeweiligenHersteller", resourceCulture);
            }
        }
        
        public static string RS_EsIstEineDatenbankMitEinerAktuellerenVersionVorhanden {
            get {
                return ResourceManager.GetString("RS_EsIstEineDatenbankMitEinerAktuellerenVersionVorhanden", resourceCulture);
            }
        }
        
        public static string RS_EsIstEinNeuesKostenfreiesRelease {
            get {
                return ResourceManager.GetString("RS_EsIstEinNeuesKostenfreiesRelease", resourceCulture);
            }
        }
        
        public static string RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt {
            get {
                return ResourceManager.GetString("RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt", resourceCulture);
            }
        }
        
        public static string RS_EsWurdeNochKeineBatterieAusgewaehlt {
            get {
                return ResourceManager.GetString("RS_EsWurdeNochKeineBatterieAusgewaehlt", resourceCulture);
            }
        }
        
        public static string RS_EtaDcDcNenn {
            get {
                return ResourceManager.GetString("RS_EtaDcDcNenn", resourceCulture);
            }
        }
        
        public static string RS_ExistierenderKredit {
            get {
                return ResourceManager.GetString("RS_ExistierenderKredit", resourceCulture);
            }
        }
        
        public static string RS_Export {
            get {
                return ResourceManager.GetString("RS_Export", resourceCulture);
            }
        }
        
        public static string RS_Faktor {
            get {
                return ResourceManager.GetString("RS_Faktor", resourceCulture);
            }
        }
        
        public static string RS_Favoriten {
            get {
                return ResourceManager.GetString("RS_Favoriten", resourceCulture);
            }
        }
        
        public static string RS_Fax {
            get {
                return ResourceManager.GetString("RS_Fax", resourceCulture);
            }
        }
        
        public static string RS_FaxNummer {
            get {
                return ResourceManager.GetString("RS_FaxNummer", resourceCulture);
            }
        }
        
        public static string RS_Feb {
            get {
                return ResourceManager.GetString("RS_Feb", resourceCulture);
            }
        }
        
        public static string RS_Fehler {
            get {
                return ResourceManager.GetString("RS_Fehler", resourceCulture);
            }
        }
        
        public static string RS_Fehler_beim_Import_der_Daten {
            get {
                return ResourceManager.GetString("RS_Fehler_beim_Import_der_Daten", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimEreugenDerDatei {
            get {
                return ResourceManager.GetString("RS_FehlerBeimEreugenDerDatei", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimKopierenDerDatei {
            get {
                return ResourceManager.GetString("RS_FehlerBeimKopierenDerDatei", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimLadenDerFarben {
            get {
                return ResourceManager.GetString("RS_FehlerBeimLadenDerFarben", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimLadenFalscheDateiversion {
            get {
                return ResourceManager.GetString("RS_FehlerBeimLadenFalscheDateiversion", resourceCulture);
            }
        }
    }
}
