/*
 * Rebuilds the priced product list of an off-grid economy model from the components currently set
 * in the shared ModelClass instance: PV module fields, solar inverters, each cluster's battery
 * inverters and batteries, and an optional backup generator. Each component becomes a
 * ProduktMitPreis row. The row takes its cost and lifetime from the model's previous list and is
 * then merged with rows of the same kind and name. The previous list is only read while building
 * and is replaced at the end, so stored prices carry over as long as the product name is
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using QuareTix.Contracts.Model;
using QuareTix.Common;
using QuareTix.Infrastructure;

using QuareTix.PVexpress.Deklarationen;

namespace OffGridProductCosts
{
    class ProductCostBuilder
    {
        /// <summary>
        /// Every lookup below reads the old b.ProdukteMitPreis, which is overwritten only in the
        /// last step. The battery lifetime flag in the simulation results is consumed and cleared
        /// here.
        /// </summary>
        public void BuildProductPrices(EconomyOffGridModel b)
        {
            List<ProduktMitPreis> data = new List<ProduktMitPreis>();

            foreach (var v in ModelClass.Instance.PVModule.Modulfelder)
            {
                ProduktMitPreis k = new ProduktMitPreis()
                {
                    TypeOfProduct = TypeOfProduct.PVModule,
                    ProductName = v.Modul.Name,
                    InstalledElements = v.UsedModulAnzahl
                };

                ApplyStoredPrice(b, k);

                MergeIntoList(data, k);
            }

            foreach (var v in ModelClass.Instance.InverterData.Verschaltungen)
            {
                // Verschaltungen is a collection of collections, and each inner entry adds its
                // inverter with Haeufigkeit as the unit count.
                foreach (var v2 in v)
                {
                    ProduktMitPreis k = new ProduktMitPreis()
                    {
                        TypeOfProduct = TypeOfProduct.Solarwechselrichter,
                        ProductName = v2.Inverter.DbInverter.Name,
                        InstalledElements = v2.Haeufigkeit
                    };

                    ApplyStoredPrice(b, k);

                    MergeIntoList(data, k);
                }
            }

            foreach (var p in ModelClass.Instance.Clusterkonfiguration.Clusters)
            {
                ProduktMitPreis w = new ProduktMitPreis()
                {
                   TypeOfProduct = TypeOfProduct.Batteriewechselrichter,
                   ProductName = p.BattWechselrichter.Parameter.Name,
                   InstalledElements = p.AnzahlWR.Value
                };

                ApplyStoredPrice(b, w);

                MergeIntoList(data, w);
            }

            // i indexes LebensDauernBatterie in cluster order and advances on every cluster,
            // whichever branch runs.
            int i = 0;
            foreach (var p in ModelClass.Instance.Clusterkonfiguration.Clusters)
            {
                ProduktMitPreis z = new ProduktMitPreis()
                {
                    TypeOfProduct = TypeOfProduct.Batterie,
                    ProductName = p.Batterie.Parameter.Name,
                    InstalledElements = p.AnzahlBatt.Value
                };

                ApplyStoredPrice(b, z);

                // Freshly computed lifetimes replace the stored lifetime, while the cost from
                // ApplyStoredPrice stays. Otherwise ApplyStoredPrice took the first stored row
                // with this name, which for batteries may belong to another lifetime, so the next
                // branch searches for the row matching this cluster's simulated value.
                if (ModelClass.Instance.Result.SimulationResults.LebensDauernBatterieSindNeuBerechnet)
                {
                    z.Lebensdauer = ModelClass.Instance.Result.SimulationResults.LebensDauernBatterie[i].YearlyValueSI;
                }
                else if (ModelClass.Instance.Result.SimulationResults.LebensDauernBatterie != null
                    && i < ModelClass.Instance.Result.SimulationResults.LebensDauernBatterie.Count())
                {
                    // Keeps this cluster on the stored row that carries its own simulated lifetime.
                    var stored = b.ProdukteMitPreis.FirstOrDefault(r => r.TypeOfProduct == z.TypeOfProduct && r.ProductName == z.ProductName
                        && r.Lebensdauer == ModelClass.Instance.Result.SimulationResults.LebensDauernBatterie[i].YearlyValueSI);
                    // If no stored row has that lifetime, the values from ApplyStoredPrice are
                    // kept.
                    if (stored != null)
                    {
                        z.Kosten = stored.Kosten;
                        z.Lebensdauer = stored.Lebensdauer;
                    }
                }
                i++;

                MergeIntoList(data, z);
            }

            // The generator is added as one unit only when the system data reports a backup
            // generator.
            if (ModelClass.Instance.SystemData.HasBackUpGenerator)
            {
                ProduktMitPreis g = new ProduktMitPreis()
                {
                    TypeOfProduct = TypeOfProduct.Zusatzgenerator,
                    ProductName = ModelClass.Instance.ZusatzgeneratorData.Parameter.Name,
                    InstalledElements = 1
                };

                ApplyStoredPrice(b, g);

                MergeIntoList(data, g);
            }

            // Cleared so that later rebuilds take the stored-row path instead of overwriting
            // lifetimes again.
            ModelClass.Instance.Result.SimulationResults.LebensDauernBatterieSindNeuBerechnet = false;
            // Assigned last, because every ApplyStoredPrice call above looks up the previous list.
            b.ProdukteMitPreis = data;
        }

        /// <summary>
        /// Combines rows of the same type and name by adding their counts and keeping the higher
        /// cost. For non-batteries it also keeps the shorter lifetime. Example: a battery inverter
        /// used in two clusters, with 2 units at cost 100 and 3 units at cost 120, becomes one row
        /// of 5 units at cost 120.
        /// </summary>
        void MergeIntoList(List<ProduktMitPreis> data, ProduktMitPreis b)
        {
            // Batteries also match on lifetime, so one battery with lifetimes 8 and 10 stays as
            // two rows, and only rows with equal lifetimes are summed.
            if (b.TypeOfProduct == TypeOfProduct.Batterie)
            {
                if (data.Any(r => r.TypeOfProduct == b.TypeOfProduct && r.ProductName == b.ProductName && r.Lebensdauer == b.Lebensdauer))
                {
                    var v = data.First(r => r.TypeOfProduct == b.TypeOfProduct && r.ProductName == b.ProductName && r.Lebensdauer == b.Lebensdauer);
                    v.InstalledElements += b.InstalledElements;
                    v.Kosten = Math.Max(v.Kosten, b.Kosten);
                }
                else
                {
                    data.Add(b);
                }
            }
            else
            {
                if (data.Any(r => r.TypeOfProduct == b.TypeOfProduct && r.ProductName == b.ProductName))
                {
                    var v = data.First(r => r.TypeOfProduct == b.TypeOfProduct && r.ProductName == b.ProductName);
                    v.InstalledElements += b.InstalledElements;
                    v.Kosten = Math.Max(v.Kosten, b.Kosten);
                    v.Lebensdauer = Math.Min(v.Lebensdauer, b.Lebensdauer);
                }
                else
                {
                    data.Add(b);
                }
            }
        }

        /// <summary>
        /// Copies cost and lifetime from the first stored row with the same type and name. A
        /// product with no stored row starts at cost 0, with a lifetime equal to the
        /// Betrachtungszeitraum value.
        /// </summary>
        void ApplyStoredPrice(EconomyOffGridModel b, ProduktMitPreis c)
        {
            if(b.ProdukteMitPreis.Any(r => r.TypeOfProduct == c.TypeOfProduct && r.ProductName == c.ProductName))
            {
                c.Kosten = b.ProdukteMitPreis.First(r => r.TypeOfProduct == c.TypeOfProduct && r.ProductName == c.ProductName).Kosten;
                c.Lebensdauer = b.ProdukteMitPreis.First(r => r.TypeOfProduct == c.TypeOfProduct && r.ProductName == c.ProductName).Lebensdauer;
            }
            else
            {
                c.Kosten = 0;
                c.Lebensdauer = b.Betrachtungszeitraum.Value;
            }
        }
    }
}
