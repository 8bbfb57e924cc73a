namespace QuareTix.Properties {
    #pragma warning disable 1591

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::System.Resources.ResourceManager temp = resourceMan;
                bool t = !object.ReferenceEquals((object)temp, (object)null);
                if (!t) {
                    temp = new global::System.Resources.ResourceManager("QuareTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return temp;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                resourceCulture = value;
            }
        }
        
        public static string BeiEinzelsystemenKannNurEinLastabwurfDefiniertWerden {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(86656), resourceCulture);
                return temp;
            }
        }
        
        public static string DBBatterieEditPresenter_Intialize_Allgemein {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(86764), resourceCulture);
                return temp;
            }
        }
        
        public static string DBBatterieInvPresenter_Intialize_Ausgangsgrößen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(86854), resourceCulture);
                return temp;
            }
        }
        
        public static string DBBatterieInvPresenter_Intialize_Batteriedaten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(86952), resourceCulture);
                return temp;
            }
        }
        
        public static string DBBatterieInvPresenter_Intialize_Eingangsgrößen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87048), resourceCulture);
                return temp;
            }
        }
        
        public static string DBBatterieInvPresenter_Intialize_Wirkungsgrad_Leistungsaufnahme {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87146), resourceCulture);
                return temp;
            }
        }
        
        public static string DerWechselrichterHatKeinenPassendenAuslegungsbereich {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87276), resourceCulture);
                return temp;
            }
        }
        
        public static string DieAnwendungIstBereitsGestartet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87384), resourceCulture);
                return temp;
            }
        }
        
        public static string DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87450), resourceCulture);
                return temp;
            }
        }
        
        public static string DieDatensaetzeKoennenNichtImportiertWerdenEsWirdDerStandardDatensatzVerwendet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87586), resourceCulture);
                return temp;
            }
        }
        
        public static string ErmittelnSieDieWechselrichterkonfigurationenDurchKlickenAufSucheStarten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87744), resourceCulture);
                return temp;
            }
        }
        
        public static string NichtMehrLieferbareProdukte {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87890), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Abbildung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87948), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Abbildungstext {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(87976), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Abbrechen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88014), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Abfrage_bei_GeoNames {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88042), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AbgegebeneEnergie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88092), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AbLeistung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88136), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AbsolutesMaximumDesDimensionierungsfaktors {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88166), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AbsolutesMinimumDesDimensionierungsfaktors {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88260), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_ACLeitung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88354), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_ACWirkleistung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88382), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Adresse {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88420), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AfterSolarSystem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88444), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AktuelleSeite {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88486), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AlleUnternehmen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88522), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Allgemein {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88562), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Allgemeine_Daten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88590), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Amortisationsdauer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88632), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Angebotsdatum {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88678), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Angebotsnummer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88714), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anlagenart {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88752), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anlagennutzungsgrad {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88782), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anlagenstandort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88830), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anschrift {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88870), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Ansicht {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88898), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Ansprechpartner {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88922), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anthrazit {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88962), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anthrazitmatt {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(88990), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anwendung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89026), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Anzahl {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89054), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlDerPlattenProZelle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89076), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlDerZellenInReihe {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89134), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlPhasen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89188), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlUnterschiedlicherWechselrichtertypen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89222), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlWechselrichter {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89316), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AnzahlWRTypen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89366), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Apr {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89402), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_ArtDerAnlage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89418), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AufbauDerAnlage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89452), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AufgenommeneEnergie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89492), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AufgestaendertDach {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89540), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AufgestaendertFreiflaeche {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89586), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AufschluesselungDerInvestitionen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89646), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Aufstaenderungswinkel {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89720), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Aug {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89772), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Auslastung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89788), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Auslegungsbereich {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89818), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Ausrichtung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89862), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_AusrichtungDerPVModule {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89894), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Außentemperatur {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89948), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Auswahl {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(89988), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Autonomiezeit {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90012), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Azimut {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90048), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_BarwerteIn {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90070), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Barzahlung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90100), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Basisdaten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90130), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90160), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterieenergie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90186), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batteriekapazitaet {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90226), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_BatterieLebensdauer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90272), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterien {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90320), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batteriespannung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90348), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterietausch {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90390), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterietyp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90428), resourceCulture);
                return temp;
            }
        }
        
        public static string RS_Batterietypen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string temp = ResourceManager.GetString(StringTable.StringTable.GetString2(90460), resourceCulture);
                return temp;
            }
        }
    }
}
#pragma warning restore 1591
