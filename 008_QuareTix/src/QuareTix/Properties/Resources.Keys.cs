/*
 * Static read-only texts looked up by name in the assembly's resources each time a property is
 * read: every getter passes its own key and resourceCulture to ResourceManager.GetString, which
 * falls back through parent cultures to the neutral resources. Nothing is cached here and the
 * properties do not depend on one another, so they can be read in any order. A key missing from
 * every resource set yields null, which callers receive as is.
 */
namespace QuareTix.Properties {
    // Texts the callers read from Resources that no Designer file declares: each is read by its
    // plainly written key from Resources.resx.
    public partial class Resources {
        /// <summary>
        /// The key string must match the resx entry exactly, including case, since ResourceManager
        /// does not ignore case by default; renaming the property alone leaves the lookup on the
        /// old key.
        /// </summary>
        public static string AbsMaxDimFaktor {
            get { return ResourceManager.GetString("AbsMaxDimFaktor", resourceCulture); }
        }

        /// <summary>
        /// Keys are listed in ordinal order, capitals before '_' before lower case, which is why
        /// AbsMaxMPP_U_Faktor sorts ahead of AbsMax_I_WR.
        /// </summary>
        public static string AbsMaxMPP_U_Faktor {
            get { return ResourceManager.GetString("AbsMaxMPP_U_Faktor", resourceCulture); }
        }

        public static string AbsMax_I_WR {
            get { return ResourceManager.GetString("AbsMax_I_WR", resourceCulture); }
        }

        /// <summary>
        /// The Abs and Rel families each have Max and Min keys for DimFaktor and MPP_U_Faktor, but
        /// only a Max key for I_WR; each is a separate lookup.
        /// </summary>
        public static string AbsMinDimFaktor {
            get { return ResourceManager.GetString("AbsMinDimFaktor", resourceCulture); }
        }

        public static string AbsMinMPP_U_Faktor {
            get { return ResourceManager.GetString("AbsMinMPP_U_Faktor", resourceCulture); }
        }

        /// <summary>
        /// CNT_ and CRC_ keys come before the G keys only because 'C' precedes 'G' in ordinal
        /// order.
        /// </summary>
        public static string CNT_AnzahlWR {
            get { return ResourceManager.GetString("CNT_AnzahlWR", resourceCulture); }
        }

        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key is not a string,
        /// and MissingManifestResourceException if no usable resource set is found at all.
        /// </summary>
        public static string CRC_Visibility {
            get { return ResourceManager.GetString("CRC_Visibility", resourceCulture); }
        }

        /// <summary>
        /// GLeerU, GMaxMPP_U and GMinMPP_U have counterparts with a T prefix further down; the two
        /// sets are distinct keys with no shared lookup.
        /// </summary>
        public static string GLeerU {
            get { return ResourceManager.GetString("GLeerU", resourceCulture); }
        }

        public static string GMaxMPP_U {
            get { return ResourceManager.GetString("GMaxMPP_U", resourceCulture); }
        }

        public static string GMinMPP_U {
            get { return ResourceManager.GetString("GMinMPP_U", resourceCulture); }
        }

        /// <summary>
        /// MaxSystemSpannung sits between GMinMPP_U and Projektendung purely by ordinal key order.
        /// </summary>
        public static string MaxSystemSpannung {
            get { return ResourceManager.GetString("MaxSystemSpannung", resourceCulture); }
        }

        /// <summary>
        /// resourceCulture is read at each call, so a culture change takes effect on the next read
        /// of any of these properties.
        /// </summary>
        public static string Projektendung {
            get { return ResourceManager.GetString("Projektendung", resourceCulture); }
        }

        /// <summary>
        /// Each getter runs its lookup on every read; a caller reading the same text in a loop
        /// repeats the search each time.
        /// </summary>
        public static string ProzentualeAbregelung {
            get { return ResourceManager.GetString("ProzentualeAbregelung", resourceCulture); }
        }

        /// <summary>
        /// Trailing letters such as the f here are part of the key and must be kept when the entry
        /// is looked up.
        /// </summary>
        public static string RS_BatterieLebensdauerf {
            get { return ResourceManager.GetString("RS_BatterieLebensdauerf", resourceCulture); }
        }

        public static string RS_Date {
            get { return ResourceManager.GetString("RS_Date", resourceCulture); }
        }

        public static string RS_Datenbankcorrupt {
            get { return ResourceManager.GetString("RS_Datenbankcorrupt", resourceCulture); }
        }

        public static string RS_Day {
            get { return ResourceManager.GetString("RS_Day", resourceCulture); }
        }

        /// <summary>
        /// The five RS_DesPunkt keys share a prefix, but nothing ties them together in code; a
        /// caller must pick the property itself.
        /// </summary>
        public static string RS_DesPunktBatterie {
            get { return ResourceManager.GetString("RS_DesPunktBatterie", resourceCulture); }
        }

        public static string RS_DesPunktBatterieWechselrichter {
            get { return ResourceManager.GetString("RS_DesPunktBatterieWechselrichter", resourceCulture); }
        }

        public static string RS_DesPunktModul {
            get { return ResourceManager.GetString("RS_DesPunktModul", resourceCulture); }
        }

        public static string RS_DesPunktWechselrichter {
            get { return ResourceManager.GetString("RS_DesPunktWechselrichter", resourceCulture); }
        }

        public static string RS_DesPunktZusatzgeneratoren {
            get { return ResourceManager.GetString("RS_DesPunktZusatzgeneratoren", resourceCulture); }
        }

        public static string RS_DieEingaengeFuerSchlechtestenTagUndMaxLadestrom {
            get { return ResourceManager.GetString("RS_DieEingaengeFuerSchlechtestenTagUndMaxLadestrom", resourceCulture); }
        }

        /// <summary>
        /// The three AWG keys differ only in their trailing number; no getter takes a parameter, so
        /// choosing one by number is up to the caller.
        /// </summary>
        public static string RS_GaugeNrAWG10 {
            get { return ResourceManager.GetString("RS_GaugeNrAWG10", resourceCulture); }
        }

        public static string RS_GaugeNrAWG20 {
            get { return ResourceManager.GetString("RS_GaugeNrAWG20", resourceCulture); }
        }

        public static string RS_GaugeNrAWG30 {
            get { return ResourceManager.GetString("RS_GaugeNrAWG30", resourceCulture); }
        }

        public static string RS_GrEcktKl {
            get { return ResourceManager.GetString("RS_GrEcktKl", resourceCulture); }
        }

        /// <summary>
        /// Key names are not uniform: this one ends in B while RS_Grad_Fahrenheit has no suffix;
        /// each property mirrors its key exactly.
        /// </summary>
        public static string RS_Grad_CelsiusB {
            get { return ResourceManager.GetString("RS_Grad_CelsiusB", resourceCulture); }
        }

        public static string RS_Grad_Fahrenheit {
            get { return ResourceManager.GetString("RS_Grad_Fahrenheit", resourceCulture); }
        }

        /// <summary>
        /// The key is taken letter for letter; any other spelling is a different key and returns
        /// null.
        /// </summary>
        public static string RS_GroeseSchranke {
            get { return ResourceManager.GetString("RS_GroeseSchranke", resourceCulture); }
        }

        public static string RS_KabelverlusteInWasserJahr {
            get { return ResourceManager.GetString("RS_KabelverlusteInWasserJahr", resourceCulture); }
        }

        public static string RS_KlEcktKl {
            get { return ResourceManager.GetString("RS_KlEcktKl", resourceCulture); }
        }

        public static string RS_Labeltext_Seite {
            get { return ResourceManager.GetString("RS_Labeltext_Seite", resourceCulture); }
        }

        public static string RS_Labeltext_bis {
            get { return ResourceManager.GetString("RS_Labeltext_bis", resourceCulture); }
        }

        public static string RS_MP {
            get { return ResourceManager.GetString("RS_MP", resourceCulture); }
        }

        public static string RS_Modul {
            get { return ResourceManager.GetString("RS_Modul", resourceCulture); }
        }

        /// <summary>
        /// Property names keep every character of the key, including mixed case inside words such
        /// as PVSOLbasic.
        /// </summary>
        public static string RS_PVSOLbasicImportieren {
            get { return ResourceManager.GetString("RS_PVSOLbasicImportieren", resourceCulture); }
        }

        public static string RS_PleaseConfirm {
            get { return ResourceManager.GetString("RS_PleaseConfirm", resourceCulture); }
        }

        public static string RS_ProgramNameLongSMA {
            get { return ResourceManager.GetString("RS_ProgramNameLongSMA", resourceCulture); }
        }

        public static string RS_RTFDateiendung {
            get { return ResourceManager.GetString("RS_RTFDateiendung", resourceCulture); }
        }

        public static string RS_RTFSpeicherTypen {
            get { return ResourceManager.GetString("RS_RTFSpeicherTypen", resourceCulture); }
        }

        /// <summary>
        /// RS_Rechenweise, RS_RechenweiseAWG and RS_RechenweiseGesamtlaenge are three keys; the
        /// shortest sorts first because a prefix precedes its extensions in ordinal order.
        /// </summary>
        public static string RS_Rechenweise {
            get { return ResourceManager.GetString("RS_Rechenweise", resourceCulture); }
        }

        public static string RS_RechenweiseAWG {
            get { return ResourceManager.GetString("RS_RechenweiseAWG", resourceCulture); }
        }

        public static string RS_RechenweiseGesamtlaenge {
            get { return ResourceManager.GetString("RS_RechenweiseGesamtlaenge", resourceCulture); }
        }

        /// <summary>
        /// The X and Y distance keys differ only in their final letter.
        /// </summary>
        public static string RS_ReferenceModuleDistanceX {
            get { return ResourceManager.GetString("RS_ReferenceModuleDistanceX", resourceCulture); }
        }

        public static string RS_ReferenceModuleDistanceY {
            get { return ResourceManager.GetString("RS_ReferenceModuleDistanceY", resourceCulture); }
        }

        public static string RS_ReferenceModuleOrientationToRoof {
            get { return ResourceManager.GetString("RS_ReferenceModuleOrientationToRoof", resourceCulture); }
        }

        public static string RS_SSModulanzahl {
            get { return ResourceManager.GetString("RS_SSModulanzahl", resourceCulture); }
        }

        public static string RS_SimpleLeer {
            get { return ResourceManager.GetString("RS_SimpleLeer", resourceCulture); }
        }

        public static string RS_Verlust {
            get { return ResourceManager.GetString("RS_Verlust", resourceCulture); }
        }

        /// <summary>
        /// RS_VerschiedeBatterietypIst and RS_VerschiedeneBatterietypenSind are spelled differently
        /// and are two separate entries.
        /// </summary>
        public static string RS_VerschiedeBatterietypIst {
            get { return ResourceManager.GetString("RS_VerschiedeBatterietypIst", resourceCulture); }
        }

        public static string RS_VerschiedeneBatterietypenSind {
            get { return ResourceManager.GetString("RS_VerschiedeneBatterietypenSind", resourceCulture); }
        }

        public static string RS_WJ_StatErmittlung {
            get { return ResourceManager.GetString("RS_WJ_StatErmittlung", resourceCulture); }
        }

        public static string RS_Zyklenbelastungf {
            get { return ResourceManager.GetString("RS_Zyklenbelastungf", resourceCulture); }
        }

        /// <summary>
        /// Lower-case letters sort after all capitals in ordinal order, so RS_duration_usage and
        /// the RS_m keys come after RS_Zyklenbelastungf.
        /// </summary>
        public static string RS_duration_usage {
            get { return ResourceManager.GetString("RS_duration_usage", resourceCulture); }
        }

        public static string RS_mFDE {
            get { return ResourceManager.GetString("RS_mFDE", resourceCulture); }
        }

        public static string RS_mHaEB {
            get { return ResourceManager.GetString("RS_mHaEB", resourceCulture); }
        }

        public static string RS_mLYNTO {
            get { return ResourceManager.GetString("RS_mLYNTO", resourceCulture); }
        }

        public static string RS_mNVl {
            get { return ResourceManager.GetString("RS_mNVl", resourceCulture); }
        }

        public static string RS_mOber {
            get { return ResourceManager.GetString("RS_mOber", resourceCulture); }
        }

        public static string RS_mVlsn {
            get { return ResourceManager.GetString("RS_mVlsn", resourceCulture); }
        }

        public static string RS_mWVYi {
            get { return ResourceManager.GetString("RS_mWVYi", resourceCulture); }
        }

        public static string RS_mYinda {
            get { return ResourceManager.GetString("RS_mYinda", resourceCulture); }
        }

        /// <summary>
        /// RS_mZchenQ through RS_mZchenU differ only in their last letter; each is read on its own.
        /// </summary>
        public static string RS_mZchenQ {
            get { return ResourceManager.GetString("RS_mZchenQ", resourceCulture); }
        }

        public static string RS_mZchenR {
            get { return ResourceManager.GetString("RS_mZchenR", resourceCulture); }
        }

        public static string RS_mZchenS {
            get { return ResourceManager.GetString("RS_mZchenS", resourceCulture); }
        }

        public static string RS_mZchenT {
            get { return ResourceManager.GetString("RS_mZchenT", resourceCulture); }
        }

        public static string RS_mZchenU {
            get { return ResourceManager.GetString("RS_mZchenU", resourceCulture); }
        }

        public static string RS_mfGbU {
            get { return ResourceManager.GetString("RS_mfGbU", resourceCulture); }
        }

        public static string RS_mgRg {
            get { return ResourceManager.GetString("RS_mgRg", resourceCulture); }
        }

        public static string RS_mkePv {
            get { return ResourceManager.GetString("RS_mkePv", resourceCulture); }
        }

        /// <summary>
        /// The RelMax and RelMin keys follow every RS_ key because 'S' sorts before 'e' in ordinal
        /// order.
        /// </summary>
        public static string RelMaxDimFaktor {
            get { return ResourceManager.GetString("RelMaxDimFaktor", resourceCulture); }
        }

        public static string RelMaxMPP_U_Faktor {
            get { return ResourceManager.GetString("RelMaxMPP_U_Faktor", resourceCulture); }
        }

        public static string RelMax_I_WR {
            get { return ResourceManager.GetString("RelMax_I_WR", resourceCulture); }
        }

        public static string RelMinDimFaktor {
            get { return ResourceManager.GetString("RelMinDimFaktor", resourceCulture); }
        }

        public static string RelMinMPP_U_Faktor {
            get { return ResourceManager.GetString("RelMinMPP_U_Faktor", resourceCulture); }
        }

        public static string SIM_SignalsDoubleName {
            get { return ResourceManager.GetString("SIM_SignalsDoubleName", resourceCulture); }
        }

        /// <summary>
        /// Schieflast and SelektierenColumn are unprefixed keys; a prefix, or its absence, only
        /// affects where a key sorts.
        /// </summary>
        public static string Schieflast {
            get { return ResourceManager.GetString("Schieflast", resourceCulture); }
        }

        public static string SelektierenColumn {
            get { return ResourceManager.GetString("SelektierenColumn", resourceCulture); }
        }

        /// <summary>
        /// Counterparts of the G-prefixed keys above; the same null and exception rules apply.
        /// </summary>
        public static string TLeerU {
            get { return ResourceManager.GetString("TLeerU", resourceCulture); }
        }

        public static string TMaxMPP_U {
            get { return ResourceManager.GetString("TMaxMPP_U", resourceCulture); }
        }

        public static string TMinMPP_U {
            get { return ResourceManager.GetString("TMinMPP_U", resourceCulture); }
        }

        public static string Verschiebefaktor {
            get { return ResourceManager.GetString("Verschiebefaktor", resourceCulture); }
        }

        /// <summary>
        /// m_comma and t_comma are whole keys in lower case; with case-sensitive lookup, an entry
        /// named M_comma would not be found.
        /// </summary>
        public static string m_comma {
            get { return ResourceManager.GetString("m_comma", resourceCulture); }
        }

        /// <summary>
        /// ns_Copy sorts between m_comma and t_comma by its first letter, keeping the ordinal order
        /// to the end of the class.
        /// </summary>
        public static string ns_Copy {
            get { return ResourceManager.GetString("ns_Copy", resourceCulture); }
        }

        public static string t_comma {
            get { return ResourceManager.GetString("t_comma", resourceCulture); }
        }

    }
}
