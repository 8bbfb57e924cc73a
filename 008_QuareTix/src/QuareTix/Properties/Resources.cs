/*
 * Exposes localized interface texts as static, read-only properties of the partial Resources
 * class. Every getter does the same two-step lookup. It calls StringTable.StringTable.GetString2
 * with a fixed integer to get a resource name, then passes that name with resourceCulture to
 * ResourceManager.GetString and returns the result unchanged. Nothing is cached, so each read
 * repeats both calls and picks up the value resourceCulture holds at that moment. Each getter is
 * marked NoInlining, which keeps it a separate method call instead of letting the JIT copy its
 * body into callers.
 */
namespace QuareTix.Properties {
    public partial class Resources {

        /// <summary>
        /// All getters below share this shape; only the integer passed to GetString2 differs, and
        /// that integer alone decides which entry is read.
        /// </summary>
        public static string RS_Verschattung {
            // NoInlining makes the JIT keep this accessor as its own call, so it stays a separate
            // frame in stack traces and profiles.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The name comes from GetString2 first; if that call returned null,
                // ResourceManager.GetString would throw ArgumentNullException before any lookup.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121558), resourceCulture);
                // Whatever GetString produced is returned as is, including null when no entry of
                // that name exists.
                return l;
            }
        }

        /// <summary>
        /// Has its own key, independent of RS_Verschattung above; editing one integer changes the
        /// text of that one property only.
        /// </summary>
        public static string RS_Verschiebefaktor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Because resourceCulture is read on every call, the text follows the field's
                // value when the property is read, not when the class is first used.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121592), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Being static and getter-only, no code can assign this text; it always comes from the
        /// resources at read time.
        /// </summary>
        public static string RS_Version {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If resourceCulture is null, ResourceManager.GetString uses the current thread's
                // UI culture for this lookup.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121634), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Each read calls GetString2 and ResourceManager.GetString again, so a caller reading it
        /// many times in a loop can keep the result in a local.
        /// </summary>
        public static string RS_Versorger {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A lookup that finds nothing for the requested culture falls back through parent
                // cultures to the neutral resources before it yields null.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121658), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The property name plays no part in the lookup, so renaming this property keeps the same
        /// text as long as the key stays the same.
        /// </summary>
        public static string RS_VideoAuswahl {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // ResourceManager.GetString throws InvalidOperationException if the entry found
                // under this name is not a string.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121686), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The getter changes no state in this class; its only work is the two lookup calls.
        /// </summary>
        public static string RS_Vollbildmodus {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If no resources can be found even for the neutral culture, GetString throws
                // MissingManifestResourceException instead of returning null.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121720), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Uses an integer of its own, different from the one for RS_Vollbildmodus just above.
        /// </summary>
        public static string RS_Volleinspeisung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121756), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// A null result concatenates as empty with the + operator, but calling a member such as
        /// Length on it throws NullReferenceException.
        /// </summary>
        public static string RS_Von {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121796), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_VorgabeSchieflast and RS_WertDerSchieflast further down read separate entries because
        /// their keys differ.
        /// </summary>
        public static string RS_VorgabeSchieflast {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121812), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Each read costs two method calls and a resource table search, small for one UI label but
        /// repeated on every access.
        /// </summary>
        public static string RS_VorgabeSystemspannung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121856), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_VorherigeSeite and RS_Zurueck further down are distinct properties with distinct
        /// keys.
        /// </summary>
        public static string RS_VorherigeSeite {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121908), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// While resourceCulture and the resources are unchanged, repeated reads return equal text.
        /// </summary>
        public static string RS_VorInstallationDerAnlage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(121946), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The underscores are part of the C# name only; they do not affect which entry is looked
        /// up.
        /// </summary>
        public static string RS_Vorlagendatei_nicht_geladen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The body has no try/catch, so any exception from GetString2 or ResourceManager
                // reaches the code that read the property.
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122004), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Follows the same two calls as the getters above, with its own key.
        /// </summary>
        public static string RS_VorschauDesDokuments {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122068), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The returned text is not trimmed or formatted here; any processing is left to the
        /// caller.
        /// </summary>
        public static string RS_VorschlagKleinerEinProzent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122118), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Only the culture passed here affects this lookup; other culture settings of the thread
        /// matter only when resourceCulture is null.
        /// </summary>
        public static string RS_WaehlenSieDasNeueVerzeichnisAus {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122180), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Static, so it is read through the class name without creating a Resources instance.
        /// </summary>
        public static string RS_Warnung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122252), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Adding a new text means another property of this shape with its own key; the existing
        /// ones stay untouched.
        /// </summary>
        public static string RS_WebServiceWirtschaftlichkeit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122276), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Wechselr and RS_Wechselrichter below are separate properties, each with its own key
        /// and entry.
        /// </summary>
        public static string RS_Wechselr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122342), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Keyed independently of RS_Wechselr above and RS_WechselrichterPlural below.
        /// </summary>
        public static string RS_Wechselrichter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122368), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_WechselrichterPlural reads its own entry; nothing here derives one form from the
        /// other.
        /// </summary>
        public static string RS_WechselrichterPlural {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122406), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Weiss and RS_Weissmatt below are looked up under different keys.
        /// </summary>
        public static string RS_Weiss {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122456), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key, separate from RS_Weiss just above.
        /// </summary>
        public static string RS_Weissmatt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122476), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Weiter and RS_Weiteres below read separate entries despite the shared start of their
        /// names.
        /// </summary>
        public static string RS_Weiter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122504), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key, independent of RS_Weiter above.
        /// </summary>
        public static string RS_Weiteres {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122526), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Uses a key separate from RS_VorgabeSchieflast further up.
        /// </summary>
        public static string RS_WertDerSchieflast {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122552), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Westen and RS_WestenKurz below are separate lookups.
        /// </summary>
        public static string RS_Westen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122596), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Keyed independently of RS_Westen, so each of the two texts can be changed alone.
        /// </summary>
        public static string RS_WestenKurz {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122618), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// A missing entry here yields null rather than an exception, as long as the resources
        /// themselves can be found.
        /// </summary>
        public static string RS_WieFehlerKam {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122648), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_WilkommensText and RS_Willkommen below keep their names as written; each maps to its
        /// own key.
        /// </summary>
        public static string RS_WilkommensText {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122682), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key, separate from RS_WilkommensText above.
        /// </summary>
        public static string RS_Willkommen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122720), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Like the others, this returns text looked up at read time; the property itself holds no
        /// value.
        /// </summary>
        public static string RS_WirdWaehrendDerLaufzeitZugewiesen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122750), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Wirkungsgrad and RS_WirkungsgradKennlinie below read separate entries.
        /// </summary>
        public static string RS_Wirkungsgrad {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122826), resourceCulture);
                return l;
            }
        }

        public static string RS_WirkungsgradKennlinie {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122860), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key within the group of RS_Wirtschaft names that follows.
        /// </summary>
        public static string RS_WirtschaftlicheKenngroessen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122912), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Wirtschaftlichkeit, RS_WIRTSCHAFTLICHKEITDeuChm and RS_Wirtschaftlichkeitsanalyse
        /// each have their own key.
        /// </summary>
        public static string RS_Wirtschaftlichkeit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(122976), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The property name keeps its mixed casing as written; entry names are matched exactly
        /// unless IgnoreCase is set on the ResourceManager.
        /// </summary>
        public static string RS_WIRTSCHAFTLICHKEITDeuChm {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123022), resourceCulture);
                return l;
            }
        }

        public static string RS_Wirtschaftlichkeitsanalyse {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123080), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The getter returns the stored text unformatted, so anything inside it reaches the caller
        /// exactly as stored.
        /// </summary>
        public static string RS_WollenSie0Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123142), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key, separate from WollenSieDieAuswahlLoeschen at the end of the class.
        /// </summary>
        public static string RS_WollenSieDenDatensatzLoeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123188), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Zahlungen and RS_ZahlungenDesKundenAnDenInstallateur below are distinct lookups.
        /// </summary>
        public static string RS_Zahlungen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123256), resourceCulture);
                return l;
            }
        }

        public static string RS_ZahlungenDesKundenAnDenInstallateur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123284), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Zeile_hinzufuegen and RS_ZeileLoeschen use different naming styles, but their lookups
        /// work the same way.
        /// </summary>
        public static string RS_Zeile_hinzufuegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123364), resourceCulture);
                return l;
            }
        }

        public static string RS_ZeileLoeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123408), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Zeit and RS_ZeitInJahren below read separate entries.
        /// </summary>
        public static string RS_Zeit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123444), resourceCulture);
                return l;
            }
        }

        public static string RS_ZeitInJahren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123462), resourceCulture);
                return l;
            }
        }

        public static string RS_Zurueck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123496), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_ZusammenschaltenMPPisMoeglich and RSl_ZusammenschaltenMPPnichtMoeglich further down
        /// are separate properties with their own keys.
        /// </summary>
        public static string RS_ZusammenschaltenMPPisMoeglich {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123520), resourceCulture);
                return l;
            }
        }

        public static string RS_ZusammenstellenDerUnterlagen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123588), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RS_Zusatzgenerator and the four Zusatzgenerator properties that follow each have their
        /// own key.
        /// </summary>
        public static string RS_Zusatzgenerator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123654), resourceCulture);
                return l;
            }
        }

        public static string RS_Zusatzgeneratoren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123694), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has its own key, independent of RS_Zusatzgenerator and RS_Zusatzgeneratoren above.
        /// </summary>
        public static string RS_ZusatzgeneratorEnergie {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123738), resourceCulture);
                return l;
            }
        }

        public static string RS_ZusatzgeneratorLeistung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123792), resourceCulture);
                return l;
            }
        }

        public static string RS_ZusatzgeneratorUeberlastung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123848), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Last property with the RS_ prefix; the getters after it keep the same lookup under other
        /// prefixes.
        /// </summary>
        public static string RS_Zyklenbelastung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123912), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The missing underscore in RSEigenverbrauchsanteil makes no difference to the lookup,
        /// because only the integer key matters.
        /// </summary>
        public static string RSEigenverbrauchsanteil {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(123952), resourceCulture);
                return l;
            }
        }

        public static string RSGesamtAnlage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124002), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// RSkeineOderAlleMPPzusmmengeschaltet keeps its spelling as written; renaming it would
        /// need every caller updated, not the key.
        /// </summary>
        public static string RSkeineOderAlleMPPzusmmengeschaltet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124034), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// The RSl_ prefix has no effect on the lookup; the body is the same as for RS_ properties.
        /// </summary>
        public static string RSl_Dachintegrierte_Anlage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124108), resourceCulture);
                return l;
            }
        }

        public static string RSl_ZusammenschaltenMPPnichtMoeglich {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124164), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Uses a key of its own and follows the same null and culture rules as every getter above.
        /// </summary>
        public static string RSNochmalSpeichern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124240), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has no RS prefix yet still lives in this class and uses the same two-step lookup.
        /// </summary>
        public static string SollenIhreAenderungenGespeichertWerden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124280), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Has no prefix and reads its own entry like the rest.
        /// </summary>
        public static string Spaltenauswahl {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124360), resourceCulture);
                return l;
            }
        }

        /// <summary>
        /// Last getter in the class; like the others it reads nothing from the call site and
        /// depends only on its key and resourceCulture.
        /// </summary>
        public static string WollenSieDieAuswahlLoeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string l = ResourceManager.GetString(StringTable.StringTable.GetString2(124392), resourceCulture);
                return l;
            }
        }
    }
}
