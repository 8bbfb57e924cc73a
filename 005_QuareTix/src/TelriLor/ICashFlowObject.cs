/*
 * Describes cash flow data as a list of positions plus separate positions for the annual total and
 * the cumulative flow.
 */
using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    public interface ICashFlowObject
    {
        List<Position> Positionsliste { get; set; }
        Position TotalAnnualCashFlow { get; set; }
        Position CumulativeCashFlow { get; set; } 
    }
}
