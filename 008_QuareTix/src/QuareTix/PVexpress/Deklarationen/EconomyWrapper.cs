/*
 * Holds a set of economic result values behind the IEconomyWrapper interface, so one part of the
 * program can fill them in and another can read them out. The constructor gives every
 * reference-typed property a fresh empty instance and every flag false, so a reader that runs
 * before any filling sees empty texts and collections instead of null. Each property passes
 * straight through to its own backing field, with no checks, no conversion and no link between
 * properties. Values may therefore be set in any order, and none is recomputed when another
 * changes.
 */
using System.Collections.Generic;
using System.Runtime;
using QuareTix.TelriLor;
using App.VisibleText;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Realisiert das Interface <see cref="QuareTix.TelriLor.IEconomyWrapper"/>.
    /// </summary>
    public class EconomyWrapper : IEconomyWrapper
    {

        #region Felder

        /// <summary>
        /// Each IVisibleText field holds one value for display; this class never reads its content
        /// and only keeps the reference given to the setter or created in the constructor.
        /// </summary>
        private IVisibleText _amortisationsdauer;
        /// <summary>
        /// Starts false in the constructor; nothing in this class compares any term or period to
        /// set it, so it stays false until a caller assigns it.
        /// </summary>
        private bool _isKreditlaufzeitLaengerAlsAmortisationsdauer;
        private IVisibleText _barzahlung;
        private IVisibleText _betrachtungszeitraum;
        private IVisibleText _betriebskostenJaehrl;
        /// <summary>
        /// String-to-string map; this class puts no rule on keys or values, while the Dictionary
        /// itself rejects a null key and a duplicate key passed to Add.
        /// </summary>
        private Dictionary<string, string> _bilder;
        private IVisibleText _bruttoInvestitionskosten;
        /// <summary>
        /// Typed by interface; the constructor fills it with a CashFlowObject, but the setter
        /// accepts any other implementation or null.
        /// </summary>
        private ICashFlowObject _cashFlowTable;
        /// <summary>
        /// The display flags are plain booleans stored beside the data; setting one does not clear
        /// or fill the related values.
        /// </summary>
        private bool _cashFlowTableVisible;
        /// <summary>
        /// Single-precision values keep about seven significant digits, so large amounts round:
        /// 16777217 stored as a float reads back as 16777216.
        /// </summary>
        private List<float> _cashFlowZahlungsfolge;
        private bool _costBreakDownVisible;
        private IVisibleText _einsparungAnStromkosten;
        private IVisibleText _stromtarif;
        private IVisibleText _foerderungen;
        private IVisibleText _foerdertarif;
        private IVisibleText _einspeiseverguetungImErstenJahr;
        private IVisibleText _energieertragJaehrl;
        private IVisibleText _spezifischeKostenJaehrl;
        /// <summary>
        /// Nested list with no fixed inner length; each inner list may hold any number of strings,
        /// including none.
        /// </summary>
        private List<List<string>> _foerderungsliste;
        private IVisibleText _inbetriebnahmeDerAnlage;
        /// <summary>
        /// The credit-related text items are created no matter how this flag is set, so they exist
        /// as empty items even while it stays false.
        /// </summary>
        private bool _hatFremdkapital;
        private IVisibleText _kapitalwert;
        private IVisibleText _kapitalzins;
        private IVisibleText _kreditaufnahme;
        private IVisibleText _kumulierterCashFlow;
        private IVisibleText _nettoInvestitionskosten;
        private IVisibleText _nettokosten;
        private IVisibleText _mindestlaufzeit;
        private IVisibleText _rentabilitaet;
        /// <summary>
        /// Same shape as the image map above: string keys to string values, with no structure
        /// enforced.
        /// </summary>
        private Dictionary<string, string> _steuerListe;
        private IVisibleText _stromgestehungskosten;
        private IVisibleText _stromkostenJaehrlNachInstallationDerAnlage;
        private IVisibleText _brennstoffkostenJaehrlNachInstallationDerAnlage;
        private IVisibleText _stromkostenJaehrlVorInstallationDerAnlage;
        private IVisibleText _zahlungAnInstallateur;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standard Konstruktor. Initialisiert alle Felder der Klasse.
        /// </summary>
        public EconomyWrapper()
        {
            // Assigns through the property setters rather than the fields, which has the same
            // effect here because each setter only stores its value; no assignment depends on
            // another, so the order can change without effect.
            StromkostenJaehrlVorInstallationDerAnlage = new VisibleTextItem();
            NettoInvestitionskosten = new VisibleTextItem();
            Foerderungen = new VisibleTextItem();
            Betrachtungszeitraum = new VisibleTextItem();
            BetriebskostenJaehrl = new VisibleTextItem();
            EnergieertragJaehrl = new VisibleTextItem();
            SpezifischeKostenJaehrl = new VisibleTextItem();
            StromkostenJaehrlNachInstallationDerAnlage = new VisibleTextItem();
            BrennstoffkostenJaehrlNachInstallationDerAnlage = new VisibleTextItem();
            EinsparungAnStromkosten = new VisibleTextItem();
            Rentabilitaet = new VisibleTextItem();
            Amortisationsdauer = new VisibleTextItem();
            Mindestlaufzeit = new VisibleTextItem();
            // Written through the lower-case-named property, which stores into the matching
            // underscore field.
            isKreditlaufzeitLaengerAlsAmortisationsdauer = false;
            KumulierterCashFlow = new VisibleTextItem();
            InbetriebnahmeDerAnlage = new VisibleTextItem();
            Kapitalzins = new VisibleTextItem();
            Kapitalwert = new VisibleTextItem();
            HatFremdkapital = false;
            Stromgestehungskosten = new VisibleTextItem();
            EinspeiseverguetungImErstenJahr = new VisibleTextItem();
            // Each collection is a new, separate instance per wrapper, so two wrappers share a
            // list or map only if a caller assigns the same instance to both.
            Bilder = new Dictionary<string, string>();
            CashFlowTable = new CashFlowObject();
           // Starts false like the other flags; the cash-flow object assigned above exists
           // whatever this value is.
           CashFlowTableVisible = false;
            Stromtarif = new VisibleTextItem();
            Foerdertarif = new VisibleTextItem();
            CostBreakDownVisible = false;
            BruttoInvestitionskosten = new VisibleTextItem();
            Foerderungsliste = new List<List<string>>();
            ZahlungAnInstallateur = new VisibleTextItem();
            SteuerListe = new Dictionary<string, string>();
            Nettokosten = new VisibleTextItem();
            Kreditaufnahme = new VisibleTextItem();
            Barzahlung = new VisibleTextItem();
            // Empty list with a count of zero until a caller adds values or assigns another list.
            CashFlowZahlungsfolge = new List<float>();
        }
        #endregion

        #region IEconomyWrapper-Members

        /// <inheritdoc />
        public IVisibleText Amortisationsdauer
        {
            // Returns the stored reference itself, so changes made through it are seen by every
            // other holder of this wrapper.
            get { return _amortisationsdauer; }
            set { _amortisationsdauer = value; }
        }

        /// <inheritdoc />     
        public bool isKreditlaufzeitLaengerAlsAmortisationsdauer
        {
            get { return _isKreditlaufzeitLaengerAlsAmortisationsdauer; }
            set { _isKreditlaufzeitLaengerAlsAmortisationsdauer = value; }
        }

        /// <inheritdoc />
        public IVisibleText Barzahlung
        {
            get { return _barzahlung; }
            set { _barzahlung = value; }
        }

        /// <inheritdoc />
        public IVisibleText Betrachtungszeitraum
        {
            get { return _betrachtungszeitraum; }
            set { _betrachtungszeitraum = value; }
        }

        /// <inheritdoc />
        public IVisibleText BetriebskostenJaehrl
        {
            get { return _betriebskostenJaehrl; }
            set { _betriebskostenJaehrl = value; }
        }

        /// <inheritdoc />
        public Dictionary<string, string> Bilder
        {
            // The getter hands out the live dictionary, so callers can add entries in place
            // without calling the setter.
            get { return _bilder; }
            set { _bilder = value; }
        }

        /// <inheritdoc />
        public IVisibleText BruttoInvestitionskosten
        {
            get { return _bruttoInvestitionskosten; }
            set { _bruttoInvestitionskosten = value; }
        }

        /// <inheritdoc />
        public ICashFlowObject CashFlowTable
        {
            // Setting null is accepted, and later reads return null; no default object is
            // restored.
            get { return _cashFlowTable; }
            set { _cashFlowTable = value; }
        }

        /// <inheritdoc />
        public bool CashFlowTableVisible
        {
            get { return _cashFlowTableVisible; }
            set { _cashFlowTableVisible = value; }
        }

        /// <inheritdoc />
        public List<float> CashFlowZahlungsfolge
        {
            // The live list is returned, so appending through the getter grows the wrapper's own
            // sequence.
            get { return _cashFlowZahlungsfolge; }
            set { _cashFlowZahlungsfolge = value; }
        }

        /// <inheritdoc />
        public bool CostBreakDownVisible
        {
            get { return _costBreakDownVisible; }
            set { _costBreakDownVisible = value; }
        }

        /// <inheritdoc />
        public IVisibleText EinsparungAnStromkosten
        {
            get { return _einsparungAnStromkosten; }
            set { _einsparungAnStromkosten = value; }
        }

        /// <inheritdoc />
        public IVisibleText Stromtarif
        {
            get { return _stromtarif; }
            set { _stromtarif = value; }
        }

        /// <inheritdoc />
        public IVisibleText Foerderungen
        {
            get { return _foerderungen; }
            set { _foerderungen = value; }
        }

        /// <inheritdoc />
        public IVisibleText Foerdertarif
        {
            get { return _foerdertarif; }
            set { _foerdertarif = value; }
        }

        /// <inheritdoc />
        public IVisibleText EinspeiseverguetungImErstenJahr
        {
            get { return _einspeiseverguetungImErstenJahr; }
            set { _einspeiseverguetungImErstenJahr = value; }
        }

        /// <inheritdoc />
        public IVisibleText EnergieertragJaehrl
        {
            get { return _energieertragJaehrl; }
            set { _energieertragJaehrl = value; }
        }

        /// <inheritdoc />
        public IVisibleText SpezifischeKostenJaehrl
        {
            get { return _spezifischeKostenJaehrl; }
            set { _spezifischeKostenJaehrl = value; }
        }

        /// <inheritdoc />
        public List<List<string>> Foerderungsliste
        {
            // Assigning a list stores the caller's own instance rather than a copy, so later edits
            // to that list by the caller also change what this wrapper returns.
            get { return _foerderungsliste; }
            set { _foerderungsliste = value; }
        }

        /// <inheritdoc />
        public IVisibleText InbetriebnahmeDerAnlage
        {
            get { return _inbetriebnahmeDerAnlage; }
            set { _inbetriebnahmeDerAnlage = value; }
        }

        /// <inheritdoc />
        public bool HatFremdkapital
        {
            // Only stores the flag; Kreditaufnahme and Barzahlung keep whatever texts they hold,
            // whichever value is set here.
            get { return _hatFremdkapital; }
            set { _hatFremdkapital = value; }
        }

        /// <inheritdoc />
        public IVisibleText Kapitalwert
        {
            get { return _kapitalwert; }
            set { _kapitalwert = value; }
        }

        /// <inheritdoc />
        public IVisibleText Kapitalzins
        {
            get { return _kapitalzins; }
            set { _kapitalzins = value; }
        }

        /// <inheritdoc />
        public IVisibleText Kreditaufnahme
        {
            get { return _kreditaufnahme; }
            set { _kreditaufnahme = value; }
        }

        /// <inheritdoc />
        public IVisibleText KumulierterCashFlow
        {
            get { return _kumulierterCashFlow; }
            set { _kumulierterCashFlow = value; }
        }

        /// <inheritdoc />
        public IVisibleText NettoInvestitionskosten
        {
            get { return _nettoInvestitionskosten; }
            set { _nettoInvestitionskosten = value; }
        }

        /// <inheritdoc />
        public IVisibleText Nettokosten
        {
            get { return _nettokosten; }
            set { _nettokosten = value; }
        }

        /// <inheritdoc />
        public IVisibleText Mindestlaufzeit
        {
            get { return _mindestlaufzeit; }
            set { _mindestlaufzeit = value; }
        }

        /// <inheritdoc />
        public IVisibleText Rentabilitaet
        {
            get { return _rentabilitaet; }
            set { _rentabilitaet = value; }
        }

        /// <inheritdoc />
        public Dictionary<string, string> SteuerListe
        {
            // Live map, as with the image map; clearing it through the getter empties it for all
            // readers.
            get { return _steuerListe; }
            set { _steuerListe = value; }
        }

        /// <inheritdoc />
        public IVisibleText Stromgestehungskosten
        {
            get { return _stromgestehungskosten; }
            set { _stromgestehungskosten = value; }
        }

        /// <inheritdoc />
        public IVisibleText StromkostenJaehrlNachInstallationDerAnlage
        {
            get { return _stromkostenJaehrlNachInstallationDerAnlage; }
            // Plain store like the others; no relation to the before-installation value further
            // down is computed or checked.
            set { _stromkostenJaehrlNachInstallationDerAnlage= value; }
        }

        /// <inheritdoc />
        public IVisibleText BrennstoffkostenJaehrlNachInstallationDerAnlage
        {
          get { return _brennstoffkostenJaehrlNachInstallationDerAnlage; }
            set { _brennstoffkostenJaehrlNachInstallationDerAnlage = value; }
        }

        /// <inheritdoc />
        public IVisibleText StromkostenJaehrlVorInstallationDerAnlage
        {
            get { return _stromkostenJaehrlVorInstallationDerAnlage; }
            set { _stromkostenJaehrlVorInstallationDerAnlage = value; }
        }

        /// <inheritdoc />
        public IVisibleText ZahlungAnInstallateur
        {
            // Like every setter here, it accepts null, and after that the getter returns null
            // rather than the empty item created in the constructor.
            get { return _zahlungAnInstallateur; }
            set { _zahlungAnInstallateur = value; }
        }
        #endregion
    }
}
