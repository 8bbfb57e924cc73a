/*
 * Holds the economic inputs of an off-grid system and a list of priced products. The inputs are
 * interest, price increase, one-off labour, cable and other costs, fuel price and study period.
 * From them it computes yearly fuel cost, total undiscounted cost and a discounted cost per unit
 * of consumption. The computed properties read the inputs through
 * ModelClass.Instance.EconomyOffGridModel and the simulation output through
 * ModelClass.Instance.Result, but take the product list from this object. Their results therefore
 * use this object's inputs only when it is the instance held by ModelClass. Both totals catch
 * every exception and report 0.
 */
using System;
using System.Collections.Generic;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Deklarationen
{
    public class EconomyOffGridModel
    {
        private double alteLebensdauer;
        private List<ProduktMitPreis> produkteMitPreis;
        private ValueClass<double> kapitalzins;
        private ValueClass<double> preissteigerung;
        private ValueClass<double> arbeitskosten;
        private ValueClass<double> brennstoffkosten;
        private ValueClass<int> betrachtungszeitraum;
        private ValueClass<double> kabelkosten;
        private ValueClass<double> sonstigeKosten;

        /// <summary>
        /// Defaults are 4 % interest and a 20-year period, with all other amounts at 0 and an empty
        /// product list. The second argument of each ValueClass comes from the string table.
        /// </summary>
        public EconomyOffGridModel()
        {
            Kapitalzins = new ValueClass<double>(4.0, global::StringTable.StringTable.GetString2(142740));
            Preissteigerung = new ValueClass<double>(0.0, global::StringTable.StringTable.GetString2(142816));
            Arbeitskosten = new ValueClass<double>(0.0, global::StringTable.StringTable.GetString2(142892));
            Brennstoffkosten = new ValueClass<double>(0.0, global::StringTable.StringTable.GetString2(142968));
            Betrachtungszeitraum = new ValueClass<int>(20, global::StringTable.StringTable.GetString2(143044));
            Kabelkosten = new ValueClass<double>(0.0, global::StringTable.StringTable.GetString2(143120));
            SonstigeKosten = new ValueClass<double>(0.0, global::StringTable.StringTable.GetString2(143196));
            ProdukteMitPreis = new List<ProduktMitPreis>();
        }

        public double AlteLebensdauer
        {
            get
            {
                double alteLebensdauer = this.alteLebensdauer;
                return alteLebensdauer;
            }
            set
            {
                this.alteLebensdauer = value;
            }
        }

        public List<ProduktMitPreis> ProdukteMitPreis
        {
            get
            {
                List<ProduktMitPreis> produkteMitPreis = this.produkteMitPreis;
                return produkteMitPreis;
            }
            set
            {
                this.produkteMitPreis = value;
            }
        }

        public ValueClass<double> Kapitalzins
        {
            get
            {
                ValueClass<double> kapitalzins = this.kapitalzins;
                return kapitalzins;
            }
            set
            {
                this.kapitalzins = value;
            }
        }

        public ValueClass<double> Preissteigerung
        {
            get
            {
                ValueClass<double> preissteigerung = this.preissteigerung;
                return preissteigerung;
            }
            set
            {
                this.preissteigerung = value;
            }
        }

        public ValueClass<double> Arbeitskosten
        {
            get
            {
                ValueClass<double> arbeitskosten = this.arbeitskosten;
                return arbeitskosten;
            }
            set
            {
                this.arbeitskosten = value;
            }
        }

        public ValueClass<double> Brennstoffkosten
        {
            get
            {
                ValueClass<double> brennstoffkosten = this.brennstoffkosten;
                return brennstoffkosten;
            }
            set
            {
                this.brennstoffkosten = value;
            }
        }

        public ValueClass<int> Betrachtungszeitraum
        {
            get
            {
                ValueClass<int> betrachtungszeitraum = this.betrachtungszeitraum;
                return betrachtungszeitraum;
            }
            set
            {
                this.betrachtungszeitraum = value;
            }
        }

        public ValueClass<double> Kabelkosten
        {
            get
            {
                ValueClass<double> kabelkosten = this.kabelkosten;
                return kabelkosten;
            }
            set
            {
                this.kabelkosten = value;
            }
        }

        public ValueClass<double> SonstigeKosten
        {
            get
            {
                ValueClass<double> sonstigeKosten = this.sonstigeKosten;
                return sonstigeKosten;
            }
            set
            {
                this.sonstigeKosten = value;
            }
        }

        /// <summary>
        /// Simulated fuel consumption (read with argument 2) times the fuel price, rounded to two
        /// decimals; e.g. 1200 × 1.5 = 1800.
        /// </summary>
        public double JahresBrennstoffkosten
        {
            get
            {
                double getResult = Math.Round(ModelClass.Instance.Result.SimulationResults.Brennstoffverbrauch.ValueInCurrentUnitSystem(2) * ModelClass.Instance.EconomyOffGridModel.Brennstoffkosten.Value, 2);
                return getResult;
            }
        }

        public double Gesamtkosten
        {
            get
            {
                try
                {
                    double genCosts = 0.0;
                    // Each product contributes its full replacement count times its unit cost over
                    // the whole period, with no discounting and no fuel cost.
                    foreach (ProduktMitPreis current in this.ProdukteMitPreis)
                    {
                        genCosts += current.KostenLebensdauer(ModelClass.Instance.EconomyOffGridModel.Betrachtungszeitraum.Value);
                    }
                    // Labour, other and cable costs are added once on top; e.g. products at 900
                    // plus 500 + 100 + 200 gives 1700.
                    genCosts = genCosts + (ModelClass.Instance.EconomyOffGridModel.Arbeitskosten.Value + ModelClass.Instance.EconomyOffGridModel.SonstigeKosten.Value + ModelClass.Instance.EconomyOffGridModel.Kabelkosten.Value);
                    double getResult = genCosts;
                    return getResult;
                }
                catch (Exception)
                {
                    // Any failure, such as a null product list or missing simulation results,
                    // yields 0 instead of propagating.
                    double getResult = 0.0;
                    return getResult;
                }
            }
        }

        public double SpezKosten
        {
            get
            {
                try
                {
                    int year = ModelClass.Instance.EconomyOffGridModel.Betrachtungszeitraum.Value;
                    double kapitalzins = ModelClass.Instance.EconomyOffGridModel.Kapitalzins.Value;
                    double Preissteigerung = ModelClass.Instance.EconomyOffGridModel.Preissteigerung.Value;
                    // The one-off costs enter once, undiscounted, as the starting sum.
                    double genCosts = ModelClass.Instance.EconomyOffGridModel.Arbeitskosten.Value + ModelClass.Instance.EconomyOffGridModel.SonstigeKosten.Value + ModelClass.Instance.EconomyOffGridModel.Kabelkosten.Value;
                    // Years 0 to period − 1 are summed, so the year equal to the period is never
                    // charged. Year 0 carries each product's first installation through
                    // CostsInYear, and later years carry its replacements.
                    for (int i = 0; i < year; ++i)
                    {
                        double result = 0.0;
                        foreach (ProduktMitPreis current in this.ProdukteMitPreis)
                        {
                            result += current.CostsInYear(i, year);
                        }
                        // Fuel cost grows by the price increase each year; e.g. 2 % gives a factor
                        // of 1.02² = 1.0404 in year 2.
                        result += this.JahresBrennstoffkosten * Math.Pow(1.0 + Preissteigerung / 100.0, i);
                        // Each year's costs are discounted to present value; e.g. 4 % interest
                        // gives a factor of 1/1.04 ≈ 0.9615 in year 1 and 1 in year 0.
                        genCosts += result * (1.0 / Math.Pow(1.0 + kapitalzins / 100.0, i));
                    }
                    // Total consumption is the simulated yearly value (read with argument 0) times
                    // the period. A consumption of 0 makes the division return infinity or NaN,
                    // which is not an exception, so that value is returned rather than 0.
                    double consumption = ModelClass.Instance.Result.SimulationResults.Verbrauch_geregelt.ValueInCurrentUnitSystem(0) * year;
                    double getResult = Math.Round(genCosts / consumption, 2);
                    return getResult;
                }
                catch (Exception)
                {
                    double getResult = 0.0;
                    return getResult;
                }
            }
        }
    }
}
