/*
 * Turns economic calculation results into display texts on an EconomyWrapper, for either a
 * grid-connected or an off-grid system. Each constructor prepares one path. The constructor taking
 * an EconomyResult also takes the economy model from ModelClass.Instance and is required by
 * MapData; the one taking an EconomyOffGridModel is required by MapOffGrid. Calling the other
 * method leaves its source field null and throws. Both methods write formatted strings into the
 * Wert properties of the wrapper they were given and return that same wrapper. MapData also reads
 * tariffs, project data and simulation results directly from ModelClass.Instance.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using QuareTix.Common;
using QuareTix.Properties;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;
using QuareTix.TelriLor;

namespace QuareTix.PV.Economy
{
    public class EconomyMapping
    {
        private EconomyResult _fieldEconomyResult;

        private EconomyOffGridModel _fieldEconomyOffGridModel;

        private EconomyWrapper _fieldEconomyWrapper;

        private EconomyModel _fieldEconomyModel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EconomyMapping(EconomyWrapper aEconomyWrapper, EconomyResult aEconomyResult)
        {
            _fieldEconomyWrapper = aEconomyWrapper;
            _fieldEconomyResult = aEconomyResult;
            _fieldEconomyModel = ModelClass.Instance.EconomyModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EconomyMapping(EconomyWrapper aEconomyWrapper, EconomyOffGridModel aEconomyData)
        {
            _fieldEconomyWrapper = aEconomyWrapper;
            _fieldEconomyOffGridModel = aEconomyData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EconomyWrapper MapData()
        {
            // When payback takes longer than the period considered, the period is shown instead.
            // For example, payback 23.4 with a 20-year period gives the "more than 20 years" text;
            // otherwise the payback value is formatted and wrapped in the years text.
            if (_fieldEconomyResult.Amortisationszeit > _fieldEconomyModel.Betrachtungszeitraum)
            {
                _fieldEconomyWrapper.Amortisationsdauer.Wert = string.Format(Resources.RS_MehrAlsXJahre, _fieldEconomyModel.Betrachtungszeitraum);
            }
            else
            {
                string amortisationszeitText = string.Format(StringTable.StringTable.GetString2(5832), _fieldEconomyResult.Amortisationszeit);
                _fieldEconomyWrapper.Amortisationsdauer.Wert = string.Format(Resources.RS_Jahre, amortisationszeitText);
            }
            // Minimum running time comes from the result held by ModelClass.Instance, not from the
            // result passed to the constructor. It is rounded to one decimal, so 7.46 becomes 7.5.
            _fieldEconomyWrapper.Mindestlaufzeit.Wert = string.Format(Resources.RS_Jahre, Math.Round((double)ModelClass.Instance.EconomyModel.EconomyResult.Mindestlaufzeit, 1));
            _fieldEconomyWrapper.isKreditlaufzeitLaengerAlsAmortisationsdauer = ModelClass.Instance.EconomyModel.isKreditlaufzeitLaengerAlsAmortisationsdauer;
            // Savings and demand tariff are written only when the system has consumption;
            // otherwise those wrapper fields keep their previous values. Index 0 is the first
            // entry of the yearly savings.
            if (ModelClass.Instance.SystemData.HasConsumption)
            {
                _fieldEconomyWrapper.EinsparungAnStromkosten.Wert = string.Format(StringTable.StringTable.GetString2(5850), AlsavexExtensionMethods.ToCurrencyString(ModelClass.Instance.EconomyModel.JaehrlicheEinsparungen[0]), Resources.RS_Jahr);
                _fieldEconomyWrapper.Stromtarif.Wert = ModelClass.Instance.DemandTariffModel.FullName;
            }
            _fieldEconomyWrapper.KumulierterCashFlow.Wert = AlsavexExtensionMethods.ToCurrencyString(_fieldEconomyResult.Kapitalwert);
            // The return is multiplied by 100 before formatting, so 0.054 is formatted as 5.4.
            _fieldEconomyWrapper.Rentabilitaet.Wert = string.Format(StringTable.StringTable.GetString2(5868), _fieldEconomyResult.Rendite * 100f) + StringTable.StringTable.GetString2(5886);
            // Rounded to two decimals and joined with the current culture's currency symbol, so
            // the symbol follows the thread culture.
            _fieldEconomyWrapper.Stromgestehungskosten.Wert = Math.Round((double)_fieldEconomyResult.Stromgestehungskosten, 2) + StringTable.StringTable.GetString2(5894) + NumberFormatInfo.CurrentInfo.CurrencySymbol + StringTable.StringTable.GetString2(5900);
            // Payment series values are appended to whatever the wrapper's list already holds, so
            // mapping twice into the same wrapper repeats them.
            foreach (float current in _fieldEconomyResult.Zahlungsfolgen)
            {
                _fieldEconomyWrapper.CashFlowZahlungsfolge.Add(current);
            }
            // Multiplied by 100 before formatting, in the same way as the return.
            _fieldEconomyWrapper.Kapitalzins.Wert = string.Format(StringTable.StringTable.GetString2(5912), _fieldEconomyModel.Kapitalzins * 100f);
            // In the unit text, one table string is replaced by another table string followed by
            // the kWp resource, and the result is then formatted with the cost value.
            string investitionskostenEinheit = _fieldEconomyModel.InvestitionskostenEinheit.Replace(StringTable.StringTable.GetString2(5926), StringTable.StringTable.GetString2(5938) + Resources.RS_kWp);
            _fieldEconomyWrapper.NettoInvestitionskosten.Wert = string.Format(StringTable.StringTable.GetString2(5944), _fieldEconomyModel.Investitionskosten, investitionskostenEinheit);
            // Subsidies are written only when positive; at zero the field keeps its previous
            // value.
            if (_fieldEconomyModel.Foerderungen > 0f)
            {
                _fieldEconomyWrapper.Foerderungen.Wert = string.Format(StringTable.StringTable.GetString2(5962), _fieldEconomyModel.Foerderungen, _fieldEconomyModel.FoerderungenEinheit);
            }
            _fieldEconomyWrapper.Betrachtungszeitraum.Wert = string.Format(Resources.RS_Jahre, _fieldEconomyModel.Betrachtungszeitraum);
            _fieldEconomyWrapper.BetriebskostenJaehrl.Wert = string.Format(StringTable.StringTable.GetString2(5980), _fieldEconomyModel.Betriebskosten, _fieldEconomyModel.BetriebskostenEinheit);
            // Uses the first entry of the yearly feed-in payments.
            _fieldEconomyWrapper.EinspeiseverguetungImErstenJahr.Wert = AlsavexExtensionMethods.ToCurrencyString(ModelClass.Instance.EconomyModel.JaehrlicheVerguetung[0]);
            _fieldEconomyWrapper.Foerdertarif.Wert = ModelClass.Instance.ProductionTariffModel.FullName;
            _fieldEconomyWrapper.InbetriebnahmeDerAnlage.Wert = ModelClass.Instance.ProjectData.InbetriebnahmeDatum.Value.ToShortDateString();
            _fieldEconomyWrapper.HatFremdkapital = ModelClass.Instance.EconomyModel.HatFremdkapital;
            // Feed-in from the simulation results, taken at index 0 in the current unit system and
            // followed by a per-year text.
            _fieldEconomyWrapper.EnergieertragJaehrl.Wert = ModelClass.Instance.Result.SimulationResults.Netzeinspeisung.ValueAndUnitInCurrentUnitSystem(0) + StringTable.StringTable.GetString2(5998) + Resources.RS_Jahr;
            return _fieldEconomyWrapper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EconomyWrapper MapOffGrid()
        {
            // Total costs are shown as currency; specific costs and fuel costs are rounded to two
            // decimals before currency formatting.
            _fieldEconomyWrapper.NettoInvestitionskosten.Wert = AlsavexExtensionMethods.ToCurrencyString(_fieldEconomyOffGridModel.Gesamtkosten);
            _fieldEconomyWrapper.Betrachtungszeitraum.Wert = string.Format(Resources.RS_Jahre, _fieldEconomyOffGridModel.Betrachtungszeitraum.Value);
            _fieldEconomyWrapper.SpezifischeKostenJaehrl.Wert = AlsavexExtensionMethods.ToCurrencyString(Math.Round(_fieldEconomyOffGridModel.SpezKosten, 2)) + StringTable.StringTable.GetString2(6004);
            // Fuel costs are written only when the system has a backup generator; otherwise the
            // field keeps its previous value.
            if (ModelClass.Instance.SystemData.HasBackUpGenerator)
            {
                _fieldEconomyWrapper.BrennstoffkostenJaehrlNachInstallationDerAnlage.Wert = AlsavexExtensionMethods.ToCurrencyString(Math.Round(_fieldEconomyOffGridModel.JahresBrennstoffkosten, 2)) + StringTable.StringTable.GetString2(6016) + Resources.RS_Jahr;
            }
            return _fieldEconomyWrapper;
        }
    }
}
