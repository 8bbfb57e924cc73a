/*
 * Aggregates a list of battery clusters into totals for battery energy, power and distinct
 * components, and chooses a current limit from an MC-box selection. The totals are recomputed from
 * Clusters on every read, with nothing cached. MaxCurrent depends on selectedMcBox: with the
 * no-box entry it sums the inverter currents, and otherwise it uses the box rating.
 */
using QuareTix.ViewModels;
using System;
using System.Linq;
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public class ClusterkonfigurationModel
    {
        /// <summary>
        /// Box ids used both to build McBoxes and to recognise the no-box case in MaxCurrent.
        /// </summary>
        public static Guid OhneMcBox = System.Guid.Parse("{e6f3b683-5f37-4471-90af-43dfbfe73b24}");
        public static Guid McBox6 = System.Guid.Parse("{aa25fb57-2055-46e9-a668-9096f72c736b}");
        public static Guid McBox12 = System.Guid.Parse("{7df24629-52ef-4e57-8b9e-9bd89adc1f75}");
        public static Guid McBox36 = System.Guid.Parse("{145137e0-f6a2-429d-860b-64f3a468f39f}");

        public List<ClusterModel> Clusters { get; set; }
         public List<McBox> McBoxes { get; set; }
        /// <summary>
        /// Sums the full-precision cluster values and then rounds once to two decimals, using
        /// Math.Round's default to-even midpoint rule. An empty list gives 0.
        /// </summary>
        public double GesamtBatterieenergieKwh
        {
            get
            {
                double EinzelBatteriz = 0;
                var i = 0;
                while (i < Clusters.Count())
                {
                    EinzelBatteriz = EinzelBatteriz + Clusters[i].BattKap_kWh;
                    i++;
                }

                double sumBatteriz = Math.Round(EinzelBatteriz, 2);
                return sumBatteriz;
            }
        }

        /// <summary>
        /// Same summing and rounding as the kWh total, applied to the Ah capacities.
        /// </summary>
        public double GesamtBatterieenergieAh
        {
            get
            {
                double EinzelBatteriz = 0;
                var i = 0;
                while (i < Clusters.Count())
                {
                    EinzelBatteriz = EinzelBatteriz + Clusters[i].BattKap_Ah;
                    i++;
                }

                double sumBatteriz = Math.Round(EinzelBatteriz, 2);
                return sumBatteriz;
            }

        }

        /// <summary>
        /// Collects one parameter set per distinct ID, in the order the clusters first use them.
        /// Later clusters with an ID already seen are skipped.
        /// </summary>
        public List<BatterieDb2Calc> AllBatteries
        {
            get
            {
                List<BatterieDb2Calc> result = new List<BatterieDb2Calc>();
                foreach (var anCluster in Clusters)
                {
                    if (result.Any(anInv => anInv.ID == anCluster.Batterie.Parameter.ID)) continue;
                    result.Add(anCluster.Batterie.Parameter);
                }

                return result;
            }
        }
        /// <summary>
        /// Same first-seen ID deduplication, applied to the clusters' inverter parameters.
        /// </summary>
        public List<BatterieInvDb2Calc> AllBatterieInverters
        {
            get
            {
                List<BatterieInvDb2Calc> result = new List<BatterieInvDb2Calc>();
                foreach (var anCluster in Clusters)
                {
                    if (result.Any(anInv => anInv.ID == anCluster.BattWechselrichter.Parameter.ID)) continue;
                    result.Add(anCluster.BattWechselrichter.Parameter);
                }

                return result;
            }
        }

        /// <summary>
        /// With no box selected, each cluster adds its inverter's maximum AC current times its
        /// inverter count: 16 × 3 plus 20 × 1 gives 68.
        /// </summary>
        public double MaxCurrent
        {
            get
            {
                double result;
                if (selectedMcBox.Id == OhneMcBox)
                    result = Clusters.Sum(c => (c.BattWechselrichter.Parameter.AC_MaxGenCurrent * c.AnzahlWR.Value));
                else
                    result = selectedMcBox.MaxCurrent;

                return result;
            }
        }

        public double GesamtLeistungEineNachkommastelle
        {
            // Midpoints round away from zero, so 12.25 becomes 12.3 rather than the to-even 12.2.
            get { return Math.Round(GesamtLeistung, 1, MidpointRounding.AwayFromZero); }
        }


        /// <summary>
        /// Left unrounded, so rounding happens only in the one-decimal variant.
        /// </summary>
        public double GesamtLeistung
        {
            get
            {
                double leistung = 0;
                var i = 0;
                while (i < Clusters.Count())
                {
                    leistung = leistung + Clusters[i].GetClusterleistung;
                    i++;
                }
                return leistung;
            }
        }

        public ValueClass<double> Soll_AutonomieZeit { get; set; }
        public ValueClass<int> Auslegungsfenster { get; set; }
        public McBox selectedMcBox { get; set; }
        /// <summary>
        /// The box list order matters, because index 0, the no-box entry with rating 0, becomes the
        /// default selection.
        /// </summary>
        public ClusterkonfigurationModel()
        {
            McBoxes = new List<McBox>();
            McBoxes.Add(new McBox(OhneMcBox, "Ohne MC-Box", 0));
            McBoxes.Add(new McBox(McBox6, "MC-Box 6", 336));
            McBoxes.Add(new McBox(McBox12, "MC-Box 12", 672));
            McBoxes.Add(new McBox(McBox36, "MC-Box 36", 1500));

            selectedMcBox = McBoxes[0];

            Soll_AutonomieZeit = new ValueClass<double>(2, Langs.LNG0657 /* Soll-Autonomiezeit: */);
            Auslegungsfenster = new ValueClass<int>(0, Langs.LNG0852 /* Auslegungsfenster */);
            // Starts with one default cluster, so a new configuration already has one cluster's
            // values in its totals.
            Clusters = new List<ClusterModel>() { new ClusterModel() }; ;
        }
    }
}
