/*
 * Contract for a presenter that shows calculated values given a solar yield figure.
 */
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IEconomyNAPresenter
    {
        void ShowCalculatedValues(double solarErtrag);
    }
}
