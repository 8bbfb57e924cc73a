/*
 * Declares a bundle of economy result values. Most are IVisibleText entries, alongside two
 * visibility flags and a cash flow table object. It also holds a nested list of strings, a string
 * dictionary and a list of floats. Every member can be both set and read, so the object can be
 * filled in one place and read in another.
 */
using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    public interface IEconomyWrapper
    {
        IVisibleText StromkostenJaehrlVorInstallationDerAnlage { get; set; }
        IVisibleText NettoInvestitionskosten { get; set; }
        IVisibleText Betrachtungszeitraum { get; set; }
        IVisibleText BetriebskostenJaehrl { get; set; }
        IVisibleText EnergieertragJaehrl { get; set; }
        IVisibleText StromkostenJaehrlNachInstallationDerAnlage { get; set; }
        IVisibleText EinsparungAnStromkosten { get; set; }
        IVisibleText Rentabilitaet { get; set; }
        IVisibleText Amortisationsdauer { get; set; }
        IVisibleText KumulierterCashFlow { get; set; }
        IVisibleText InbetriebnahmeDerAnlage { get; set; }
        IVisibleText Kapitalzins { get; set; }
        IVisibleText Kapitalwert { get; set; }
        IVisibleText Stromgestehungskosten { get; set; }
        IVisibleText EinspeiseverguetungImErstenJahr { get; set; }
        bool CashFlowTableVisible {get; set; }
        ICashFlowObject CashFlowTable { get; set; }
        bool CostBreakDownVisible { get; set; }
        IVisibleText BruttoInvestitionskosten {get; set; }
        /// <summary>
        /// Each entry of Foerderungsliste is itself a list of strings.
        /// </summary>
        List<List<string>> Foerderungsliste { get; set; }
        IVisibleText ZahlungAnInstallateur { get; set; }
        Dictionary<string, string> SteuerListe { get; set; }
        IVisibleText Nettokosten { get; set; }
        IVisibleText Kreditaufnahme { get; set; }
        IVisibleText Barzahlung { get; set; }
        /// <summary>
        /// CashFlowZahlungsfolge holds floats, unlike the string-based lists above, so its values
        /// can be used in arithmetic without parsing.
        /// </summary>
        List<float> CashFlowZahlungsfolge { get; set; }
    }
}
