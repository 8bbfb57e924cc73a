/*
 * Holds the inputs of a photovoltaic economic calculation, such as investment, subsidies, loan,
 * tax and feed-in figures, next to an EconomyResult object. The unit properties turn the numeric
 * "Spezifisch" selectors into display strings by matching them against EnumSpezifisch. The same
 * selectors drive the money calculations: GetFremdkapitalAnteil calls GetGesamtInvestionskosten,
 * subtracts the subsidy, and returns the loan's share of what is left. The constructor fills
 * sample defaults and synthetic monthly and yearly series, so a new instance can be used right
 * away.
 */
using QuareTix.PVSOL.Properties; 
using System.Collections.Generic;
using System.Globalization;  
  
namespace QuareTix.PVSOL  
{ 
    public class EconomyModel
    {
        #region ***Members***
        /// <summary>
        /// This class only creates this object. isKreditlaufzeitLaengerAlsAmortisationsdauer reads
        /// its Mindestlaufzeit and Amortisationszeit, so those values must be written in from
        /// outside before that property means anything.
        /// </summary>
        public EconomyResult EconomyResult = new EconomyResult();

        /// <summary>
        /// The constructor puts exactly one entry in each yearly list, while the monthly lists
        /// below get 240 entries each.
        /// </summary>
        public List<double> JaehrlicheEinsparungen = new List<double>();
        public List<double> JaehrlicheVerguetung = new List<double>();
        public List<double> MonatlicheEinsparungen= new List<double>();
        public List<double> MonatlicheVerguetung= new List<double>();  
        #endregion
        #region ***Properties***
        public float Abschreibungsdauer { get; set; }
        public float Abschreibungsrate { get; set; }
        public float Anlaufjahre { get; set; }
        public bool AnnuitaetenKredit { get; set; }
        public float Auszahlungsrate { get; set; }
        public float Betrachtungszeitraum { get; set; }
        public float Betriebskosten { get; set; }
        public float BetriebskostenSpezifisch { get; set; }
        /// <summary>
        /// The symbol comes from NumberFormatInfo.CurrentInfo, so the string follows the current
        /// thread's culture and not a fixed euro sign.
        /// </summary>
        public string BetriebskostenEinheit 
        {
            get 
             {
                // BetriebskostenSpezifisch is a float that is cast to int, so a fraction is
                // dropped: 1.7 is matched as 1. Any value that is neither EUro nor EuroWp gets the
                // percent-of-investment-per-year unit.
                switch ((int)BetriebskostenSpezifisch)
                {
                    case (int)EnumSpezifisch.EUro:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol+ ".pro " + Resource.RS_Jahr;
                    case (int)EnumSpezifisch.EuroWp:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol + "/kWp "+Resource.RS_Pro_Jahr;
                    default:
                        return "%/" + Resource.RS_DerInvestitionenProJahr;
                }

            }
        
        }
        /// <summary>
        /// Bruttooder netto?
        /// </summary>
        public bool Bruttoangaben { get; set; }
        /// <summary>
        /// Gesamtfläche
        /// </summary>
        public float Bruttoflaeche { get; set; }
        public bool DegradationKonstant { get; set; }
        public float DegradationProJahr { get; set; }
        /// <summary>
        /// Einschränkung: Betrachtungszeitraum explizit eingeben
        /// </summary>
        public bool Einschraenkung_Betrachtungszeitraumbeschraenkt { get; set; }
        /// <summary>
        /// Einschränkung nicht konstante Degradation möglich
        /// </summary>
        public bool Einschraenkung_Degradationvariabel { get; set; }
        /// <summary>
        /// Einschränkung: detaillierte Eingaben möglich
        /// z.B. 2ten Steuersatz angeben
        /// </summary>
        public bool Einschraenkung_DetaillierteEingaben { get; set; }
        /// <summary>
        /// Einschränkung: detaillierte Ergebnisse
        /// </summary>
        public bool Einschraenkung_Ergebnissedetailliert { get; set; }
        /// <summary>
        /// Einschränkung: verschiedene Einspeisetarife möglich
        /// </summary>
        public bool Einschraenkung_TarifeDefinieren { get; set; }

        public string EinspeisetarifFilename { get; set; }
        public string EinspeisetarifKennung { get; set; }
        public bool EinspeiseverguetungnachTarif { get; set; }
        public float Foerderungen { get; set; }
        public float FoerderungenSpezifisch { get; set; }
        public string FoerderungenEinheit
        {
            get 
            {
                // Same truncating cast and fallback as BetriebskostenEinheit: any value other than
                // EUro or EuroWp is shown as a percent of the investment. GetFremdkapitalAnteil
                // applies the same three-way split when it computes the subsidy.
                switch((int)FoerderungenSpezifisch)
                {
                    case (int)EnumSpezifisch.EUro:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol;
                    case (int)EnumSpezifisch.EuroWp:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol+"/kWp";
                    default:
                        return "%"+Resource.RS_DerInvestitionenStandard;
                    
                }
             }
        }
        public  float Fremdkapital{ get; set; }
        public float FremdkapitalSpezifisch { get; set; }
        public float Grenzsteuersatz1 { get; set; }
        public float Grenzsteuersatz2 { get; set; }
        /// <summary>
        /// Only a strictly positive Fremdkapital counts as having a loan, so zero or a negative
        /// value makes GetFremdkapitalAnteil return 0.
        /// </summary>
        public bool HatFremdkapital { get { return Fremdkapital > 0; } }
        public float HT_nach { get; set; }
        public float HT_vor { get; set; }
        public float Investitionskosten { get; set; }
        public int InvestitionskostenSpezifisch { get; set; }
        public string InvestitionskostenEinheit 
        { 
            get 
            {
                // Only EUro gives a plain currency unit. Every other value, Prozent included, is
                // shown per kWp.
                switch (InvestitionskostenSpezifisch)
                {
                    case (int)EnumSpezifisch.EUro:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol;
                    default:
                        return NumberFormatInfo.CurrentInfo.CurrencySymbol+"/kWp";
                    
                }
            } 
        }

        /// <summary>
        /// The comparison is strict, so equal loan term and payback time give false.
        /// </summary>
        public bool isKreditlaufzeitLaengerAlsAmortisationsdauer
        {
            get 
            {
                return this.EconomyResult.Mindestlaufzeit > this.EconomyResult.Amortisationszeit;
            }
        }
        public float Kapitalzins { get; set; }
        public float KreditLaufzeit { get; set; }
        public string Kreditname { get; set; }
        public float Kreditzins { get; set; }
        public float NT_nach { get; set; }
        public float NT_vor { get; set; }
        public float PVLeistung { get; set; }
        public bool Steuernberuecksichtigen { get; set; }
        public float StromEinspeisungHT { get; set; }
        public float StromEinspeisungNT { get; set; }
        public float StrombezugskosteneinsparungkWh { get; set; }
        public float SolarElectricityMarketPrice { get; set; }
        public int Tilgungsfrist { get; set; }
        public bool Umsatzsteuerbefreiung { get; set; }
        public float Umsatzsteuersatz { get; set; }
        public bool ZweiterSteuersatz { get; set; }
        #endregion
        #region ***Constructors***
        /// <summary>
        /// With InvestitionskostenSpezifisch set to EuroWp, the 2000 means 2000 per kWp. Kreditzins
        /// and Kapitalzins are stored as 0.04 and 0.03, not 4 and 3.
        /// </summary>
        public EconomyModel()
        {
            StromEinspeisungHT = 909.1145f;
            StromEinspeisungNT = 0f;
            StrombezugskosteneinsparungkWh = 0f;
            PVLeistung = 16.318872f;
            InvestitionskostenSpezifisch = (int)EnumSpezifisch.EuroWp;
            Investitionskosten = 2000f;
            Einschraenkung_TarifeDefinieren = false;
            Einschraenkung_Degradationvariabel = false;
            Einschraenkung_DetaillierteEingaben = false;
            Einschraenkung_Betrachtungszeitraumbeschraenkt = true;
            Einschraenkung_Ergebnissedetailliert = false;
            EinspeiseverguetungnachTarif = true;
            DegradationKonstant = true;
            Betrachtungszeitraum = 20f;
            KreditLaufzeit = 10f;
            Anlaufjahre = 1f;
            Kreditzins = 0.04f;
            EinspeisetarifFilename = Resource.RS_EEG2009GebaeudeEta;
            Bruttoflaeche = 253.68f;
            Kapitalzins = 0.03f;
            // 240 months match the 20-year Betrachtungszeitraum. Savings fall by 1 each month from
            // 1000 down to 761, and the feed-in payment falls by 2 each month from 1000 down to
            // 522.
            for (int monat = 0; monat < 240; monat++)
            {
                MonatlicheEinsparungen.Add(1000 - monat);
                MonatlicheVerguetung.Add(1000 - 2 * monat);
            }
            JaehrlicheEinsparungen.Add(1000d);
            JaehrlicheVerguetung.Add(2000d);
            SolarElectricityMarketPrice = 0.05f;
        }
        #endregion

        #region ***Methods***

            /// <summary>
            /// The power passed in is used, not PVLeistung. For EuroWp the specific price is
            /// multiplied by it: 2000 × 16.318872 gives about 32637.74. For any other selector
            /// Investitionskosten is returned as a total.
            /// </summary>
            public float GetGesamtInvestionskosten(float gesamtgeneratorleistung)
    {
        if (InvestitionskostenSpezifisch == (int)EnumSpezifisch.EuroWp)
            return Investitionskosten * gesamtgeneratorleistung;

        return Investitionskosten;
    }
            /// <summary>
            /// Returns the loan amount as a fraction of the investment minus subsidies, not as a
            /// percent. The double argument is narrowed to float before use.
            /// </summary>
            public float GetFremdkapitalAnteil(double gesamtgeneratorleistung)
    {
        float gesamtleistungInKWp = (float) gesamtgeneratorleistung;
            float ausgabenGesamt=0;
        float ausgabenFK=0;
        float fremdkapital=0;
            float investitionsKosten = GetGesamtInvestionskosten(gesamtleistungInKWp);
                float foerderungsKosten=0;
        // As in FoerderungenEinheit, the float selector is truncated to int. Prozent and any
        // unknown value both treat Foerderungen as a percent of the total investment: 10 on
        // 32637.74 gives 3263.77.
        switch((int)FoerderungenSpezifisch)
            {
                case (int)EnumSpezifisch.EUro:
                    foerderungsKosten=Foerderungen;
                    break;
                case (int)EnumSpezifisch.EuroWp:
                    foerderungsKosten=Foerderungen*gesamtleistungInKWp;
                    break;
                case (int)EnumSpezifisch.Prozent:
                default:
                    foerderungsKosten=Foerderungen/100*investitionsKosten;
                    break;
        }

        // Subsidies are computed before this check, but they are used only when a loan exists.
        // Otherwise the result is 0.
        if (this.HatFremdkapital)
        {
            fremdkapital = this.Fremdkapital;

            ausgabenGesamt = investitionsKosten - foerderungsKosten; 
            ausgabenFK = fremdkapital;
            // Example: 20000 / (32637.74 − 3263.77) = 20000 / 29373.97 ≈ 0.681. If the subsidies
            // equal the investment, the float division by zero gives positive infinity. If the
            // subsidies are larger, the result is negative.
            return ausgabenFK / ausgabenGesamt;
            }

        return 0;
    }

        #endregion
                
    }
}
