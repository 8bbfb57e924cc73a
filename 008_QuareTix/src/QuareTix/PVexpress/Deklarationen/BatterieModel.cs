/*
 * Holds the charging and capacity settings of one battery. It wraps a BatterieDb2Calc parameter
 * set and turns its capacity curve into a Spline, and Cnenn reads rated capacity from that spline.
 * The charge times, voltages and switch values are ValueClass settings. They start with fixed
 * defaults, and SetStandardValues can overwrite them for known battery type and construction ids.
 * Setting Parameter rebuilds the spline, so assign Parameter before reading Cnenn.
 */
using System;
using QuareTix.Simulation.MathHelpers;
using QuareTix.ViewModels;
using System.Linq;
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public class BatterieModel
    {
        /// <summary>
        /// The setter rebuilds the capacity spline at once from CapacityCurrentCurve1, so the
        /// assigned value and its curve list must not be null.
        /// </summary>
        public BatterieDb2Calc Parameter
        {
            get => _parameter;
            set
            {
                _parameter = value;
                InitialiseCapacitySpline(_parameter.CapacityCurrentCurve1);
            }
        }

        // ---------- Für Modell Kapazitätsverlust----
        private BatterieDb2Calc _parameter;
        /// <summary>
        /// Each read rebuilds the spline from the current Parameter curve and samples it at x = 10,
        /// so later edits to the curve list are picked up. The curve needs at least one point,
        /// because an empty curve leaves the spline null.
        /// </summary>
        public double Cnenn
        {
            get
            {
                InitialiseCapacitySpline(Parameter.CapacityCurrentCurve1);
                // Standardwert 10 Stunden -> Energie in Ah bei x10-stündiger Entladung
                var result = capacity.GetY(10);
                return result;
            }
        }
        /// <summary>
        /// Null when the last curve passed to InitialiseCapacitySpline was empty.
        /// </summary>
        private Spline capacity;
        public ValueClass<bool> CalculateLadeMax { get; set; }
        public ValueClass<double> ILadeMaxProzent { get; set; }

        public ValueClass<bool> UseStandardLoadValues { get; set; }
        public ValueClass<double> TLade1 { get; set; }
        public ValueClass<double> TLade2 { get; set; }
        public ValueClass<double> TLade3 { get; set; }
        public ValueClass<double> ULade1 { get; set; }
        public ValueClass<double> ULade2 { get; set; }
        public ValueClass<double> ULade3 { get; set; }
        public ValueClass<double> ULadeFloat { get; set; }
        public ValueClass<double> Cycle2 { get; set; }
        public ValueClass<double> Cycle3 { get; set; }

        /// <summary>
        /// Multiplies the per-cell value by the number of cells in series, so 2.0 with 6 cells
        /// gives 12.0.
        /// </summary>
        public double RatedVoltage => Parameter.RatedVoltage * Parameter.NumberOfCellsSerie;

        /// <summary>
        /// Parameter is set first so the spline is built from the default parameter set's curve.
        /// The default charge values that follow equal those SetStandardValues writes for the first
        /// construction branch of the first battery type.
        /// </summary>
        public BatterieModel()
        {
            Parameter = new BatterieDb2Calc();
            CalculateLadeMax = new ValueClass<bool>(true, Langs.LNG0562 /* Berechnen? */);
            ILadeMaxProzent = new ValueClass<double>(80, Langs.LNG0563 /* Strom */);
            UseStandardLoadValues = new ValueClass<bool>(true, Langs.LNG0616);                          /* Standardwerte verwenden */
            TLade1 = new ValueClass<double>(7200.0, Langs.LNG0619 /* Zeit 1 */);
            TLade2 = new ValueClass<double>(27000.0, Langs.LNG0622 /* Zeit 2 */);
            TLade3 = new ValueClass<double>(54000.0, Langs.LNG0625 /* Zeit 3 */);
            ULade1 = new ValueClass<double>(2.4, Langs.LNG0617 /* Spannung 1  */);
            ULade2 = new ValueClass<double>(2.4, Langs.LNG0620 /* Spannung 2  */);
            ULade3 = new ValueClass<double>(2.4, Langs.LNG0623 /* Spannung 3  */);
            ULadeFloat = new ValueClass<double>(2.25, Langs.LNG0626 /* Erhaltungslade-Spannung  */);
            Cycle2 = new ValueClass<double>(14.0, Langs.LNG0628 /* Zeit zum Wechsel */);
            Cycle3 = new ValueClass<double>(180.0, Langs.LNG0630 /* Zeit zum Wechsel */);
        }

        /// <summary>
        /// Turns the curve's tuples into parallel x and y arrays for the Spline, with Value1 as x
        /// and Value2 as y, kept in list order. An empty list clears the spline instead of building
        /// one.
        /// </summary>
        public void InitialiseCapacitySpline(List<TupelViewModel<double, double>> capacityCurrentCurve)
        {
            if (capacityCurrentCurve.Count == 0)
                capacity = null;
            else
            {
                double[] x = new double[capacityCurrentCurve.Count];
                double[] y = new double[capacityCurrentCurve.Count];

                for (var i = 0; i < x.Count(); i++)
                {
                    var xx = capacityCurrentCurve.ElementAt(i);
                    x[i] = xx.Value1;
                    y[i] = xx.Value2;
                }

                capacity = new Spline(x, y);
            }
        }
        /// <summary>
        /// setBatterie.Parameter.BatteryTypeId.Equals(System.Guid.Parse("{9afe7b6d-55b5-4fc0-a4ea-603b19f247bb}")) = Blei-Gel
        /// setBatterie.Parameter.BatteryTypeId.Equals(System.Guid.Parse("{3AEFDED9-8D4A-4a59-8778-2BCD5616FBB3}")) = Blei-Vlies-Säure
        /// </summary>
        public static string SetStandardValues(BatterieModel setBatterie)
        {
            // Returns an empty label and leaves every value unchanged when standard values are
            // turned off. Otherwise it overwrites the nine charge settings for a matching battery
            // type and returns a "type - construction" label.
            string txtBatterie;
            // Standardwerte setzen
            if (!setBatterie.UseStandardLoadValues.Value)
            {
                // Empty text tells the caller that no standard values were applied.
                txtBatterie = "";
            }
            else
            {
                // Blei-Gel
                if (setBatterie.Parameter.BatteryTypeId.Equals(System.Guid.Parse("{9afe7b6d-55b5-4fc0-a4ea-603b19f247bb}")))
                {
                    // open
                    if (setBatterie.Parameter.ConstructionId.Equals(System.Guid.Parse("{C584209E-2FE7-406b-A7E5-EB2D99B0F5E0}")) || setBatterie.Parameter.ConstructionId.Equals(System.Guid.Parse("{4C079A3F-F411-473c-9B8A-0153F71A8F59}")))
                    {
                        setBatterie.TLade1.Value = 7200;
                        setBatterie.TLade2.Value = 27000;
                        setBatterie.TLade3.Value = 54000;
                        setBatterie.ULade1.Value = 2.4;
                        setBatterie.ULade2.Value = 2.4;
                        setBatterie.ULade3.Value = 2.4;
                        setBatterie.ULadeFloat.Value = 2.25;
                        setBatterie.Cycle2.Value = 14;
                        setBatterie.Cycle3.Value = 180;
                    }
                    else
                    {
                        // Any construction id other than the two listed gets this set, with a
                        // shorter first time and higher voltages.
                        setBatterie.TLade1.Value = 5400;
                        setBatterie.TLade2.Value = 27000;
                        setBatterie.TLade3.Value = 54000;
                        setBatterie.ULade1.Value = 2.55;
                        setBatterie.ULade2.Value = 2.50;
                        setBatterie.ULade3.Value = 2.50;
                        setBatterie.ULadeFloat.Value = 2.25;
                        setBatterie.Cycle2.Value = 14;
                        setBatterie.Cycle3.Value = 180;
                    }
                }

                // VLMR
                if (setBatterie.Parameter.BatteryTypeId.Equals(System.Guid.Parse("{3AEFDED9-8D4A-4a59-8778-2BCD5616FBB3}")))
                {
                    // This check is separate from the first type check, and one id can equal only
                    // one of the two GUIDs, so at most one block runs.
                    setBatterie.TLade1.Value = 18000;
                    setBatterie.TLade2.Value = 37800;
                    setBatterie.TLade3.Value = 54000;
                    setBatterie.ULade1.Value = 1.65;
                    setBatterie.ULade2.Value = 1.65;
                    setBatterie.ULade3.Value = 1.65;
                    setBatterie.ULadeFloat.Value = 1.55;
                    setBatterie.Cycle2.Value = 14;
                    setBatterie.Cycle3.Value = 180;
                }

                // The label is built even when the type id matches neither GUID. In that case the
                // charge values stay as they were.
                txtBatterie = setBatterie.Parameter.Batterietyp + " - " + setBatterie.Parameter.Construction;
            }

            return txtBatterie;
        }
    }
}
