/*
 * Module data for verification: voltage and current coefficients, open-circuit, short-circuit and
 * MPP values, and Uoc2, Isc2, Umpp2, Impp2 and G2. Every property is nullable, so null marks a
 * value that has not been set.
 */
namespace QuareTix.ViewModels
{
    public interface IPvModuleVerificationModel
    {
        double? VoltageCoefficient { get; set; }

        double? CurrentCoefficient { get; set; }

        double? OpenCircuitVoltage { get; set; }

        double? ShortCircuitCurrent { get; set; }

        double? MPP_Current { get; set; }

        double? MPP_Voltage { get; set; }

        double? G2 { get; set; }

        double? Uoc2 { get; set; }

        double? Isc2 { get; set; }

        double? Umpp2 { get; set; }

        double? Impp2 { get; set; }
    }
}
