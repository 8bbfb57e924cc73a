/*
 * Serves user-facing message texts as read-only static properties, and each getter hands back one
 * member of the generated Resources class. Nothing is cached or computed here, so every read
 * fetches the current value from Resources and the caller always gets what that class returns at
 * the time of the call. The regions only group the properties under screen names and have no
 * effect at run time. Callers read a property and show or format the text themselves. No shared
 * state or call order is involved.
 */
using QuareTix.Properties;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Being static with no fields, the class needs no setup and holds no state between calls.
    /// Adding a message takes a member in Resources and a getter here that names it exactly,
    /// because a getter that names a member Resources does not declare stops the build.
    /// </summary>
    public static class ErrorMessages
    {
        #region -- Properties --

        #region WelcomeWindowView

        /// <summary>
        /// The property is named MeteoDataErsetzt, but it returns the text stored under
        /// RS_KeineKlimadatenGefunden. A caller gets that key's text, whatever the property name
        /// suggests.
        /// </summary>
        public static string MeteoDataErsetzt
        {
            // NoInlining forbids the JIT from folding this getter into its caller, so each read
            // stays a real call with its own stack frame. Every getter in the class carries the
            // same attribute, so copy it when adding a property.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_KeineKlimadatenGefunden; }
        }
        
        public static string AlteProjektDaten
        {
            // The getter returns the RS_LadenPP1 text unchanged and inspects no project data.
            // Deciding when this message applies is left entirely to the code that reads it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_LadenPP1; }
        } 
        #endregion

        #region UCAuslegung

        /// <summary>
        /// Each getter is a single expression with no side effects. Reading the property again and
        /// again is harmless and yields the same text as long as Resources returns the same value.
        /// </summary>
        public static string DachflaechePruefen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_SieHabenDiePVModulparameterVeraendertBittePruefenSieNochmalDieBelegungDerDachflaeche; }
        }

        /// <summary>
        /// The text comes back exactly as stored, with no arguments filled in. If it holds format
        /// placeholders, the caller must supply the values, e.g.
        /// string.Format(ErrorMessages.ModulanzahlInReiheUeberschritten, x), and pass as many
        /// arguments as the text expects.
        /// </summary>
        public static string ModulanzahlInReiheUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieModulanzahlInReiheUeberschreitetDasMaximumWechselrichter0; }
        }

        /// <summary>
        /// This is the lower-bound counterpart of the previous property. Both return fixed texts,
        /// so choosing between them depends entirely on the caller's own comparison against the
        /// limits.
        /// </summary>
        public static string ModulanzahlInReiheUnterschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieModulanzahlInReiheUnterschreitetDasMinimumWechselrichter0; }
        }

        /// <summary>
        /// Like every getter here, it only forwards. No limit or count is known or checked in this
        /// class, so any number shown to the user must come from the caller.
        /// </summary>
        public static string StranganzahlMPPUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieStranganzahlUeberschreitetDasMaximumWechselrichter0; }
        }

        public static string ModulanzahlMPPTrackerUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieVerschalteteModulanzahlDesMPPTrackersUeberschreitetDasMaximumWechselrichter0; }
        }

        public static string StranganzahlWRUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieStranganzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0; }
        }

        /// <summary>
        /// This getter and the next read two different Resources members, one per direction of the
        /// bound. Swapping the member names would silently show the wrong message and would still
        /// compile.
        /// </summary>
        public static string ModulanzahlWRUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieModulanzahlDesWechselrichtersUeberschreitetDasMaximumWechselrichter0; }
        }

        public static string ModulanzahlWRUnterschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DieModulanzahlDesWechselrichtersUnterschreitetDasMinimumWechselrichter0; }
        }

        public static string SchieflastUeberschritten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum; }
        }

        /// <summary>
        /// The returned sentence asks the user to act. The getter itself changes no module counts
        /// or configuration. It is a plain lookup like its neighbours.
        /// </summary>
        public static string ModulabgleichNotwendig
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_GleichenSieDieModulanzahlDerWechselrichterkonfigurationMitDerModulanzahlDerSeitePVModuleAb; }
        }

        public static string TrafoNotwendig
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechselrichterAusgewaehlt; }
        }

        public static string PraesentationNichtErzeugt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DiePraesentationKannNichtErzeugtWerden; }
        }

        /// <summary>
        /// This member, unlike most here, has no RS_ prefix. The getter must use the exact name
        /// Resources declares, so do not add the prefix here unless the resource entry is renamed
        /// too.
        /// </summary>
        public static string DatensaetzeNichtImportiert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.DieDatensaetzeKoennenNichtImportiertWerdenEsWirdDerStandardDatensatzVerwendet; }
        }

        public static string ProjektNichtImportiert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DasProjektKonnteNichtImportiertWerden; }
        }

        /// <summary>
        /// This is another member without the RS_ prefix. Keep the name in step with the resource
        /// entry, because the compiler matches it character for character.
        /// </summary>
        public static string WRKeinenAuslegungsbereich
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.DerWechselrichterHatKeinenPassendenAuslegungsbereich; }
        }
              
        /// <summary>
        /// The member name differs from the property name and carries extra parts. As everywhere in
        /// this class, the string is returned raw, and substituting any values is the caller's
        /// task.
        /// </summary>
        public static string WechselrichterNichtBearbeitet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DerWechselrichterIstNochNichtBearbeitetWordenModulflaeche0Wechselrichter1; }
        }

        public static string ModulNichtBearbeitet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_DasPVModulistnochnichtbearbeitetworden; }
        }

        /// <summary>
        /// The getter only returns text and resets nothing. Whatever count the message reports must
        /// already have been reset by the caller before it is displayed.
        /// </summary>
        public static string ModulanzahlZurueckgesetzt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_ModulanzahlZurueckgesetzt; }
        }

        /// <summary>
        /// From here on, most members use the RS_Meldung prefix, with or without an underscore, and
        /// the rest differ only in naming. The lookup behaves the same for all of them.
        /// </summary>
        public static string ClusterNetzspannung
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_ClusterNetzspannung; }
        }

        public static string ZusatzgeneratorNennspannung
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_Zusatzgenerator_Netzspannung; }
        }

        public static string ClustersVerbrauch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_ClustersVerbrauch; }
        }

        public static string Batteriespannung
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_Batteriespannung; }
        }

        /// <summary>
        /// EinPhasigeSysteme and DreiPhasigeSysteme read separate members. A caller that picks one
        /// by phase count must make that choice itself, because nothing here takes a parameter.
        /// </summary>
        public static string EinPhasigeSysteme
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_1PhasigeSysteme; }
        }

        public static string DreiPhasigeSysteme
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_3PhasigeSysteme; }
        }

        /// <summary>
        /// The property name mentions cluster count, but the member read is
        /// RS_Meldung_ZuVielCluster. A search by property name will not find the resource key.
        /// </summary>
        public static string DreiPhasigeSystemeClusterAnzahl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_ZuVielCluster; }
        }

        public static string MultiClusterSysteme
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_MultiClusterSysteme; }
        }

        public static string MaxLadeStrom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_MaxLadeStrom; }
        }

        public static string KeinVerbrauch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungKeinVerbrauch; }
        }

        public static string XphasenZusatzgenerator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungXphZusatzgenerator; }
        }

        /// <summary>
        /// The member name includes the non-ASCII letter ä, which C# accepts in identifiers. The
        /// file must be saved in an encoding that keeps the character, or the reference no longer
        /// matches Resources.
        /// </summary>
        public static string ZusatzgeneratorNichtZulaessig
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_ZusatzgeneratorNichtZulässig; }
        }

        public static string ZusatzgeneratorNichtEmpfohlen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_ZusatzgeneratorNichtEmpfohlen; }
        }

        /// <summary>
        /// The property spells Einphasgem, while the resource member spells Einphasigem. Callers
        /// must use the property spelling as written.
        /// </summary>
        public static string DreiPhasigerWRbeiEinphasgemNetz
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_DreiPhasigerWRbeiEinphasigemNetz; }
        }

        public static string McBoxZuKlein
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungMcBoxZuKlein; }
        }

        /// <summary>
        /// The getter forwards to RS_MeldungPVZuSILeistungZuGross. Any power values to compare or
        /// report are handled outside this class.
        /// </summary>
        public static string PVZuSILeistungZuGross
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungPVZuSILeistungZuGross; }
        }

        /// <summary>
        /// The property name and the member name describe the same message in different words. Both
        /// must keep their exact spelling, because callers bind to one and the getter to the other.
        /// </summary>
        public static string ProkWSI2kWhBatterie
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungProKWSunnyIslandSolltenMindestenZweiKWhBatterieenergie; }
        }

        public static string ProkWPVLeistung5kWhBatterieEnergie
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungProKWpPVLeistungWerdenMindestens48KWhBatterieenergie; }
        }

        public static string Kapazitaetsdifferenz
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungDieMaximalZulaessigeKapazitaetsdifferenz; }
        }

        public static string ZusatzgeneratorStromnichtEmpfohlen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungDerEingegebeneGeneratorstromLiegtNichtIm; }
        }

        /// <summary>
        /// The getter returns a fixed sentence. Any check on how many strings are wired in parallel
        /// happens in calling code, and this property only supplies the wording.
        /// </summary>
        public static string DreiBatterienParallel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungEsDuerfenNichtMehrAlsDreiBatteriestraengeParallel; }
        }

        public static string ParallSchaltungSIZuViel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungDieAnzahlDerParallelGeschaltetenBatteriewechselrichter; }
        }

        public static string AnzahlSI2Phasig
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_Meldung_Anzahl2Phasig; }
        }

        public static string FalschesNetzSI
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem; }
        }

        
        /// <summary>
        /// The getter reads RS_MeldungIstNichtMitDerGewaehltenMCBoxEinsetzbar. Callers reach it
        /// through the shorter property name McBoxnurmitMcSI.
        /// </summary>
        public static string McBoxnurmitMcSI
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_MeldungIstNichtMitDerGewaehltenMCBoxEinsetzbar; }
        }
        
        #endregion

        #region UCEinstrahlung

        /// <summary>
        /// Unlike its neighbours, this property begins with a lowercase letter. C# is
        /// case-sensitive, so callers must write onlyTwoExits exactly. Its member also has no RS_
        /// prefix.
        /// </summary>
        public static string onlyTwoExits
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.BeiEinzelsystemenKannNurEinLastabwurfDefiniertWerden; }
        }

        /// <summary>
        /// The property is named KeineExponentialFunktion but reads the shorter RS_KeineFunktion,
        /// so the same text may appear wherever that member is used elsewhere.
        /// </summary>
        public static string KeineExponentialFunktion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_KeineFunktion; }
        }

        #endregion

        #region UCEinspeiseverguetung

        /// <summary>
        /// The three tariff messages each read their own member. The property names lengthen the
        /// wording, while the members use the shorter BitteXPruefen form.
        /// </summary>
        public static string BittePruefenSieDenEinspeisetarif
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_BitteEinspeisetarifPruefen; }
        }

        public static string BitteEinspeisetarifAuswaehlen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_BitteEinspeisetarifAuswaehlen; }
        }

        public static string BittePruefenSieDenBezugstarif
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_BitteBezugstarifPruefen; }
        }

        #endregion

        #region UCInbetriebnahmeWindow

        /// <summary>
        /// This is the only property in its region. The region names only group the getters and
        /// play no part when the class is used.
        /// </summary>
        public static string BittePruefenSieInbetriebnahme
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_BitteInbetriebnahmePruefen; }
        }

        #endregion

        #region UCKlimadaten

        /// <summary>
        /// It returns RS_BitteKlimadatenPruefen. This is a different member from the one behind
        /// MeteoDataErsetzt, even though both names concern climate data.
        /// </summary>
        public static string BittePruefenSieKlimadaten
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_BitteKlimadatenPruefen; }
        }
        #endregion

        #region UCPhotoplan

        /// <summary>
        /// The getter returns the text only. Any check that the photo plan still matches the
        /// project happens in the caller before this message is shown.
        /// </summary>
        public static string PhotoplanNichtMehrKonsistent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QuareTix.Properties.Resources.RS_PhotoplanNichtMehrKonsistent; }
        }


        #endregion

        #endregion
    }
}
