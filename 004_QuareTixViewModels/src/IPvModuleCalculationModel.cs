/*
 * Module data for calculation: dimensions, open-circuit, short-circuit and MPP values, and Uoc2,
 * Umpp2, Impp2, Isc2 and G2. All of these are nullable so any of them can be missing, while
 * PV_CellTypeID is always required.
 */
using System;

namespace QuareTix.ViewModels
{
    public interface IPvModuleCalculationModel
    {
        double? Width {get;set;}
        double? Height { get; set; }

        double? ShortCircuitCurrent { get; set; }
        double? Uoc2 { get; set; }

        double? OpenCircuitVoltage { get; set; }
        double? MPP_Voltage { get; set; }

        double? MPP_Current { get; set; }
        double? Umpp2 { get; set; }

        double? Impp2 { get; set; }
        double? Isc2 { get; set; }

        double? G2 { get; set; }

        Guid PV_CellTypeID { get; set; }
    }
}
