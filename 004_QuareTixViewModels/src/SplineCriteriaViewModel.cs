/*
 * Collects the options for a spline diagram: titles for the diagram and both axes, a BruttoArea
 * flag, Irridation and Temperature values each paired with a Free variant, and flags named for
 * constant or free values.
 */
using QuareTix.Common;

namespace QuareTix.ViewModels
{
    public class SplineCriteriaViewModel: ObservableObject
    {
        public bool BruttoArea { get; set; }
        public string DiagrammTitle { get; set; }
        public double Irridation { get; set; }
        public double IrridationFree { get; set; }
        public bool IsConstIridation { get; set; }
        public bool IsConstTemperature { get; set; }
        public bool IsFreeValue { get; set; }
        public double Temperature { get; set; }
        public double TemperatureFree { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public SplineCriteriaViewModel()
        {
        }
    }
}
